namespace Model
{
    public class MealGroupInfoVM
    {
    }
}
