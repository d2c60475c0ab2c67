namespace Model
{
    /// <summary>
    /// 查询条件构造（Hashtable 条件的值，由 DAL 拼入 where）
    /// </summary>
    public static class SCBuild
    {
        /// <summary>
        /// like查询
        /// </summary>
        public static object Like(this object obj)
        {
            return DAL.SqlConditBuild.Like(obj);
        }

        /// <summary>
        /// Between And查询
        /// </summary>
        public static object Between(this object obj1, object obj2)
        {
            return DAL.SqlConditBuild.Between(obj1, obj2);
        }

        /// <summary>
        /// sql文本条件，原样拼入where（键名不作列名）
        /// </summary>
        public static object Text(this string sql, object param = null)
        {
            return new DAL.SqlTextCondition { Value = sql, Param = param };
        }
    }
}
