namespace Model
{
    public class MealItemQuery
    {
    }
}
