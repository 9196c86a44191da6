/*
 * Keeps an audit log in a SQLite table, adding entries with the current time and reading them back
 * newest first. Results come either as a raw table with localized column headings or as AuditLog
 * objects. Every access runs under one lock shared by all instances. Each instance caches its
 * object list until an insert or reset drops it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using Almenix.Common.Logging;
using Almenix.Opr.Instrumentation;

namespace Almenix.Opr.Data
{
    public class OprLogManager
    {
        private readonly SqliteProxy _dbProxy;
        /// <summary>
        /// The lock is static and shared by every instance, but the cache belongs to one instance,
        /// so an insert through one instance does not clear another's cached list.
        /// </summary>
        private static readonly object Locker = new object();
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

        public OprLogManager(string fileName)
        {
            // fileName needs a directory part, because an empty directory name makes
            // CreateDirectory throw.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            if (!File.Exists(fileName))
            {
                SQLiteConnection.CreateFile(fileName);
            }

            _dbProxy = new SqliteProxy(fileName);

            if (!_dbProxy.TableExists("OprLog"))
            {
                CreateDbSchema();
            }

            // Compacts the file on every open.
            _dbProxy.RunCommand("vacuum;");
        }

        public bool CreateDbSchema()
        {
            lock (Locker)
            {
                return _dbProxy.RunCommand(@"CREATE TABLE OprLog ( LogId INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, CreateDate DATETIME NOT NULL, Type INTEGER NOT NULL DEFAULT(1), Message VARCHAR (1024));");
            }
        }

        public bool AddLog(AuditType type, string message)
        {
            lock (Locker)
            {
                try
                {
                    // Parameters keep the message text out of the SQL string.
                    var command = new SQLiteCommand("INSERT INTO OprLog (CreateDate, Type, Message) VALUES(@CreateDate, @Type, @Message)");

                    command.Parameters.Add(new SQLiteParameter("@CreateDate", DateTime.Now));
                    command.Parameters.Add(new SQLiteParameter("@Type", (int)type));
                    command.Parameters.Add(new SQLiteParameter("@Message", message));

                    return _dbProxy.RunCommand(command);
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", ex);
                    return false;
                }
                finally
                {
                    // Runs even when the insert fails, so the next GetLogs call always queries
                    // again.
                    if (_cache != null)
                    {
                        _cache.Remove("AuditLogs");
                    }
                }
            }
        }

        public DataTable GetLogTable()
        {
            lock (Locker)
            {
                // The column aliases come from localized resources and are placed directly in the
                // SQL text.
                var sql = string.Format(@"SELECT 
                    LogId as {0}, 
                    CreateDate as {1}, 
                    Type as {2}, 
                    Message as {3}  
                    FROM OprLog ORDER BY CreateDate DESC; ", Resources.Store.General_Sql_No, Resources.Store.General_Sql_Date, Resources.Store.General_Sql_Type, Resources.Store.General_Sql_Message);

                return _dbProxy.GetDataTable(sql);
            }
        }

        public List<AuditLog> GetLogs()
        {
            lock (Locker)
            {
                // Every caller gets the same cached list instance.
                if (_cache.ContainsKey("AuditLogs"))
                {
                    // Returns the very list that was cached, so changes made by one caller are
                    // seen by the others.
                    return _cache["AuditLogs"] as List<AuditLog>;
                }

                var logs = new List<AuditLog>();
                var logTable = _dbProxy.GetDataTable("SELECT LogId, CreateDate, Type, Message  FROM OprLog ORDER BY CreateDate DESC; ");
                // A null or empty result is not cached, so the query runs again on the next call.
                if (logTable == null || logTable.Rows.Count == 0)
                {
                    return logs;
                }

                foreach (DataRow row in logTable.Rows)
                {
                    // SQLite integers come back as Int64, so LogId and Type are unboxed as long
                    // before the enum cast.
                    logs.Add(new AuditLog
                    {
                        Id = (long)row["LogId"],
                        CreateDate = (DateTime)row["CreateDate"],
                        Type = (AuditType)(long)row["Type"],
                        Message = row["Message"] == DBNull.Value ? null : row["Message"].ToString()
                    });
                }

                if (!_cache.ContainsKey("AuditLogs"))
                {
                    _cache.Add("AuditLogs", logs);
                }

                return logs;
            }
        }

        public void ResetDatabase()
        {
            lock (Locker)
            {
                try
                {
                    _dbProxy.RunCommand("delete from OprLog;");
                    _dbProxy.RunCommand("vacuum;");
                    // The cache is cleared only after both commands succeed. A failure is logged
                    // and rethrown.
                    _cache.Clear();
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(LogType.Error, "Reset database failed", ex);
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// GetLogs does not set Image; it stays null unless a caller assigns it.
    /// </summary>
    public class AuditLog : IImageContainer
    {
        public Image Image { get; set; }
        public long Id { get; set; }
        public DateTime CreateDate { get; set; }
        public AuditType Type { get; set; }
        public string Message { get; set; }
    }
}
