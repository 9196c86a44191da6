/*
 * Stores and loads the application's configuration in a SQLite file. The constructor creates the
 * file and its schema when needed, and VersionCheck raises a stored schema version by running
 * numbered upgrade scripts. The remaining methods read and write config items, users, channels,
 * groups, process batches and measurement units. Every statement goes through the SqliteProxy in
 * _dbProxy. The entity writes use parameterized commands, and the reads turn DataTable rows into
 * model objects. Each list read is memoized in _cache under a fixed key, and each Add, Update and
 * Delete removes the keys it affects, so the next read queries again.
 */
using Almenix.Common.Logging;
using Almenix.Opr.Core;
using Almenix.Opr.Instrumentation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Almenix.Opr.Data
{
    /// <summary>
    /// Error paths write through Global.LogManager and GetChannels reads Global.VendorConfigFile,
    /// so both must be usable before those methods run. Most public methods hold the static Locker
    /// for their whole body, so calls from different threads on this class run one at a time.
    /// </summary>
    public class OprConfigManager
    {
        /// <summary>
        /// Created once in the constructor for the given file. Every query and command in the class
        /// goes through it.
        /// </summary>
        private readonly SqliteProxy _dbProxy;
        /// <summary>
        /// Per-instance memo of read results. The keys used are ConfigItems, Users, Channels,
        /// Groups, GroupsWithChannels, ProcessBatches and MeasurementUnits. Each value is the same
        /// list object that was returned to the caller, stored as object and cast back with as. It
        /// is only read or changed inside lock (Locker).
        /// </summary>
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

        /// <summary>
        /// The steps run in a fixed order: make the folder, make the file, open the proxy, create
        /// the schema if the marker table is missing, then vacuum. Each step needs the one before
        /// it to have succeeded, and any exception here propagates to the caller unlogged.
        /// </summary>
        public OprConfigManager(string fileName)
        {
            // Directory.CreateDirectory does nothing when the folder already exists, so this line
            // is harmless on every later start.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            if (!File.Exists(fileName))
            {
                // SQLiteConnection.CreateFile writes an empty database file. It is skipped for an
                // existing file, so existing data survives construction.
                SQLiteConnection.CreateFile(fileName);
            }

            // The proxy is opened only after the file exists, and every later method depends on
            // it.
            _dbProxy = new SqliteProxy(fileName);
            // Slot acts as the marker for an initialized database. If Slot is missing, the whole
            // schema and its seed rows are written. If Slot exists, nothing is created, even when
            // other tables are absent.
            if (!_dbProxy.TableExists("Slot"))
            {
                CreateDbSchema();
            }

            // VACUUM rebuilds the database file to reclaim free pages on every construction. It
            // runs after schema creation, so a new file is compacted as well.
            _dbProxy.RunCommand("vacuum;");
        }

        /// <summary>
        /// Chains to the file-only constructor, so file, schema and vacuum handling are the same as
        /// when only a file name is given.
        /// </summary>
        public OprConfigManager(string fileName, DbSerializer dbSerializer)
            : this(fileName)
        {
            Debug.WriteLine(dbSerializer == null);
        }

        /// <summary>
        /// Brings the database up to compatibleDbVersion by running the scripts in
        /// versionChangeScripts, keyed by version number. It returns true only when the stored
        /// DbVersion ends at or above that number. It reads Bag through GetDataTable, which takes
        /// Locker, but runs its own commands on _dbProxy directly, outside the lock. Any exception,
        /// such as a DbVersion value that is not a number, is caught, logged and turned into false.
        /// </summary>
        public bool VersionCheck(Dictionary<long, string> versionChangeScripts, string appVersion, int compatibleDbVersion)
        {
            try
            {
                // if table exists
                if (!_dbProxy.TableExists("Bag"))
                {
                    // A missing Bag table is created with an AppVersion row and a DbVersion row of
                    // 1. A database without Bag is therefore treated as version 1, and every
                    // script from 2 up to compatibleDbVersion runs. SQLite table names are
                    // case-insensitive, so the INSERT INTO BAG rows land in Bag.
                    var sql = string.Format(@"CREATE TABLE Bag ( BagId PRIMARY KEY NOT NULL, Name VARCHAR (100) NOT NULL, Value TEXT, Description TEXT);
                            INSERT INTO BAG(BagId, Name, Value, Description) VALUES (1,'AppVersion','1.0.0.19','Version of the application using DB');
                            INSERT INTO BAG(BagId, Name, Value, Description) VALUES (2,'DbVersion','1','Db version, sequentally incremented');", appVersion, compatibleDbVersion);
                    if (!_dbProxy.RunCommand(sql))
                    {
                        return false;
                    }
                }

                // Reads the whole Bag table. A failed or empty read returns false before any
                // version is compared or written.
                var dtBag = GetDataTable("SELECT BagId, Name, Value, Description FROM Bag");
                if (dtBag == null || dtBag.Rows.Count == 0)
                {
                    return false;
                }

                // DataTable.Select takes a filter expression over the loaded rows, not SQL. If
                // several rows are named DbVersion, the first one is used.
                var dataRow = dtBag.Select("Name = 'DbVersion'").FirstOrDefault();
                if (dataRow == null)
                {
                    return false;
                }

                // Value is a TEXT column, so the stored string is parsed: "3" gives 3. Text that
                // is not a number throws and ends in the catch below.
                var dbVersionNumber = Convert.ToInt32(dataRow["Value"]);

                // A stored version equal to or above compatibleDbVersion skips all scripts and
                // returns true. This method never lowers the stored number.
                if (dbVersionNumber < compatibleDbVersion)
                {
                    // Lists the versions after the stored one, up to and including the target.
                    // With stored 2 and target 5, Range(2, 4) yields 2, 3, 4, 5, and dropping 2
                    // leaves 3, 4, 5.
                    var numbers = Enumerable.Range(dbVersionNumber, compatibleDbVersion - dbVersionNumber + 1).Where(x => x != dbVersionNumber).ToArray();
                    var reachedVersion = dbVersionNumber;

                    // Scripts run in ascending order with one RunCommand each, so script 4 only
                    // runs after 3 has run or been skipped.
                    foreach (var number in numbers)
                    {
                        if (versionChangeScripts.ContainsKey(number))
                        {
                          var dbScript = versionChangeScripts[number];
                          // A failing script breaks out before reachedVersion moves. With versions
                          // 3, 4, 5 and a failure at 4, reachedVersion stays 3 and script 5 is not
                          // tried.
                          if (!string.IsNullOrEmpty(dbScript) && !_dbProxy.RunCommand(dbScript))
                          {
                            break;
                          }  
                        }
                        reachedVersion = number;
                    }

                    // The stored version is raised to the last version whose script ran, so a
                    // failed script runs again on the next check. A missing key or an empty
                    // script counts as done. The check succeeds only if every script ran and
                    // this UPDATE succeeds.
                    var sql = string.Format("UPDATE Bag SET Value = {0} WHERE Name = 'DbVersion'", reachedVersion);
                    // With stored 2, target 5 and every script succeeding, this writes 5 and
                    // returns true. A failed UPDATE returns false even when all scripts ran.
                    return _dbProxy.RunCommand(sql) && reachedVersion == compatibleDbVersion;
                }

                return true;
            }

            catch (Exception)
            {
                // The same message is written whichever step threw, and the exception object is
                // not passed to the log.
                Global.LogManager.Write(LogType.Error, "Error while creating property bag");
                return false;
            }
        }

        /// <summary>
        /// Writes every table and the seed rows in one multi-statement script under Locker, and
        /// returns the proxy's result. The CREATE TABLE statements have no IF NOT EXISTS, so SQLite
        /// reports an error on a database that already has them. The constructor calls this only
        /// when Slot is absent. string.Format treats braces as placeholders, so any SQL added to
        /// this script must not contain braces other than {0}.
        /// </summary>
        public bool CreateDbSchema()
        {
            // {0} is the only placeholder. It receives the encrypted default password for the
            // first User row. The seed gives slots 1, 2 and 3 four channel addresses each, from
            // start addresses 1, 5 and 9 (1–4, 5–8, 9–12). Slot 4 gets sixteen addresses from 201
            // (201–216), and slot 5 has no SlotChannelSettings row. The second seeded user has
            // NULL password, name and surname.
            var sql = string.Format(@"CREATE TABLE Slot ( SlotId INTEGER PRIMARY KEY NOT NULL, SlotType INTEGER NOT NULL DEFAULT(0), Description VARCHAR (1024));

                           /* Device address ranges on slots */
                           CREATE TABLE SlotChannelSettings ( SlotId INTEGER REFERENCES [Slot] (SlotId), SlotType INTEGER NOT NULL DEFAULT(0), StartAddress INTEGER NOT NULL, ChannelCount INTEGER NOT NULL);
                           
                           CREATE TABLE Channel (
                                ChannelId INTEGER PRIMARY KEY AUTOINCREMENT,
                                SlotId INTEGER REFERENCES [Slot] (SlotId), 
                                GroupId INTEGER REFERENCES [Group] (GroupId), 
                                ChannelType INTEGER NOT NULL DEFAULT (1),
                                Name VARCHAR (128) NOT NULL,
                                Unit VARCHAR (32) NOT NULL, 
                                Description VARCHAR (1024),
                                CreateDate DATETIME NOT NULL,
                                UpdateDate DATETIME NOT NULL, 
                                Address INTEGER NOT NULL DEFAULT (0), 
                                LogPeriod INTEGER NOT NULL DEFAULT (30), 
                                LogType INTEGER NOT NULL DEFAULT (0),
                                LogActive INTEGER NOT NULL DEFAULT (0),
                                SamplingType INTEGER NOT NULL DEFAULT (0),
                                ChannelSettings text);

                           /*CREATE TABLE [Alarm] (
                                AlarmId INTEGER PRIMARY KEY AUTOINCREMENT,
                                ChannelId INTEGER REFERENCES [Channel] (ChannelId), 
                                AlarmType INTEGER NOT NULL DEFAULT (1),
                                Name VARCHAR (128) NOT NULL,
                                Description VARCHAR (1024),                                
                                SourceTriggerId INTEGER(2) DEFAULT(0),
                                TargetChannelId INTEGER REFERENCES [Channel] (ChannelId),
                                TargetTriggerId INTEGER(2) DEFAULT(0),
                                Delay INTEGER NOT NULL DEFAULT (0), 
                                IsActive INTEGER(1) DEFAULT(1),
                                AlarmSettings text);*/

                           CREATE TABLE [Group] (
                                GroupId INTEGER PRIMARY KEY AUTOINCREMENT, 
                                Name VARCHAR (128) NOT NULL, 
                                Description VARCHAR (1024),
                                CreateDate DATETIME NOT NULL,
                                UpdateDate DATETIME NOT NULL,
                                LogPeriod INTEGER NOT NULL DEFAULT (30), 
                                LogType INTEGER NOT NULL DEFAULT (0),
                                LogActive INTEGER NOT NULL DEFAULT (0),
                                SamplingType INTEGER NOT NULL DEFAULT (0),
                                ExtendedSettings text); 
                          
                           CREATE TABLE Register (
                                DeviceTypeId INT NOT NULL, 
                                RegisterTypeId INT NOT NULL, 
                                Address INT NOT NULL, 
                                Name VARCHAR (64) NOT NULL, 
                                Description VARCHAR (256), 
                                Minimum INT DEFAULT (0), 
                                Maximum INT DEFAULT (65536));

                           CREATE TABLE GroupChannel (
                                GroupId INTEGER REFERENCES [Group] (GroupId), 
                                ChannelId INTEGER REFERENCES Channel (ChannelId), 
                                AssignDate DATETIME NOT NULL DEFAULT (datetime('now')));

                           CREATE TABLE ChannelRegister (
                                ChannelId INTEGER REFERENCES Channel (ChannelId), 
                                RegisterId INTEGER);
                                                           
                           /*Configuration Table*/
                           CREATE TABLE ConfigItem (
                              ConfigItemId INTEGER PRIMARY KEY AUTOINCREMENT UNIQUE,
                              Name VARCHAR (255) NOT NULL,
                              CreateDate DATETIME NOT NULL DEFAULT (date('now') ),
                              ModifyDate DATETIME NOT NULL DEFAULT (date('now') ),
                              DefaultValue TEXT,
                              Value TEXT,
                              DataType TEXT NOT NULL,
                              DataFormat TEXT,
                              Status INTEGER DEFAULT (0) NOT NULL
                           );

                            /* User table */
                            CREATE TABLE [User] (
	                            UserId INTEGER PRIMARY KEY AUTOINCREMENT, 
	                            UserName VARCHAR (32) NOT NULL,
	                            Password VARCHAR (64),
	                            Name VARCHAR (32), 
	                            Surname VARCHAR (32), 
	                            CreateDate DATETIME NOT NULL DEFAULT (datetime('now')),
	                            UpdateDate DATETIME,
	                            Role INTEGER NOT NULL DEFAULT(1)
                            );

                            /* Process batch table */
                            CREATE TABLE [ProcessBatch] (
	                            BatchId INTEGER PRIMARY KEY AUTOINCREMENT, 
	                            BatchNumber VARCHAR (32) NOT NULL,
	                            ProductType VARCHAR (32) NOT NULL,
	                            Status INTEGER NOT NULL DEFAULT(1),
                                CreateDate DATETIME NOT NULL DEFAULT (datetime('now')),
	                            StartDate DATETIME,
	                            FinishDate DATETIME,                                
                                CreatedUserId INTEGER NOT NULL, 
                                StartedUserId INTEGER, 
                                FinishedUserId INTEGER,
                                Duration INTEGER NOT NULL DEFAULT(0)
                            );

                            /* Process batch table */
                            CREATE TABLE [MeasurementUnit] (
	                            UnitId INTEGER PRIMARY KEY,
                                TypeId INTEGER NOT NULL,  
	                            Name VARCHAR (64) NOT NULL,
	                            Abbr VARCHAR (8) NOT NULL,
	                            Details VARCHAR (256)
                            );
                            
                            /* Default superadmin user */
                            INSERT INTO [User](Username, Password, Name, Surname, CreateDate, UpdateDate, Role)
                            VALUES('almenix', '{0}', 'almenix', 'almenix', datetime('now'), NULL, 4);

                            /* Default admin user */
                            INSERT INTO [User](Username, Password, Name, Surname, CreateDate, UpdateDate, Role)
                            VALUES('admin', NULL, NULL, NULL, datetime('now'), NULL, 3);

                           /*Insert default slot data*/ 
                           INSERT INTO Slot (SlotId,SlotType) VALUES (1,0),(2,0),(3,0),(4,9),(5,11);

                           /*Insert default channel addresses*/ 
                           INSERT INTO SlotChannelSettings (SlotId, SlotType, StartAddress, ChannelCount) VALUES (1, 1, 1, 4),(2, 1, 5, 4),(3, 1, 9, 4),(4,8,201,16);

                           /*Insert default units*/ /*1: Temperature 2: Pressure*/
                           INSERT INTO MeasurementUnit(UnitId, TypeId, Name, Abbr, Details) VALUES
                                /*Temperature*/
                                (1, 1, 'Fahrenheit', '°F', ''),
                                (2, 1, 'Celcius', '°C', ''),
                                (3, 1, 'Kelvin', 'K', ''),

                                /*Pressure*/
                                (4, 2, 'Pascal', 'Pa', ''),                                
                                (5, 2, 'Kilopascal', 'kPa', ''),
                                (6, 2, 'Megapascal', 'MPa', ''),
                                (7, 2, 'Atmosphere', 'atm', ''),
                                (8, 2, 'Bar', 'bar', ''),
                                (9, 2, 'Pound per square inch', 'psi', ''),
                                (10, 2, 'Millimeters of mercury', 'mmHg', ''),
                                (11, 2, 'Inch of mercury', 'inHg', ''),
                                (12, 2, 'torr', 'torr', ''),

                                /*Flow*/
                                (13, 3, 'Liter per second', 'l/s', ''),
                                (14, 3, 'Liter per minute', 'l/min', ''),
                                (15, 3, 'Gallon per second', 'gal/s', ''),
                                (16, 3, 'Gallon per minute', 'gal/min', ''),

                                /*Density*/
                                (17, 4, 'Kilogram/liter', 'kg/l', ''),
                                (18, 4, 'Gram/cm³', 'g/cm³', ''),
                                (19, 4, 'Ton/m³', 't/m³', ''),

                                /*Viscosity*/
                                (20, 5, 'gram/centimeter/second', 'gr/cm s', ''),
                                (21, 5, 'pascal seconds', 'Pa.s', ''),
                                (22, 5, 'millipascal second', 'mPa.s', ''),
                                (23, 5, 'centipoise', 'cP', ''),

                                /*Others*/
                                (24, 6, 'calorie/minute', 'cal/min', ''),
                                (25, 6, 'calorie/hour', 'cal/hour', '');
                            ", StringCipher.Encrypt("<default-superadmin-password>"));

            // Takes the same static Locker as the entity methods, so the schema script does not
            // interleave with other commands that lock on it.
            lock (Locker)
            {
                return _dbProxy.RunCommand(sql);
            }
        }

        /// <summary>
        /// Inserts one ConfigItem row per array element, in array order, and passes all the
        /// commands to the proxy in a single RunCommand call. The result is that call's result.
        /// ConfigItemId is not bound, so SQLite assigns it. A null array throws inside the try, is
        /// logged and returns false. In every case the cache key is dropped in finally.
        /// </summary>
        public bool Add(ConfigItem[] configItems)
        {
            lock (Locker)
            {
                try
                {
                    // The commands are collected before any runs, so a null element throws while
                    // building and stops the batch before anything is written.
                    var sqlCommands = new List<SQLiteCommand>();
                    foreach (var configItem in configItems)
                    {
                        // Each command is created without a connection and carries its own
                        // parameter set. CreateDate and ModifyDate are always bound from the item,
                        // so the schema's date('now') defaults are not used here.
                        var sqlCommand = new SQLiteCommand("INSERT INTO ConfigItem (Name, CreateDate, ModifyDate,DefaultValue,Value,DataType,DataFormat,Status) VALUES(@Name, @CreateDate, @ModifyDate,@DefaultValue,@Value,@DataType,@DataFormat,@Status)");
                        sqlCommand.Parameters.Add(new SQLiteParameter("@Name", configItem.Name));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@CreateDate", configItem.CreateDate));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@ModifyDate", configItem.ModifyDate));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@DefaultValue", configItem.DefaultValue));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@Value", configItem.Value));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@DataType", configItem.DataType));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@DataFormat", configItem.DataFormat));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@Status", configItem.Status));
                        sqlCommands.Add(sqlCommand);
                    }
                    // Passing the whole array at once hands control of execution and failure
                    // handling for the batch to the proxy.
                    return _dbProxy.RunCommand(sqlCommands.ToArray());
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "Config Item DB Insert Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("ConfigItems");
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites every column of each row matched by ConfigItemId, CreateDate included, so
        /// callers must send the original creation date back. An id that matches no row changes
        /// nothing in SQL terms. Like Add, it sends one command per element in a single RunCommand
        /// call and clears the ConfigItems key in finally.
        /// </summary>
        public bool Update(ConfigItem[] configItems)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommands = new List<SQLiteCommand>();
                    foreach (var configItem in configItems)
                    {
                        // The WHERE clause uses only ConfigItemId. Name is just another column
                        // here, so two items with the same name are updated independently.
                        var sqlCommand = new SQLiteCommand("UPDATE ConfigItem SET Name=@Name, CreateDate=@CreateDate, ModifyDate=@ModifyDate,DefaultValue=@DefaultValue,Value=@Value,DataType=@DataType,DataFormat=@DataFormat,Status=@Status WHERE ConfigItemId=@ConfigItemId");
                        sqlCommand.Parameters.Add(new SQLiteParameter("@ConfigItemId", configItem.ConfigItemId));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@Name", configItem.Name));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@CreateDate", configItem.CreateDate));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@ModifyDate", configItem.ModifyDate));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@DefaultValue", configItem.DefaultValue));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@Value", configItem.Value));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@DataType", configItem.DataType));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@DataFormat", configItem.DataFormat));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@Status", configItem.Status));
                        sqlCommands.Add(sqlCommand);
                    }
                    return _dbProxy.RunCommand(sqlCommands.ToArray());
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "Config Item DB Update Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("ConfigItems");
                    }
                }
            }
        }

        /// <summary>
        /// On a cache miss, builds a ConfigItem for every row of the table and stores the list for
        /// later calls.
        /// </summary>
        public List<ConfigItem> GetConfigItems()
        {
            // Cache hits return the same list instance each time. Callers that change it change
            // what later callers get until the next write clears the key.
            lock (Locker)
            {
                // Only a List<ConfigItem> is ever stored under this key, so the as cast returns
                // that list.
                if (_cache.ContainsKey("ConfigItems")) return _cache["ConfigItems"] as List<ConfigItem>;

                //create config item list
                var configItems = new List<ConfigItem>();

                //get data table
                var dt = _dbProxy.GetDataTable(@"SELECT 
                    ConfigItemId,
                    Name,
                    CreateDate,
                    ModifyDate,
                    DefaultValue,
                    Value,
                    DataType,
                    DataFormat,
                    Status  
                    FROM ConfigItem; ");

                // A failed or empty read returns a new empty list without caching it. An empty
                // table is therefore queried again on every call until rows exist.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return configItems;
                }

                //foreach row create a config item
                foreach (DataRow localRow in dt.Rows)
                {
                    // System.Data.SQLite returns INTEGER columns as Int64 and DATETIME columns as
                    // DateTime, and the unboxing casts depend on that. A NULL in ConfigItemId,
                    // CreateDate, ModifyDate or Status would throw InvalidCastException, though
                    // the schema declares those NOT NULL. The nullable text columns map DBNull to
                    // null.
                    configItems.Add(new ConfigItem
                    {
                        ConfigItemId = (long)localRow["ConfigItemId"],
                        CreateDate = (DateTime)localRow["CreateDate"],
                        ModifyDate = (DateTime)localRow["ModifyDate"],
                        DataFormat = localRow["DataFormat"] == DBNull.Value ? null : localRow["DataFormat"].ToString(),
                        DataType = localRow["DataType"] == DBNull.Value ? null : localRow["DataType"].ToString(),
                        DefaultValue = localRow["DefaultValue"] == DBNull.Value ? null : localRow["DefaultValue"].ToString(),
                        Name = localRow["Name"].ToString(),
                        Value = localRow["Value"] == DBNull.Value ? null : localRow["Value"].ToString(),
                        Status = (long)localRow["Status"]
                    });
                }

                // Dictionary.Add throws on a key that already exists, and this check keeps the
                // store from throwing.
                if (!_cache.ContainsKey("ConfigItems"))
                {
                    _cache.Add("ConfigItems", configItems);
                }

                //return all config items
                return configItems;
            }
        }

        /// <summary>
        /// Skips the cache and returns a new DataTable with every column on each call. Edits to
        /// that table are not written back and do not affect GetConfigItems.
        /// </summary>
        public DataTable GetConfigItemsAsDataTable()
        {
            lock (Locker)
            {
                return _dbProxy.GetDataTable("SELECT * FROM ConfigItem;");
            }
        }

        /// <summary>
        /// Runs whatever SQL text is given under Locker and returns the proxy's table. It neither
        /// reads nor clears _cache, so changes made through it stay unseen by cached lists until a
        /// write method or Reset clears the matching key.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            lock (Locker)
            {
                return _dbProxy.GetDataTable(sql);
            }
        }

        /// <summary>
        /// Inserts one User row, and SQLite assigns UserId. Password is stored exactly as the
        /// object holds it, with no encryption here, unlike the seeded row that CreateDbSchema
        /// encrypts.
        /// </summary>
        public bool Add(User user)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand(@"INSERT INTO [User] (
                                Username, 
                                Password, 
                                Name, 
                                Surname, 
                                CreateDate, 
                                UpdateDate, 
                                Role
                            ) 
                            VALUES(
                                @Username, 
                                @Password, 
                                @Name, 
                                @Surname, 
                                @CreateDate, 
                                @UpdateDate, 
                                @Role
                            );");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Username", user.Username));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Password", user.Password));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Name", user.Name));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Surname", user.Surname));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@CreateDate", user.CreateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UpdateDate", user.UpdateDate));
                    // The enum is cast to int so its number is stored. GetUsers reads it back as
                    // Int64 and casts it to UserRole.
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Role", (int)user.Role));

                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    // Runs after success and failure alike, so the next GetUsers reloads from the
                    // table.
                    if (_cache != null)
                    {
                        _cache.Remove("Users");
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites every column of the row with the given UserId, CreateDate included. Failures
        /// are logged under the same message as the insert path.
        /// </summary>
        public bool Update(User user)
        {
            lock (Locker)
            {
                try
                {
                    // The UserId parameter only selects the row. It is not in the SET list, so
                    // this cannot change a user's id.
                    var sqlCommand = new SQLiteCommand(@"
                        UPDATE [User] SET 
                            Username = @Username,
                            Password = @Password, 
                            Name = @Name,
                            Surname = @Surname,
                            CreateDate = @CreateDate, 
                            UpdateDate = @UpdateDate, 
                            Role = @Role
                        WHERE UserId = @UserId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UserId", user.UserId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Username", user.Username));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Password", user.Password));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Name", user.Name));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Surname", user.Surname));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@CreateDate", user.CreateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UpdateDate", user.UpdateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Role", (int)user.Role));

                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("Users");
                    }
                }
            }
        }

        /// <summary>
        /// On a cache miss, loads every User row into a list and caches it. The cached list is the
        /// same object for all callers until a user write or Reset clears the key.
        /// </summary>
        public List<User> GetUsers()
        {
            lock (Locker)
            {
                // A hit returns the cached list without querying, so changes made through
                // GetDataTable are not seen here.
                if (_cache.ContainsKey("Users")) return _cache["Users"] as List<User>;

                //create user list
                var users = new List<User>();

                //get data table
                var dt = _dbProxy.GetDataTable(@"SELECT 
                    UserId, 
                    Username, 
                    Password, 
                    Name, 
                    Surname, 
                    CreateDate, 
                    UpdateDate, 
                    Role 
                    FROM [User];");

                // As with the other readers, an empty result is not cached and the table is read
                // again next time.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return users;
                }

                //foreach row create a user
                foreach (DataRow localRow in dt.Rows)
                {
                    // Name and Surname use ToString with no DBNull check, so a NULL becomes an
                    // empty string. The seeded admin row loads with Name and Surname empty and
                    // Password null. UpdateDate stays null when the column is NULL, and Role
                    // unboxes as long before the enum cast.
                    users.Add(new User
                    {
                        UserId = (long)localRow["UserId"],
                        Username = localRow["Username"].ToString(),
                        Name = localRow["Name"].ToString(),
                        Surname = localRow["Surname"].ToString(),
                        Password = localRow["Password"] == DBNull.Value ? null : localRow["Password"].ToString(),
                        CreateDate = (DateTime)localRow["CreateDate"],
                        UpdateDate = localRow["UpdateDate"] == DBNull.Value ? (DateTime?)null : (DateTime?)localRow["UpdateDate"],
                        Role = (UserRole)(long)localRow["Role"]
                    });
                }

                // Dictionary.Add would throw on an existing key, and the check prevents that.
                if (!_cache.ContainsKey("Users"))
                {
                    _cache.Add("Users", users);
                }

                //return all users
                return users;
            }
        }

        /// <summary>
        /// Deletes by UserId only; the other fields of user are ignored. The Users key is cleared
        /// whether or not the delete succeeds.
        /// </summary>
        public bool Delete(User user)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand("DELETE FROM [User] WHERE UserId=@UserId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UserId", user.UserId));
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Delete Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("Users");
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a Channel row without LogPeriod, LogType, LogActive or SamplingType, so those
        /// take the schema defaults 30, 0, 0 and 0. ChannelId is assigned by AUTOINCREMENT.
        /// </summary>
        public bool Add(Channel channel)
        {
            lock (Locker)
            {
                try
                {
                    // The column list and the VALUES list must stay in the same order. Parameters
                    // bind by name, so the order of the Add calls below does not matter.
                    var sqlCommand = new SQLiteCommand(@"INSERT INTO [Channel] (
                                Name, 
                                SlotId, 
                                GroupId,  
                                ChannelType,
                                Unit, 
                                Description,
                                CreateDate,
                                UpdateDate, 
                                Address, 
                                ChannelSettings
                            ) 
                            VALUES(
                                @Name, 
                                @SlotId, 
                                @GroupId,
                                @ChannelType,
                                @Unit, 
                                @Description,
                                @CreateDate,
                                @UpdateDate, 
                                @Address, 
                                @ChannelSettings
                            );");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Name", channel.Name));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@SlotId", channel.SlotId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@GroupId", channel.GroupId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ChannelType", channel.ChannelType));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Unit", channel.Unit));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Description", channel.Description));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@CreateDate", channel.CreateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UpdateDate", channel.UpdateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Address", channel.Address));
                    // A null ChannelSettings is stored as an empty string, not NULL.
                    var channelSettings = channel.ChannelSettings ==null ? string.Empty : channel.ChannelSettings.Serialize();
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ChannelSettings", channelSettings));

                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    // Groups stays cached. GroupsWithChannels holds channel lists, so it is
                    // dropped together with Channels.
                    if (_cache != null)
                    {
                        _cache.Remove("Channels");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }

        /// <summary>
        /// Does not touch CreateDate, so the value written by Add remains. ChannelType can change
        /// here, which changes which settings class GetChannels uses to read ChannelSettings back.
        /// </summary>
        public bool Update(Channel channel)
        {
            lock (Locker)
            {
                try
                {
                    // The row is selected by ChannelId alone. SlotId and GroupId are ordinary
                    // columns here, so updating them moves the channel to another slot or group.
                    var sqlCommand = new SQLiteCommand(@"
                        UPDATE [Channel] SET 
                            Name = @Name,
                            SlotId = @SlotId, 
                            GroupId = @GroupId,
                            ChannelType = @ChannelType,
                            Unit = @Unit, 
                            Description = @Description,
                            UpdateDate = @UpdateDate, 
                            Address = @Address, 
                            ChannelSettings= @ChannelSettings
                        WHERE ChannelId = @ChannelId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ChannelId", channel.ChannelId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@SlotId", channel.SlotId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@GroupId", channel.GroupId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ChannelType", channel.ChannelType));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Name", channel.Name));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Unit", channel.Unit));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Description", channel.Description));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UpdateDate", channel.UpdateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Address", channel.Address));
                    var channelSettings = channel.ChannelSettings == null ? string.Empty : channel.ChannelSettings.Serialize();
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ChannelSettings", channelSettings));

                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("Channels");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the Channel row by ChannelId only. GroupChannel and ChannelRegister rows are not
        /// touched by this method.
        /// </summary>
        public bool Delete(Channel selectedChannel)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand("DELETE FROM [Channel] WHERE ChannelId=@ChannelId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ChannelId", selectedChannel.ChannelId));
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Delete Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("Channels");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }

        /// <summary>
        /// On a cache miss, reads every Channel row and links each one to a Group from GetGroups
        /// and to a slot from the vendor settings. C# lock is reentrant, so calling GetGroups while
        /// holding Locker is fine. Exceptions from deserialization, casts or the vendor file are
        /// not caught here and reach the caller, and leaving the lock releases Locker.
        /// </summary>
        public List<Channel> GetChannels()
        {
            lock (Locker)
            {
                if (_cache.ContainsKey("Channels")) return _cache["Channels"] as List<Channel>;

                //create channel list
                var channels = new List<Channel>();

                //get data table
                var dt = _dbProxy.GetDataTable(@"SELECT 
                        ChannelId, 
                        SlotId, 
                        GroupId, 
                        ChannelType,
                        Name,
                        Unit, 
                        Description, 
                        CreateDate,
                        UpdateDate, 
                        Address, 
                        ChannelSettings
                    FROM [Channel];");


                if (dt == null || dt.Rows.Count == 0)
                {
                    return channels;
                }

                // GetGroups may return its cached list, so Channel.Group points at the same Group
                // objects other callers see. Those groups have empty ChannelList.
                var groups = GetGroups();
                // Slot data comes from the vendor configuration named by Global.VendorConfigFile,
                // read through DbSerializer on every cache miss. It does not come from this
                // database's Slot table.
                var vendorSettings = new DbSerializer(Global.VendorConfigFile).DeserializeFromDb<VendorSettings>();
                // Only the Slots list is kept. Each row's SlotId is matched against it below.
                var slots = vendorSettings.SlotSettings.Slots;

                //foreach row create a channel
                foreach (DataRow localRow in dt.Rows)
                {
                    //extended channel settings
                    ChannelSettings extChannelSettings = new ChannelSettingsForAnalogInput();
                    if (localRow["ChannelSettings"] != null)
                    {
                        // The row's ChannelType picks the settings class used to parse the stored
                        // text. A type not listed in the switch keeps the default analog-input
                        // settings object created just above.
                        var channelType = (ChannelType)(long)localRow["ChannelType"];
                        switch (channelType)
                        {
                            case ChannelType.AnalogInput:
                                extChannelSettings = ChannelSettingsForAnalogInput.Deserialize(localRow["ChannelSettings"].ToString());
                                break;
                            case ChannelType.StepControl:
                                extChannelSettings = ChannelSettingsForStepControl.Deserialize(localRow["ChannelSettings"].ToString());
                                break;
                            case ChannelType.ModbusInput:
                                extChannelSettings = ChannelSettingsForModbusInput.Deserialize(localRow["ChannelSettings"].ToString());
                                break;
                            case ChannelType.AlarmOutput:
                            // Output and AlarmOutput share one settings class and one stored
                            // format.
                            case ChannelType.Output:
                                extChannelSettings = ChannelSettingsForAlarmOutput.Deserialize(localRow["ChannelSettings"].ToString());
                                break;
                            case ChannelType.DigitalInput:
                                extChannelSettings = ChannelSettingsForDigitalInput.Deserialize(localRow["ChannelSettings"].ToString());
                                break;
                            case ChannelType.VirtualInput:
                                extChannelSettings = ChannelSettingsVirtualInput.Deserialize(localRow["ChannelSettings"].ToString());
                                break;
                        }
                    }

                    // Address goes through Convert.ToByte, so a stored value above 255 throws
                    // OverflowException: the seeded slot 4 range ends at 216 and fits, but 256
                    // would not. A NULL SlotId or GroupId fails the long cast. An id with no
                    // matching group or slot leaves Group or Slot null.
                    channels.Add(new Channel
                    {
                        ChannelId = (long)localRow["ChannelId"],
                        SlotId = (long)localRow["SlotId"],
                        GroupId = (long)localRow["GroupId"],
                        ChannelType = (ChannelType)(long)localRow["ChannelType"],
                        Name = localRow["Name"] == DBNull.Value ? null : localRow["Name"].ToString(),
                        Unit = localRow["Unit"] == DBNull.Value ? null : localRow["Unit"].ToString(),
                        Description = localRow["Description"] == DBNull.Value ? null : localRow["Description"].ToString(),
                        CreateDate = (DateTime)localRow["CreateDate"],
                        UpdateDate = (DateTime)localRow["UpdateDate"],
                        Address = Convert.ToByte(localRow["Address"]),
                        Group = groups.FirstOrDefault(x => x.GroupId == (long)localRow["GroupId"]),
                        Slot = slots.FirstOrDefault(x => x.SlotId == (long)localRow["SlotId"]),
                        ChannelSettings = extChannelSettings
                    });
                }

                // Dictionary.Add would throw on an existing key, and the check prevents that.
                if (!_cache.ContainsKey("Channels"))
                {
                    _cache.Add("Channels", channels);
                }

                //return all channels
                return channels;
            }
        }

        /// <summary>
        /// Inserts a Group row, and SQLite assigns GroupId. Every remaining column is bound from
        /// group, so the schema's log and sampling defaults are not used.
        /// </summary>
        public bool Add(Group group)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand(@"INSERT INTO [Group] (
                            Name, 
                            Description,
                            CreateDate,
                            UpdateDate,
                            LogPeriod, 
                            LogType, 
                            LogActive, 
                            SamplingType,
                            ExtendedSettings
                        ) 
                        VALUES(
                            @Name, 
                            @Description,
                            @CreateDate,
                            @UpdateDate,
                            @LogPeriod, 
                            @LogType, 
                            @LogActive, 
                            @SamplingType,
                            @ExtendedSettings);");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Name", group.Name));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Description", group.Description));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@CreateDate", group.CreateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UpdateDate", group.UpdateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@LogPeriod", group.LogPeriod));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@LogType", group.LogType));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@LogActive", group.LogActive));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@SamplingType", group.SamplingType));

                    // A null ExtendedSettings is stored as an empty string, not NULL.
                    var settings = group.ExtendedSettings == null ? string.Empty : group.ExtendedSettings.Serialize();
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ExtendedSettings", settings));
                    
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    // Channels stays cached, together with the Group objects its channels point
                    // to.
                    if (_cache != null)
                    {
                        _cache.Remove("Groups");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }

        /// <summary>
        /// Leaves CreateDate unchanged and selects the row by GroupId. It clears the same keys as
        /// Add.
        /// </summary>
        public bool Update(Group group)
        {
            lock (Locker)
            {
                try
                {
                    // GroupId is only in the WHERE clause, so a group cannot be renumbered here.
                    var sqlCommand = new SQLiteCommand(@"UPDATE [Group] SET 
                            Name=@Name, 
                            Description=@Description,
                            UpdateDate=@UpdateDate,
                            LogPeriod = @LogPeriod,
                            LogType = @LogType, 
                            LogActive = @LogActive, 
                            SamplingType = @SamplingType,
                            ExtendedSettings=@ExtendedSettings
                        WHERE GroupId=@GroupId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@GroupId", group.GroupId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Name", group.Name));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Description", group.Description));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UpdateDate", group.UpdateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@LogPeriod", group.LogPeriod));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@LogType", group.LogType));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@LogActive", group.LogActive));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@SamplingType", group.SamplingType));

                    var settings = group.ExtendedSettings == null ? string.Empty : group.ExtendedSettings.Serialize();
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ExtendedSettings", settings));
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("Groups");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }

        /// <summary>
        /// Only the Group row is deleted by this code. If Channel rows with that GroupId remain,
        /// the next GetChannels finds no group for them and leaves Channel.Group null.
        /// </summary>
        public bool Delete(Group selectedGroup)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand("DELETE FROM [Group] WHERE GroupId=@GroupId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@GroupId", selectedGroup.GroupId));
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Delete Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("Groups");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }

        /// <summary>
        /// On a cache miss, loads every Group row. Each group gets a new empty ChannelList;
        /// GetGroupsWithChannels is the reader that fills those lists.
        /// </summary>
        public List<Group> GetGroups()
        {
            lock (Locker)
            {
                // A hit returns the cached list, which is also the list GetChannels links its
                // channels to.
                if (_cache.ContainsKey("Groups")) return _cache["Groups"] as List<Group>;

                //create group list
                var groups = new List<Group>();

                //get data table
                var dt = _dbProxy.GetDataTable(@"SELECT 
                        GroupId, 
                        Name, 
                        Description, 
                        CreateDate,
                        UpdateDate ,
                        LogPeriod, 
                        LogType, 
                        LogActive, 
                        SamplingType,
                        ExtendedSettings 
                    FROM [Group];");

                if (dt == null || dt.Rows.Count == 0)
                {
                    return groups;
                }

                //foreach row create a group
                foreach (DataRow localRow in dt.Rows)
                {
                    // The long casts rely on System.Data.SQLite returning INTEGER columns as
                    // Int64. LogPeriod, LogType, LogActive and SamplingType are NOT NULL in the
                    // schema, so they always have a value to unbox.
                    groups.Add(new Group
                    {
                        GroupId = (long)localRow["GroupId"],
                        Name = localRow["Name"] == DBNull.Value ? null : localRow["Name"].ToString(),
                        Description = localRow["Description"] == DBNull.Value ? null : localRow["Description"].ToString(),
                        CreateDate = (DateTime)localRow["CreateDate"],
                        UpdateDate = (DateTime)localRow["UpdateDate"],
                        LogPeriod = (long)localRow["LogPeriod"],
                        LogType = (long)localRow["LogType"],
                        LogActive = (long)localRow["LogActive"],
                        SamplingType = (long)localRow["SamplingType"],
                        ExtendedSettings = localRow["ExtendedSettings"] != null ? ExtendedGroupSettings.Deserialize(localRow["ExtendedSettings"].ToString()) : new ExtendedGroupSettings(),
                        ChannelList = new List<Channel>()
                    });
                }

                // Dictionary.Add would throw on an existing key, and the check prevents that.
                if (!_cache.ContainsKey("Groups"))
                {
                    _cache.Add("Groups", groups);
                }

                //return all groups
                return groups;
            }
        }

        /// <summary>
        /// Builds its own Group objects, separate from the ones GetGroups returns, and fills each
        /// ChannelList from GetChannels by GroupId. The Channel objects are the same instances held
        /// in the Channels cache. Their Group property points at GetGroups' objects, not at the
        /// group whose list holds them.
        /// </summary>
        public List<Group> GetGroupsWithChannels()
        {
            lock (Locker)
            {
                // Cleared by every channel and group write, so a hit reflects the last such write
                // made through this instance.
                if (_cache.ContainsKey("GroupsWithChannels")) return _cache["GroupsWithChannels"] as List<Group>;

                //create group list
                var groups = new List<Group>();

                //get data table
                var dt = _dbProxy.GetDataTable(@"SELECT 
                        GroupId, 
                        Name, 
                        Description, 
                        CreateDate,
                        UpdateDate ,
                        LogPeriod, 
                        LogType, 
                        LogActive, 
                        SamplingType,
                        ExtendedSettings
                    FROM [Group];");

                if (dt == null || dt.Rows.Count == 0)
                {
                    return groups;
                }

                //get channels
                var channelList = GetChannels();

                //foreach row create a group
                foreach (DataRow localRow in dt.Rows)
                {
                    // A channel with GroupId 2 lands in the list of the group whose GroupId is 2.
                    // A channel whose GroupId matches no group appears in no list. The filter runs
                    // once per group row over the whole channel list.
                    groups.Add(new Group
                    {
                        GroupId = (long)localRow["GroupId"],
                        Name = localRow["Name"] == DBNull.Value ? null : localRow["Name"].ToString(),
                        Description = localRow["Description"] == DBNull.Value ? null : localRow["Description"].ToString(),
                        CreateDate = (DateTime)localRow["CreateDate"],
                        UpdateDate = (DateTime)localRow["UpdateDate"],
                        LogPeriod = (long)localRow["LogPeriod"],
                        LogType = (long)localRow["LogType"],
                        LogActive = (long)localRow["LogActive"],
                        SamplingType = (long)localRow["SamplingType"],
                        ChannelList = channelList.Where(x => x.GroupId == (long)localRow["GroupId"]).ToList(),
                        ExtendedSettings = localRow["ExtendedSettings"] != null ? ExtendedGroupSettings.Deserialize(localRow["ExtendedSettings"].ToString()) : new ExtendedGroupSettings()
                    });
                }

                // Dictionary.Add would throw on an existing key, and the check prevents that.
                if (!_cache.ContainsKey("GroupsWithChannels"))
                {
                    _cache.Add("GroupsWithChannels", groups);
                }

                //return all groups
                return groups;
            }
        }

        /// <summary>
        /// Inserts a ProcessBatch row, and SQLite assigns BatchId. Every column is bound from
        /// batch, so the schema's Status, CreateDate and Duration defaults are not used.
        /// </summary>
        public bool Add(ProcessBatch batch)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand(@"INSERT INTO [ProcessBatch] (
                                BatchNumber, 
                                ProductType, 
                                Status,
                                CreateDate, 
                                StartDate, 
                                FinishDate,                                
                                CreatedUserId,
                                StartedUserId,
                                FinishedUserId,
                                Duration
                            ) 
                            VALUES(
                                @BatchNumber, 
                                @ProductType, 
                                @Status,
                                @CreateDate, 
                                @StartDate, 
                                @FinishDate,
                                @CreatedUserId,
                                @StartedUserId,
                                @FinishedUserId,
                                @Duration
                            );");
                    // Nullable properties such as StartDate, FinishDate, StartedUserId and
                    // FinishedUserId are passed as they stand.
                    sqlCommand.Parameters.Add(new SQLiteParameter("@BatchNumber", batch.BatchNumber));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ProductType", batch.ProductType));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Status", batch.Status));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@CreateDate", batch.CreateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@StartDate", batch.StartDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@FinishDate", batch.FinishDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@CreatedUserId", batch.CreatedUserId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@StartedUserId", batch.StartedUserId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@FinishedUserId", batch.FinishedUserId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Duration", batch.Duration));

                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("ProcessBatches");
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites every column of the row with the given BatchId, CreateDate and CreatedUserId
        /// included. Failures are logged under the insert message.
        /// </summary>
        public bool Update(ProcessBatch batch)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand(@"
                        UPDATE [ProcessBatch] SET 
                            BatchNumber= @BatchNumber, 
                            ProductType=@ProductType, 
                            Status= @Status,
                            CreateDate= @CreateDate, 
                            StartDate= @StartDate, 
                            FinishDate= @FinishDate,
                            CreatedUserId= @CreatedUserId,
                            StartedUserId=@StartedUserId,
                            FinishedUserId= @FinishedUserId,
                            Duration=@Duration
                        WHERE BatchId = @BatchId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@BatchId", batch.BatchId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@BatchNumber", batch.BatchNumber));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@ProductType", batch.ProductType));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Status", batch.Status));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@CreateDate", batch.CreateDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@StartDate", batch.StartDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@FinishDate", batch.FinishDate));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@CreatedUserId", batch.CreatedUserId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@StartedUserId", batch.StartedUserId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@FinishedUserId", batch.FinishedUserId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Duration", batch.Duration));

                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("ProcessBatches");
                    }
                }
            }
        }

        /// <summary>
        /// Loads all batches with no filter, through the private overload and its cache.
        /// </summary>
        public List<ProcessBatch> GetProcessBatches()
        {
            return GetProcessBatches(string.Empty);
        }

        /// <summary>
        /// condition is pasted as raw SQL between the table name and ORDER BY, so it must be a
        /// whole clause such as a WHERE expression, or empty. The cache key ignores condition: a
        /// cached list is returned whatever condition is passed, and whichever list is built first
        /// is the one cached.
        /// </summary>
        private List<ProcessBatch> GetProcessBatches(string condition)
        {
            lock (Locker)
            {
                if (_cache.ContainsKey("ProcessBatches"))
                {
                    return _cache["ProcessBatches"] as List<ProcessBatch>;
                }

                //create batch process batch list
                var batches = new List<ProcessBatch>();

                // SQLite sorts NULL lowest, so FinishDate ASC puts unfinished batches first and
                // then finished ones by earliest finish. Ties go to the later StartDate, then the
                // later CreateDate. Two unfinished batches come out with the later-started one
                // first.
                var query = string.Format(@"
                                SELECT 
                                    BatchId, 
                                    BatchNumber, 
                                    ProductType, 
                                    Status,
                                    CreateDate, 
                                    StartDate, 
                                    FinishDate,
                                    CreatedUserId,
                                    StartedUserId,
                                    FinishedUserId,
                                    Duration
                                FROM [ProcessBatch] {0} ORDER BY FinishDate ASC, StartDate DESC,CreateDate DESC;", condition);

                //get data table
                var dt = _dbProxy.GetDataTable(query);

                // An empty result is not cached, so the query runs again on the next call.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return batches;
                }

                //foreach row create process batch
                foreach (DataRow localRow in dt.Rows)
                {
                    // Status unboxes as long before the enum cast. The nullable dates and user ids
                    // map DBNull to null, and CreatedUserId and Duration are NOT NULL columns.
                    batches.Add(new ProcessBatch
                    {
                        BatchId = (long)localRow["BatchId"],
                        BatchNumber = localRow["BatchNumber"].ToString(),
                        ProductType = localRow["ProductType"] == DBNull.Value ? null : localRow["ProductType"].ToString(),
                        Status = (ProcessBatchStatus)(long)localRow["Status"],
                        CreateDate = (DateTime)localRow["CreateDate"],
                        StartDate = localRow["StartDate"] == DBNull.Value ? (DateTime?)null : (DateTime?)localRow["StartDate"],
                        FinishDate = localRow["FinishDate"] == DBNull.Value ? (DateTime?)null : (DateTime?)localRow["FinishDate"],
                        CreatedUserId = (long)localRow["CreatedUserId"],
                        StartedUserId = localRow["StartedUserId"] == DBNull.Value ? (long?)null : ((long?)localRow["StartedUserId"]),
                        FinishedUserId = localRow["FinishedUserId"] == DBNull.Value ? (long?)null : (long?)localRow["FinishedUserId"],
                        Duration = (long)localRow["Duration"]
                    });
                }

                // Dictionary.Add would throw on an existing key, and the check prevents that.
                if (!_cache.ContainsKey("ProcessBatches"))
                {
                    _cache.Add("ProcessBatches", batches);
                }

                //return all batches
                return batches;
            }
        }

        /// <summary>
        /// Deletes by BatchId only, and clears the ProcessBatches key even if the delete fails.
        /// </summary>
        public bool Delete(ProcessBatch batch)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand("DELETE FROM [ProcessBatch] WHERE BatchId=@BatchId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@BatchId", batch.BatchId));
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Delete Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("ProcessBatches");
                    }
                }
            }
        }

        /// <summary>
        /// UnitId is supplied by the caller, not generated. The seed uses ids 1 to 25, so reusing
        /// one of them violates the primary key, while a new id such as 26 is accepted.
        /// </summary>
        public bool Add(MeasurementUnit unit)
        {
            lock (Locker)
            {
                try
                {
                    // TypeId groups units as in the seed data, where 1 is temperature and 2 is
                    // pressure. The insert does not check TypeId against those groups.
                    var sqlCommand = new SQLiteCommand(@"INSERT INTO [MeasurementUnit] (
                            UnitId, 
                            TypeId,
                            Name,
                            Abbr,
                            Details
                        ) 
                        VALUES(
                            @UnitId, 
                            @TypeId,
                            @Name,
                            @Abbr,
                            @Details);");
                    // All five columns are bound from unit. Name and Abbr are NOT NULL in the
                    // schema.
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UnitId", unit.UnitId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@TypeId", unit.TypeId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Name", unit.Name));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Abbr", unit.Abbr));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Details", unit.Details));
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("MeasurementUnits");
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites TypeId, Name, Abbr and Details of the row with the given UnitId, and clears the
        /// MeasurementUnits key in finally.
        /// </summary>
        public bool Update(MeasurementUnit unit)
        {
            lock (Locker)
            {
                try
                {
                    // UnitId is set and matched with the same value, so this cannot renumber a
                    // unit. Changing an id takes a Delete followed by an Add.
                    var sqlCommand = new SQLiteCommand(@"UPDATE [MeasurementUnit] SET 
                            UnitId=@UnitId, 
                            TypeId=@TypeId,
                            Name=@Name,
                            Abbr = @Abbr,
                            Details = @Details
                        WHERE UnitId=@UnitId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UnitId", unit.UnitId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@TypeId", unit.TypeId));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Name", unit.Name));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Abbr", unit.Abbr));
                    sqlCommand.Parameters.Add(new SQLiteParameter("@Details", unit.Details));
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Insert Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("MeasurementUnits");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes by UnitId only. Channel rows keep their Unit text column, which holds text and
        /// not a unit id.
        /// </summary>
        public bool Delete(MeasurementUnit unit)
        {
            lock (Locker)
            {
                try
                {
                    var sqlCommand = new SQLiteCommand("DELETE FROM [MeasurementUnit] WHERE UnitId=@UnitId;");
                    sqlCommand.Parameters.Add(new SQLiteParameter("@UnitId", unit.UnitId));
                    return _dbProxy.RunCommand(sqlCommand);
                }
                catch (Exception e)
                {
                    Global.LogManager.Write(LogType.Error, "DB Delete Error", e);
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("MeasurementUnits");
                    }
                }
            }
        }

        /// <summary>
        /// On a cache miss, loads every MeasurementUnit row, the 25 seeded units included, and
        /// caches the list.
        /// </summary>
        public List<MeasurementUnit> GetMeasurementUnits()
        {
            lock (Locker)
            {
                // Only a List<MeasurementUnit> is ever stored under this key, so the as cast
                // returns that list.
                if (_cache.ContainsKey("MeasurementUnits")) return _cache["MeasurementUnits"] as List<MeasurementUnit>;

                //create unit list
                var units = new List<MeasurementUnit>();

                //get data table
                var dt = _dbProxy.GetDataTable(@"SELECT 
                            UnitId, 
                            TypeId,
                            Name,
                            Abbr,
                            Details
                    FROM [MeasurementUnit];");

                // An empty result is not cached, so the table is read again on the next call.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return units;
                }

                //foreach row create a unit
                foreach (DataRow localRow in dt.Rows)
                {
                    // UnitId and TypeId unbox as Int64. The text columns map DBNull to null,
                    // unlike the Name and Surname handling in GetUsers.
                    units.Add(new MeasurementUnit
                    {
                        UnitId = (long)localRow["UnitId"],
                        TypeId = (long)localRow["TypeId"],
                        Name = localRow["Name"] == DBNull.Value ? null : localRow["Name"].ToString(),
                        Abbr = localRow["Abbr"] == DBNull.Value ? null : localRow["Abbr"].ToString(),
                        Details = localRow["Details"] == DBNull.Value ? null : localRow["Details"].ToString()
                    });
                }

                if (!_cache.ContainsKey("MeasurementUnits"))
                {
                    _cache.Add("MeasurementUnits", units);
                }

                //return all units
                return units;
            }
        }

        /// <summary>
        /// Removes all channels and groups, restarts their id counters, then empties the whole
        /// cache, including users, batches and units, so every list reloads. The RunCommand results
        /// are ignored, and only an exception reaches the catch. Config items, users, batches,
        /// units and slots stay in the database.
        /// </summary>
        public void Reset()
        {
            try
            {
                lock (Locker)
                {
                    // Channels go first because Channel.GroupId references Group. With foreign
                    // keys enforced, deleting groups first would fail while channels still point
                    // at them.
                    _dbProxy.RunCommand("DELETE FROM [Channel];");
                    _dbProxy.RunCommand("DELETE FROM [Group];");
                    // Deleting the sqlite_sequence rows restarts AUTOINCREMENT. On the emptied
                    // tables, the next Channel and Group each get id 1 instead of continuing from
                    // the old highest id.
                    _dbProxy.RunCommand("DELETE FROM SQLITE_SEQUENCE WHERE NAME='Channel';");
                    _dbProxy.RunCommand("DELETE FROM SQLITE_SEQUENCE WHERE NAME='Group';");
                    // Runs only if none of the commands threw, and it drops every cached list, not
                    // just channels and groups.
                    _cache.Clear();
                }
            }
            catch (Exception e)
            {
                // Errors are only written to debug output.
                Debug.WriteLine("DB Reset Error: " + e.Message);
            }
        }

        /// <summary>
        /// Forwards the proxy's value without taking Locker.
        /// </summary>
        public long LastInsertedId { get { return _dbProxy.LastInsertedId; } }

        /// <summary>
        /// Static, so every OprConfigManager in the process shares one lock even when they use
        /// different files, while each instance keeps its own _cache. As a static field initializer
        /// it is set before any instance code uses it, though it is declared last.
        /// </summary>
        private static readonly object Locker = new object();
    }
}
