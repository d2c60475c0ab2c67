namespace Model.Other
{
    public class Row
    {
    }
}
