/*
 * Writes log events to rolling text files. The constructor fills in any unset options, then builds
 * the layout and a RollingFileAppender from them. It adds the option filters, activates the
 * appender and attaches it both to log4net's root and to this manager's logger. ActiveLogFileName
 * later reads the file name back from that appender.
 */
using System;
using System.Globalization;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Filter;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Almenix.Common.Logging
{
    public class RollingFileLogManager : LogManager
    {
        /// <summary>
        /// The values equal those of log4net's own rolling mode enum, which the constructor relies
        /// on when it casts Mode to RollingStyle.
        /// </summary>
        public enum RollingMode
        {
            Once = 0,
            Size = 1,
            Date = 2,
            Composite = 3
        }

        public string ActiveLogFileName
        {
            get
            {
                var logger = Log?.Logger as Logger;

                // Only the first appender is checked; if there is none, or it is not a rolling
                // file appender, the result is an empty string.
                if (logger != null && logger.Appenders != null && logger.Appenders.Count > 0)
                {
                    var rollingFileAppender = logger.Appenders[0] as RollingFileAppender;

                    if (rollingFileAppender != null)
                    {
                        return rollingFileAppender.File;
                    }
                }

                return string.Empty;
            }
        }

        public RollingFileLogManager(string loggerName, RollingFileLogManagerOptions options)
            : base(loggerName, options)
        {
            // Defaults replace only null or zero values and are written back into the caller's
            // options object; a MaxSize of 0 becomes 102400, formatted below as 102400KB.
            options.MessagePattern = options.MessagePattern ?? "[%date] [%5level] [%thread]: %message%newline";
            options.DatePattern = options.DatePattern ?? "dd.MM.yyyy";
            options.MaxSize = options.MaxSize == 0 ? 10240 * 10 : options.MaxSize;
            options.Path = options.Path ?? string.Concat(AppDomain.CurrentDomain.BaseDirectory, @"\Logs\");

            PatternLayout patternLayout = new PatternLayout(options.MessagePattern)
            {
                Header = options.Header
            };

            patternLayout.ActivateOptions();

            // StaticLogFileName is on only in Size mode, so in Date mode the date is part of the
            // active file name, placed before the extension because PreserveLogFileNameExtension
            // is set.
            RollingFileAppender appender = new RollingFileAppender()
            {
                File = options.Path + options.FileExtension,
                Encoding = System.Text.Encoding.UTF8,
                Threshold = log4net.Core.Level.Debug,
                Layout = patternLayout,
                DatePattern = options.DatePattern,
                AppendToFile = true,
                RollingStyle = (RollingFileAppender.RollingMode)options.Mode,
                StaticLogFileName = options.Mode == RollingMode.Size,
                MaximumFileSize = string.Format(CultureInfo.InvariantCulture, "{0}KB", options.MaxSize),
                MaxSizeRollBackups = 10,
                LockingModel = new FileAppender.MinimalLock(),
                CountDirection = -1,
                PreserveLogFileNameExtension = true
            };

            foreach (IFilter filter in options.FilterList)
            {
                appender.AddFilter(filter);
            }

            // Activation must follow every property and filter assignment, since it is what opens
            // the file with those settings.
            appender.ActivateOptions();

            BasicConfigurator.Configure(appender);

            var logger = Log.Logger as Logger;
            logger.AddAppender(appender);
        }
    }
}
