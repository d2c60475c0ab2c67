/*
 * Condition types share one overridable operator string; the like condition fixes it to "like" and
 * carries one value.
 */
namespace DAL
{
    /// <summary>
    /// sql语句条件基类
    /// </summary>
    public class SqlBaseCondition
    {
        public virtual string SqlOpt { get; set; }
    }
    /// <summary>
    /// sql语句辑like条件
    /// </summary>
    class SqlLikeCondition : SqlBaseCondition
    {
        public override string SqlOpt { get { return "like"; } }
        public object Value { get; set; }
    }
}
