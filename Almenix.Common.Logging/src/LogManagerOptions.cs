/*
 * Base for manager settings: a list of log4net filters, empty at start; only the rolling file
 * manager adds them to its appender.
 */
using System.Collections.Generic;
using log4net.Core;
using log4net.Filter;

namespace Almenix.Common.Logging
{
    public abstract class LogManagerOptions
    {
        public List<IFilter> FilterList { get; set; }

        protected LogManagerOptions()
        {
            this.FilterList = new List<IFilter>();
        }
    }
}
