/*
 * Writes a one-slot vendor configuration, then a group and an analog-input channel on slot 1 into
 * the client configuration, stores a minute of synthetic readings for that channel, and shows the
 * channel on a numeric tile, a bar gauge and a rolling chart that all link to the same Channel
 * object. The vendor configuration is written first because the channel refers to its slot.
 * Application.Run blocks until the window closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Almenix.Ce.Controls;
using Almenix.Common.Logging;
using Almenix.Opr.Data;
using Almenix.Opr.Instrumentation;

namespace Orca.Example
{
    /// <summary>
    /// Uses the libraries the way a device program does: logs, keeps its configuration and
    /// readings in the device databases and shows a channel on a panel screen.
    /// Run with MONO_IOMAP=all (and under xvfb-run where there is no display).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Global.LogManager.Write(LogType.Info, "Example started");

            // The vendor configuration names the device's slots; channels sit on one of them.
            new DbSerializer(Global.VendorConfigFile).SerializeToDb("Orca", new VendorSettings
            {
                HardwareSettings = new HardwareSettings { DeviceName = "ORCA", ApplicationVersion = "1.0", SerialNumber = "EX-1" },
                SlotSettings = new SlotSettings { Slots = new List<Slot> { new Slot { SlotId = 1, SlotType = SlotType.None } } }
            });

            var config = new OprConfigManager(Global.ClientConfigFile);
            // The group goes in first so the channel below can take the group's id from
            // LastInsertedId.
            config.Add(new Group { Name = "Boiler", CreateDate = DateTime.Now, UpdateDate = DateTime.Now });
            config.Add(new Channel
            {
                GroupId = config.LastInsertedId, SlotId = 1, ChannelType = ChannelType.AnalogInput, Name = "Tank", Unit = "°C",
                CreateDate = DateTime.Now, UpdateDate = DateTime.Now, ChannelSettings = new ChannelSettingsForAnalogInput()
            });
            // Reading the channel back gives it the ChannelId the database assigned, which the
            // readings need; Last() picks the final channel listed.
            Channel channel = config.GetChannels().Last();

            // One reading a second for the last minute.
            DateTime now = DateTime.Now;
            // i runs from 0 to 59, giving stamps from 59 s ago up to now; i = 0 gives 25.0 and i =
            // 15 gives 25 + 10.0 = 35.0, so the values stay near 15 to 35, inside the 0 to 50
            // range.
            ChannelData[] readings = Enumerable.Range(0, 60).Select(i => new ChannelData
            {
                ChannelId = channel.ChannelId, CreateDate = now.AddSeconds(i - 59), Status = 1,
                Value = 25 + (decimal)Math.Round(10 * Math.Sin(i / 10.0), 1)
            }).ToArray();
            new OprDataManager(Global.DataDbNameWithPath).Add(readings);

            // The device fills the channel's registers: one decimal, range 0.0 to 50.0, the last value.
            var tile = new AnalogChannelView { Location = new Point(10, 10), Size = new Size(300, 150), Title = channel.Name };
            // Runs before the register writes below, which look registers up by address in the
            // channel's RegisterList.
            tile.TemporaryInitializeChannel(channel);
            channel.RegisterList[2].Value = 1;
            channel.RegisterList[4].Value = 0;
            channel.RegisterList[5].Value = 500;
            channel.RegisterList[43].Value = 0;
            // One decimal means ten times the reading: the last one, at i = 59, is 25 +
            // round(10·sin 5.9, 1) = 21.3, stored as 213.
            channel.RegisterList[1].Value = (short)(readings.Last().Value * 10);
            tile.LinkedChannel = channel;
            tile.ValueForeColor = Color.Black;
            tile.ValueBackColor = Color.White;
            tile.TitleColor = Color.White;
            tile.TitleBackColor = Color.SteelBlue;

            var bar = new SingleBar { Location = new Point(640, 10), Size = new Size(150, 460), LinkedChannel = channel, Title = channel.Name };
            bar.ValueForeColor = Color.Black;
            bar.ValueBackColor = Color.White;
            bar.TitleColor = Color.White;
            bar.TitleBackColor = Color.SteelBlue;

            var chart = new OxRollingChart { Location = new Point(10, 170), Size = new Size(620, 300), ChartOffset = new Rectangle(40, 10, 460, 250) };
            chart.InitializeAxis(readings.First().CreateDate, readings.Last().CreateDate, 0, 50, 60);
            var series = new Series(channel.Name, chart.X1Axis, chart.Y1Axis)
            {
                LinkedChannel = channel, ChannelName = channel.Name, ChannelUnit = channel.Unit, LineColor = Color.Red
            };
            chart.AddSeries(series);
            foreach (ChannelData reading in readings)
            {
                // The chart takes double values, so each decimal reading is converted.
                series.AddPoint(new DataPoint { CreateDate = reading.CreateDate, Value = (double)reading.Value });
            }

            var form = new OxForm { Text = "Orca example", ClientSize = new Size(800, 480), BackColor = Color.WhiteSmoke };
            form.Controls.AddRange(new Control[] { tile, bar, chart });
            Application.Run(form);
        }
    }
}
