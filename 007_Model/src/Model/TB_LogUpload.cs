namespace Model
{
    public class TB_LogUpload
    {
    }
}
