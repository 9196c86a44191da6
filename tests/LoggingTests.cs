/*
 * Writes messages through the rolling file, SMTP and event log managers and checks what lands on
 * disk. Each test instance gets its own temporary folder, created in the constructor and deleted
 * with everything under it in Dispose. WaitForFile polls that folder because the managers may
 * write in the background. The SMTP test runs a local Python mail server over STARTTLS with a
 * throwaway certificate.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Almenix.Common.Logging;
using Xunit;

namespace Orca.Tests
{
    public class LoggingTests : IDisposable
    {
        /// <summary>
        /// A Guid in the folder name keeps the folders of separate test instances apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "orca-log-" + Guid.NewGuid().ToString("N"));

        public LoggingTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms intervals, about ten seconds in all, then returns the
        /// first matching file in any subfolder, or null if none appeared.
        /// </summary>
        private static string WaitForFile(string folder, string pattern)
        {
            for (int i = 0; i < 100 && !Directory.EnumerateFiles(folder, pattern, SearchOption.AllDirectories).Any(); i++)
            {
                Thread.Sleep(100);
            }

            return Directory.EnumerateFiles(folder, pattern, SearchOption.AllDirectories).FirstOrDefault();
        }

        private static void Run(string file, string arguments)
        {
            // Standard error is redirected, so the child's messages do not reach the test output.
            using (Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                process.WaitForExit();
            }
        }

        [Fact]
        public void RollingFileHasOneLogExtensionAndTheMessagesWithTheirLevels()
        {
            // A Guid in the manager's name keeps it distinct from managers created by other tests.
            var manager = new RollingFileLogManager("Rolling" + Guid.NewGuid(), new RollingFileLogManagerOptions { Path = _folder + "/app" });

            manager.Write(LogType.Warning, "first line");
            // The second line is written asynchronously, so the loop below rereads the file for up
            // to five seconds until that line appears.
            manager.WriteAsync(LogType.Error, "second line");

            string file = manager.ActiveLogFileName;
            // The expected file name is the configured path prefix followed by today's date and a
            // single .log extension.
            Assert.EndsWith("app" + DateTime.Now.ToString("dd.MM.yyyy") + ".log", file);
            Assert.NotNull(WaitForFile(_folder, "*.log"));
            for (int i = 0; i < 50 && !File.ReadAllText(file).Contains("second line"); i++) Thread.Sleep(100);
            string text = File.ReadAllText(file);
            Assert.Contains("[ WARN] [", text);
            // Single checks that the synchronous line was written exactly once.
            Assert.Single(File.ReadAllLines(file), x => x.Contains("first line"));
            Assert.Contains("[ERROR] [", text);
            Assert.Contains("second line", text);
        }

        [Fact]
        public void SmtpOptionsRejectBadAddressesAndHosts()
        {
            // These valid options serve as the baseline, so each failing case below changes only
            // one field.
            var good = new SmtpLogManagerOptions { From = "a@b.com", To = "c@d.com", Host = "127.0.0.1", Port = 25 };

            Assert.Throws<ArgumentException>(() => new SmtpLogManager("Smtp1", new SmtpLogManagerOptions { From = good.From, To = "not an address", Host = good.Host }));
            // A sender list with two comma-separated addresses is expected to be rejected.
            Assert.Throws<ArgumentException>(() => new SmtpLogManager("Smtp2", new SmtpLogManagerOptions { From = "a@b.com,c@d.com", To = good.To, Host = good.Host }));
            Assert.Throws<ArgumentException>(() => new SmtpLogManager("Smtp3", new SmtpLogManagerOptions { From = good.From, To = good.To, Host = "bad host!" }));
            Assert.Throws<ArgumentNullException>(() => new SmtpLogManager("Smtp4", null));
        }

        [Fact]
        public void EveryMessageIsMailedOverStartTlsWithTheCredentials()
        {
            string certificate = Path.Combine(_folder, "cert.pem"), key = Path.Combine(_folder, "key.pem"), mails = Path.Combine(_folder, "mails");
            Directory.CreateDirectory(mails);
            Run("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=127.0.0.1 -keyout {key} -out {certificate}");
            // Listening on port 0 lets the operating system pick a free port. The listener is then
            // stopped so the Python server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smtp_server.py");

            using (Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"{script} {port} {mails} {certificate} {key}") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // Blocks until the server prints ready, so the manager does not connect before
                    // the server is listening.
                    Assert.Equal("ready", server.StandardOutput.ReadLine());
                    // Accepts every server certificate so that the self-signed one passes. The
                    // finally block restores null so later tests do not inherit this.
                    ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;
                    var manager = new SmtpLogManager("Smtp" + Guid.NewGuid(), new SmtpLogManagerOptions
                    {
                        From = "device@orca.test", To = "admin@orca.test", Host = "127.0.0.1", Port = port,
                        Username = "log", Password = "secret", Subject = "Orca log"
                    });

                    manager.Write(LogType.Error, "pump stopped");

                    // The server is expected to save each received mail as an .eml file, which
                    // must contain the envelope sender, the subject, the level and the message.
                    string mail = WaitForFile(mails, "*.eml");
                    Assert.NotNull(mail);
                    string text = File.ReadAllText(mail);
                    Assert.Contains("MAIL FROM: device@orca.test", text);
                    Assert.Contains("Subject: Orca log", text);
                    Assert.Contains("ERROR", text);
                    Assert.Contains("pump stopped", text);
                }
                finally
                {
                    ServicePointManager.ServerCertificateValidationCallback = null;
                    server.Kill();
                }
            }
        }

        [Fact]
        public void EventLogManagerWritesMessagesToEventLog()
        {
            string eventLog = Path.Combine(_folder, "events");
            // This variable points Mono's event log at local files under the test folder. The
            // finally block clears it again.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + eventLog);
            try
            {
                new EventLogManager("Events" + Guid.NewGuid(), new EventLogManagerOptions()).Write(LogType.Warning, "valve open");

                Assert.NotNull(WaitForFile(eventLog, "*"));
                Assert.Contains(Directory.EnumerateFiles(eventLog, "*", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains("valve open"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            }
        }
    }
}
