/*
 * Sends log events to the system event log: the constructor wraps the options' message pattern in
 * a layout, activates an event log appender with it, registers the appender on log4net's root
 * logger and attaches it to this manager's own logger.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Almenix.Common.Logging
{
    public class EventLogManager : LogManager
    {
        public EventLogManager(string loggerName, EventLogManagerOptions options)
            : base(loggerName, options)
        {

            var patternLayout = new PatternLayout(options.MessagePattern);

            EventLogAppender appender = new EventLogAppender { Layout = patternLayout };

            appender.ActivateOptions();

            BasicConfigurator.Configure(appender);

            var logger = Log.Logger as Logger;
            logger.AddAppender(appender);

        }
    }
}
