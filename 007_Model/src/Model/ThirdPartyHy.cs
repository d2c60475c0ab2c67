namespace Model
{
    public class ThirdPartyHy
    {
    }
}
