/*
 * Keeps time-stamped channel samples in a SQLite ChannelData table. It creates the file and table
 * on first use, inserts batches as literal SQL, and deletes rows by channel or all at once. A
 * test-data generator writes eight sine channels, one sample per second. Add, ResetDatabase and
 * DeleteChannelData share one static lock. GetDataTable runs any SQL it is given without that
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using Almenix.Common.Logging;
using Almenix.Opr.Instrumentation;

namespace Almenix.Opr.Data
{

    public class OprDataManager
    {
        /// <summary>
        /// A separate static lock from the alert log manager's, shared by every OprDataManager
        /// instance.
        /// </summary>
        private static readonly object Locker = new object();

        public static string DbFileName = "OprData.odbf"; 
        public static int MaxRowCountPerFile = 10000000;

        private readonly SqliteProxy _dbProxy;

        public OprDataManager(string fileName)
        {
            // As in the alert log manager, fileName needs a directory part. No vacuum runs here.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            if (!File.Exists(fileName))
            {
                SQLiteConnection.CreateFile(fileName);
            }
            _dbProxy = new SqliteProxy(fileName);
            if (!_dbProxy.TableExists("ChannelData"))
            {
                CreateDbSchema();
            }
        }

        public bool CreateDbSchema()
        {
            // ChannelId has no declared type and only references Channel. CreateDate falls back to
            // SQLite's UTC datetime('now') when omitted, but Add always supplies it.
            return _dbProxy.RunCommand(
                "CREATE TABLE ChannelData (\r\n" +
                "                                ChannelDataId INTEGER PRIMARY KEY AUTOINCREMENT, \r\n" +
                "                                ChannelId REFERENCES Channel (ChannelId), \r\n" +
                "                                CreateDate DATETIME NOT NULL DEFAULT (datetime('now')), \r\n" +
                "                                Value DECIMAL, \r\n" +
                "                                Status INTEGER(1) NOT NULL DEFAULT (0));"
                );
        }


        /// <summary>
        /// Builds one INSERT text per element and hands them to RunCommand together. Returns true
        /// whenever nothing throws, whatever RunCommand reports.
        /// </summary>
        public bool Add(ChannelData[] channelData)
        {
            lock (Locker)
            {
                try
                {
                    var cmdTexts = new List<string>();
                    for (var i = 0; i < channelData.Length; i++)
                    {
                        var data = channelData[i];
                        // InvariantCulture keeps the decimal point as '.' in Value and fixes the
                        // date as text like 2024-01-02 03:04:05. Fractions of a second are
                        // dropped.
                        cmdTexts.Add(string.Format(CultureInfo.InvariantCulture, "INSERT INTO [ChannelData] (ChannelId, CreateDate,Value,Status) VALUES({0}, '{1}',{2},{3});",
                            data.ChannelId, data.CreateDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), data.Value, data.Status));
                    }
                    _dbProxy.RunCommand(cmdTexts.ToArray());
                    return true;
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Passes the SQL unchanged and takes no lock, so it can run beside an insert from another
        /// thread.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            return _dbProxy.GetDataTable(sql);
        }

        public void ResetDatabase()
        {
            lock (Locker)
            {
                try
                {
                    // The delete and the vacuum run in order. An exception is logged and rethrown,
                    // not turned into false.
                    _dbProxy.RunCommand("delete from ChannelData;");
                    _dbProxy.RunCommand("vacuum;");
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(LogType.Error, "Reset database failed", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Steps one second at a time from start to end inclusive and adds eight channel samples
        /// per step. The batch is flushed once it holds more than 100 rows: after 12 steps it holds
        /// 96, so each flush writes 104 rows (13 steps). Leftover rows are written at the end.
        /// Add's result is ignored.
        /// </summary>
        public void GenerateTestData(DateTime start, DateTime end)
        {
            var channelData = new List<ChannelData>();

            var i = start;
            while (i <= end)
            {
                // xOffset is the whole seconds since start, which drives the sine phase. Channels
                // 1 to 8 differ only in their base offset, 5 to 75 in steps of 10.
                channelData.Add(GetChannelData(1, i, start, (int)(i - start).TotalSeconds, 5, 5));
                channelData.Add(GetChannelData(2, i, start, (int)(i - start).TotalSeconds, 15, 5));
                channelData.Add(GetChannelData(3, i, start, (int)(i - start).TotalSeconds, 25, 5));
                channelData.Add(GetChannelData(4, i, start, (int)(i - start).TotalSeconds, 35, 5));
                channelData.Add(GetChannelData(5, i, start, (int)(i - start).TotalSeconds, 45, 5));
                channelData.Add(GetChannelData(6, i, start, (int)(i - start).TotalSeconds, 55, 5));
                channelData.Add(GetChannelData(7, i, start, (int)(i - start).TotalSeconds, 65, 5));
                channelData.Add(GetChannelData(8, i, start, (int)(i - start).TotalSeconds, 75, 5));

                if (channelData.Count > 100)
                {
                    Add(channelData.ToArray());
                    channelData.Clear();
                }

                i = i.AddSeconds(1);
            }

            if (channelData.Count > 0)
            {
                Add(channelData.ToArray());
                channelData.Clear();
            }
        }

        /// <summary>
        /// Status is 1 only for the first timestamp and 2 for all later ones. Value has a 60-second
        /// period. For channel 1 at xOffset 15 it is sin(π/2)·5 + 5 = 10, so that channel swings
        /// between 0 and 10.
        /// </summary>
        private ChannelData GetChannelData(int channelId, DateTime time, DateTime start, int xOffset, int offset, int mult)
        {

            return new ChannelData
            {
                ChannelId = channelId,
                CreateDate = time,
                Status = (byte)(time == start ? 1 : 2),
                Value = (decimal)(Math.Sin(xOffset * Math.PI / 30) * mult + offset)
            };
        }

        public bool DeleteChannelData(long channelId)
        {
            lock (Locker)
            {
                try
                {
                    // ChannelId is passed as a parameter here, unlike the literal values built in
                    // Add.
                    var cmd = new SQLiteCommand("DELETE FROM [ChannelData] WHERE ChannelId=@ChannelId;");
                    cmd.Parameters.Add(new SQLiteParameter("@ChannelId", channelId));
                    return _dbProxy.RunCommand(cmd);
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(LogType.Error, "DB Delete Error", ex);
                    return false;
                }
            }
        }
    }
}
