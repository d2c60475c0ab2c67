namespace Model
{
    public class DataSourceModel
    {
    }
}
