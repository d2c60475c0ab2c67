namespace Model
{
    public class Td_Hardware_Task
    {
    }
}
