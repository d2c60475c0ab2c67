namespace Model
{
    public class MenuEntity
    {
    }
}
