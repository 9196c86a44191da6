/*
 * Starts the viewer's main form with Turkish culture as the default thread culture.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Almenix.Common;
using Almenix.Common.Logging;

namespace Orca.DataViewer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var culture = new CultureInfo("tr-TR");

            // Culture-sensitive parsing, such as DbSerializer.GetValue, then reads a comma as the
            // decimal separator.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;

            Global.LogManager.Write(LogType.Info, "Starting Orca Viewer application");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DataViewerInterface());
        }
    }
}
