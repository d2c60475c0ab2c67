using System.Drawing;

namespace Model
{
    /// <summary>
    /// 主界面菜单项
    /// </summary>
    public class MenuEntity
    {
        public string Name { get; set; } // 名称
        public string Code { get; set; } // 窗体名
        public Image Image { get; set; } // 图标
        public int Sort { get; set; } // 排序
    }
}
