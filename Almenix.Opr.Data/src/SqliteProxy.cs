/*
 * Wraps access to one SQLite database file. Each data method opens a fresh connection from the
 * file name given at construction, holds a static lock shared by every instance while it works,
 * and disposes the connection before returning. Reads fill and return a DataTable, or return null
 * after logging a failure. Most writes report success as a bool and record the last inserted row
 * id, and the batch overloads run their statements inside one transaction. A separate backup
 * method copies one database file to another page by page and raises a progress event as it goes.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.SQLite;
using Almenix.Common.Logging;

namespace Almenix.Opr.Data
{
    public class SqliteProxy
    {
        /// <summary>
        /// Being static, this lock serializes database work across all instances in the process,
        /// not only within one object.
        /// </summary>
        private static readonly object Locker = new object();
        /// <summary>
        /// Appended to "Data Source=" in every data connection string; the parameterless
        /// constructor leaves it empty.
        /// </summary>
        private readonly string _dbFileName = string.Empty;
        public SqliteProxy()
        { }

        public SqliteProxy(string dbFileName)
            : this()
        { _dbFileName = dbFileName; }

        /// <summary>
        /// Sqlite db de tablo var mı kontrol eder.
        /// </summary>
        /// <param name="tableName">Tablo adı</param>
        /// <returns></returns>
        public bool TableExists(string tableName)
        {
            // Looks up the exact table name in sqlite_master; any returned row means the table
            // exists.
            using (var sqlCmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=@name"))
            {
                // A null name is sent as an empty string, which matches no table, so the result is
                // false.
                sqlCmd.Parameters.AddWithValue("@name", tableName ?? string.Empty);
                var dt = GetDataTable(sqlCmd);
                // GetDataTable returns null after a failure, so a failed lookup also reads as a
                // missing table.
                return dt != null && dt.Rows.Count > 0;
            }
        }

        /// <summary>
        /// Wraps the text in a command and delegates; any error is logged and null is returned.
        /// </summary>
        public DataTable GetDataTable(string query)
        {
            try
            {
                using (var sqlCmd = new SQLiteCommand(query))
                {
                    return this.GetDataTable(sqlCmd);
                }
            }
            catch (Exception ex)
            {
                Global.LogManager.Write(Common.Logging.LogType.Error, ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// The caller's command is bound to a new connection that is disposed when this call ends.
        /// </summary>
        public DataTable GetDataTable(SQLiteCommand sqlCmd)
        {
            lock (Locker)
            {
                using (var conn = new SQLiteConnection("Data Source=" + this._dbFileName))
                {
                    try
                    {
                        sqlCmd.Connection = conn;
                        if (conn.State != ConnectionState.Open)
                        {
                            conn.Open();
                        }
                        // The adapter executes the command and loads every result row into a new
                        // DataTable.
                        var sqlDataAdapter = new SQLiteDataAdapter(sqlCmd);
                        var dt = new DataTable();
                        sqlDataAdapter.Fill(dt);
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        Global.LogManager.Write(Common.Logging.LogType.Error, ex.ToString());
                        Debug.WriteLine(ex);
                    }
                }
                // Reached only after a failure has been logged.
                return null;
            }
        }

        /// <summary>
        /// Set by RunCommand(SQLiteCommand) after a successful statement, and reset to 0 when that
        /// overload or the command-array overload fails.
        /// </summary>
        public long LastInsertedId { get; set; }

        public bool RunCommand(SQLiteCommand cmd)
        {
            lock (Locker)
            {
                using (var conn = new SQLiteConnection("Data Source=" + this._dbFileName))
                {
                    try
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.ExecuteNonQuery();

                        //sonucun dönmesi
                        using (SQLiteCommand lastRowCommand = new SQLiteCommand("select last_insert_rowid()", conn))
                        {
                            // last_insert_rowid() is tracked per connection, so it must run on the
                            // connection just used. Because that connection is new, a statement
                            // that inserts nothing yields 0 here.
                            this.LastInsertedId = (Int64)lastRowCommand.ExecuteScalar();
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Global.LogManager.Write(Common.Logging.LogType.Error, ex.ToString());
                        // Clears any id left from an earlier call, so a stale id is not read after
                        // a failure.
                        this.LastInsertedId = 0;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// All queries share one transaction. An exception from any query leaves the loop before
        /// Commit, and disposing the uncommitted transaction discards the earlier statements. That
        /// exception is not caught here, so it reaches the caller.
        /// </summary>
        public void RunCommand(string[] queries)
        {
            lock (Locker)
            {
                using (var connection = new SQLiteConnection("Data Source=" + this._dbFileName))
                {
                    connection.Open();

                    using (var command = new SQLiteCommand(connection))
                    {
                        using (SQLiteTransaction transaction = connection.BeginTransaction())
                        {
                            foreach (string query in queries)
                            {
                                command.CommandText = query;
                                command.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }

                    }
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Each command is rebound to one connection and executed in order under a ReadCommitted
        /// transaction; the first failure rolls everything back and returns false.
        /// </summary>
        public bool RunCommand(SQLiteCommand[] commands)
        {
            lock (Locker)
            {
                var result = true;
                using (var connection = new SQLiteConnection("Data Source=" + this._dbFileName))
                {
                    try
                    {
                        connection.Open();
                        using (var tran = connection.BeginTransaction(IsolationLevel.ReadCommitted))
                        {
                            try
                            {
                                foreach (SQLiteCommand cmd in commands)
                                {
                                    cmd.Connection = connection;
                                    cmd.ExecuteNonQuery();
                                }
                                tran.Commit();
                            }
                            catch (Exception)
                            {
                                tran.Rollback();
                                // Rethrows so the outer catch logs the error and sets the false
                                // result.
                                throw;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Global.LogManager.Write(Common.Logging.LogType.Error, ex.ToString());
                        result = false;
                        this.LastInsertedId = 0;
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Delegates to the single-command overload, so LastInsertedId is updated in the same way.
        /// </summary>
        public bool RunCommand(string query)
        {
            try
            {
                var cmd = new SQLiteCommand(query);
                return this.RunCommand(cmd);
            }
            catch (Exception ex)
            {
                Global.LogManager.Write(Common.Logging.LogType.Error, ex.ToString());
                return false;
            }
        }

        #region Backup
        /// <summary>
        /// Carries backup progress as a whole-number percentage.
        /// </summary>
        public class BackupEventArgs : EventArgs
        {
            public int Percentage { get; set; }
        }

        public event EventHandler<BackupEventArgs> BackupRunning;

        /// <summary>
        /// Has the same parameter list as BackupCallback.
        /// </summary>
        public delegate bool SqLiteBackupCallback(SQLiteConnection source, string sourceName,
                                                        SQLiteConnection destination, string destinationName,
                                                        int pages, int remainingPages, int totalPages, bool retry);

        /// <summary>
        /// Works on the two given files rather than on _dbFileName. It copies the "main" database
        /// of the source into "main" of the target, 800 pages per step, and calls BackupCallback
        /// after each step. It returns true on completion, or false after writing the error to
        /// debug output.
        /// </summary>
        public bool Backup(string sourceFile, string targetFile, string dbName)
        {
            lock (Locker)
            {
                try
                {
                    using (var source = new SQLiteConnection("Data Source=" + sourceFile + "; Version=3;"))
                    {
                        using (var destination = new SQLiteConnection("Data Source=" + targetFile + "; Version=3;"))
                        {
                            source.Open();
                            destination.Open();
                            source.BackupDatabase(destination, "main", "main", 800, this.BackupCallback, 0);
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Backup error: " + ex.Message);
                    return false;
                }
                finally
                {
                    // Runs after both success and failure.
                    Debug.WriteLine("     Backup Finished");
                }
            }
        }

        /// <summary>
        /// Always returns true, so the backup keeps going to the end.
        /// </summary>
        private bool BackupCallback(SQLiteConnection source, string sourceName, SQLiteConnection destination,
                                    string destinationName, int pages, int remainingPages, int totalPages, bool retry)
        {
            if (BackupRunning != null)
            {
                // The percentage is the share of pages already copied. For example, with
                // totalPages 2000 and remainingPages 400: (2000 − 400) / 2000 × 100 = 80.
                this.BackupRunning(this, new BackupEventArgs
                {
                    Percentage = (int)(((totalPages * 1.00) - (remainingPages * 1.00)) / (totalPages * 1.00) * 100)
                });
            }
            return true;
        }
        #endregion
    }
}
