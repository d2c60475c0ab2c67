/*
 * Adds an extension method that turns any object into JSON using Json.NET's default settings.
 */
namespace Utility
{
    /// <summary>
    /// 对象转 JSON（写日志用）
    /// </summary>
    public static class SerializeExtension
    {
        public static string Serialize(this object obj)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
        }
    }
}
