namespace Model
{
    public class MealProductInfoVM
    {
    }
}
