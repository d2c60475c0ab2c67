namespace Model
{
    /// <summary>
    /// 打印模板（ts_print_template）
    /// </summary>
    public class Ts_Print_Template
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 纸宽：58、76、80
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// 模板内容（JSON）
        /// </summary>
        public string Attribute { get; set; }

        /// <summary>
        /// 打印方式："0"、"1"
        /// </summary>
        public string Style { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public string Port { get; set; }

        public string Param { get; set; }

        /// <summary>
        /// 打印机名称
        /// </summary>
        public string PrintName { get; set; }

        /// <summary>
        /// 打印份数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 空行数
        /// </summary>
        public int Blank { get; set; }

        /// <summary>
        /// 等待时间
        /// </summary>
        public int Sleep { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 是否线上模板
        /// </summary>
        public int flag_online { get; set; }

        public string id_online { get; set; }
    }
}
