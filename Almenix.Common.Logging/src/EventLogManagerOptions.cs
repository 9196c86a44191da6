/*
 * Settings for the event log manager; besides the base filter list it carries only the layout
 * pattern, preset to date, padded level, thread and message.
 */
using System.Security;
using log4net.Core;
using log4net.Filter;

namespace Almenix.Common.Logging
{
    public class EventLogManagerOptions : LogManagerOptions
    {
        public string MessagePattern { get; set; }

        public EventLogManagerOptions()
        {
            MessagePattern = "[%date] [%5level] [%thread]: %message%newline";
        }
    }
    
}
