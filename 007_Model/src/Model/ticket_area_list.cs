namespace Model
{
    public class ticket_area_list
    {
    }
}
