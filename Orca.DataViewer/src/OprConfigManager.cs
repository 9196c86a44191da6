/*
 * Keeps an SQLite configuration database through a SqliteProxy: it creates the schema with seed
 * rows, and reads and writes config items, users, channels, groups, process batches and
 * measurement units. Each getter runs under one lock shared by all instances. It returns a list
 * cached under a fixed string key when one exists, and otherwise builds the list from query rows
 * and stores it. Each add, update and delete binds parameters into a command under the same lock,
 * then removes in finally the cache keys its change affects. Loading channels also pulls in groups
 * and vendor slot settings, and grouped loading pulls in channels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using Almenix.Opr.Core;
using Almenix.Opr.Data;
using Almenix.Opr.Instrumentation;

namespace Orca.DataViewer
{
    /// <summary>
    /// Write methods return the result of RunCommand, or false when an exception is thrown while
    /// building or running the command. Readers build lists from DataTable rows and catch nothing,
    /// so a failed cast or conversion on a row propagates to the caller, and the lock statement
    /// releases the lock on the way out.
    /// </summary>
    public class OprConfigManager
    {
        /// <summary>
        /// Locker object
        /// </summary>
        static readonly Object _locker = new object();

        /// <summary>
        /// Dbserializer instance
        /// </summary>
        DbSerializer _dbSerializer;

        /// <summary>
        /// Vendor file name
        /// </summary>
        public string VendorConfigFileName { get; set; }


        /// <summary>
        /// Maps the keys "ConfigItems", "Users", "Channels", "Groups", "GroupsWithChannels",
        /// "ProcessBatches" and "MeasurementUnits" to the list last built for them. The cache
        /// belongs to one instance while _locker is static, so two instances on the same file keep
        /// separate caches, and writes through one do not clear the other's. Every access to this
        /// dictionary in the class happens inside lock (_locker).
        /// </summary>
        private Dictionary<string, Object> _cache = new Dictionary<string, Object>();

        /// <summary>
        /// Every query and command in the class goes through this proxy. It is created once in the
        /// constructor from the file name and is not replaced afterwards.
        /// </summary>
        private SqliteProxy _dbProxy = null;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName"></param>
        public OprConfigManager(string fileName)
        {
            // The one-argument constructor sets only the proxy and leaves VendorConfigFileName
            // unassigned. GetChannels builds its DbSerializer from that property, so loading
            // channels through an instance built this way depends on the property being set first.
            _dbProxy = new SqliteProxy(fileName);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public OprConfigManager(string fileName, string vendorConfigFileName, DbSerializer dbSerializer):this(fileName)
        {
            // The chained this(fileName) call has already created the proxy before these two
            // assignments run.
            _dbSerializer = dbSerializer;
            VendorConfigFileName = vendorConfigFileName;
        }

        /// <summary>
        /// Creates new Db Schema
        /// </summary>
        /// <returns></returns>
        public bool CreateDbSchema()
        {
            // The whole script is one String.Format template whose only placeholder, {0}, receives
            // the value returned by StringCipher.Encrypt, so the first seeded user row stores that
            // output in Password. Any literal brace added to this SQL must be doubled as {{ or }},
            // or Format throws FormatException. The script creates the tables and then seeds two
            // users (role 4, and role 3 with a NULL password), four slots, their address ranges
            // and 25 measurement units. The Alarm block sits inside an SQL comment, so no Alarm
            // table is created.
            var commandText = String.Format(@"CREATE TABLE Slot ( SlotId INTEGER PRIMARY KEY NOT NULL, SlotType INTEGER NOT NULL DEFAULT(0), Description VARCHAR (1024));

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
								SamplingType INTEGER NOT NULL DEFAULT (0)); 
						  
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
								FinishedUserId INTEGER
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
						   INSERT INTO Slot (SlotId,SlotType) VALUES (1,0),(2,0),(3,0),(4,8);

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
							", StringCipher.Encrypt("<DEFAULT_SUPERADMIN_PASSWORD>"));



            // The tables are created with plain CREATE TABLE and no IF NOT EXISTS, so SQLite
            // reports an error on a file that already has them. The method returns whatever
            // RunCommand reports and neither takes the lock nor touches the cache. The seeded
            // ranges work out as follows: slot 1 covers addresses 1 to 4, slot 2 covers 5 to 8,
            // slot 3 covers 9 to 12, and slot 4 starts at 201 with 16 channels, covering 201 to
            // 216.
            return _dbProxy.RunCommand(commandText);
        }


        /// <summary>
        /// Adds config items
        /// </summary>
        /// <returns></returns>
        public bool Add(ConfigItem[] configItems)
        {
            // The static lock is held for the whole batch, so no thread can read ConfigItems
            // between the inserts and the cache removal in finally. It also serializes these
            // writes with every other locked read and write on any instance.
            lock (_locker)
            {
                try
                {
                    //build query text
                    var commandList = new List<SQLiteCommand>();
                    // One parameterized command is built per item, and all of them go to
                    // RunCommand in a single call. A null array throws here, is caught, and gives
                    // false. An empty array passes an empty command array, and the result is
                    // whatever RunCommand returns for it.
                    foreach (var configItem in configItems)
                    {

                        var commandText =
                            @"INSERT INTO ConfigItem (Name, CreateDate, ModifyDate,DefaultValue,Value,DataType,DataFormat,Status) VALUES(@Name, @CreateDate, @ModifyDate,@DefaultValue,@Value,@DataType,@DataFormat,@Status)";

                        //Add query & parameters
                        var command = new SQLiteCommand(commandText);
                        // Values are bound as parameters rather than spliced into the SQL, so
                        // quotes inside Name or Value reach the column as text. ConfigItemId is
                        // not supplied, so AUTOINCREMENT assigns it, and the new ids are not
                        // written back into the items.
                        command.Parameters.Add(new SQLiteParameter("@Name", configItem.Name));
                        command.Parameters.Add(new SQLiteParameter("@CreateDate", configItem.CreateDate));
                        command.Parameters.Add(new SQLiteParameter("@ModifyDate", configItem.ModifyDate));
                        command.Parameters.Add(new SQLiteParameter("@DefaultValue", configItem.DefaultValue));
                        command.Parameters.Add(new SQLiteParameter("@Value", configItem.Value));
                        command.Parameters.Add(new SQLiteParameter("@DataType", configItem.DataType));
                        command.Parameters.Add(new SQLiteParameter("@DataFormat", configItem.DataFormat));
                        command.Parameters.Add(new SQLiteParameter("@Status", configItem.Status));
                        commandList.Add(command);
                    }

                    //Execute commands
                    return _dbProxy.RunCommand(commandList.ToArray());
                }
                catch
                {
                    //Make sure to quit from try-catch, and return a value
                    return false;
                }
                finally
                {
                    //Clear cache

                    if (_cache != null)
                    {
                        // This removal runs on success, failure and exception alike, so the next
                        // GetConfigItems call queries the table again.
                        _cache.Remove("ConfigItems");
                    }
                }
            }
        }

        /// <summary>
        /// Updates config items
        /// </summary>
        /// <returns></returns>
        public bool Update(ConfigItem[] configItems)
        {
            // Follows the same shape as the batch insert: one UPDATE per item, all passed to
            // RunCommand together, with the cached list dropped in finally.
            lock (_locker)
            {
                try
                {
                    //build query text
                    var commandList = new List<SQLiteCommand>();
                    foreach (var configItem in configItems)
                    {
                        var commandText =
                            @"UPDATE ConfigItem SET Name=@Name, CreateDate=@CreateDate, ModifyDate=@ModifyDate,DefaultValue=@DefaultValue,Value=@Value,DataType=@DataType,DataFormat=@DataFormat,Status=@Status WHERE ConfigItemId=@ConfigItemId";

                        //Add query & parameters
                        var command = new SQLiteCommand(commandText);
                        // Rows are matched on ConfigItemId, so an item whose id is not in the
                        // table updates nothing. CreateDate is overwritten as well, so the item
                        // has to carry its stored create date to keep it.
                        command.Parameters.Add(new SQLiteParameter("@ConfigItemId", configItem.ConfigItemId));
                        command.Parameters.Add(new SQLiteParameter("@Name", configItem.Name));
                        command.Parameters.Add(new SQLiteParameter("@CreateDate", configItem.CreateDate));
                        command.Parameters.Add(new SQLiteParameter("@ModifyDate", configItem.ModifyDate));
                        command.Parameters.Add(new SQLiteParameter("@DefaultValue", configItem.DefaultValue));
                        command.Parameters.Add(new SQLiteParameter("@Value", configItem.Value));
                        command.Parameters.Add(new SQLiteParameter("@DataType", configItem.DataType));
                        command.Parameters.Add(new SQLiteParameter("@DataFormat", configItem.DataFormat));
                        command.Parameters.Add(new SQLiteParameter("@Status", configItem.Status));
                        commandList.Add(command);
                    }

                    //Execute command
                    return _dbProxy.RunCommand(commandList.ToArray());
                }
                catch
                {
                    // Any exception ends here with false, including a null array or a null
                    // element, which throws when its Name is read. The finally block still clears
                    // the cache.
                    return false;
                }
                finally
                {
                    //Clear cache
                    if (_cache != null)
                    {
                        _cache.Remove("ConfigItems");
                    }
                }
            }
        }



        /// <summary>
        /// Get config items
        /// </summary>
        /// <returns></returns>
        public List<ConfigItem> GetConfigItems()
        {
            // The lock covers the cache check, the query and the cache insert.
            lock (_locker)
            {
                //Check cache
                if (_cache.ContainsKey("ConfigItems"))
                {
                    // The cached list object itself is returned, so every caller shares it until a
                    // write removes the key. Changes a caller makes to that list or its items show
                    // up in later calls.
                    return _cache["ConfigItems"] as List<ConfigItem>;
                }

                //new config items list
                var configItemList = new List<ConfigItem>();
                //Build sql
                var sql = "SELECT ConfigItemId,Name,CreateDate,ModifyDate,DefaultValue,Value,DataType,DataFormat,Status "
                        + " FROM ConfigItem; ";

                //Execute query
                var dt = _dbProxy.GetDataTable(sql);

                // A null or empty result returns a new empty list without caching it, so each call
                // repeats the query until the table has rows.
                if (dt == null || dt.Rows.Count == 0)
                    return configItemList;

                foreach (DataRow row in dt.Rows)
                {
                    // The casts follow how System.Data.SQLite returns these columns: INTEGER as
                    // Int64 and DATETIME as DateTime. Nullable text columns map DBNull to null.
                    // Name is declared NOT NULL and is read with ToString directly.
                    configItemList.Add(new ConfigItem
                    {
                        ConfigItemId = (long)row["ConfigItemId"],
                        CreateDate = (DateTime)row["CreateDate"],
                        ModifyDate = (DateTime)row["ModifyDate"],
                        DataFormat = row["DataFormat"] == DBNull.Value ? null : row["DataFormat"].ToString(),
                        DataType = row["DataType"] == DBNull.Value ? null : row["DataType"].ToString(),
                        DefaultValue = row["DefaultValue"] == DBNull.Value ? null : row["DefaultValue"].ToString(),
                        Name = row["Name"].ToString(),
                        Value = row["Value"] == DBNull.Value ? null : row["Value"].ToString(),
                        Status = (long)row["Status"]
                    });
                }

                //Add to cache
                if (!_cache.ContainsKey("ConfigItems"))
                {
                    // The lock is held from the cache check down to here, so no other thread can
                    // add this key in between. The ContainsKey guard keeps Dictionary.Add from
                    // throwing ArgumentException on a duplicate key.
                    _cache.Add("ConfigItems", configItemList);
                }

                return configItemList;
            }
        }


        /// <summary>
        /// Get config items as DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable GetConfigItemsAsDataTable()
        {
            //Lock for read process
            lock (_locker)
            {

                // Returns every column straight from the table without reading or filling the
                // cache. The result reflects the file even while a cached ConfigItems list exists.
                return _dbProxy.GetDataTable("SELECT * FROM ConfigItem;");
            }
        }


        /// <summary>
        /// Applies passed query
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string sql)
        {
            // Runs the caller's SQL as given, outside the lock and the cache. Writes made through
            // this method clear no cached list.
            return _dbProxy.GetDataTable(sql);
        }


        /// <summary>
        /// Adds user
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool Add(User user)
        {
            // Inserts a user. UserId is left to AUTOINCREMENT, and the cached Users list is
            // dropped in finally whatever the outcome.
            lock (_locker)
            {
                try
                {
                    var commandText =
                        @"INSERT INTO [User] (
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
							);";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@Username", user.Username));
                    // Password is bound exactly as the object holds it. This method applies no
                    // transformation to it.
                    command.Parameters.Add(new SQLiteParameter("@Password", user.Password));
                    command.Parameters.Add(new SQLiteParameter("@Name", user.Name));
                    command.Parameters.Add(new SQLiteParameter("@Surname", user.Surname));
                    command.Parameters.Add(new SQLiteParameter("@CreateDate", user.CreateDate));
                    command.Parameters.Add(new SQLiteParameter("@UpdateDate", user.UpdateDate));
                    // The role enum is cast to int and then widened to long, so the column stores
                    // the enum's numeric value. GetUsers turns it back with (UserRole)(long).
                    command.Parameters.Add(new SQLiteParameter("@Role", (long)(int)user.Role));


                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        // Only the Users key is cleared, because none of the other cached lists
                        // holds users.
                        _cache.Remove("Users");
                    }
                }
            }
        }

        /// <summary>
        /// Updates user
        /// </summary>
        /// <returns></returns>
        public bool Update(User user)
        {
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        @"
						UPDATE [User] SET 
							Username = @Username,
							Password = @Password, 
							Name = @Name,
							Surname = @Surname,
							CreateDate = @CreateDate, 
							UpdateDate = @UpdateDate, 
							Role = @Role
						WHERE UserId = @UserId;";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    // UserId selects the row. Every other column, CreateDate included, is
                    // overwritten from the object, so a property left unset on it replaces the
                    // stored value.
                    command.Parameters.Add(new SQLiteParameter("@UserId", user.UserId));
                    command.Parameters.Add(new SQLiteParameter("@Username", user.Username));
                    command.Parameters.Add(new SQLiteParameter("@Password", user.Password));
                    command.Parameters.Add(new SQLiteParameter("@Name", user.Name));
                    command.Parameters.Add(new SQLiteParameter("@Surname", user.Surname));
                    command.Parameters.Add(new SQLiteParameter("@CreateDate", user.CreateDate));
                    command.Parameters.Add(new SQLiteParameter("@UpdateDate", user.UpdateDate));
                    command.Parameters.Add(new SQLiteParameter("@Role", (long)(int)user.Role));


                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    //Clear cache
                    if (_cache != null)
                    {
                        _cache.Remove("Users");
                    }
                }
            }
        }

        /// <summary>
        /// Get users
        /// </summary>
        /// <returns></returns>
        public List<User> GetUsers()
        {
            // Same pattern as config items; an empty table result is not cached.
            lock (_locker)
            {
                //Check cache
                if (_cache.ContainsKey("Users"))
                {
                    return _cache["Users"] as List<User>;
                }

                //create new List
                var userList = new List<User>();

                //Build sql
                var sql =
                    "SELECT UserId, Username, Password, Name, Surname, CreateDate, UpdateDate, Role FROM [User];";

                //Execute query
                var dt = _dbProxy.GetDataTable(sql);

                if (dt == null || dt.Rows.Count == 0)
                    return userList;


                foreach (DataRow row in dt.Rows)
                {
                    // Name and Surname are read with ToString and no DBNull check. For a NULL
                    // column, as in the seeded role 3 row, DBNull.ToString() yields an empty
                    // string, so those come back as "" rather than null. Password maps NULL to
                    // null, and UpdateDate maps NULL to a null DateTime?.
                    userList.Add(new User
                    {
                        UserId = (long)row["UserId"],
                        Username = row["Username"].ToString(),
                        Password = row["Password"] == DBNull.Value ? null : row["Password"].ToString(),
                        Name = row["Name"].ToString(),
                        Surname = row["Surname"].ToString(),
                        CreateDate = (DateTime)row["CreateDate"],
                        UpdateDate = row["UpdateDate"] == DBNull.Value ? (DateTime?)null : (DateTime)row["UpdateDate"],
                        Role = (UserRole)(long)row["Role"]
                    });
                }

                // Caching happens only after every row has converted. If a cast throws partway,
                // nothing is cached and the exception leaves the method.
                if (!_cache.ContainsKey("Users"))
                {
                    _cache.Add("Users", userList);
                }

                return userList;
            }
        }


        /// <summary>
        /// Deletes selected user
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool Delete(User user)
        {
            // Deletes by UserId alone. The Users cache is cleared in finally even when no row
            // matched or the command failed.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        "DELETE FROM [User] WHERE UserId=@UserId;";

                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@UserId", user.UserId));
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    //Clear cache
                    if (_cache != null)
                    {
                        _cache.Remove("Users");
                    }
                }
            }
        }


        /// <summary>
        /// Adds channel
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public bool Add(Channel channel)
        {
            // Inserts a channel. LogPeriod, LogType, LogActive and SamplingType are not in the
            // column list, so new rows get the table defaults 30, 0, 0 and 0. ChannelId comes from
            // AUTOINCREMENT.
            lock (_locker)
            {
                try
                {
                    var commandText =
                        @"INSERT INTO [Channel] (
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
							);";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@Name", channel.Name));
                    command.Parameters.Add(new SQLiteParameter("@SlotId", channel.SlotId));
                    command.Parameters.Add(new SQLiteParameter("@GroupId", channel.GroupId));
                    command.Parameters.Add(new SQLiteParameter("@ChannelType", channel.ChannelType));
                    command.Parameters.Add(new SQLiteParameter("@Unit", channel.Unit));
                    command.Parameters.Add(new SQLiteParameter("@Description", channel.Description));
                    command.Parameters.Add(new SQLiteParameter("@CreateDate", channel.CreateDate));
                    command.Parameters.Add(new SQLiteParameter("@UpdateDate", channel.UpdateDate));
                    command.Parameters.Add(new SQLiteParameter("@Address", channel.Address));
                    // A channel with no settings object is stored with an empty string rather than
                    // NULL. Otherwise the text from the settings' own Serialize is stored, and
                    // GetChannels picks the matching Deserialize by ChannelType.
                    command.Parameters.Add(new SQLiteParameter("@ChannelSettings", channel.ChannelSettings == null ? string.Empty : channel.ChannelSettings.Serialize()));

                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        // Both keys are removed because a GroupsWithChannels list embeds Channel
                        // objects taken from the channel list. Keeping it would leave the old
                        // channel data inside its group.
                        _cache.Remove("Channels");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }


        /// <summary>
        /// Updates channel
        /// </summary>
        /// <returns></returns>
        public bool Update(Channel channel)
        {
            // CreateDate is not in the SET list, so the stored create date survives an update. The
            // log and sampling columns are not touched either.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        @"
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
						WHERE ChannelId = @ChannelId;";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    // Parameters are matched by name, so their order here does not have to follow
                    // the SQL. ChannelId selects the row to change.
                    command.Parameters.Add(new SQLiteParameter("@ChannelId", channel.ChannelId));
                    command.Parameters.Add(new SQLiteParameter("@SlotId", channel.SlotId));
                    command.Parameters.Add(new SQLiteParameter("@GroupId", channel.GroupId));
                    command.Parameters.Add(new SQLiteParameter("@ChannelType", channel.ChannelType));
                    command.Parameters.Add(new SQLiteParameter("@Name", channel.Name));
                    command.Parameters.Add(new SQLiteParameter("@Unit", channel.Unit));
                    command.Parameters.Add(new SQLiteParameter("@Description", channel.Description));
                    command.Parameters.Add(new SQLiteParameter("@UpdateDate", channel.UpdateDate));
                    command.Parameters.Add(new SQLiteParameter("@Address", channel.Address));
                    command.Parameters.Add(new SQLiteParameter("@ChannelSettings", channel.ChannelSettings ==null ? string.Empty : channel.ChannelSettings.Serialize()));

                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    //Clear cache
                    if (_cache != null)
                    {
                        _cache.Remove("Channels");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }


        /// <summary>
        /// Deletes selected channel
        /// </summary>
        /// <param name="selectedChannel"></param>
        /// <returns></returns>
        public bool Delete(Channel selectedChannel)
        {
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        "DELETE FROM [Channel] WHERE ChannelId=@ChannelId;";

                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@ChannelId", selectedChannel.ChannelId));
                    // Only the Channel row is removed. This statement does not touch GroupChannel
                    // or ChannelRegister rows that carry the same ChannelId.
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    //Clear cache
                    if (_cache != null)
                    {
                        _cache.Remove("Channels");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }


        /// <summary>
        /// Get channels
        /// </summary>
        /// <returns></returns>
        public List<Channel> GetChannels()
        {
            // GetGroups is called later inside this lock and locks _locker again. Monitor locks
            // are reentrant for the thread that holds them, so the nested lock does not block.
            lock (_locker)
            {
                //Check cache
                if (_cache.ContainsKey("Channels"))
                {
                    return _cache["Channels"] as List<Channel>;
                }

                //create new List
                var channelList = new List<Channel>();

                //Build sql
                var sql = @"SELECT 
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
					FROM [Channel];";

                //Execute query
                var dt = _dbProxy.GetDataTable(sql);

                // An empty table returns early, before groups or vendor settings are read, and
                // nothing is cached.
                if (dt == null || dt.Rows.Count == 0)
                    return channelList;

                //We need to groups and slots for group/slot property of channels
                var groups = GetGroups();
                // Vendor settings are read on every uncached load through a new DbSerializer on
                // VendorConfigFileName. Each channel's Slot comes from these settings, not from
                // the Slot table of this database.
                var vendorSettings = new DbSerializer(this.VendorConfigFileName).DeserializeFromDb<VendorSettings>();
                // If the deserialized settings or their SlotSettings are null, this line throws
                // NullReferenceException. Nothing catches it here, so the method exits with
                // nothing cached.
                var slots = vendorSettings.SlotSettings.Slots;

                //Rows
                foreach (DataRow row in dt.Rows)
                {
                    // Starts as an empty analog input settings object. That object stays in place
                    // for any channel type the branches below do not handle.
                    ChannelSettings settings = new ChannelSettingsForAnalogInput();
                    if (row["ChannelSettings"] != null)
                    {
                        // ChannelType comes back as Int64 and is cast through long to the enum
                        // before a deserializer is chosen.
                        var channelType = (ChannelType) (long) row["ChannelType"];

                        // AnalogInput is handled in its own if, and the next if starts a separate
                        // else-if chain. AnalogInput matches none of that chain's conditions, so
                        // the settings set here stay. A StepControl row skips this branch and
                        // takes the first branch of the chain.
                        if (channelType == ChannelType.AnalogInput)
                        {
                            settings = ChannelSettingsForAnalogInput.Deserialize(row["ChannelSettings"].ToString());
                        }

                        if (channelType == ChannelType.StepControl)
                        {
                            settings = ChannelSettingsForStepControl.Deserialize(row["ChannelSettings"].ToString());
                        }
                        else if (channelType == ChannelType.AnalogOutput ||
                                 channelType == ChannelType.PulseWidthModulation)
                        {
                            // AnalogOutput and PulseWidthModulation channels both use the alarm
                            // output settings format.
                            settings = ChannelSettingsForAlarmOutput.Deserialize(row["ChannelSettings"].ToString());
                        }
                        else if (channelType == ChannelType.DigitalInput)
                        {
                            settings = ChannelSettingsForDigitalInput.Deserialize(row["ChannelSettings"].ToString());
                        }
                        else if (channelType == ChannelType.VirtualInput)
                        {
                            settings = ChannelSettingsVirtualInput.Deserialize(row["ChannelSettings"].ToString());
                        }
                    }

                    // Address goes through Convert.ToByte, so a stored value above 255 or below 0
                    // throws OverflowException; the seeded slot ranges end at 216 and fit. Group
                    // and Slot are found by id with FirstOrDefault and are null when nothing
                    // matches, for example after the channel's group has been deleted.
                    channelList.Add(new Channel
                    {
                        ChannelId = (long)row["ChannelId"],
                        SlotId = (long)row["SlotId"],
                        GroupId = (long)row["GroupId"],
                        ChannelType = (ChannelType)(long)row["ChannelType"],
                        Name = row["Name"] == DBNull.Value ? null : row["Name"].ToString(),
                        Unit = row["Unit"] == DBNull.Value ? null : row["Unit"].ToString(),
                        Description = row["Description"] == DBNull.Value ? null : row["Description"].ToString(),
                        CreateDate = (DateTime)row["CreateDate"],
                        UpdateDate = (DateTime)row["UpdateDate"],
                        Address = Convert.ToByte(row["Address"]),
                        Group = groups.FirstOrDefault(x => x.GroupId == (long) row["GroupId"]),
                        Slot = slots.FirstOrDefault(x=>x.SlotId == (long)row["SlotId"]),
                        ChannelSettings = settings
                    });
                }

                //Add to cache
                if (!_cache.ContainsKey("Channels"))
                {
                    // The cached Channel objects point at the Group objects that the Groups cache
                    // held when this list was built.
                    _cache.Add("Channels", channelList);
                }

                return channelList;
            }
        }

        /// <summary>
        /// Adds a group
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public bool Add(Group group)
        {
            // Inserts a group. GroupId comes from AUTOINCREMENT. New groups start with no
            // channels, since a channel's GroupId is set on the channel itself.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        @"INSERT INTO [Group] (
							Name, 
							Description,
							CreateDate,
							UpdateDate,
							LogPeriod, 
							LogType, 
							LogActive, 
							SamplingType
						) 
						VALUES(
							@Name, 
							@Description,
							@CreateDate,
							@UpdateDate,
							@LogPeriod, 
							@LogType, 
							@LogActive, 
							@SamplingType);";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@Name", group.Name));
                    command.Parameters.Add(new SQLiteParameter("@Description", group.Description));
                    command.Parameters.Add(new SQLiteParameter("@CreateDate", group.CreateDate));
                    command.Parameters.Add(new SQLiteParameter("@UpdateDate", group.UpdateDate));
                    command.Parameters.Add(new SQLiteParameter("@LogPeriod", group.LogPeriod));
                    command.Parameters.Add(new SQLiteParameter("@LogType", group.LogType));
                    command.Parameters.Add(new SQLiteParameter("@LogActive", group.LogActive));
                    command.Parameters.Add(new SQLiteParameter("@SamplingType", group.SamplingType));

                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (_cache != null)
                    {
                        _cache.Remove("Groups");
                        // GroupsWithChannels is cleared together with Groups because it is built
                        // from the same group rows.
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }


        /// <summary>
        /// Updates group
        /// </summary>
        /// <returns></returns>
        public bool Update(Group group)
        {
            // The SET list leaves out CreateDate, so the original create date is kept.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        @"UPDATE [Group] SET 
							Name=@Name, 
							Description=@Description,
							UpdateDate=@UpdateDate,
							LogPeriod = @LogPeriod,
							LogType = @LogType, 
							LogActive = @LogActive, 
							SamplingType = @SamplingType
						WHERE GroupId=@GroupId;";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    // GroupId selects the row. An id that is not in the table updates nothing, and
                    // the caller sees only what RunCommand reports.
                    command.Parameters.Add(new SQLiteParameter("@GroupId", group.GroupId));
                    command.Parameters.Add(new SQLiteParameter("@Name", group.Name));
                    command.Parameters.Add(new SQLiteParameter("@Description", group.Description));
                    command.Parameters.Add(new SQLiteParameter("@UpdateDate", group.UpdateDate));
                    command.Parameters.Add(new SQLiteParameter("@LogPeriod", group.LogPeriod));
                    command.Parameters.Add(new SQLiteParameter("@LogType", group.LogType));
                    command.Parameters.Add(new SQLiteParameter("@LogActive", group.LogActive));
                    command.Parameters.Add(new SQLiteParameter("@SamplingType", group.SamplingType));

                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    //Clear cache

                    if (_cache != null)
                    {
                        _cache.Remove("Groups");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }


        /// <summary>
        /// Deletes selected group
        /// </summary>
        /// <param name="selectedGroup"></param>
        /// <returns></returns>
        public bool Delete(Group selectedGroup)
        {
            // Deletes only the Group row. Channels whose GroupId points to it stay in the Channel
            // table. On the next load their Group is null, and they appear in no
            // GroupsWithChannels list.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        "DELETE FROM [Group] WHERE GroupId=@GroupId;";

                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@GroupId", selectedGroup.GroupId));
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false; 
                }
                finally
                {
                    //Clear cache
                    if (_cache != null)
                    {
                        _cache.Remove("Groups");
                        _cache.Remove("GroupsWithChannels");
                    }
                }
            }
        }


        /// <summary>
        /// Get groups
        /// </summary>
        /// <returns></returns>
        public List<Group> GetGroups()
        {
            // Each group is built with an empty ChannelList. GetGroupsWithChannels is the variant
            // that fills it.
            lock (_locker)
            {
                //Check cache
                if (_cache.ContainsKey("Groups"))
                {
                    return _cache["Groups"] as List<Group>;
                }

                //create new List
                var groupList = new List<Group>();

                //Build sql
                var sql =
                    @"SELECT 
						GroupId, 
						Name, 
						Description, 
						CreateDate,
						UpdateDate ,
						LogPeriod, 
						LogType, 
						LogActive, 
						SamplingType 
					FROM [Group];";

                //Execute query
                var dt = _dbProxy.GetDataTable(sql);

                // A null or empty result returns an empty list that is not cached, so the query
                // runs again on the next call.
                if (dt == null || dt.Rows.Count == 0)
                    return groupList;

                foreach (DataRow row in dt.Rows)
                {
                    // LogPeriod, LogType, LogActive and SamplingType are NOT NULL INTEGER columns,
                    // so they are read as long with no DBNull check.
                    groupList.Add(new Group
                    {
                        GroupId = (long)row["GroupId"],
                        Name = row["Name"] == DBNull.Value ? null : row["Name"].ToString(),
                        Description = row["Description"] == DBNull.Value ? null : row["Description"].ToString(),
                        CreateDate = (DateTime)row["CreateDate"],
                        UpdateDate = (DateTime)row["UpdateDate"],
                        LogPeriod = (long)row["LogPeriod"],
                        LogType = (long)row["LogType"],
                        LogActive = (long)row["LogActive"],
                        SamplingType = (long)row["SamplingType"],
                        ChannelList = new List<Channel>()
                    });
                }

                //Add to cache
                if (!_cache.ContainsKey("Groups"))
                {
                    _cache.Add("Groups", groupList);
                }

                return groupList;
            }
        }

        /// <summary>
        /// Gets groups with channels
        /// </summary>
        /// <returns></returns>
        public List<Group> GetGroupsWithChannels()
        {
            // Runs the same group query as GetGroups but builds separate Group objects. The groups
            // in this list are different instances from those in the Groups cache, and different
            // from the Group referenced by each channel.
            lock (_locker)
            {
                //Check cache
                if (_cache.ContainsKey("GroupsWithChannels"))
                {
                    return _cache["GroupsWithChannels"] as List<Group>;
                }

                //create new List
                var groupList = new List<Group>();

                //Build sql
                var sql =
                    @"SELECT 
						GroupId, 
						Name, 
						Description, 
						CreateDate,
						UpdateDate ,
						LogPeriod, 
						LogType, 
						LogActive, 
						SamplingType
					FROM [Group];";

                //Execute query
                var dt = _dbProxy.GetDataTable(sql);

                if (dt == null || dt.Rows.Count == 0)
                    return groupList;

                // GetChannels runs inside this lock through reentrance and itself calls GetGroups.
                // On a cold cache, one call here fills Groups, Channels and GroupsWithChannels.
                var channels = GetChannels();

                foreach (DataRow row in dt.Rows)
                {
                    // Each ChannelList is a new list of the channels whose GroupId equals this
                    // row's id. For example, with channels in groups 1, 1 and 2, group 1 gets two
                    // channels, group 2 gets one, and a group 3 gets an empty list.
                    groupList.Add(new Group
                    {
                        GroupId = (long)row["GroupId"],
                        Name = row["Name"] == DBNull.Value ? null : row["Name"].ToString(),
                        Description = row["Description"] == DBNull.Value ? null : row["Description"].ToString(),
                        CreateDate = (DateTime)row["CreateDate"],
                        UpdateDate = (DateTime)row["UpdateDate"],
                        LogPeriod = (long)row["LogPeriod"],
                        LogType = (long)row["LogType"],
                        LogActive = (long)row["LogActive"],
                        SamplingType = (long)row["SamplingType"],
                        ChannelList = channels.Where(x => x.GroupId == (long)row["GroupId"]).ToList()
                    });
                }

                //Add to cache
                if (!_cache.ContainsKey("GroupsWithChannels"))
                {
                    _cache.Add("GroupsWithChannels", groupList);
                }

                return groupList;
            }
        }


        /// <summary>
        /// Adds batch
        /// </summary>
        /// <param name="batch"></param>
        /// <returns></returns>
        public bool Add(ProcessBatch batch)
        {
            // Inserts a batch. BatchId comes from AUTOINCREMENT, and only the ProcessBatches key
            // is cleared afterwards.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        @"INSERT INTO [ProcessBatch] (
								BatchNumber, 
								ProductType, 
								Status,
								CreateDate, 
								StartDate, 
								FinishDate,
								CreatedUserId,
								StartedUserId,
								FinishedUserId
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
								@FinishedUserId
							);";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@BatchNumber", batch.BatchNumber));
                    command.Parameters.Add(new SQLiteParameter("@ProductType", batch.ProductType));
                    // GetProcessBatches casts the stored Int64 back to ProcessBatchStatus, so the
                    // value bound here has to be the status's numeric value.
                    command.Parameters.Add(new SQLiteParameter("@Status", batch.Status));
                    command.Parameters.Add(new SQLiteParameter("@CreateDate", batch.CreateDate));
                    // StartDate, FinishDate, StartedUserId and FinishedUserId are nullable on the
                    // read side, and GetProcessBatches maps a NULL in any of them back to null.
                    command.Parameters.Add(new SQLiteParameter("@StartDate", batch.StartDate));
                    command.Parameters.Add(new SQLiteParameter("@FinishDate", batch.FinishDate));
                    command.Parameters.Add(new SQLiteParameter("@CreatedUserId", batch.CreatedUserId));
                    command.Parameters.Add(new SQLiteParameter("@StartedUserId", batch.StartedUserId));
                    command.Parameters.Add(new SQLiteParameter("@FinishedUserId", batch.FinishedUserId));


                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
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
        /// Updates batch
        /// </summary>
        /// <returns></returns>
        public bool Update(ProcessBatch batch)
        {
            // Unlike the group and channel updates, this overwrites every column, CreateDate
            // included, from the object.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        @"
						UPDATE [ProcessBatch] SET 
							BatchNumber= @BatchNumber, 
							ProductType=@ProductType, 
							Status= @Status,
							CreateDate= @CreateDate, 
							StartDate= @StartDate, 
							FinishDate= @FinishDate,
							CreatedUserId= @CreatedUserId,
							StartedUserId=@StartedUserId,
							FinishedUserId= @FinishedUserId
						WHERE BatchId = @BatchId;";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    // BatchId selects the row. It is the only parameter not used in the SET list.
                    command.Parameters.Add(new SQLiteParameter("@BatchId", batch.BatchId));
                    command.Parameters.Add(new SQLiteParameter("@BatchNumber", batch.BatchNumber));
                    command.Parameters.Add(new SQLiteParameter("@ProductType", batch.ProductType));
                    command.Parameters.Add(new SQLiteParameter("@Status", batch.Status));
                    command.Parameters.Add(new SQLiteParameter("@CreateDate", batch.CreateDate));
                    command.Parameters.Add(new SQLiteParameter("@StartDate", batch.StartDate));
                    command.Parameters.Add(new SQLiteParameter("@FinishDate", batch.FinishDate));
                    command.Parameters.Add(new SQLiteParameter("@CreatedUserId", batch.CreatedUserId));
                    command.Parameters.Add(new SQLiteParameter("@StartedUserId", batch.StartedUserId));
                    command.Parameters.Add(new SQLiteParameter("@FinishedUserId", batch.FinishedUserId));

                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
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
        /// Get process batches
        /// </summary>
        /// <returns></returns>
        public List<ProcessBatch> GetProcessBatches()
        {
            // The list keeps the query's order. SQLite sorts NULLs first in ascending order and
            // last in descending order, so unfinished batches (FinishDate NULL) come first, with
            // started ones newest first and unstarted ones after them. Finished batches follow,
            // earliest finish first. For example, an open batch started today precedes one started
            // yesterday, and both precede any finished batch.
            lock (_locker)
            {
                //Check cache
                if (_cache.ContainsKey("ProcessBatches"))
                {
                    return _cache["ProcessBatches"] as List<ProcessBatch>;
                }

                //create new List
                var batchList = new List<ProcessBatch>();

                //Build sql
                var sql = @"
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
									FinishedUserId 
								FROM [ProcessBatch] ORDER BY FinishDate ASC, StartDate DESC,CreateDate DESC;";

                //Execute query
                var dt = _dbProxy.GetDataTable(sql);

                // A null or empty result returns an uncached empty list.
                if (dt == null || dt.Rows.Count == 0)
                    return batchList;

                foreach (DataRow row in dt.Rows)
                {
                    // BatchNumber and CreatedUserId come from NOT NULL columns and are read
                    // directly. The other user ids and the two optional dates map DBNull to null.
                    batchList.Add(new ProcessBatch
                    {
                        BatchId = (long)row["BatchId"],
                        BatchNumber = row["BatchNumber"].ToString(),
                        ProductType = row["ProductType"] == DBNull.Value ? null : row["ProductType"].ToString(),
                        Status = (ProcessBatchStatus)(long)row["Status"],
                        CreateDate = (DateTime)row["CreateDate"],
                        StartDate = row["StartDate"] == DBNull.Value ? (DateTime?)null : (DateTime)row["StartDate"],
                        FinishDate = row["FinishDate"] == DBNull.Value ? (DateTime?)null : (DateTime)row["FinishDate"],
                        CreatedUserId = (long)row["CreatedUserId"],
                        StartedUserId = row["StartedUserId"] == DBNull.Value ? (long?)null : (long)row["StartedUserId"],
                        FinishedUserId = row["FinishedUserId"] == DBNull.Value ? (long?)null : (long)row["FinishedUserId"],
                    });
                }

                if (!_cache.ContainsKey("ProcessBatches"))
                {
                    _cache.Add("ProcessBatches", batchList);
                }

                return batchList;
            }
        }

        /// <summary>
        /// Deletes selected Batch
        /// </summary>
        /// <param name="batch"></param>
        /// <returns></returns>
        public bool Delete(ProcessBatch batch)
        {
            // Deletes by BatchId. ProcessBatches is cleared in finally even when the command
            // fails.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        "DELETE FROM [ProcessBatch] WHERE BatchId=@BatchId;";

                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@BatchId", batch.BatchId));
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    //Clear cache
                    if (_cache != null)
                    {
                        _cache.Remove("ProcessBatches");
                    }
                }
            }
        }

        /// <summary>
        /// Adds measurement unit
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public bool Add(MeasurementUnit unit)
        {
            // Unlike the other inserts, UnitId is supplied by the caller, because the column is
            // INTEGER PRIMARY KEY without AUTOINCREMENT. An id that already exists, such as any of
            // the seeded ids 1 to 25, makes SQLite reject the insert.
            lock (_locker)
            {
                try
                {
                    var commandText =
                        @"INSERT INTO [MeasurementUnit] (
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
							@Details);";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@UnitId", unit.UnitId));
                    command.Parameters.Add(new SQLiteParameter("@TypeId", unit.TypeId));
                    command.Parameters.Add(new SQLiteParameter("@Name", unit.Name));
                    command.Parameters.Add(new SQLiteParameter("@Abbr", unit.Abbr));
                    command.Parameters.Add(new SQLiteParameter("@Details", unit.Details));


                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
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
        /// Updates measurement unit
        /// </summary>
        /// <returns></returns>
        public bool Update(MeasurementUnit unit)
        {
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        @"UPDATE [MeasurementUnit] SET 
							UnitId=@UnitId, 
							TypeId=@TypeId,
							Name=@Name,
							Abbr = @Abbr,
							Details = @Details
						WHERE UnitId=@UnitId;";

                    //Add query & parameters
                    var command = new SQLiteCommand(commandText);
                    // UnitId is both the match key and a SET target with the same value, so a
                    // unit's id never changes through this method.
                    command.Parameters.Add(new SQLiteParameter("@UnitId", unit.UnitId));
                    command.Parameters.Add(new SQLiteParameter("@TypeId", unit.TypeId));
                    command.Parameters.Add(new SQLiteParameter("@Name", unit.Name));
                    command.Parameters.Add(new SQLiteParameter("@Abbr", unit.Abbr));
                    command.Parameters.Add(new SQLiteParameter("@Details", unit.Details));

                    //Execute command
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    //Clear cache

                    if (_cache != null)
                    {
                        _cache.Remove("MeasurementUnits");
                    }
                }
            }
        }


        /// <summary>
        /// Deletes selected unit
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public bool Delete(MeasurementUnit unit)
        {
            // Deletes by UnitId, seeded units included. MeasurementUnits is cleared in finally
            // whatever the outcome.
            lock (_locker)
            {
                try
                {
                    //Build query text
                    var commandText =
                        "DELETE FROM [MeasurementUnit] WHERE UnitId=@UnitId;";

                    var command = new SQLiteCommand(commandText);
                    command.Parameters.Add(new SQLiteParameter("@UnitId", unit.UnitId));
                    return _dbProxy.RunCommand(command);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    //Clear cache
                    if (_cache != null)
                    {
                        _cache.Remove("MeasurementUnits");
                    }
                }
            }
        }

        /// <summary>
        /// Get measurement units
        /// </summary>
        /// <returns></returns>
        public List<MeasurementUnit> GetMeasurementUnits()
        {
            // Same pattern; the list follows the table's row order with no ORDER
            // BY.
            lock (_locker)
            {
                //Check cache
                if (_cache.ContainsKey("MeasurementUnits"))
                {
                    return _cache["MeasurementUnits"] as List<MeasurementUnit>;
                }

                //create new List
                var measureList = new List<MeasurementUnit>();

                //Build sql
                var sql =
                    @"SELECT 
							UnitId, 
							TypeId,
							Name,
							Abbr,
							Details
					FROM [MeasurementUnit];";

                //Execute query
                var dt = _dbProxy.GetDataTable(sql);

                if (dt == null || dt.Rows.Count == 0)
                    return measureList;

                foreach (DataRow row in dt.Rows)
                {
                    // TypeId groups units by kind as seeded, from 1 to 6. For example, ids 4 to 12
                    // all carry TypeId 2.
                    measureList.Add(new MeasurementUnit
                    {
                        UnitId = (long)row["UnitId"],
                        TypeId = (long)row["TypeId"],
                        Name = row["Name"] == DBNull.Value ? null : row["Name"].ToString(),
                        Abbr = row["Abbr"] == DBNull.Value ? null : row["Abbr"].ToString(),
                        Details = row["Details"] == DBNull.Value ? null : row["Details"].ToString()
                    });
                }

                //Add to cache
                if (!_cache.ContainsKey("MeasurementUnits"))
                {
                    _cache.Add("MeasurementUnits", measureList);
                }

                return measureList;
            }

        }

        /// <summary>
        /// Wipes all tables and resets seeding
        /// </summary>
        public void Reset()
        {
            // The deletes run without the shared lock. The cache is cleared under it, so later
            // reads no longer return the deleted channels and groups.
            try
            {
                //Channels
                _dbProxy.RunCommand("DELETE FROM [Channel];");

                //Groups
                _dbProxy.RunCommand("DELETE FROM [Group];");

                
                //Channels
                _dbProxy.RunCommand("DELETE FROM SQLITE_SEQUENCE WHERE NAME='Channel';");

                //Groups
                _dbProxy.RunCommand("DELETE FROM SQLITE_SEQUENCE WHERE NAME='Group';");

                // Removing the sqlite_sequence rows for Channel and Group makes AUTOINCREMENT
                // start again at 1 for both tables. Each command is a separate RunCommand call
                // whose return value is ignored, so a command that reports false without throwing
                // does not stop the ones after it.
                lock (_locker)
                {
                    // Every key is cleared, not only Channels, Groups and GroupsWithChannels, so
                    // all getters reload. This line is reached only if none of the four commands
                    // threw.
                    _cache.Clear();
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the debug output and swallowed, so the caller gets no sign
                // of failure. An exception skips the cache clear, and commands that already ran
                // are not undone by this method.
                Debug.WriteLine("DB Reset Error: " + ex.Message);
            }
        }
    }
}
