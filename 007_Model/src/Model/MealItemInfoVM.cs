namespace Model
{
    public class MealItemInfoVM
    {
    }
}
