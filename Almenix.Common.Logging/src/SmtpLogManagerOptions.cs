/*
 * Connection and message settings for the SMTP manager; its constructor checks To, From and Host
 * and passes the rest to the appender unchanged.
 */
namespace Almenix.Common.Logging
{
    public class SmtpLogManagerOptions : LogManagerOptions
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Host { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public string Subject { get; set; }
    }
}
