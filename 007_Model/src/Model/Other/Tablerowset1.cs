namespace Model.Other
{
    public class Tablerowset1
    {
    }
}
