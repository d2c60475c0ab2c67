namespace Model
{
    public class Member
    {
    }
}
