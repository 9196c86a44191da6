using System;
using System.Security.Cryptography;
using System.Text;

namespace Almenix.Opr.Core
{
    /// <summary>
    /// Encrypts passwords for storage: AES-CBC under a key and IV derived from a fixed passphrase,
    /// so the same text always gives the same Base64 output.
    /// </summary>
    public static class StringCipher
    {
        private const string PassPhrase = "Almenix.Opr.StringCipher";
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Opr.Salt");

        public static string Encrypt(string plain)
        {
            using (var keyBytes = new Rfc2898DeriveBytes(PassPhrase, Salt, 1000))
            using (var aes = Aes.Create())
            {
                aes.Key = keyBytes.GetBytes(32);
                aes.IV = keyBytes.GetBytes(16);

                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] data = Encoding.UTF8.GetBytes(plain);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
