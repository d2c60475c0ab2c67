namespace Model.Other
{
    public class Columnset1
    {
    }
}
