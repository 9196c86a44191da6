/*
 * Maps a settings object's public property graph to name/value rows and back, using an
 * OprConfigManager store. SerializeToDb walks the object with IterateProperties in read mode. That
 * walk flattens each leaf property into a PropertyHolder keyed by a dotted path.
 * SerializeToDatabase then turns each value into text and splits the rows into new ones to add and
 * changed ones to update. DeserializeFromDb reads every stored row, rebuilds a typed value from
 * its DataType and Value text, and walks a fresh T in write mode to assign values by path. The two
 * directions meet only through those dotted names and the type-name text kept in DataType.
 */
using Almenix.Ce.Controls;
using Almenix.Opr.Core;
using Almenix.Opr.Instrumentation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using ColorTranslator = Almenix.Opr.Core.ColorTranslator;

namespace Orca.DataViewer
{
    public class DbSerializer
    {
        /// <summary>
        /// Store opened in the constructor; every read and write in this class goes through it.
        /// </summary>
        private OprConfigManager _dataManager = null;

        /// <summary>
        /// One flattened leaf property: its dotted path, its declared type, its value, and, when
        /// read from an object, the value of its DefaultValueAttribute.
        /// </summary>
        private class PropertyHolder
        {
            public Type PropertyType { get; set; }
            public String PropertyName { get; set; }
            public object Value { get; set; }
            public object DefaultValue { get; set; }

            public override string ToString()
            {
                return $"PropertyName[{PropertyType}]: " + Value?.ToString() ?? string.Empty;
            }
        }

        public DbSerializer(string fileName)
        {
            _dataManager = new OprConfigManager(fileName);
        }

        /// <summary>
        /// A null object yields an empty array, so the walk simply stops at a nested object that is
        /// null.
        /// </summary>
        private PropertyInfo[] GetPropertyInfos(object obj)
        {
            return obj != null
                ? obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                : new PropertyInfo[] {};
        }

