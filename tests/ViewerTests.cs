/*
 * Drives the data viewer against SQLite files created in a per-instance temporary folder. The
 * Viewer subclass collects messages in a list instead of showing them, so tests can count the
 * errors reported. MakeConfiguration writes the vendor settings and one group, channel, batch and
 * config item that the configuration tests then read back. Dispose releases pooled connections
 * before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Almenix.Opr.Data;
using Almenix.Opr.Instrumentation;
using Orca.DataViewer;
using Xunit;

namespace Orca.Tests
{
    public class ViewerTests : IDisposable
    {
        private class Viewer : DataViewerInterface
        {
            public readonly List<string> Messages = new List<string>();

            /// <summary>
            /// Replaces the visible message with a list entry, which MistakesAreShownAsMessages
            /// counts.
            /// </summary>
            protected override void ShowMessage(string message)
            {
                Messages.Add(message);
            }
        }

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "orca-viewer-" + Guid.NewGuid().ToString("N"));
        private readonly Viewer _viewer = new Viewer();
        private readonly DateTime _start = new DateTime(2026, 3, 1, 8, 0, 0);

        public ViewerTests()
        {
            Directory.CreateDirectory(_folder);
        }

        private string FileIn(string name)
        {
            return Path.Combine(_folder, name);
        }

        public void Dispose()
        {
            _viewer.Dispose();
            // Pooled SQLite connections can keep the database files open, so the pools are cleared
            // before the folder is deleted.
            SQLiteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }

        private void MakeConfiguration()
        {
            // The vendor file declares slot 1, which the channel added below refers to.
            new Almenix.Opr.Data.DbSerializer(FileIn("OprDefConfig.odbf")).SerializeToDb("Orca", new VendorSettings
            {
                HardwareSettings = new HardwareSettings { DeviceName = "DEV", ApplicationVersion = "1", SerialNumber = "1" },
                SlotSettings = new SlotSettings { Slots = new List<Slot> { new Slot { SlotId = 1, SlotType = SlotType.DigitalInputBoard } } }
            });
            var config = new Almenix.Opr.Data.OprConfigManager(FileIn("OprConfig.odbf"));
            config.Add(new Group { Name = "Line 1", CreateDate = _start, UpdateDate = _start });
            // GroupId 1 and SlotId 1 match the one group added just above and the slot in the
            // vendor settings.
            config.Add(new Channel { Name = "T1", Unit = "C", GroupId = 1, SlotId = 1, ChannelType = ChannelType.AnalogInput, CreateDate = _start, UpdateDate = _start });
            config.Add(new ProcessBatch { BatchNumber = "B1", ProductType = "Milk", CreateDate = _start, CreatedUserId = 1, Status = ProcessBatchStatus.Created });
            config.Add(new[] { new ConfigItem { Name = "Orca.ShowSplash", CreateDate = _start, ModifyDate = _start, Value = "True", DataType = "System.Boolean", Status = 1 } });
        }

        [Fact]
        public void OpenedConfigurationShowsEachList()
        {
            MakeConfiguration();

            Assert.True(_viewer.OpenConfiguration(FileIn("OprConfig.odbf"), FileIn("OprDefConfig.odbf")));

            // Right after opening, before any ShowView call, the grid is expected to hold the
            // channel list.
            Assert.Equal("T1", Assert.Single((List<Channel>)_viewer.GridContent).Name);
            _viewer.ShowView(DataViewerInterface.Groups);
            Assert.Equal("Line 1", Assert.Single((List<Group>)_viewer.GridContent).Name);
            _viewer.ShowView(DataViewerInterface.Users);
            // No users or units are added by MakeConfiguration, so the expected 2 users and 25
            // units are the rows the configuration holds without them.
            Assert.Equal(2, ((List<User>)_viewer.GridContent).Count);
            _viewer.ShowView(DataViewerInterface.MeasurementUnits);
            Assert.Equal(25, ((List<MeasurementUnit>)_viewer.GridContent).Count);
            _viewer.ShowView(DataViewerInterface.ProcessBatches);
            Assert.Equal("B1", Assert.Single((List<ProcessBatch>)_viewer.GridContent).BatchNumber);
            _viewer.ShowView(DataViewerInterface.ConfigItems);
            Assert.Equal("Orca.ShowSplash", Assert.Single((List<ConfigItem>)_viewer.GridContent).Name);
            Assert.Empty(_viewer.Messages);
        }

        [Fact]
        public void ReadingsOfOneChannelBetweenTwoTimesAreShown()
        {
            var data = new OprDataManager(FileIn("OprData.odbf"));
            // Generates readings for a 60-second span starting at the fixed start time.
            data.GenerateTestData(_start, _start.AddSeconds(59));

            Assert.True(_viewer.OpenData(FileIn("OprData.odbf")));
            // The range from second 10 to second 19 is expected to give 10 rows, which means both
            // ends are included, and every row must be for channel 3.
            _viewer.ShowReadings(3, _start.AddSeconds(10), _start.AddSeconds(19));

            var table = (DataTable)_viewer.GridContent;
            Assert.Equal(10, table.Rows.Count);
            Assert.All(table.Rows.Cast<DataRow>(), row => Assert.Equal(3L, row["ChannelId"]));
        }

        [Fact]
        public void GeneratedTestDataShorterThanADayIsWritten()
        {
            // The manager is created and dropped before the viewer opens the same file.
            new OprDataManager(FileIn("OprData.odbf"));
            _viewer.OpenData(FileIn("OprData.odbf"));

            _viewer.GenerateTestData(_start, _start.AddSeconds(30));

            Assert.Equal(30, ((DataTable)_viewer.GridContent).Rows.Count);
            // The grid shows 30 rows, while the table holds 240, which is 8 rows for each of those
            // 30.
            Assert.Equal(240L, new Almenix.Opr.Data.SqliteProxy(FileIn("OprData.odbf")).GetDataTable("SELECT COUNT(*) FROM ChannelData").Rows[0][0]);
            Assert.Empty(_viewer.Messages);
        }

        [Fact]
        public void ViewerStoresReadingStatusAndReportsConfigItemBatches()
        {
            MakeConfiguration();
            new OprDataManager(FileIn("OprData.odbf"));
            // These are the viewer's own proxy and configuration classes. Their same-named
            // counterparts in Almenix.Opr.Data are used elsewhere, so the names are fully
            // qualified.
            var proxy = new Orca.DataViewer.SqliteProxy(FileIn("OprData.odbf"));
            var config = new Orca.DataViewer.OprConfigManager(FileIn("OprConfig.odbf"), FileIn("OprDefConfig.odbf"), null);

            proxy.Add(new[] { new Orca.DataViewer.ChannelData { ChannelId = 4, CreateDate = _start, Value = 1.5m, Status = 3 } });

            // SQLite returns integer columns as Int64, so the stored Status is compared as 3L.
            Assert.Equal(3L, proxy.GetDataTable("SELECT Status FROM ChannelData WHERE ChannelId = 4").Rows[0][0]);
            Assert.Equal("Orca.ShowSplash", config.GetConfigItemsAsDataTable().Rows[0]["Name"]);
            // An item with no name is expected to be refused, and so is an update that carries no
            // name, value or data type.
            Assert.False(config.Add(new[] { new ConfigItem { CreateDate = _start, ModifyDate = _start, DataType = "System.String" } }));
            Assert.False(config.Update(new[] { new ConfigItem { ConfigItemId = 1, CreateDate = _start, ModifyDate = _start } }));
        }

        [Fact]
        public void ViewerConfigurationSeedsUnitsResetsAndReadsSettingsBack()
        {
            MakeConfiguration();
            var config = new Orca.DataViewer.OprConfigManager(FileIn("OprConfig.odbf"), FileIn("OprDefConfig.odbf"), null);
            // CreateFile makes an empty database file. CreateDbSchema then adds the tables and the
            // seeded units checked by id below.
            SQLiteConnection.CreateFile(FileIn("New.odbf"));
            var fresh = new Orca.DataViewer.OprConfigManager(FileIn("New.odbf"));
            var serializer = new Orca.DataViewer.DbSerializer(FileIn("OprConfig.odbf"));

            Assert.True(fresh.CreateDbSchema());
            Assert.Equal(new[] { "l/min", "gal/s", "t/m³" }, fresh.GetMeasurementUnits().Where(x => x.UnitId == 14 || x.UnitId == 15 || x.UnitId == 19).Select(x => x.Abbr));
            Assert.Single(config.GetChannels());
            Assert.Single(config.GetGroups());
            // Reset is expected to clear both channels and groups from the configuration.
            config.Reset();
            Assert.Empty(config.GetChannels());
            Assert.Empty(config.GetGroups());
            // The serializer's write and read are passed in as lambdas for TypedSettings to run.
            TypedSettings.AssertReadBackUnderTurkishCulture(x => serializer.SerializeToDb("Orca", x), () => serializer.DeserializeFromDb<TypedSettings>());
        }

        [Fact]
        public void MistakesAreShownAsMessages()
        {
            // These calls are made with nothing opened, or with a missing or empty file. The test
            // expects six messages in total and no grid content.
            _viewer.ShowView(DataViewerInterface.Users);
            _viewer.ShowReadings(1, _start, _start);
            _viewer.GenerateTestData(_start, _start.AddSeconds(1));
            Assert.False(_viewer.OpenConfiguration(FileIn("missing.odbf"), FileIn("missing2.odbf")));
            Assert.False(_viewer.OpenData(FileIn("missing.odbf")));
            File.WriteAllText(FileIn("empty.odbf"), "");
            _viewer.OpenData(FileIn("empty.odbf"));
            _viewer.ShowReadings(1, _start, _start);

            Assert.Equal(6, _viewer.Messages.Count);
            Assert.Null(_viewer.GridContent);
        }
    }
}
