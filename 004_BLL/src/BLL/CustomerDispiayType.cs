/*
 * Display modes; 应付, DisplayPayMoney and DisplayPayChange are aliases for Total, Recive and
 * Change.
 */
namespace BLL
{
    public enum CustomerDispiayType
    {
        Clear = 0,
        Price = 1,
        Total = 2,
        Recive = 3,
        Change = 4,
        应付 = Total,
        DisplayPayMoney = Recive,
        DisplayPayChange = Change,
    }
}
