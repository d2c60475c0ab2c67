/*
 * Create has an empty body, so calling it has no effect.
 */
namespace BLL
{
    public class LangBLL
    {
        public void Create()
        {
        }
    }
}
