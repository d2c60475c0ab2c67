namespace Model
{
    public class Member_More
    {
    }
}
