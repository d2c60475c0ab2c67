/*
 * Column metadata for report properties, read through reflection by the grid and export code.
 * AllowMultiple is false, so each property carries at most one.
 */
using System;
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 报表列：标题、列宽、对齐（报表表格与导出Excel读取；没有此特性的属性不显示）
    /// 收银报表的支付列标题写作“名称:支付方式flag_type”，按支付方式取名称
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyAttribute : Attribute
    {
        /// <summary>
        /// With only a name, the column is 100 wide and MiddleLeft; for example, [Property("收银员")]
        /// gives exactly that.
        /// </summary>
        public PropertyAttribute(string name, int width = 100, DataGridViewContentAlignment alignment = DataGridViewContentAlignment.MiddleLeft)
        {
            this.Name = name;
            this.Width = width;
            this.Alignment = alignment;
        }

        /// <summary>
        /// 列标题
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 列宽
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        public DataGridViewContentAlignment Alignment { get; set; }
    }
}
