namespace Model.Other
{
    public class Component
    {
    }
}
