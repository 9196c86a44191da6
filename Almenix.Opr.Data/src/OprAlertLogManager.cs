/*
 * Stores timestamped channel alerts in a SQLite file and serves the newest rows as AlertLog lists.
 * The constructor makes the directory, the file and the table if they are missing. AddLog inserts
 * one parameterised row. GetAlertLogs caches each list it builds per row limit, and every later
 * call with that limit gets the same instance back. AddLog and ResetDatabase clear that cache, so
 * a read after a write goes back to the table. All public work runs under one static lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Almenix.Common.Logging;
using Almenix.Opr.Resources;

namespace Almenix.Opr.Data
{

    /// <summary>
    /// Wraps one SQLite alert log file: creates the file and table on first use, and keeps the
    /// fetched alert lists in memory until the next insert.
    /// </summary>
    public class OprAlertLogManager
    {
        /// <summary>
        /// Static, so every OprAlertLogManager instance shares this lock, even instances that open
        /// different files.
        /// </summary>
        private static readonly object Locker = new object();
        private readonly SqliteProxy _dbProxy;
        /// <summary>
        /// Maps "AlertLogs" plus the row limit to the built List&lt;AlertLog&gt;. Values are typed
        /// object and are cast back on read.
        /// </summary>
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

        public OprAlertLogManager(string fileName)
        {
            // fileName must contain a directory part. For a bare name GetDirectoryName returns an
            // empty string, and CreateDirectory rejects that.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            if (!File.Exists(fileName))
            {
                SQLiteConnection.CreateFile(fileName);
            }
            _dbProxy = new SqliteProxy(fileName);
            if (!_dbProxy.TableExists("OprAlertLog"))
            {
                CreateDbSchema();
            }
            // Runs on every construction, after the table check, to compact the file.
            _dbProxy.RunCommand("vacuum;");
        }

        /// <summary>
        /// Takes the same lock as the other members. The constructor calls it only when the table
        /// is missing, so calling it again on an existing table is left to RunCommand's own result.
        /// </summary>
        public bool CreateDbSchema()
        {
            lock (Locker)
            {
                return _dbProxy.RunCommand(
                    "CREATE TABLE OprAlertLog (" + 
                    " AlertLogId INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL," + 
                    " CreateDate DATETIME NOT NULL," + 
                    "ChannelId INTEGER NOT NULL," +
                    " AlertType INTEGER NOT NULL DEFAULT(0)," +
                    "Code INTEGER NOT NULL DEFAULT(1)," + 
                    " AlertMessage VARCHAR (64)," + 
                    "ChannelDescription VARCHAR (512));");
            }
        }

        /// <summary>
        /// Returns false and logs when the insert throws. The cached lists are dropped either way,
        /// so the next read goes back to the database.
        /// </summary>
        public bool AddLog(long channelId, string type, long code, string message, string channelDescription)
        {
            lock (Locker)
            {
                try
                {
                    var cmd = new SQLiteCommand("INSERT INTO OprAlertLog (CreateDate, ChannelId, AlertType, Code, AlertMessage, ChannelDescription) VALUES(@CreateDate, @ChannelId, @AlertType, @Code, @AlertMessage, @ChannelDescription)");

                    // Records the local time at insert, not UTC. GetAlertLogs sorts newest first
                    // by this column.
                    cmd.Parameters.Add(new SQLiteParameter("@CreateDate", DateTime.Now));
                    cmd.Parameters.Add(new SQLiteParameter("@ChannelId", channelId));
                 
                    cmd.Parameters.Add(new SQLiteParameter("@AlertType", type));
                    cmd.Parameters.Add(new SQLiteParameter("@Code", code));
                    cmd.Parameters.Add(new SQLiteParameter("@AlertMessage", message));
                    cmd.Parameters.Add(new SQLiteParameter("@ChannelDescription", channelDescription));
                    return _dbProxy.RunCommand(cmd);
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(LogType.Error, "Alert DB Insert Error", ex);
                    return false;
                }
                finally
                {
                    // Runs after both the return and the catch, so a failed insert also clears the
                    // cache.
                    _cache?.Clear();
                }
            }
        }

        public List<AlertLog> GetAlertLogs(int maxRow)
        {
            // The cache is keyed by maxRow, so each row limit keeps its own list until an insert
            // clears them.
            var key = "AlertLogs" + maxRow;
            // The cache check, the query and the cache fill all happen inside one lock. Two
            // callers with the same limit therefore cannot both query and both Add the key.
            lock (Locker)
            {
                if (_cache.ContainsKey(key))
                {
                    // Returns the cached list object itself, so a caller that changes it changes
                    // what later callers get.
                    return _cache[key] as List<AlertLog>;
                }

                var res = new List<AlertLog>();

                // The column aliases come from resource strings, and the same strings index the
                // DataRow below. maxRow is an int written straight into LIMIT: for example 50
                // gives "LIMIT 50".
                var sql =
                    $@" SELECT
                                AlertLogId as [{Store.General_Sql_No}], 
                                CreateDate as [{Store.General_Sql_Date}], 
                                ChannelId as [{Store.General_Sql_ChannelId}],
                                AlertType as [{Store.General_Sql_Type}], 
                                AlertMessage as [{Store.General_Sql_Message}], 
                                Code as [{Store.General_Sql_Code}],
                                ChannelDescription as [{Store.General_Sql_Details}]  
                                FROM OprAlertLog 
                                ORDER BY CreateDate DESC LIMIT {maxRow};";

                var dt = _dbProxy.GetDataTable(sql);
                // An empty or null result returns a new empty list without caching it, so the next
                // call with this limit queries again.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return res;
                }

                foreach (DataRow dtr in dt.Rows)
                {
                    // The direct (long) and (DateTime) casts need the provider to return Int64 and
                    // DateTime for these columns. Only the two text columns are checked for
                    // DBNull.
                    res.Add(new AlertLog
                    {
                        AlertLogId = (long)dtr[Store.General_Sql_No],
                        CreateDate = (DateTime)dtr[Store.General_Sql_Date],
                        ChannelId = (long)dtr[Store.General_Sql_ChannelId],
                        AlertType = (long)dtr[Store.General_Sql_Type],
                        AlertMessage = dtr[Store.General_Sql_Message] == DBNull.Value
                            ? null
                            : dtr[Store.General_Sql_Message].ToString(),
                        Code = (long)dtr[Store.General_Sql_Code],
                        ChannelDescription = dtr[Store.General_Sql_Details] == DBNull.Value
                            ? null
                            : dtr[Store.General_Sql_Details].ToString()
                    });
                }

                _cache.Add(key, res);

                return res;
            }
        }

        /// <summary>
        /// Removes the rows and the cached list. Errors are logged and rethrown.
        /// </summary>
        public void ResetDatabase()
        {
            lock (Locker)
            {
                try
                {
                    // Deletes the rows first and then vacuums. The cache is cleared only if both
                    // commands return without throwing.
                    _dbProxy.RunCommand("delete from OprAlertLog;");
                    _dbProxy.RunCommand("vacuum;");
                    _cache.Clear();
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(LogType.Error, "Reset alert database failed", ex);
                    throw;
                }
            }
        }
    }
}