        /// <summary>
        /// Walks obj's public properties, building each path as parent + "." + name. Read mode
        /// (write false) appends one holder per leaf to holderList. Write mode assigns leaves from
        /// the holder with the same path. Both directions share this walk, so the paths a
        /// serialized object produces are the paths a deserialized one looks up. The method returns
        /// prev unchanged.
        /// </summary>
        private string IterateProperties(List<PropertyHolder> holderList, bool write, object obj, string parent,
            string prev)
        {
            foreach (var prop in GetPropertyInfos(obj))
            {
                var propvalue = prop.GetValue(obj, null);
                // A property counts as a leaf when its type's module path contains "System" or
                // "mscorlib", or when the type is an enum. Every other property is treated as a
                // nested object and walked.
                if (!prop.PropertyType.Module.FullyQualifiedName.Contains("System") &&
                    !prop.PropertyType.Module.FullyQualifiedName.Contains("mscorlib") && !prop.PropertyType.IsEnum)
                {
                    if (write)
                    {
                        // In write mode each nested object is replaced by a new instance before it
                        // is filled, so its type needs a public parameterless constructor or
                        // Activator throws.
                        prop.SetValue(obj, Activator.CreateInstance(prop.PropertyType), null);
                    }
                    // The recursive call returns its prev argument, which is the current parent,
                    // so parent keeps its value for the next sibling. Example: parent "Orca" and
                    // property Serial recurse with "Orca.Serial", giving leaves such as
                    // "Orca.Serial.BaudRate".
                    parent = IterateProperties(holderList, write, prop.GetValue(obj, null), (parent + "." + prop.Name),
                        parent);
                }
                else
                {
                    try
                    {
                        String propertyName = parent + "." + prop.Name;
                        if (write)
                        {
                            // With no stored row for this path the property keeps whatever the
                            // constructor gave it. SetValue throws if the stored value's type does
                            // not fit the property.
                            var holder = holderList.FirstOrDefault(x => x.PropertyName == propertyName);
                            if (holder == null) continue;
                            prop.SetValue(obj, holder.Value, null);
                        }
                        else
                        {
                            // Only the first DefaultValueAttribute is used; without one,
                            // DefaultValue stays null.
                            var attrs = prop.GetCustomAttributes(typeof(DefaultValueAttribute), true);
                            DefaultValueAttribute att = null;
                            if ((attrs != null) && (attrs.Length > 0))
                            {
                                att = attrs[0] as DefaultValueAttribute;
                            }
                            holderList.Add(new PropertyHolder()
                            {
                                PropertyName = propertyName,
                                PropertyType = prop.PropertyType,
                                Value = propvalue,
                                DefaultValue = att != null ? att.Value : null
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex);
                        // Any reflection failure is logged and rethrown, so a read or write stops
                        // at the first bad property.
                        throw;
                    }
                }
            }
            return prev;
        }

        public void SerializeToDb(string configPrefix, object obj)
        {
            SerializeToDb(configPrefix, obj, true, true);
        }

        public void SerializeToDb(string configPrefix, object obj, bool insertMissing,
            bool updateValues)
        {
            var list = new List<PropertyHolder>();
            // configPrefix becomes the root of every path. DeserializeFromDb always walks from
            // "Orca", so rows only map back to properties when they were written with the prefix
            // "Orca".
            IterateProperties(list, false, obj, configPrefix, String.Empty);
            // An object with no leaf properties leaves the store untouched.
            if (list.Count > 0)
            {
                SerializeToDatabase(list);
            }
        }

        private void SerializeToDatabase(List<PropertyHolder> holderList)
        {
            SerializeToDatabase(holderList, true, true);
        }

        private void SerializeToDatabase(List<PropertyHolder> holderList, bool insertMissing,
            bool updateValues)
        {
            try
            {
                // Stored rows are read once into an array; all matching below works against this
                // snapshot.
                var existingConfigurationList = _dataManager.GetConfigItems().ToArray();
                // Stored rows whose Name matches no current property path get Status 2. New and
                // changed rows get Status 1.
                var missingOnes = existingConfigurationList.Where(x => !holderList.Any(y => y.PropertyName == x.Name))
                    .ToArray();
                if (missingOnes.Length != 0)
                {
                    foreach (var missingConfigItem in missingOnes)
                    {
                        missingConfigItem.Status = 2;
                    }
                }

                var mItemsToSave = new List<ConfigItem>();
                var mExistingItemsToSave = new List<ConfigItem>();

                foreach (var holder in holderList)
                {
                    // Rows match holders by exact, case-sensitive Name.
                    var configItem = existingConfigurationList.FirstOrDefault(x => x.Name == holder.PropertyName);
                    String propertyValue = string.Empty;
                    // Colors, generic lists, string arrays and images get a text encoding that
                    // DeserializeFromDb reverses by type name. All other values are stored as the
                    // invariant text of their type's converter.
                    if (holder.PropertyType == typeof(Color))
                    {
                        propertyValue = ColorTranslator.ToString((Color) holder.Value);
                    }
                    else if (holder.Value is string[] || holder.PropertyType.IsGenericType &&
                             holder.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        propertyValue = holder.Value.ToXmlString();
                    }
                    else if (holder.PropertyType == typeof(Image))
                    {
                        var image = holder.Value as Image;
                        if (image != null)
                        {
                            // A null image is stored as an empty string.
                            propertyValue = image.ToBase64String(System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                    }
                    else
                    {
                        // Example: a bool true becomes "True", and a double 1.5 becomes "1.5"
                        // whatever the thread culture is.
                        propertyValue = holder.Value != null
                            ? TypeDescriptor.GetConverter(holder.PropertyType).ConvertToInvariantString(holder.Value)
                            : string.Empty;
                    }

                    // New rows record the property's runtime type name in DataType;
                    // DeserializeFromDb parses that name to pick a decoder.
                    if (configItem == null && insertMissing)
                    {
                        //Insert Config
                        var newConfig = new ConfigItem()
                        {
                            Name = holder.PropertyName,
                            Value = propertyValue ?? holder.DefaultValue?.ToString(),
                            CreateDate = DateTime.Now,
                            ModifyDate = DateTime.Now,
                            DataFormat = String.Empty,
                            DataType = holder.PropertyType.ToString(),
                            DefaultValue = holder.DefaultValue?.ToString(),
                            Status = 1
                        };

                        configItem = newConfig;
                        mItemsToSave.Add(configItem);
                    }
                    else if (configItem.Value != propertyValue && updateValues)
                    {
                        configItem.ModifyDate = DateTime.Now;
                        configItem.DataFormat = null;
                        configItem.DataType = holder.PropertyType.ToString();
                        configItem.Value = propertyValue;
                        configItem.DefaultValue = holder.DefaultValue != null ? holder.DefaultValue.ToString() : string.Empty;
                        configItem.Status = 1;
                        configItem.ModifyDate = DateTime.Now;
                        mExistingItemsToSave.Add(configItem);
                    }
                }

                // Updates are sent before inserts; either array may be empty.
                _dataManager.Update((mExistingItemsToSave.ToArray()));
                _dataManager.Add(mItemsToSave.ToArray());
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Configuration write/update error: " + ex);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds every stored row into a PropertyHolder with a typed value, then builds a new T
        /// and fills it by path. Any row whose type cannot be resolved or whose text cannot be
        /// parsed throws and aborts the whole read.
        /// </summary>
        public T DeserializeFromDb<T>()
        {
            try
            {
                List<PropertyHolder> holderList = new List<PropertyHolder>();
                var existingConfigurationList = _dataManager.GetConfigItems();
                foreach (var conf in existingConfigurationList)
                {
                    // Example: "System.Collections.Generic.List`1[System.String]" splits into
                    // "System.Collections.Generic.List`1", "System.String" and "". For
                    // "System.String[]", the main type is "System.String" and the nesting part is
                    // empty.
                    var nesting = conf.DataType.Split('[', ']');
                    var mainType = nesting[0];
                    var nestingType = nesting.Length > 1 ? nesting[1] : string.Empty;
                    // GetAllTypes only knows a fixed list of types, so a row of any other type
                    // stops deserialization.
                    var generatedType = GetAllTypes(mainType);
                    if (generatedType == null)
                    {
                        throw new Exception("Unrecognized configuration settings: " + conf.Name);
                    }
                    object propertyValue = null;
                    var orgPropertyValue = conf.Value;
                    switch (mainType)
                    {
                        case "System.Drawing.Color":
                            propertyValue = ColorTranslator.ToColor(orgPropertyValue.ToString());
                            break;
                        case "System.Drawing.Image":
                        {
                            // An empty value leaves the image null.
                            if (!String.IsNullOrEmpty(orgPropertyValue))
                            {
                                propertyValue = orgPropertyValue.Base64ToImage();
                            }
                        }
                            break;
                        default:
                            if (mainType.StartsWith("System.Collections.Generic.List"))
                            {
                                var elementType = GetAllTypes(nestingType);
                                // The new list instance is only used for its closed type, which
                                // tells ToObject what to build.
                                var list = CreateGeneric(typeof(List<>),
                                    elementType
                                    );
                                propertyValue = orgPropertyValue.ToObject(list.GetType()
                                    );
                            }
                            else if (conf.DataType.StartsWith("System.String[]"))
                            {
                                propertyValue = string.IsNullOrEmpty(orgPropertyValue)
                                    ? null
                                    : orgPropertyValue.ToObject(typeof(string[]));
                            }
                            else
                            {
                                // Numbers are parsed with the invariant culture; an empty text
                                // throws FormatException in these Convert calls. Enum.Parse is
                                // case-sensitive, so the stored name must match an enum member
                                // exactly.
                                switch (generatedType.ToString())
                                {
                                    case "System.Byte":
                                        propertyValue = Convert.ToByte(
                                            orgPropertyValue,
                                            CultureInfo.InvariantCulture
                                            );
                                        break;
                                    case "System.Int32":
                                        propertyValue = Convert.ToInt32(
                                            orgPropertyValue,
                                            CultureInfo.InvariantCulture
                                            );
                                        break;
                                    case "System.Int16":
                                        propertyValue = Convert.ToInt16(
                                            orgPropertyValue,
                                            CultureInfo.InvariantCulture
                                            );
                                        break;
                                    case "System.Int64":
                                        propertyValue = Convert.ToInt64(
                                            orgPropertyValue,
                                            CultureInfo.InvariantCulture
                                            );
                                        break;
                                    case "System.Boolean":
                                        propertyValue = Convert.ToBoolean(
                                            orgPropertyValue,
                                            CultureInfo.InvariantCulture
                                            );
                                        break;
                                    case "Almenix.Ce.Controls.ItemAlignment":
                                        propertyValue = Enum.Parse(
                                            typeof(ItemAlignment),
                                            orgPropertyValue,
                                            false
                                            );
                                        break;
                                    case "Almenix.Opr.Instrumentation.SlotType":
                                        propertyValue = Enum.Parse(
                                            typeof(SlotType),
                                            orgPropertyValue,
                                            false
                                            );
                                        break;
                                    case "Almenix.Ce.Controls.PaletteType":
                                        propertyValue = Enum.Parse(
                                            typeof(PaletteType),
                                            orgPropertyValue,
                                            false
                                            );
                                        break;
                                    case "System.IO.Ports.Parity":
                                        propertyValue = Enum.Parse(
                                            typeof(Parity),
                                            orgPropertyValue,
                                            false
                                            );
                                        break;
                                    case "System.IO.Ports.StopBits":
                                        propertyValue = Enum.Parse(
                                            typeof(StopBits),
                                            orgPropertyValue,
                                            false
                                            );
                                        break;
                                    // Types without a case, such as float or UInt32, are read by
                                    // their converter from the invariant text.
                                    default:
                                        propertyValue = string.IsNullOrEmpty(orgPropertyValue)
                                            ? null
                                            : TypeDescriptor.GetConverter(generatedType).ConvertFromInvariantString(orgPropertyValue);
                                        break;
                                }
                            }
                            break;
                    }
                    // Add to settings
                    holderList.Add(new PropertyHolder()
                    {
                        PropertyName = conf.Name,
                        PropertyType = generatedType,
                        Value = propertyValue,
                    });
                }

                // T needs a public parameterless constructor. Rows whose names match no property
                // path are ignored by the walk.
                object data = Activator.CreateInstance(typeof(T));
                IterateProperties(holderList, true, data, "Orca", String.Empty);
                return (T) data;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Configuration Read Error: " + ex);
                throw;
            }
        }

        /// <summary>
        /// Closes generic over innerType and creates an instance with the parameterless
        /// constructor; for example, List&lt;&gt; with string gives an empty List&lt;string&gt;.
        /// </summary>
        public object CreateGeneric(Type generic, Type innerType, params object[] args)
        {
            var specificType = generic.MakeGenericType(new System.Type[]
            {
                innerType
            });
            return Activator.CreateInstance(specificType);
        }

        /// <summary>
        /// A null provider makes Convert.ChangeType use the current culture, which Program sets to
        /// tr-TR; there "1,5" converts to 1.5 as a double.
        /// </summary>
        public T GetValue<T>(String value)
        {
            return (T) Convert.ChangeType(value, typeof(T), null);
        }

        /// <summary>
        /// Resolves a type from its full name, ignoring any generic arity suffix. Example:
        /// "System.Collections.Generic.List`1" trims to "System.Collections.Generic.List" and
        /// matches List&lt;string&gt;. A name outside the list returns null.
        /// </summary>
        public Type GetAllTypes(string name)
        {
            var trimmedName = name.Split('`')[0];
            var list = new List<Type>
            {
                typeof(Color),
                typeof(Image),
                typeof(Font),
                typeof(Point),
                typeof(Rectangle),
                typeof(RectangleF),
                typeof(Region),
                typeof(Size),
                typeof(SizeF),
                typeof(string),
                typeof(Int32),
                typeof(Int16),
                typeof(int),
                typeof(long),
                typeof(UInt16),
                typeof(UInt32),
                typeof(UInt64),
                typeof(bool),
                typeof(byte),
                typeof(float),
                typeof(double),
                typeof(ItemAlignment),
                typeof(Parity),
                typeof(StopBits),
                typeof(Slot),
                typeof(SlotType),
                typeof(PaletteType),
                typeof(List<string>)
            };
            // Int32 and int are the same type, so listing both changes nothing; the first match
            // wins.
            return list.FirstOrDefault(x => (x.FullName.Split('`')[0] == trimmedName));
        }
    }
}
