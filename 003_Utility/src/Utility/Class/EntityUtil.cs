/*
 * Copies values between objects of different types by matching public property names through
 * reflection, for a single object or for a list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Utility
{
    /// <summary>
    /// 实体工具类
    /// </summary>
    public class EntityUtil
    {
        /// <summary>
        /// 转换实体方法
        /// </summary>
        /// <typeparam name="D">目标实体</typeparam>
        /// <typeparam name="S">来源实体</typeparam>
        /// <param name="s"></param>
        /// <returns></returns>
        public static D Mapper<D, S>(S s)
        {
            // D needs a public parameterless constructor. Properties of D with no same-named
            // source property keep their defaults.
            D d = System.Activator.CreateInstance<D>();
            try
            {
                Type sType = s.GetType();
                Type dType = typeof(D);

                PropertyInfo[] sProperties = sType.GetProperties();
                foreach (PropertyInfo sProperty in sProperties)
                {
                    PropertyInfo[] dProperties = dType.GetProperties();
                    foreach (PropertyInfo dProperty in dProperties)
                    {
                        // Names must match exactly, including case. The value is assigned as is,
                        // so a type mismatch makes SetValue throw, and the exception is rethrown
                        // to the caller.
                        if (dProperty.Name == sProperty.Name)
                        {
                            dProperty.SetValue(d, sProperty.GetValue(s, null), null);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return d;
        }
        /// <summary>
        /// 转换实体集合方法
        /// </summary>
        /// <typeparam name="D">目标实体</typeparam>
        /// <typeparam name="S">来源实体</typeparam>
        /// <param name="s"></param>
        public static List<D> Mapper<D, S>(List<S> s)
        {
            List<D> list = new List<D>();
            // Maps each item in order with the single-object overload; an empty list gives an
            // empty list.
            foreach (S x in s)
            {
                list.Add(Mapper<D, S>(x));
            }
            return list;
        }
    }
}
