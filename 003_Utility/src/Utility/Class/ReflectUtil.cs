/*
 * Moves data between objects and ADO.NET tables by reflection. Build fills a new T from one
 * DataRow by matching column names to property names, and ToDataTable does the reverse for a whole
 * sequence. GetProperties flattens an object's simple-valued public properties into a dictionary.
 * Create instantiates a direct subclass of T found by a case-insensitive name fragment.
 * GetEntityDescriptionList pairs property names with captions that LangUtil looks up from
 * Model.PropertyAttribute names. Build hands mismatched values to ConvertUtil.ToDestinationType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Utility
{
    /// <summary>
    /// 反射相关
    /// </summary>
    public static class ReflectUtil
    {
        /// <summary>
        /// 构建泛型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="columns"></param>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static T Build<T>(DataColumnCollection columns, DataRow dataRow)
        {
            // Property lookup uses the exact, case-sensitive column name, and columns without a
            // matching public property leave null and are skipped below. These indexes are reused
            // against the row's own columns, so columns should be dataRow.Table.Columns.
            PropertyInfo[] propertyInfo1 = new PropertyInfo[columns.Count];

            for (int i = 0; i < columns.Count; i++)
            {
                propertyInfo1[i] = typeof(T).GetProperty(columns[i].ColumnName);
            }

            // T needs a public parameterless constructor.
            var result = (T)Activator.CreateInstance(typeof(T));
            for (int i = 0; i < dataRow.Table.Columns.Count; i++)
            {
                // Database nulls are skipped, so the property keeps its default value.
                if (propertyInfo1[i] != null && dataRow[i] != DBNull.Value)
                {
                    object obj = dataRow[i];
                    // Only values whose runtime type differs from the property type are converted.
                    // For example, an Int64 column feeding an int property goes through
                    // Convert.ToInt32, and an out-of-range value surfaces as FormatException.
                    if (propertyInfo1[i].PropertyType != obj.GetType())
                    {
                        obj = ConvertUtil.ToDestinationType(propertyInfo1[i].PropertyType, obj);
                    }
                    propertyInfo1[i].SetValue(result, obj, null);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取属性的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetProperties<T>(T t)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (t == null)
            {
                return null;
            }
            // Uses the runtime type of t, not T, so a derived object contributes its extra
            // properties too.
            PropertyInfo[] properties = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            // A type with no public instance properties gives null rather than an empty
            // dictionary.
            if (properties.Length <= 0)
            {
                return null;
            }

            foreach (PropertyInfo propertyInfo in properties)
            {
                string name = propertyInfo.Name;
                // Every getter runs, including those of properties filtered out below.
                System.Object value = propertyInfo.GetValue(t, null);

                // Keeps value types and types whose name starts with "String". Other reference
                // types, such as lists or nested objects, are left out.
                if (propertyInfo.PropertyType.IsValueType || propertyInfo.PropertyType.Name.StartsWith("String"))
                {
                    dict.Add(name, value);
                }
            }
            return dict;
        }

        /// <summary>
        /// 反射创建泛型类对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objName"></param>
        /// <returns></returns>
        public static T Create<T>(string objName, string arg = null)
        {
            object instance = null;
            Type objType = null;

            string[] isArgs = null;
            if (!string.IsNullOrEmpty(arg))
            {
                isArgs = new string[] { arg };
            }

            // Only types in the assembly that defines T are searched. BaseType must equal T
            // exactly, so indirect subclasses and interface implementers never match.
            Type[] types = System.Reflection.Assembly.GetAssembly(typeof(T)).GetTypes();

            Type baseType = typeof(T);

            foreach (Type type in types)
            {
                // The match is a case-insensitive substring of the full name, so objName "printer"
                // would match "App.Devices.LabelPrinter". The first match in GetTypes order wins.
                if (type.BaseType == baseType && type.FullName.ToUpper().Contains(objName.ToUpper()))
                {
                    // A non-empty arg requires a constructor that takes one string; otherwise the
                    // parameterless constructor is used.
                    if (isArgs != null)
                    {
                        objType = type;
                        instance = Activator.CreateInstance(objType, isArgs);
                    }
                    else
                    {
                        objType = type;
                        instance = Activator.CreateInstance(objType);
                    }
                    return (T)instance;
                }
            }
            // With no match, the method returns default, which is null for reference types.
            return (T)instance;
        }

        /// <summary>
        /// 根据实体名获取datatable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static DataTable GetData<T>(this List<T> list)
        {
            var dictDescriptionlist = ReflectUtil.GetEntityDescriptionList<T>();
            var dtSourceList = ToDataTable(list);
            return dtSourceList;
        }

        /// <summary>
        /// 获取对象描述相关内容
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetEntityDescriptionList<T>()
        {
            var dictList = new List<KeyValuePair<string, string>>();
            typeof(T).GetType().GetProperties();
            // Attributes are read with inherit set to false, so only attributes declared on the
            // property itself count.
            foreach (PropertyInfo c in typeof(T).GetProperties())
            {
                var classAttr2 = c.GetCustomAttributes(false);

                if (classAttr2 != null && classAttr2.Count() > 0)
                {
                    foreach (Model.PropertyAttribute attr in classAttr2.OfType<Model.PropertyAttribute>())
                    {

                        // An attribute with an empty Name adds nothing. Several attributes on one
                        // property add several pairs with the same key, and the list keeps all of
                        // them.
                        if (!string.IsNullOrEmpty(attr.Name))
                        {
                            var dspName = LangUtil.GetLanguageText(attr.Name);
                            dictList.Add(new KeyValuePair<string, string>(c.Name, dspName));
                        }
                    }
                }
            }
            return dictList;
        }

        /// <summary> 
        /// 将泛型集合类转换成DataTable 
        /// </summary> 
        /// <typeparam name="T"> 集合项类型 </typeparam> 
        /// <param name="array"> 集合 </param> 
        /// <returns> 数据集(表) </returns> 
        public static DataTable ToDataTable<T>(IEnumerable<T> array)
        {
            // Columns follow T's TypeDescriptor properties, not each item's runtime type.
            var props = System.ComponentModel.TypeDescriptor.GetProperties(typeof(T));
            DataTable result = new DataTable();
            for (int i = 0; i < props.Count; i++)
            {
                System.ComponentModel.PropertyDescriptor prop = props[i];
                Type t = prop.PropertyType;
                // Nullable<X> becomes a column of X, because DataColumn does not accept nullable
                // types; an int? property gives an Int32 column.
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                    t = t.GetGenericArguments()[0];
                result.Columns.Add(prop.Name, t);
            }
            // One buffer is reused for every row. Rows.Add copies its values into the new row, so
            // overwriting the buffer does not alter earlier rows. An empty sequence gives a table
            // with columns but no rows.
            object[] values = new object[props.Count];
            foreach (T item in array)
            {
                for (int i = 0; i < values.Length; i++)
                    values[i] = props[i].GetValue(item);
                result.Rows.Add(values);
            }
            return result;
        }
    }
}
