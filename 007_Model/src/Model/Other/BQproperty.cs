namespace Model.Other
{
    public class BQproperty
    {
    }
}
