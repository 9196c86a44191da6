/*
 * Base for the log managers. The constructor checks its arguments and takes the named log4net
 * logger with additivity off, so its events skip appenders higher in the hierarchy and reach only
 * those a subclass attaches afterwards. Write and WriteAsync both end in WriteMessage, which maps
 * a LogType to the matching log4net call. WriteAsync only queues that call on the thread pool, so
 * queued messages may be written in a different order from the calls. When writing throws, the
 * error goes to one shared event log manager made on the first failure.
 */
using System;
using System.Reflection;
using System.Threading;
using log4net;
using log4net.Config;
using log4net.Repository.Hierarchy;

namespace Almenix.Common.Logging
{
    public abstract class LogManager
    {
        internal ILog Log;
        /// <summary>
        /// Read lazily from the company attribute of the assembly containing this class and cached
        /// once non-empty; an empty company is read again on each call.
        /// </summary>
        internal string CompanyName
        {
            get
            {
                if (string.IsNullOrEmpty(companyName))
                {
                    companyName = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                            typeof(AssemblyCompanyAttribute), false)).Company;
                }
                return companyName;
            }
        }

        public LogManagerOptions Options
        {
            get { return options; }
        }

        /// <summary>
        /// Only assigned by a subclass; the base constructor checks its options argument but does
        /// not store it.
        /// </summary>
        internal LogManagerOptions options = null;
        internal string companyName = string.Empty;

        /// <summary>
        /// The event log manager that logging failures go to, made on the first failure.
        /// </summary>
        private static EventLogManager failureLog;

        protected LogManager(string loggerName, LogManagerOptions options)
        {
            if (string.IsNullOrEmpty(loggerName))
            {
                throw new ArgumentNullException("loggerName", "LoggerName cannot be empty");
            }
            if (options == null)
            {
                throw new ArgumentNullException("options", "Options cannot be set to null");
            }
            // log4net hands back the same logger for the same name, so two managers made with one
            // name share a logger and each adds its appender to it.
            Log = log4net.LogManager.GetLogger(loggerName);
            (Log.Logger as Logger).Additivity = false;
        }

        public void Write(LogType logType, string message)
        {
            Write(logType, message, null);
        }

        private void WriteMessage(LogType logType, string message, Exception ex)
        {
            try
            {

                // A value outside the enum, such as (LogType)7, falls to default and is written at
                // Debug.
                switch (logType)
                {
                    case LogType.Debug:
                        Log.Debug(message, ex);
                        break;
                    case LogType.Error:
                        Log.Error(message, ex);
                        break;
                    case LogType.Fatal:
                        Log.Fatal(message, ex);
                        break;
                    case LogType.Info:
                        Log.Info(message, ex);
                        break;
                    case LogType.Warning:
                        Log.Warn(message, ex);
                        break;
                    default:
                        Log.Debug(message, ex);
                        break;
                }
            }
            catch (Exception writeError)
            {
                try
                {
                    // Logging failures go to the event log instead; one manager and appender serve
                    // every failure, and any error there is ignored.
                    EventLogManager elm = failureLog ?? (failureLog = new EventLogManager("EventLogger", new EventLogManagerOptions()));

                    // The message is empty; the event log entry carries only the exception thrown
                    // while writing.
                    elm.Write(LogType.Error, "", writeError);
                }
                catch { }
            }
        }

        public void Write(LogType logType, string message, Exception ex)
        {
            WriteMessage(logType, message, ex);
        }

        public void WriteAsync(LogType logType, string message)
        {
            WriteAsync(logType, message, null);
        }

        public void WriteAsync(LogType logType, string message, Exception ex)
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                WriteMessage(logType, message, ex);
            });
        }
    }
}
