using Newtonsoft.Json.Converters;
using System.Xml;
using System.Xml.Linq;

namespace Utility
{
    /// <summary>
    /// JSON 转换（Newtonsoft.Json）：Utility 里的 JsonConvert，可作扩展方法用
    /// </summary>
    public static class JsonConvert
    {
        /// <summary>
        /// 对象转 JSON
        /// </summary>
        /// <param name="value">对象</param>
        /// <param name="dateFormat">日期格式，默认 yyyy-MM-dd HH:mm:ss；传空串时用 Newtonsoft 默认格式（ISO 8601）</param>
        public static string SerializeObject(this object value, string dateFormat = "yyyy-MM-dd HH:mm:ss")
        {
            if (string.IsNullOrEmpty(dateFormat))
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(value, new IsoDateTimeConverter() { DateTimeFormat = dateFormat });
        }

        /// <summary>
        /// JSON 转对象；null 转 default(T)
        /// </summary>
        public static T DeserializeObject<T>(this string value)
        {
            return value == null ? default(T) : Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
        }

        /// <summary>
        /// JSON 按匿名类型的样子转对象
        /// </summary>
        public static T DeserializeAnonymousType<T>(string value, T anonymousTypeObject)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(value, anonymousTypeObject);
        }

        /// <summary>
        /// JSON 转 XML，根节点名 deserializeRootElementName（打印模板导出）
        /// </summary>
        public static XDocument DeserializeXNode(this string value, string deserializeRootElementName)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeXNode(value, deserializeRootElementName);
        }

        /// <summary>
        /// XML 转 JSON，不带根节点（打印模板导入，与 DeserializeXNode 相反）
        /// </summary>
        public static string SerializeXmlNodes(this XmlNode node)
        {
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, Newtonsoft.Json.Formatting.None, true);
        }
    }
}
