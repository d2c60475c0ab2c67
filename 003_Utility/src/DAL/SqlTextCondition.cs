/*
 * Holds a raw SQL text fragment and a parameter object, reported under the operator name text.
 */
namespace DAL
{
    /// <summary>
    /// sql语句文本条件（原样拼入where）
    /// </summary>
    class SqlTextCondition : SqlBaseCondition
    {
        public override string SqlOpt { get { return "text"; } }
        public string Value { get; set; }
        public object Param { get; set; }
    }
}
