/*
 * Three result states for ServiceResult.State, with fixed numeric values 0, 1 and 2.
 */
namespace Model
{
    public enum ServiceState
    {
        Fail = 0,
        Done = 1,
        Exp = 2
    }
}
