namespace EDI
{
    /// <summary>
    /// 数据通道传送的文件
    /// </summary>
    public class BinaryData
    {
        /// <summary>
        /// 业务标识（send 上传业务数据）
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 方式（update 更新）
        /// </summary>
        public string Mode { get; set; }

        /// <summary>
        /// 文件内容
        /// </summary>
        public byte[] Body { get; set; }

        /// <summary>
        /// 文件长度
        /// </summary>
        public int Length { get; set; }
    }
}
