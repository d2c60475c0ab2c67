/*
 * Builds filter conditions for SQL queries: each method wraps the given value with a comparison
 * operator in a condition object and returns it typed as object. Gt, Less, GtEqual, LessEqual and
 * NotEqual create a SqlCondition with the operator string set here. Like creates a
 * SqlLikeCondition whose operator is fixed by that class, and Between creates a SqlBtCondition
 * holding both bounds. The concrete classes are internal, so reading the operator and values back
 * needs a runtime type check inside this assembly.
 */
using System.Windows.Forms;

namespace DAL
{
    /// <summary>
    /// 数据库解析基类
    /// </summary>
    public static class SqlConditBuild
    {
        /// <summary>
        /// 大于
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static object Gt(object obj)
        {
            return new SqlCondition { SqlOpt = ">", Value = obj };
        }
        /// <summary>
        /// 小于
        /// </summary>
        public static object Less(object obj)
        {
            return new SqlCondition { SqlOpt = "<", Value = obj };
        }
        /// <summary>
        /// 大于等于
        /// </summary>
        public static object GtEqual(object obj)
        {
            return new SqlCondition { SqlOpt = ">=", Value = obj };
        }
        /// <summary>
        /// 小于等于
        /// </summary>
        public static object LessEqual(object obj)
        {
            return new SqlCondition { SqlOpt = "<=", Value = obj };
        }
        /// <summary>
        /// 不等于
        /// </summary>
        public static object NotEqual(object obj)
        {
            return new SqlCondition { SqlOpt = "<>", Value = obj };
        }
        /// <summary>
        /// like查询
        /// </summary>
        public static object Like(object obj)
        {
            return new SqlLikeCondition { Value = obj };
        }
        /// <summary>
        /// Between And查询
        /// </summary>
        public static object Between(object obj1, object obj2)
        {
            return new SqlBtCondition { Value1 = obj1, Value2 = obj2 };
        }
    }   
}
