/*
 * General comparison condition: an operator string plus one value.
 */
namespace DAL
{
    /// <summary>
    /// sql语句条件
    /// </summary>
    class SqlCondition:SqlBaseCondition
    {
        public object Value { get; set; }
       
    }
}
