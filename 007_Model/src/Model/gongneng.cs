/*
 * Plain holder for one button. The constructor sets name, value and a System.Drawing Image icon,
 * and all three stay settable afterwards.
 */
using System.Drawing;

namespace Model
{
    /// <summary>
    /// “更多”界面的功能按钮
    /// </summary>
    public class gongneng
    {
        public gongneng(string name, string value, Image icon)
        {
            this.name = name;
            this.value = value;
            this.icon = icon;
        }

        public string name { get; set; } // 名称
        public string value { get; set; } // 功能编码(按钮名)
        public Image icon { get; set; } // 图标
    }
}
