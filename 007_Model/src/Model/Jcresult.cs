namespace Model
{
    public class Jcresult
    {
    }
}
