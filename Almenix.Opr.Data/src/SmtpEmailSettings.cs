/*
 * Outgoing mail settings: sender address, SMTP server and port, credentials, SSL flag and a
 * recipient list, with copying and value comparison.
 */
using Almenix.Opr.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Almenix.Opr.Data
{
    public class SmtpEmailSettings : ICloneable
    {
        public SmtpEmailSettings()
        {
            // The recipient list starts empty rather than null. The strings stay null and Port
            // stays 0 until they are set.
            Recipients = new List<string>();
        }
        public string EMailAddress { get; set; }
        public string SmtpServer { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool UseSsl { get; set; }
        public List<string> Recipients { get; set; }

        public object Clone()
        {
            var clone = (SmtpEmailSettings)MemberwiseClone();
            clone.EMailAddress = EMailAddress.DeepClone();
            clone.SmtpServer = SmtpServer.DeepClone();
            clone.Username = Username.DeepClone();
            clone.Password = Password.DeepClone();
            // A null recipient list is skipped and stays null in the copy.
            if (Recipients != null)
            {
                clone.Recipients = Recipients.Clone();
            }
            return clone;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (SmtpEmailSettings)obj;
            // Both recipient lists must be non-null. Recipients are compared in order, so the same
            // addresses in another order are not equal.
            return string.Equals(settings.EMailAddress, EMailAddress) &&
                   string.Equals(settings.SmtpServer, SmtpServer) &&
                   settings.Port == Port &&
                   string.Equals(settings.Username, Username) &&
                   string.Equals(settings.Password, Password) &&
                   settings.UseSsl == UseSsl &&
                   settings.Recipients.SequenceEqual(Recipients);
        }
    }
}
