/*
 * Mails log events. The constructor rejects a bad To, From or Host before building anything and
 * stores the options. It then configures an SMTP appender over SSL with basic authentication that
 * accepts every level. With a buffer of one and lossy mode off, each event is sent on its own
 * rather than in batches. The appender is attached to the root and to this manager's logger, and
 * its own send failures go to SmtpErrorHandler.
 */
using System;
using System.Text.RegularExpressions;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Almenix.Common.Logging
{
    public class SmtpLogManager : LogManager
    {
        public SmtpLogManager(string loggerName, SmtpLogManagerOptions options)
            : base(loggerName, options)
        {

            // To must be a single address; a list separated by commas or spaces fails the pattern.
            if (!IsValidEmailAddress(options.To))
            {
                throw new ArgumentException("Invalid 'TO' address");
            }

            if (!IsValidEmailAddress(options.From))
            {
                throw new ArgumentException("Invalid 'From' address");
            }

            // CheckHostName gives Unknown for null, empty or malformed names and accepts DNS names
            // and IPv4 or IPv6 literals.
            if (Uri.CheckHostName(options.Host) == UriHostNameType.Unknown)
            {
                throw new ArgumentException("Invalid 'Host' address");
            }

            this.options = options;

            var appender = new SmtpAppender()
                {
                    From = options.From,
                    To = options.To,
                    Port = options.Port,
                    SmtpHost = options.Host,
                    Username = options.Username,
                    Password = options.Password,
                    Threshold = Level.All,
                    ErrorHandler = new SmtpErrorHandler(),
                    EnableSsl = true,
                    Layout = new PatternLayout("%level %date - %message%newline"),
                    Authentication = SmtpAppender.SmtpAuthentication.Basic,
                    BufferSize = 1,
                    Subject = options.Subject,
                    Lossy = false
                };

            appender.ActivateOptions();

            BasicConfigurator.Configure(appender);

            var logger = Log.Logger as Logger;
            logger.AddAppender(appender);
        }

        private static bool IsValidEmailAddress(string address)
        {
            if (String.IsNullOrEmpty(address))
            {
                return false;
            }

            // The pattern must match the whole string, ignoring case; the domain needs at least
            // one dot and each label starts and ends with a letter or digit.
            const string regex = @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";

            return Regex.IsMatch(address, regex, RegexOptions.IgnoreCase);
        }
    }
}
