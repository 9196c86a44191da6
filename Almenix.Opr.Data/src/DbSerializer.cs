/*
 * Saves the public property tree of a settings object as flat name and value rows through a config
 * manager, and builds an object of a given type back from those rows. A recursive reflection walk
 * turns each leaf property into a holder keyed by its dotted path. On saving, the holders are
 * turned into text and matched by name against the stored rows to fill separate insert and update
 * batches. On loading, each row's stored type name is looked up in a fixed list and its text is
 * converted back. The same walk then copies the values into a new instance by path, so both
 * directions must agree on the text formats.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Reflection;

using Almenix.Ce.Controls;
using Almenix.Opr.Core;
using Almenix.Opr.Instrumentation;

namespace Almenix.Opr.Data
{
    /// <summary>
    /// Each instance reads and writes the rows of the one config file given to its constructor and
    /// keeps no other state between calls.
    /// </summary>
    public class DbSerializer
    {
        private readonly OprConfigManager _dataManager;

        public DbSerializer(string fileName)
        {
            _dataManager = new OprConfigManager(fileName);
        }

        /// <summary>
        /// Carries one leaf property between the reflection walk and the config rows. On the read
        /// pass, Value is the live property value and DefaultValue comes from its attribute. When
        /// loading, Value is the converted row text and DefaultValue stays null.
        /// </summary>
        private class PropertyHolder
        {
            public Type PropertyType { get; set; }
            public string PropertyName { get; set; }
            public object Value { get; set; }
            public object DefaultValue { get; set; }

            public override string ToString()
            {
                return "PropertyName[" + PropertyType + "]: " + (Value != null ? Value.ToString() : string.Empty);
            }
        }

        private IEnumerable<PropertyInfo> GetPropertyInfos(object obj)
        {
            // A null object yields no properties, so a null nested property produces no leaves on
            // save and ends the walk quietly.
            return obj != null ? obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance) : new PropertyInfo[0];
        }

        /// <summary>
        /// Walks obj depth first and builds each leaf's path by appending ".Name" to parent, for
        /// example prefix "Orca", nested property Display and Color property Back give
        /// "Orca.Display.Back". When write is false it appends holders to holderList. When write is
        /// true it copies matching holder values into obj. It returns prev, the caller's path,
        /// unchanged.
        /// </summary>
        private string IterateProperties(List<PropertyHolder> holderList, bool write, object obj, string parent, string prev)
        {
            foreach (var propertyInfo in GetPropertyInfos(obj))
            {
                // Read before any change, and used only by the read pass for leaf properties.
                var val = propertyInfo.GetValue(obj, null);

                // Leaves are enums and types whose module path contains "System" or "mscorlib", so
                // Color, string, primitives and List<T> are stored as one value. Every other
                // property type is walked into.
                if (!propertyInfo.PropertyType.Module.FullyQualifiedName.Contains("System")
                    && !propertyInfo.PropertyType.Module.FullyQualifiedName.Contains("mscorlib")
                    && !propertyInfo.PropertyType.IsEnum)
                {
                    if (write)
                    {
                        // When writing, each nested object is replaced by a fresh instance, which
                        // needs a public parameterless constructor. Leaves with no matching holder
                        // keep that instance's defaults.
                        propertyInfo.SetValue(obj, Activator.CreateInstance(propertyInfo.PropertyType), null);
                    }

                    // The recursive call returns the prev it was given, which is the current
                    // parent, so parent is the same for the next sibling and paths do not pile up.
                    parent = IterateProperties(holderList, write, propertyInfo.GetValue(obj, null),
                        parent + "." + propertyInfo.Name, parent);
                }
                else
                {
                    try
                    {
                        var propertyName = parent + "." + propertyInfo.Name;
                        if (write)
                        {                             
                            // Matching is by exact path and the first holder with that name wins.
                            // Leaves with no row are left untouched.
                            var holder = holderList.FirstOrDefault(x => x.PropertyName == propertyName);
                            if (holder != null)
                            {
                                // SetValue throws if the holder value does not fit the property
                                // type; the catch below logs the exception and rethrows it, ending
                                // the whole load.
                                propertyInfo.SetValue(obj, holder.Value, null);
                            }
                        }
                        else
                        {
                            // Inherited attributes count, and only the first DefaultValueAttribute
                            // found is used.
                            var attributes = propertyInfo.GetCustomAttributes(typeof(DefaultValueAttribute), true);
                            DefaultValueAttribute defaultValue = null;
                            if (attributes != null && attributes.Length > 0)
                            {
                                defaultValue = (DefaultValueAttribute)attributes[0];
                            }

                            holderList.Add(new PropertyHolder
                            {
                                PropertyName = propertyName,
                                PropertyType = propertyInfo.PropertyType,
                                Value = val,
                                DefaultValue = defaultValue == null ? null : defaultValue.Value
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex);
                        throw;
                    }
                }
            }

            return prev;
        }

        public void SerializeToDb(string configPrefix, object obj)
        {
            // Inserts missing rows and updates changed ones.
            SerializeToDb(configPrefix, obj, true, true);
        }

        public void SerializeToDb(string configPrefix, object obj, bool insertMissing, bool updateValues)
        {
            var holderList = new List<PropertyHolder>();
            // The prefix becomes the first path segment of every key. The returned string is not
            // needed here.
            IterateProperties(holderList, false, obj, configPrefix, string.Empty);

            // With no leaves the database is not touched at all, so no rows get their status
            // changed.
            if (holderList.Count > 0)
            {
                SerializeToDatabase(holderList, insertMissing, updateValues);
            }
        }
        
        private void SerializeToDatabase(IEnumerable<PropertyHolder> holderList)
        {
            SerializeToDatabase(holderList, true, true);
        }

        private void SerializeToDatabase(IEnumerable<PropertyHolder> holderList, bool insertMissing, bool updateValues)
        {
            try
            {
                // The whole table is loaded once and matched in memory by Name, so rows written
                // under any prefix take part.
                var configItems = _dataManager.GetConfigItems().ToArray();
                // A row whose name matches no current holder path gets status 2 on its in-memory
                // item.
                var itemsToDelete = configItems.Where(x => !holderList.Any(y => y.PropertyName == x.Name)).ToArray();
                if (itemsToDelete.Length > 0)
                {
                    foreach (var itemToDelete in itemsToDelete)
                    {
                        itemToDelete.Status = 2L;
                    }
                }

                var toInsert = new List<ConfigItem>();
                var toUpdate = new List<ConfigItem>();
                foreach (var localHolder in holderList)
                {
                    var dbItem = configItems.FirstOrDefault(x => x.Name == localHolder.PropertyName);
                    // Stays empty for a null Image, so a missing image is stored as an empty
                    // string.
                    var value = string.Empty;

                    if (localHolder.PropertyType == typeof(Color))
                    {
                        // Colors are stored as the text that ColorTranslator.ToColor reads back on
                        // load.
                        value = Almenix.Opr.Core.ColorTranslator.ToString((Color)localHolder.Value);
                    }
                    else if (localHolder.Value is string[] || localHolder.PropertyType.IsGenericType && (localHolder.PropertyType.GetGenericTypeDefinition() == typeof(List<>)))
                    {
                        // Any List<T> and a string array are stored as XML text. A null array is
                        // stored as an empty string.
                        value = Almenix.Opr.Core.SerializationExtensions.ToXmlString(localHolder.Value);
                    }
                    else if (localHolder.PropertyType == typeof(Image))
                    {
                        Image image = localHolder.Value as Image;
                        if (image != null)
                        {
                            // JPEG is lossy, so each save and load cycle gives back a recompressed
                            // image rather than the same pixels.
                            value = image.ToBase64String(ImageFormat.Jpeg);
                        }
                    }
                    else
                    {
                        // Null values become an empty string. The invariant text of the type's
                        // converter reads back the same way whatever the culture.
                        value = localHolder.Value != null ? TypeDescriptor.GetConverter(localHolder.PropertyType).ConvertToInvariantString(localHolder.Value) : String.Empty;
                    }

                    // A new row is made only when no row has this name and insertMissing is set.
                    // In that case a row is added even if updateValues is false.
                    if (dbItem == null && insertMissing)
                    {
                        // The attribute default fills Value only when conversion gave null; an
                        // empty string is kept as it is. DataType holds the type's ToString text,
                        // for example "System.Collections.Generic.List`1[System.String]", which
                        // the load step splits apart.
                        dbItem = new ConfigItem
                        {
                            Name = localHolder.PropertyName,
                            Value = value ?? (localHolder.DefaultValue != null ? localHolder.DefaultValue.ToString() : null),
                            CreateDate = DateTime.Now,
                            ModifyDate = DateTime.Now,
                            DataFormat = string.Empty,
                            DataType = localHolder.PropertyType.ToString(),
                            DefaultValue = localHolder.DefaultValue != null ? localHolder.DefaultValue.ToString() : null,
                            Status = 1L
                        };

                        toInsert.Add(dbItem);
                    }
                    else if (dbItem != null && dbItem.Value != value && updateValues)
                    {
                        // An existing row is rewritten only when its text differs by ordinal
                        // string comparison and updateValues is set. An equal value leaves the
                        // row, including its status, as it is.
                        dbItem.ModifyDate = DateTime.Now;
                        dbItem.DataFormat = null;
                        dbItem.DataType = localHolder.PropertyType.ToString();
                        dbItem.Value = value;
                        dbItem.DefaultValue = localHolder.DefaultValue != null ? localHolder.DefaultValue.ToString() : string.Empty;
                        dbItem.Status = 1L;
                        dbItem.ModifyDate = DateTime.Now;
                        toUpdate.Add(dbItem);
                    }
                }

                // Updates are sent before inserts, and both calls are made even when their arrays
                // are empty.
                _dataManager.Update(toUpdate.ToArray());
                _dataManager.Add(toInsert.ToArray());
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Configuration write/update error: " + ex);
                throw;
            }
        }

        /// <summary>
        /// Turns every config row into a holder, then fills a new T by path. Any row whose type is
        /// not in the fixed list throws and aborts the whole load.
        /// </summary>
        public T DeserializeFromDb<T>()
        {
            try
            {
                var deserializedHolders = new List<PropertyHolder>();
                var configTable = _dataManager.GetConfigItems();

                foreach (var record in configTable)
                {
                    // For example "System.Collections.Generic.List`1[System.Int32]" gives typeName
                    // "System.Collections.Generic.List`1" and element name "System.Int32".
                    // "System.String[]" gives typeName "System.String" with an empty element name.
                    var typeParts = record.DataType.Split('[', ']');
                    var typeName = typeParts[0];
                    var elementTypeName = typeParts.Length > 1 ? typeParts[1] : String.Empty;

                    // Resolving only against the fixed list limits the types a stored row can
                    // produce.
                    var type = GetAllTypes(typeName);
                    if (type == null)
                    {
                        throw new Exception("Unrecognized configuration settings: " + record.Name);
                    }

                    object val = null;
                    var value = record.Value;
                    switch (typeName)
                    {
                        case "System.Drawing.Color":
                            {
                                val = Almenix.Opr.Core.ColorTranslator.ToColor(value);
                            }

                            break;
                        case "System.Drawing.Image":
                            {
                                // Empty text leaves the property null instead of decoding.
                                if (!string.IsNullOrEmpty(value))
                                {
                                    val = value.Base64ToImage();
                                }
                            }

                            break;
                        default:
                            // The element type is resolved on its own. The list instance serves
                            // only to get the closed List<T> type that the XML text is read into.
                            if (typeName.StartsWith("System.Collections.Generic.List"))
                            {
                                var elementType = GetAllTypes(elementTypeName);
                                var list = CreateGeneric(typeof(List<>), elementType);

                                val = value.ToObject(list.GetType());
                            }
                            else if (record.DataType.StartsWith("System.String[]"))
                            {
                                // DataType is tested here because typeName was cut at '[' and
                                // reads "System.String". Empty text gives a null array.
                                val = !string.IsNullOrEmpty(value) ? value.ToObject(typeof(string[])) : null;
                            }
                            else
                            {
                                // The switch uses the full name of the resolved type.
                                switch (type.ToString())
                                {
                                    case "System.Byte":
                                        // Parsed with the invariant culture to match how the value
                                        // was saved. Null text gives 0 or false, but empty text
                                        // throws a FormatException.
                                        val = Convert.ToByte(value, System.Globalization.CultureInfo.InvariantCulture);
                                        break;
                                    case "System.Int32":
                                        val = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                                        break;
                                    case "System.Int16":
                                        val = Convert.ToInt16(value, System.Globalization.CultureInfo.InvariantCulture);
                                        break;
                                    case "System.Int64":
                                        val = Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
                                        break;
                                    case "System.Boolean":
                                        val = Convert.ToBoolean(value, System.Globalization.CultureInfo.InvariantCulture);
                                        break;
                                    case "Almenix.Ce.Controls.ItemAlignment":
                                        // Enum.Parse reads the member name the enum converter
                                        // wrote on save, is case-sensitive, and also accepts
                                        // numeric text.
                                        val = Enum.Parse(typeof(ItemAlignment), value);
                                        break;
                                    case "Almenix.Opr.Instrumentation.SlotType":
                                        val = Enum.Parse(typeof(SlotType), value);
                                        break;
                                    case "Almenix.Opr.Data.ModbusCommunicationType":
                                        val = Enum.Parse(typeof(ModbusCommunicationType), value);
                                        break;
                                    case "Almenix.Ce.Controls.PaletteType":
                                        val = Enum.Parse(typeof(PaletteType), value);
                                        break;
                                    case "System.IO.Ports.Parity":
                                        val = Enum.Parse(typeof(Parity), value);
                                        break;
                                    case "System.IO.Ports.StopBits":
                                        val = Enum.Parse(typeof(StopBits), value);
                                        break;
                                    default:
                                        // Other types are read by their converter from the
                                        // invariant text. Empty text becomes null.
                                        val = !string.IsNullOrEmpty(value) ? TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value) : null;
                                        break;
                                }
                            }

                            break;
                    }

                    deserializedHolders.Add(new PropertyHolder
                    {
                        PropertyName = record.Name,
                        PropertyType = type,
                        Value = val
                    });
                }

                // T needs a public parameterless constructor.
                var instance = (T)Activator.CreateInstance(typeof(T));

                // The path prefix is fixed to "Orca" here, so only rows saved with that prefix
                // match a property; the rest are ignored.
                IterateProperties(deserializedHolders, true, instance, "Orca", string.Empty);
                return instance;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Configuration Read Error: " + ex);
                throw;
            }
        }
        
        /// <summary>
        /// Builds an instance of generic closed over innerType, such as List&lt;int&gt; from
        /// List&lt;&gt; and int. A null innerType throws.
        /// </summary>
        public object CreateGeneric(Type generic, Type innerType, params object[] args)
        {
            Type specificType = generic.MakeGenericType(new Type[] { innerType });
            return Activator.CreateInstance(specificType);
        }


        public T GetValue<T>(string value)
        {
            // Passing a null format provider makes the conversion use the current culture, unlike
            // the invariant parsing used on load.
            return (T)Convert.ChangeType(value, typeof(T), null);
        }

        /// <summary>
        /// Resolves a full type name against a fixed list and returns null when nothing matches.
        /// </summary>
        public Type GetAllTypes(string name)
        {
            // Drops any generic arity suffix, so "System.Collections.Generic.List`1" becomes
            // "System.Collections.Generic.List".
            var trimmedName = name.Split('`')[0];

            var types = new List<Type>();
            types.Add(typeof(Color));
            types.Add(typeof(Image));
            types.Add(typeof(Font));
            types.Add(typeof(Point));
            types.Add(typeof(Rectangle));
            types.Add(typeof(RectangleF));
            types.Add(typeof(Region));
            types.Add(typeof(Size));
            types.Add(typeof(SizeF));
            types.Add(typeof(string));
            types.Add(typeof(Int16));
            types.Add(typeof(Int32));
            types.Add(typeof(Int64));
            types.Add(typeof(UInt16));
            types.Add(typeof(UInt32));
            types.Add(typeof(UInt64));
            types.Add(typeof(Boolean));
            types.Add(typeof(Byte));
            types.Add(typeof(Single));
            types.Add(typeof(Double));
            types.Add(typeof(ItemAlignment));
            types.Add(typeof(ModbusCommunicationType));
            types.Add(typeof(Parity));
            types.Add(typeof(StopBits));
            types.Add(typeof(Slot));
            types.Add(typeof(SlotType));
            types.Add(typeof(PaletteType));
            types.Add(typeof(List<string>));

            // Listed names are cut at the backtick too, so every List type name matches
            // typeof(List<string>). The element type is resolved separately by the caller.
            return types.FirstOrDefault(x => x.FullName.Split('`')[0] == trimmedName);
        }
    }
}
