/*
 * Compares two objects property by property through reflection, and compares Model.Lang items by
 * key without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Utility
{
    /// <summary>
    /// 对象对比
    /// </summary>
    public class ComparisonUtil
    {
        /// <summary>   
        /// 根据反射对比对象差异  
        /// </summary>   
        /// <param name="source">原实体对象</param>   
        /// <param name="current">当前实体对象</param>   
        /// <returns></returns>   
        public static bool DifferenceComparison<T1, T2>(T1 source, T2 current)
        {
            // If either side is null, the result is false, the same answer as for equal objects.
            if (source == null || current == null)
            {
                return false;
            }
            Type sourceType = source.GetType();
            Type currentType = current.GetType();

            var sourceproperties = sourceType.GetProperties();
            // Only the source's public properties are checked, and properties found only on
            // current are ignored. Values are compared by their ToString text, so an int 1 and a
            // string "1" count as equal. A property missing from current compares as null. The
            // first difference returns true.
            foreach (PropertyInfo pInfo in sourceproperties)
            {
                string pName = pInfo.Name;
                string sourceValue = pInfo.GetValue(source, null)?.ToString();
                string currentValue = currentType.GetProperty(pName)?.GetValue(current, null)?.ToString();
                if (sourceValue != currentValue)
                {
                    return true;
                }
            }
            return false;
        }
    }
    public class LangComparer : IEqualityComparer<Model.Lang>
    {
        /// <summary>
        /// 相等的本地词库
        /// </summary>
        public bool Equals(Model.Lang x, Model.Lang y)
        {
             // Keys are compared after ToUpper, so "Ok" and "OK" match; GetHashCode hashes the
             // same upper-cased key so equal items hash alike. A null key throws.
             return x.key.ToUpper()== y.key.ToUpper();
        }

        public int GetHashCode(Model.Lang obj)
        {
            return obj.key.ToUpper().GetHashCode();
        }
    }
}
