/*
 * Checks that the global log manager writes an info line to its active log file, and that the
 * resource strings resolve through both ResourceReader and Store.
 */
using System;
using System.IO;
using Almenix.Common.Logging;
using Almenix.Opr.Resources;
using Xunit;

namespace Orca.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLogLineReachesTheRollingLogFile()
        {
            // A Guid makes the line unique, so the search below cannot match text from an earlier
            // run.
            string line = "Starting Orca Viewer application " + Guid.NewGuid();

            Global.LogManager.Write(LogType.Info, line);

            string file = Global.LogManager.ActiveLogFileName;
            Assert.StartsWith("/SDCard/", file);
            Assert.Contains("[ INFO]", File.ReadAllText(file));
            Assert.Contains(line, File.ReadAllText(file));
        }

        [Fact]
        public void StoreStringsAreFoundThroughResourceReader()
        {
            Assert.Equal("Yes", ResourceReader.GetString("Yes"));
            Assert.Equal("OK", Store.OK);
            Assert.Equal("Page {0}", Store.StepControl_Page);
        }
    }
}
