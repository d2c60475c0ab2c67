namespace Model
{
    public class checkgq_entity
    {
    }
}
