namespace Model
{
    public class SCBuild
    {
    }
}
