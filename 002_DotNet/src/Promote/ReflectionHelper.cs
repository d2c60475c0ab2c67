using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Promote
{
    /// <summary>
    /// 反射工具类
    /// </summary>
    public class ReflectUtil
    {
        /// <summary>
        /// 通过数据库返回的DataRow，实例化成对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="columns"></param>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static T Build<T>(DataColumnCollection columns, DataRow dataRow)
        {
            PropertyInfo[] propertyInfos = new PropertyInfo[columns.Count];
            for (int i = 0; i < columns.Count; i++)
            {
                // Columns are matched to public properties by exact, case-sensitive name.
                // Unmatched columns get a null entry and are skipped below.
                propertyInfos[i] = typeof(T).GetProperty(columns[i].ColumnName);
            }

            // T must have a public parameterless constructor.
            var instance = (T)Activator.CreateInstance(typeof(T));

            // This loops over the row's own table columns, which lines up with the array above
            // only because every caller passes that same table's Columns.
            for (int i = 0; i < dataRow.Table.Columns.Count; i++)
            {
                // A DBNull column leaves the property at whatever the constructor set.
                if (propertyInfos[i] != null && dataRow[i] != DBNull.Value)
                {
                    var value = dataRow[i];
                    if (propertyInfos[i].PropertyType != value.GetType())
                    {
                        // Types that differ are converted, e.g. a long column into an int property
                        // via ConvertUtil.ToInt32.
                        value = ConvertUtil.ToDestinationType(propertyInfos[i].PropertyType, value);
                    }
                    propertyInfos[i].SetValue(instance, value, null);
                }
            }

            return instance;
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objName">对象名称</param>
        /// <returns></returns>
        public static Object CreateObject<T>(string objName, string arg = null)
        {
            object o = null;
            string[] c = null;
            if (!string.IsNullOrEmpty(arg)) c = new[] { arg };
            // Only the executing assembly is searched.
            Type[] coll = Assembly.GetExecutingAssembly().GetTypes();
            Type type = typeof(T);

            foreach (Type item in coll)
            {
                // Only direct subclasses of T match, by case-insensitive substring of the full
                // name. The first match in GetTypes order wins, so a short objName can hit an
                // unintended type.
                if (item.BaseType == type && item.FullName.ToUpper().Contains(objName.ToUpper()))
                {
                    // When arg is null or empty, c is null and the parameterless constructor is
                    // used. Otherwise the constructor must take a single string.
                    var a = Activator.CreateInstance(item, c);
                    return a;
                }
            }
            // Null is returned when no type matches.
            return o;
        }
    }
}
