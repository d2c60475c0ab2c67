/*
 * Between condition with the fixed operator "between" and two values kept as given.
 */
namespace DAL
{
    /// <summary>
    /// sql语句辑Between and条件
    /// </summary>
    class SqlBtCondition:SqlBaseCondition
    {
        public override string SqlOpt { get { return "between"; } }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
    }
}
