/*
 * Wraps a SQLite database file for querying and writing data, and fills its ChannelData table with
 * generated rows. Every public method opens and disposes its own connection from the stored file
 * path, so no connection is shared between calls. The only state kept across calls is the file
 * path, the random generator and LastInsertedId, which the single-command RunCommand sets. Test
 * data flows from GenerateTestData through the batch Add into the string-array RunCommand, which
 * runs all statements in one transaction. Most methods log or write errors and return null or
 * false instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Almenix.Common.Logging;

namespace Orca.DataViewer
{
    public class SqliteProxy
    {
        /// <summary>
        /// The constructor always overwrites this default, so it only shows the expected kind of
        /// value.
        /// </summary>
        string masterDbFile = "PassDb.sdf";
        /// <summary>
        /// Kept as a field so repeated GenerateTestData calls draw from one sequence rather than
        /// reseeding.
        /// </summary>
        System.Random random = new Random();

        public SqliteProxy(string masterDbFile)
        {
            this.masterDbFile = masterDbFile;
        }

        /// <summary>
        /// gets a table as result of the given query
        /// </summary>
        /// <param name="query">query to be executed</param>
        /// <returns>table result</returns>
        public DataTable GetDataTable(string query)
        {
            // Times the query, including opening the connection and filling the table, and writes
            // the result in the finally block even when an error occurred.
            Stopwatch stopWatch = Stopwatch.StartNew();
            try
            {
                using (SQLiteCommand sqlCmd = new SQLiteCommand(query))
                {
                    return this.GetDataTable(sqlCmd);
                }
            }

            catch (Exception ex)
            {
                Global.LogManager.Write(Almenix.Common.Logging.LogType.Error, "Get data table error", ex);
                Console.WriteLine(ex.Message);
            }
            finally
            {
                stopWatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                TimeSpan ts = stopWatch.Elapsed;

                // Format and display the TimeSpan value. 

                Debug.WriteLine("Query execution time: " + ts.Seconds + " sn");
            }
            // Reached only when the inner call threw; failures inside the command overload already
            // return null themselves.
            return null;
        }

        /// <summary>
        /// gets a table query result
        /// </summary>
        /// <param name="sqlCmd">query to be executed</param>
        /// <returns></returns>
        public DataTable GetDataTable(SQLiteCommand sqlCmd)
        {
            // Opens a fresh connection to the stored file on every call; it is disposed when the
            // using block ends, including after an error.
            using (SQLiteConnection sqlCon = new SQLiteConnection("Data Source=" + masterDbFile))
            {
                using (SQLiteDataAdapter sqlDa = new SQLiteDataAdapter(sqlCmd))
                {
                    Debug.WriteLine("GetDataTable from " + masterDbFile);
                    try
                    {
                        // The command arrives without a connection, so it is bound here before the
                        // adapter fills the table.
                        sqlCmd.Connection = sqlCon;
                        if (sqlCon.State != ConnectionState.Open)
                            sqlCon.Open();
                        DataTable dtbl = new DataTable();
                        sqlDa.Fill(dtbl);
                        return dtbl;
                    }
                    catch (Exception ex)
                    {
                        Global.LogManager.Write(Almenix.Common.Logging.LogType.Error, "Get data table error", ex);
                        Debug.WriteLine(ex);
                    }
                }
            }
            // Returned after any failure to open or fill, so callers must check for null.
            return null;
        }

        /// <summary>
        /// runs query commands
        /// </summary>
        /// <param name="commands">query commands</param>
        /// <returns>executioned successfully true/false</returns>
        public bool RunCommand(SQLiteCommand[] commands)
        {
            bool successful = true;

            using (SQLiteConnection sqlCon = new SQLiteConnection("Data Source=" + masterDbFile))
            {
                try
                {
                    sqlCon.Open();

                    // All commands share one transaction, so they are committed together or not at
                    // all.
                    SQLiteTransaction tran = sqlCon.BeginTransaction(
                        System.Data.IsolationLevel.ReadCommitted);
                    try
                    {
                        foreach (SQLiteCommand command in commands)
                        {
                            command.Connection = sqlCon;
                            command.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }
                    catch (Exception)
                    {
                        // Undoes every command already run, then rethrows so the outer catch logs
                        // the error and reports false.
                        tran.Rollback();
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(Almenix.Common.Logging.LogType.Error, ex.ToString());
                    successful = false;
                    // On success this overload leaves LastInsertedId unchanged, so it holds a
                    // value from an earlier single-command call.
                    LastInsertedId = 0;
                }
                return successful;
            }

        }

        /// <summary>
        /// executes a non-query command
        /// </summary>
        /// <param name="query">query to be executed</param>
        /// <returns>executed successfully true/false</returns>
        public bool RunCommand(string query)
        {
            try
            {
                // Delegates to the SQLiteCommand overload, which also updates LastInsertedId.
                SQLiteCommand cmd = new SQLiteCommand(query);
                return RunCommand(cmd);
            }
            catch (Exception ex)
            {
                Global.LogManager.Write(Almenix.Common.Logging.LogType.Error, "Run command error", ex);
                Debug.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// gets id of the last inserted object
        /// </summary>
        public long LastInsertedId { get; set; }

        /// <summary>
        /// executes a non-query command
        /// </summary>
        /// <param name="cmd">command to be executed</param>
        /// <returns>executed successfully true/false</returns>
        public bool RunCommand(SQLiteCommand cmd)
        {
            bool successful = true;
            using (SQLiteConnection sqlCon = new SQLiteConnection("Data Source=" + masterDbFile))
            {
                try
                {
                    sqlCon.Open();

                    cmd.Connection = sqlCon;
                    cmd.ExecuteNonQuery();
                    // last_insert_rowid is tracked per connection, so it must be read on the same
                    // connection before it is disposed.
                    using (SQLiteCommand comm = new SQLiteCommand("select last_insert_rowid()", sqlCon))
                    {
                        // SQLite returns the integer as a long, so the cast holds; after a
                        // statement that inserted nothing on this new connection it yields 0.
                        LastInsertedId = (long)comm.ExecuteScalar();
                    }
                    successful = true;
                }
                catch (Exception ex)
                {
                    Global.LogManager.Write(Almenix.Common.Logging.LogType.Error, "Run command error", ex);
                    Debug.WriteLine(ex);
                    successful = false;
                    LastInsertedId = 0;
                }
                return successful;
            }
        }

        /// <summary>
        /// Produces one row per channel for each of 8 channels for every second from start up to
        /// but excluding end, with random values from 0 to 399.
        /// </summary>
        public void GenerateTestData(DateTime start, DateTime end)
        {
            List<ChannelData> list = new List<ChannelData>();
            for (var date = start; date < end; date = date.AddSeconds(1))
            {
                var channels = new List<ChannelData>();
                for (int i = 1; i <= 8; i++)
                {
                    channels.Add(new ChannelData { ChannelId = i, CreateDate = date, Status = 0, Value = random.Next(0, 400) });
                }
                list.AddRange(channels.ToArray());

                // One day holds 8 × 86400 = 691200 rows, so a batch is flushed once a day's rows
                // are passed, first at 86401 seconds or 691208 rows.
                if (list.Count > 691200)
                {
                    Add(list.ToArray());
                    list.Clear();
                    Debug.WriteLine(date);
                }
            }

            // The rows of the last, partial day.
            if (list.Count > 0)
            {
                Add(list.ToArray());
            }
        }

        public void Add(ChannelData channelData)
        {
            try
            {
                // Uses parameters, so values need no quoting or culture formatting.
                string query = @"INSERT INTO [ChannelData] (ChannelId, CreateDate,Value,Status) VALUES(@ChannelId, @CreateDate,@Value,@Status);";
                var cmd = new SQLiteCommand(query);
                cmd.Parameters.Add(new SQLiteParameter("@ChannelId", channelData.ChannelId));
                cmd.Parameters.Add(new SQLiteParameter("@CreateDate", channelData.CreateDate));
                cmd.Parameters.Add(new SQLiteParameter("@Value", channelData.Value));
                cmd.Parameters.Add(new SQLiteParameter("@Status", channelData.Status));

                // The returned success flag is ignored; failures are only logged inside
                // RunCommand.
                this.RunCommand(cmd);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        public void Add(ChannelData[] channelData)
        {
            try
            {
                var list = new List<string>();
                for (int i = 0; i < channelData.Length; i++)
                {
                    var data = channelData[i];
                    // The invariant culture keeps a decimal point in Value whatever the machine
                    // locale, and the date is written as text in a fixed sortable format.
                    list.Add(string.Format(CultureInfo.InvariantCulture, @"INSERT INTO [ChannelData] (ChannelId, CreateDate,Value,Status) VALUES({0}, '{1}',{2},{3});", data.ChannelId, data.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"), data.Value, data.Status));
                }
                // The string-array overload runs all rows in one transaction, and any exception
                // ends up in the catch below.
                this.RunCommand(list.ToArray());
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// runs query commands
        /// </summary>
        /// <param name="queries">commands</param>
        public void RunCommand(string[] queries)
        {
            // Unlike the other overloads, this one lets exceptions reach the caller.
            using (SQLiteConnection sqlCon = new SQLiteConnection("Data Source=" + masterDbFile))
            {
                sqlCon.Open();
                using (SQLiteCommand sqlCmd = new SQLiteCommand(sqlCon))
                {
                    using (SQLiteTransaction sqlTrans = sqlCon.BeginTransaction())
                    {
                        RunCommand("PRAGMA journal_mode = OFF;PRAGMA synchronous = OFF;");
                        for (int j = 0; j < queries.Length; j++)
                        {
                            sqlCmd.CommandText = queries[j];
                            sqlCmd.ExecuteNonQuery();
                        }
                        // Nothing is written unless every statement succeeded; disposing the
                        // uncommitted transaction after an error rolls it back.
                        sqlTrans.Commit();
                        Debug.WriteLine("<" + queries[0] + "> committed");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds one reading for one channel at one time; ChannelDataId is not written by the insert
    /// methods.
    /// </summary>
    public class ChannelData
    {
        public long ChannelDataId { get; set; }
        public long ChannelId { get; set; }
        public DateTime CreateDate { get; set; }
        public decimal Value { get; set; }
        public long Status { get; set; }
    }
}
