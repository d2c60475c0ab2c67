namespace Model
{
    /// <summary>
    /// 日志上传后返回的文件信息
    /// </summary>
    public class FileAttr
    {
        /// <summary>
        /// 文件在服务器上的路径
        /// </summary>
        public string filepath { get; set; }
    }
}
