using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 日期选择框（窗体按 yyyy-MM-dd 设定 CustomFormat，读写 Text）
    /// </summary>
    public class CustomDateTime : DateTimePicker
    {
    }
}
