/*
 * Settings for the rolling file manager, with every field given a default in the constructor.
 */
using System;
using System.Collections.Generic;
using log4net.Core;
using log4net.Filter;

namespace Almenix.Common.Logging
{
    public class RollingFileLogManagerOptions : LogManagerOptions
    {
        /// <summary>
        /// Local path
        /// </summary>
        public string Path { get; set; }
        public string MessagePattern { get; set; }
        public string DatePattern { get; set; }
        public string FileExtension { get; set; }
        /// <summary>
        /// Log Dosyası Maksimum boyutu
        /// </summary>
        public int MaxSize { get; set; }
        public string Header { get; set; }
        public RollingFileLogManager.RollingMode Mode { get; set; }

        public RollingFileLogManagerOptions()
        {
            // The date goes before FileExtension, so the pattern itself carries no extension.
            this.DatePattern = "dd.MM.yyyy";
            // Kilobytes, formatted into the appender's maximum file size as 102400KB.
            this.MaxSize = 10240 * 10;
            this.MessagePattern = "[%date] [%5level] [%thread]: %message%newline";
            this.Mode = RollingFileLogManager.RollingMode.Date;
            // The manager appends FileExtension to this folder path, so in Date mode the files are
            // named by date with .log after it.
            this.Path = AppDomain.CurrentDomain.BaseDirectory + @"\Logs\";
            this.FileExtension = ".log";
            // The base constructor has already made an empty list; this replaces it with another
            // empty one.
            this.FilterList = new List<IFilter>();
        }
    }
}
