/*
 * Holds application-wide constants and a set of paths that the static constructor works out once,
 * on the first use of the class. Help files and the vendor configuration sit under the
 * application's folder on the flash disk. Data, logs, databases, the client configuration and the
 * startup request files sit under its folder on the SD card. The constructor ends by creating one
 * shared rolling file log manager that writes dated text files into the SD card's log folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Almenix.Common.Logging
{
    public class Global
    {
        public const int StepControl_StepsPerProgram = 50;
        public const int StepControl_PageStepCount = 10;
        public const int StepControl_ProgramCount = 1;
        public const int StepControl_StartOffset = 10000;
        public const bool StepControl_RelayUsed = true;
        public const string SerialPortForMaster = "COM1";
        public const string SerialPortForSlave = "COM2";
        public const string StartupDbResetRequestFile = "sch.hd";
        public const string StartupCpuResetRequestFile = "cres.hd";

        /// <summary>
        /// Unlike the other paths these have public setters, so code outside the class can point
        /// them elsewhere after the static constructor has set them.
        /// </summary>
        public static string StartupDbResetRequestFilePath { get; set; }
        public static string StartupCpuResetRequestFilePath { get; set; }

        public static string ApplicationName { get; private set; }
        public static string HelpFolderName { get; private set; }
        public static string DataFolderName { get; private set; }
        public static string LogFolderName { get; private set; }
        public static string CustomerConfigName { get; private set; }
        public static string VendorConfigName { get; private set; }
        public static string DataDbName { get; private set; }
        public static string AlertDbName { get; private set; }
        public static string LogDbName { get; private set; }
        public static string DataDbNameWithPath { get; private set; }
        public static string AlertDbNameWithPath { get; private set; }
        public static string LogDbNameWithPath { get; private set; }
        public static string FlashDiskPath { get; private set; }
        public static string SdCardPath { get; private set; }
        public static string FlashApplicationRoot { get; private set; }
        public static string HelpDirectory { get; private set; }
        public static string SdCardApplicationRoot { get; private set; }
        public static string DataDirectory { get; private set; }
        public static string LogDirectory { get; private set; }
        public static string VendorConfigDirectory { get; private set; }
        public static string ClientConfigFile { get; private set; }
        public static string VendorConfigFile { get; private set; }
        public static string[] RootDirectories { get; private set; }

        public static RollingFileLogManager LogManager { get; private set; }

        /// <summary>
        /// The culture fields are public and not read-only, so any code can reassign them for the
        /// whole process.
        /// </summary>
        public static CultureInfo CurrentCulture = CultureInfo.InvariantCulture;

        public static CultureInfo TrTrCulture = CultureInfo.InvariantCulture;
        public static CultureInfo EnUsCulture = new CultureInfo("en-US");

        static Global()
        {
            // Lists the directories at the root of the file system; the SD card folder is looked
            // up among these entries below.
            RootDirectories = Directory.GetDirectories(@"\");

            ApplicationName = Assembly.GetCallingAssembly().GetName().Name;
            HelpFolderName = "Help";
            DataFolderName = "Data";
            LogFolderName = "Logs";

            CustomerConfigName = "OprConfig.odbf";
            VendorConfigName = "OprDefConfig.odbf";

            AlertDbName = "OprAlertLog.odbf";
            LogDbName = "OprLog.odbf";
            DataDbName = "OprData.odbf";

            FlashDiskPath = @"\FlashDisk\";
            // Takes the first root directory whose name begins with \SD, falling back to \SDCard
            // when none does.
            SdCardPath = RootDirectories.FirstOrDefault(x => x.StartsWith(@"\SD")) ?? @"\SDCard";

            // Example: with an application name of App and no \SD directory, the roots are
            // \FlashDisk\App and \SDCard\App, and the client configuration file becomes
            // \SDCard\App\Data\OprConfig.odbf.
            FlashApplicationRoot = Path.Combine(FlashDiskPath, ApplicationName);

            SdCardApplicationRoot = Path.Combine(SdCardPath, ApplicationName);

            HelpDirectory = Path.Combine(FlashApplicationRoot, HelpFolderName);
            DataDirectory = Path.Combine(SdCardApplicationRoot, DataFolderName);
            LogDirectory = Path.Combine(SdCardApplicationRoot, LogFolderName);
            VendorConfigDirectory = Path.Combine(FlashApplicationRoot, DataFolderName);

            ClientConfigFile = Path.Combine(Path.Combine(SdCardApplicationRoot, DataFolderName), CustomerConfigName);
            VendorConfigFile = Path.Combine(Path.Combine(FlashApplicationRoot, DataFolderName), VendorConfigName);

            DataDbNameWithPath = Path.Combine(Path.Combine(SdCardApplicationRoot, DataFolderName), DataDbName);
            AlertDbNameWithPath = Path.Combine(Path.Combine(SdCardApplicationRoot, DataFolderName), AlertDbName);
            LogDbNameWithPath = Path.Combine(Path.Combine(SdCardApplicationRoot, DataFolderName), LogDbName);

            StartupDbResetRequestFilePath = Path.Combine(SdCardApplicationRoot, StartupDbResetRequestFile);
            StartupCpuResetRequestFilePath = Path.Combine(SdCardApplicationRoot, StartupCpuResetRequestFile);

            // The Path ends in a separator and the manager appends FileExtension to it, so in Date
            // mode the files are named by the date alone with .txt after it. MaxSize only matters
            // to log4net in Size or Composite mode. The Header text is built once here, so every
            // file's header carries the time the class was first used, not the time that file was
            // opened.
            LogManager = new RollingFileLogManager("Orca.Logs", new RollingFileLogManagerOptions()
            {
                Path = string.Format(@"{0}\Logs\", SdCardApplicationRoot),
                DatePattern = "dd.MM.yyyy''",
                Mode = RollingFileLogManager.RollingMode.Date,
                MaxSize = 1,
                FileExtension = ".txt",
                MessagePattern = "[%date] [%5level] [%thread]: %message%newline",
                Header = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " LOG FILE " + Environment.NewLine + Environment.NewLine
            });
        }
    }
}
