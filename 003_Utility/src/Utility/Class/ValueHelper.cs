/*
 * Holds a shared lock object and makes deep copies by round-tripping objects through Json.NET.
 */
namespace Utility
{
    /// <summary>
    /// 数据复制
    /// </summary>
    public static class ValueHelper
    {
        /// <summary>
        /// 更新界面共享数据时用的锁
        /// </summary>
        public static readonly object objLock = new object();

        /// <summary>
        /// 深复制：经 JSON 复制出一个同样内容的新对象
        /// </summary>
        public static T ObjectCopy<T>(object obj)
        {
            if (obj == null)
            {
                return default(T);
            }
            // The copy holds only what Json.NET serializes, and T may differ from the source type
            // as long as the JSON maps onto it.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(obj));
        }
    }
}
