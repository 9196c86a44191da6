/*
 * Exercises the data layer against real SQLite files: configuration seeding, schema versioning and
 * CRUD through OprConfigManager, settings stored with DbSerializer and through the settings
 * classes' own Save and Load, the reading, log and alert stores, the raw SqliteProxy, and two
 * numeric helpers. Each test instance gets its own temporary folder through FileIn, which Dispose
 * deletes after releasing pooled connections. Two tests work with Global.VendorConfigFile, which
 * lies outside that folder and is not deleted. TypedSettings supplies a sample and a culture check
 * for the serializer test.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Almenix.Ce.Controls;
using Almenix.Opr.Core;
using Almenix.Opr.Data;
using Almenix.Opr.Instrumentation;
using Xunit;

namespace Orca.Tests
{
    /// <summary>
    /// Holds properties of several types, floating point, unsigned, Point, Size, string array and
    /// Image, so a store can be checked against each of them at once.
    /// </summary>
    public class TypedSettings
    {
        public double Ratio { get; set; }
        public float Gain { get; set; }
        public uint Count { get; set; }
        public Point Origin { get; set; }
        public Size Area { get; set; }
        public string[] Names { get; set; }
        public Image Logo { get; set; }

        /// <summary>
        /// Shared by every caller; its values are what AssertReadBackUnderTurkishCulture expects
        /// back.
        /// </summary>
        public static readonly TypedSettings Sample = new TypedSettings { Ratio = 1.5, Gain = 0.25f, Count = 7, Origin = new Point(3, 4), Area = new Size(5, 6), Names = new[] { "a", "b" }, Logo = new Bitmap(4, 3) };

        /// <summary>
        /// Saves the sample under tr-TR, where the decimal separator is a comma, and reads it back.
        /// </summary>
        public static void AssertReadBackUnderTurkishCulture(Action<TypedSettings> save, Func<TypedSettings> read)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under tr-TR 1.5 is written 1,5, so a store that formats or parses numbers with the
            // current culture fails here.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                save(Sample);
                TypedSettings back = read();

                // Boxed values compare by type as well, so each must come back as double, float
                // and uint respectively, not merely as an equal number.
                Assert.Equal(new object[] { 1.5, 0.25f, 7u, new Point(3, 4), new Size(5, 6) }, new object[] { back.Ratio, back.Gain, back.Count, back.Origin, back.Area });
                Assert.Equal(new[] { "a", "b" }, back.Names);
                // The image is compared by size only.
                Assert.Equal(new Size(4, 3), back.Logo.Size);
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave the thread in tr-TR for
                // later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    /// <summary>
    /// xUnit creates a new instance for each test and calls Dispose after it, so every test gets a
    /// fresh _folder.
    /// </summary>
    public class DataTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "orca-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Creates the folder on first use and returns a path inside it; the file itself is not
        /// created here.
        /// </summary>
        private string FileIn(string name)
        {
            Directory.CreateDirectory(_folder);
            return Path.Combine(_folder, name);
        }

        public void Dispose()
        {
            // Pooled connections keep the database files open, which would make the folder
            // deletion fail.
            SQLiteConnection.ClearAllPools();
            if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
        }

        [Fact]
        public void NewConfigurationHasSchemaSeedsAndVersion()
        {
            var config = new OprConfigManager(FileIn("OprConfig.odbf"));

            // GetUsers returns almenix before admin, so index 0 below is almenix.
            Assert.Equal(new[] { "almenix", "admin" }, config.GetUsers().Select(x => x.Username));
            Assert.Equal(UserRole.SuperAdmin, config.GetUsers()[0].Role);
            Assert.Equal(25, config.GetMeasurementUnits().Count);
            Assert.Equal(new[] { "l/min", "gal/s", "t/m³" }, config.GetMeasurementUnits().Where(x => x.UnitId == 14 || x.UnitId == 15 || x.UnitId == 19).Select(x => x.Abbr));
            // A script that fails must make VersionCheck return false and leave DbVersion at 1;
            // the dictionary key 2 matches the last argument.
            Assert.False(config.VersionCheck(new Dictionary<long, string> { { 2, "NOT SQL" } }, "1.0", 2));
            Assert.Equal("1", config.GetDataTable("SELECT Value FROM Bag WHERE Name = 'DbVersion'").Rows[0][0].ToString());
            // A valid script for version 2 runs, raises DbVersion to 2 and creates its table.
            Assert.True(config.VersionCheck(new Dictionary<long, string> { { 2, "CREATE TABLE Extra (Id INTEGER);" } }, "1.0", 2));
            Assert.Equal("2", config.GetDataTable("SELECT Value FROM Bag WHERE Name = 'DbVersion'").Rows[0][0].ToString());
            Assert.NotNull(config.GetDataTable("SELECT * FROM Extra"));
        }

        [Fact]
        public void UsersBatchesAndUnitsAreAddedUpdatedAndDeleted()
        {
            var config = new OprConfigManager(FileIn("OprConfig.odbf"));

            // Each entity kind goes through the same add, update and delete cycle, and each step
            // is checked by reading back from the file.
            Assert.True(config.Add(new User { Username = "op", Password = "x", Name = "O", Surname = "P", CreateDate = DateTime.Now, Role = UserRole.Operator }));
            User user = config.GetUsers().Single(x => x.Username == "op");
            user.Name = "Changed";
            Assert.True(config.Update(user));
            Assert.Equal("Changed", config.GetUsers().Single(x => x.Username == "op").Name);
            Assert.True(config.Delete(user));
            Assert.DoesNotContain(config.GetUsers(), x => x.Username == "op");

            Assert.True(config.Add(new ProcessBatch { BatchNumber = "B1", ProductType = "Milk", Status = ProcessBatchStatus.Started, CreateDate = DateTime.Now, CreatedUserId = 1 }));
            ProcessBatch batch = config.GetProcessBatches().Single();
            Assert.Equal(ProcessBatchStatus.Started, batch.Status);
            batch.BatchNumber = "B2";
            Assert.True(config.Update(batch));
            Assert.Equal("B2", config.GetProcessBatches().Single().BatchNumber);
            Assert.True(config.Delete(batch));
            Assert.Empty(config.GetProcessBatches());

            Assert.True(config.Add(new MeasurementUnit { UnitId = 100, TypeId = 6, Name = "litre", Abbr = "l" }));
            MeasurementUnit unit = config.GetMeasurementUnits().Single(x => x.UnitId == 100);
            unit.Abbr = "L";
            Assert.True(config.Update(unit));
            Assert.Equal("L", config.GetMeasurementUnits().Single(x => x.UnitId == 100).Abbr);
            Assert.True(config.Delete(unit));
            // Back to 25 shows only the added unit was removed and the seeded units remain.
            Assert.Equal(25, config.GetMeasurementUnits().Count);
        }

        [Fact]
        public void ChannelsAndGroupsKeepSettingsAndResetEmptiesThem()
        {
            // GetChannels matches each channel to a slot of the device's vendor configuration.
            new DbSerializer(Almenix.Common.Logging.Global.VendorConfigFile).SerializeToDb("Orca", new VendorSettings
            {
                HardwareSettings = new HardwareSettings { DeviceName = "DEV", ApplicationVersion = "1", SerialNumber = "1" },
                SlotSettings = new SlotSettings { Slots = new List<Slot> { new Slot { SlotId = 1, SlotType = SlotType.DigitalInputBoard } } }
            });
            var config = new OprConfigManager(FileIn("OprConfig.odbf"));
            Assert.True(config.Add(new Group { Name = "G", CreateDate = DateTime.Now, UpdateDate = DateTime.Now, ExtendedSettings = new ExtendedGroupSettings() }));
            long groupId = config.GetGroups().Single().GroupId;
            // Only the analog channel gets explicit settings; the digital one relies on
            // GetChannels to supply a ChannelSettingsForDigitalInput.
            var settings = new ChannelSettingsForAnalogInput();
            settings.TotalizerSettings.TotalizerUnit = "m3";

            Assert.True(config.Add(new Channel { Name = "T1", Unit = "C", GroupId = groupId, SlotId = 1, ChannelType = ChannelType.AnalogInput, CreateDate = DateTime.Now, UpdateDate = DateTime.Now, ChannelSettings = settings }));
            Assert.True(config.Add(new Channel { Name = "D1", Unit = "", GroupId = groupId, SlotId = 1, ChannelType = ChannelType.DigitalInput, CreateDate = DateTime.Now, UpdateDate = DateTime.Now }));
            List<Channel> channels = config.GetChannels();

            // channels[0] is T1 and channels[1] is D1, the order they were added in.
            Assert.Equal("m3", ((ChannelSettingsForAnalogInput)channels[0].ChannelSettings).TotalizerSettings.TotalizerUnit);
            Assert.IsType<ChannelSettingsForDigitalInput>(channels[1].ChannelSettings);
            // The channel row was added with only a SlotId, so SlotType here comes from the vendor
            // file written above.
            Assert.Equal(SlotType.DigitalInputBoard, channels[0].Slot.SlotType);
            Assert.Equal(2, config.GetGroupsWithChannels().Single().ChannelList.Count);

            channels[0].Name = "T2";
            Assert.True(config.Update(channels[0]));
            Assert.Equal("T2", config.GetChannels()[0].Name);
            Assert.True(config.Delete(config.GetChannels()[1]));
            Assert.Single(config.GetChannels());

            // Reset must clear groups as well as channels.
            config.Reset();
            Assert.Empty(config.GetChannels());
            Assert.Empty(config.GetGroups());
        }

        [Fact]
        public void ConfigItemsAreStoredAndAFailedBatchReturnsFalse()
        {
            var config = new OprConfigManager(FileIn("OprConfig.odbf"));
            var item = new ConfigItem { Name = "Orca.X", CreateDate = DateTime.Now, ModifyDate = DateTime.Now, Value = "1", DataType = "System.String", Status = 1 };

            Assert.True(config.Add(new[] { item }));
            ConfigItem stored = config.GetConfigItems().Single();
            stored.Value = "2";
            Assert.True(config.Update(new[] { stored }));
            Assert.Equal("2", config.GetConfigItems().Single().Value);
            Assert.Equal("Orca.X", config.GetConfigItemsAsDataTable().Rows[0]["Name"]);

            // An item missing Name and Value fails the batch, so Add returns false and the stored
            // item count stays at one.
            Assert.False(config.Add(new[] { new ConfigItem { CreateDate = DateTime.Now, ModifyDate = DateTime.Now, DataType = "System.String" } }));
            Assert.Single(config.GetConfigItems());
        }

        [Fact]
        public void SettingsReadBackEqual()
        {
            var vendor = new VendorSettings
            {
                HardwareSettings = new HardwareSettings { DeviceName = "ORCA", ApplicationVersion = "1.2", SerialNumber = "S-1", ModelVersion = 3 },
                SlotSettings = new SlotSettings { Slots = new List<Slot> { new Slot { SlotId = 4, SlotType = SlotType.RelayOutputBoard } } }
            };
            var serializer = new DbSerializer(FileIn("OprDefConfig.odbf"));

            serializer.SerializeToDb("Orca", vendor);
            var back = serializer.DeserializeFromDb<VendorSettings>();

            // Passes only if VendorSettings compares by value, including the nested hardware and
            // slot settings.
            Assert.Equal(vendor, back);
            vendor.HardwareSettings.SerialNumber = "S-2";
            serializer.SerializeToDb("Orca", vendor);
            // A new DbSerializer reads the second write, so the value came from the file rather
            // than the first serializer's state.
            Assert.Equal("S-2", new DbSerializer(FileIn("OprDefConfig.odbf")).DeserializeFromDb<VendorSettings>().HardwareSettings.SerialNumber);
        }

        [Fact]
        public void SettingsOfEachListedTypeReadBack()
        {
            var serializer = new DbSerializer(FileIn("OprConfig.odbf"));

            // Saves and reads TypedSettings through one serializer while tr-TR is the current
            // culture.
            TypedSettings.AssertReadBackUnderTurkishCulture(x => serializer.SerializeToDb("Orca", x), () => serializer.DeserializeFromDb<TypedSettings>());
        }

        [Fact]
        public void SettingsCompareEveryFieldAndKeepTheirDefaults()
        {
            // Fresh instances must be equal and changing one field must make them unequal, so
            // Equals covers those fields.
            Assert.Equal(new NetworkSettings(), new NetworkSettings());
            Assert.Equal(new HardwareSettings(), new HardwareSettings());
            Assert.Equal(new GeneralApplicationSettings(), new GeneralApplicationSettings());
            Assert.NotEqual(new SmtpEmailSettings { UseSsl = true }, new SmtpEmailSettings());
            Assert.NotEqual(new BarGraphSettings { BorderSize = 2 }, new BarGraphSettings());
            Assert.NotEqual(new DigitalDisplaySettings { BorderColor = Color.Red }, new DigitalDisplaySettings());

            // ToXmlString and ToObject must keep the set values through XML.
            var modbus = (ModbusSlaveSettings)new ModbusSlaveSettings { DeviceAddress = 1, TcpPort = 502 }.ToXmlString().ToObject(typeof(ModbusSlaveSettings));
            var network = (NetworkSettings)new NetworkSettings { SubnetMask = "255.255.0.0" }.ToXmlString().ToObject(typeof(NetworkSettings));
            Assert.Equal(1, modbus.DeviceAddress);
            Assert.Equal(502, modbus.TcpPort);
            Assert.Equal("255.255.0.0", network.SubnetMask);
        }

        [Fact]
        public void ClientSettingsSaveThenLoadOnNewObjectEqual()
        {
            var client = new ClientSettings
            {
                DigitalDisplay1Settings = new DigitalDisplaySettings { TextAlignment = ItemAlignment.MiddleRight, BorderColor = Color.FromArgb(10, 20, 30), BorderSize = 2 },
                SmtpEmailSettings = new SmtpEmailSettings { EMailAddress = "a@b.com", SmtpServer = "mail", Port = 587, Username = "u", Password = "p", Recipients = new List<string> { "c@d.com", "e@f.com" } },
                ModbusSlaveSettings = new ModbusSlaveSettings { IsActive = true },
                NetworkSettings = new NetworkSettings { DefaultAdapterName = "eth0", IpAddress = "127.0.0.2", SubnetMask = "255.0.0.0", Gateway = "127.0.0.1" },
                WebServerSettings = new WebServerSettings { IsActive = true, Port = 8080 },
                GeneralSettings = new GeneralApplicationSettings { ColorPalette = PaletteType.Fire },
                LastActiveGroupId = 3
            };

            Assert.True(client.Save());
            // The copy's GeneralSettings is changed to check that Clone does not share that object
            // with client.
            var copy = (ClientSettings)client.Clone();
            copy.GeneralSettings.ColorPalette = PaletteType.Dark;
            Assert.Equal(PaletteType.Fire, client.GeneralSettings.ColorPalette);

            // Load fills a new object, so equality with client shows every compared field was
            // saved.
            var back = new ClientSettings();
            back.Load();
            Assert.Equal(client, back);
            Assert.Equal(Color.FromArgb(10, 20, 30), back.DigitalDisplay1Settings.BorderColor);
            Assert.Equal(PaletteType.Fire, back.GeneralSettings.ColorPalette);
            Assert.Equal(3, back.LastActiveGroupId);
        }

        [Fact]
        public void HardwareSettingsSaveWhereVendorSettingsReadThem()
        {
            // A fresh GUID as serial number keeps hardware saved by an earlier run from satisfying
            // the final equality.
            var hardware = new HardwareSettings { DeviceName = "DEV", ApplicationVersion = "2", SerialNumber = Guid.NewGuid().ToString("N"), ModelVersion = 2 };

            Assert.True(hardware.Save());

            // Read through a DbSerializer on the vendor file, the same file the channels test
            // writes.
            var vendor = new DbSerializer(Almenix.Common.Logging.Global.VendorConfigFile).DeserializeFromDb<VendorSettings>();
            Assert.Equal(hardware, vendor.HardwareSettings);
        }

        [Fact]
        public void ReadingsAreAddedQueriedDeletedAndReset()
        {
            var data = new OprDataManager(FileIn("OprData.odbf"));
            var start = new DateTime(2026, 1, 1, 12, 0, 0);

            // Channel 9 holds the one reading added by hand; 1.5m is a decimal.
            Assert.True(data.Add(new[] { new ChannelData { ChannelId = 9, CreateDate = start, Value = 1.5m, Status = 3 } }));
            data.GenerateTestData(start, start.AddSeconds(9));

            // 81 rows are the added reading plus 80 from GenerateTestData over the nine seconds.
            Assert.Equal(81L, data.GetDataTable("SELECT COUNT(*) FROM ChannelData").Rows[0][0]);
            // Converted to double so the check does not depend on which CLR type the query returns
            // for the column.
            Assert.Equal(1.5, Convert.ToDouble(data.GetDataTable("SELECT Value FROM ChannelData WHERE ChannelId = 9").Rows[0][0]));
            Assert.True(data.DeleteChannelData(9));
            // Back to 80 shows the generated rows are not on channel 9 and only its row was
            // deleted.
            Assert.Equal(80L, data.GetDataTable("SELECT COUNT(*) FROM ChannelData").Rows[0][0]);
            data.ResetDatabase();
            Assert.Equal(0L, data.GetDataTable("SELECT COUNT(*) FROM ChannelData").Rows[0][0]);
        }

        [Fact]
        public void OperationLogListsNewestFirstAndResetEmptiesIt()
        {
            var log = new OprLogManager(FileIn("OprLog.odbf"));

            Assert.True(log.AddLog(AuditType.PowerUp, "first"));
            // More than a second between entries so newest-first order rests on distinct
            // timestamps rather than a tie.
            System.Threading.Thread.Sleep(1100);
            Assert.True(log.AddLog(AuditType.LoginSucceed, "second"));

            Assert.Equal("second", log.GetLogs()[0].Message);
            Assert.Equal(2, log.GetLogTable().Rows.Count);
            log.ResetDatabase();
            Assert.Empty(log.GetLogs());
        }

        [Fact]
        public void AlertLogListsNewestFirstAndResetEmptiesIt()
        {
            var alerts = new OprAlertLogManager(FileIn("OprAlertLog.odbf"));

            Assert.True(alerts.AddLog(1, "1", 10, "low", "T1"));
            System.Threading.Thread.Sleep(1100);
            Assert.True(alerts.AddLog(2, "2", 20, "high", "T2"));

            List<AlertLog> logs = alerts.GetAlertLogs(10);
            // Channel 2 was logged last and so is listed first.
            Assert.Equal(new long[] { 2, 1 }, logs.Select(x => x.ChannelId));
            Assert.Equal("high", logs[0].AlertMessage);
            alerts.ResetDatabase();
            Assert.Empty(alerts.GetAlertLogs(10));
        }

        [Fact]
        public void ProxyRunsCommandsQueriesAndBackups()
        {
            var proxy = new SqliteProxy(FileIn("proxy.db"));
            var percentages = new List<int>();
            // Records the percentage of each BackupRunning event.
            proxy.BackupRunning += (s, e) => percentages.Add(e.Percentage);

            Assert.True(proxy.RunCommand("CREATE TABLE T (Id INTEGER PRIMARY KEY, Name TEXT);"));
            // 2000 rows of 4000 random bytes, about 8 MB, give Backup enough data to raise
            // BackupRunning events.
            Assert.True(proxy.RunCommand("CREATE TABLE Big AS WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 2000) SELECT randomblob(4000) AS B FROM n;"));
            Assert.True(proxy.RunCommand(new[] { new SQLiteCommand("INSERT INTO T (Name) VALUES ('a');"), new SQLiteCommand("INSERT INTO T (Name) VALUES ('b');") }));
            // The second command fails, and the count of two rows below shows 'c' was not kept:
            // the batch is applied as a whole or not at all.
            Assert.False(proxy.RunCommand(new[] { new SQLiteCommand("INSERT INTO T (Name) VALUES ('c');"), new SQLiteCommand("INSERT INTO Missing VALUES (1);") }));
            Assert.False(proxy.RunCommand("NOT SQL"));
            // A failing query yields null rather than an exception.
            Assert.Null(proxy.GetDataTable("SELECT * FROM Missing"));
            Assert.True(proxy.TableExists("T"));
            Assert.False(proxy.TableExists("Missing"));
            Assert.Equal(2, proxy.GetDataTable("SELECT * FROM T").Rows.Count);

            // Copies the main database of the proxy's own file to copy.db, which is then opened
            // separately to confirm its rows.
            Assert.True(proxy.Backup(FileIn("proxy.db"), FileIn("copy.db"), "main"));
            Assert.NotEmpty(percentages);
            Assert.InRange(percentages.Last(), 1, 100);
            Assert.Equal(2, new SqliteProxy(FileIn("copy.db")).GetDataTable("SELECT * FROM T").Rows.Count);
        }

        [Fact]
        public void SignalsAndStatisticsGiveKnownValues()
        {
            // sin(2π × 0.25) = 1 for a unit sine at 1 Hz; the 3 is the decimal precision of the
            // comparison.
            Assert.Equal(1f, new SignalGenerator(SignalType.Sine) { Frequency = 1, Amplitude = 1 }.GetValue(0.25f), 3);
            // At three quarters of the period the triangle is expected at its trough, offset 1
            // minus amplitude 2, which gives -1.
            Assert.Equal(-1f, new SignalGenerator(SignalType.Triangle) { Frequency = 1, Amplitude = 2, Offset = 1 }.GetValue(0.75f), 3);
            Assert.Equal(2.5, StatisticFunction.Mean(new[] { 1.0, 2, 3, 4 }));
            // Population variance: squared deviations from 2.5 sum to 2.25 + 0.25 + 0.25 + 2.25 =
            // 5, and 5 / 4 = 1.25, whereas dividing by n - 1 would give about 1.667.
            Assert.Equal(1.25, StatisticFunction.Variance(new[] { 1.0, 2, 3, 4 }));
            // The inverse standard normal of 0.5 is the median, 0.
            Assert.Equal(0, StatisticFunction.Normsinv(0.5), 6);
        }
    }
}
