/*
 * A row control for one Tz_Yj_Query record. A bordered XPanel fills the control, holds the record
 * in its Tag, and contains a checkbox and fixed-position labels. CheckEvent passes the checkbox
 * itself rather than the record. Because the checkbox sits directly in that panel, a listener can
 * reach the record through the checkbox's Parent.Tag. The row's width follows its parent whenever
 * it is placed in a container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model;

namespace Utility.Controls.Order
{
    /// <summary>
    /// 押金列表行：XPanel（Tag 为押金单）里放勾选框和押金信息，勾选改变时触发 CheckEvent
    /// </summary>
    public class UcYJListItem : UserControl
    {
        public delegate void CheckDelegate(CheckBoxEx s);

        /// <summary>
        /// 勾选改变
        /// </summary>
        public event CheckDelegate CheckEvent;

        public UcYJListItem(Tz_Yj_Query model)
        {
            Size = new Size(700, 76);
            Margin = new Padding(0, 0, 0, 5);
            Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);

            XPanel panel = new XPanel
            {
                Name = "panel",
                Dock = DockStyle.Fill,
                Tag = model,
                _BackColor = Color.White,
                _Border = 1,
                _BorderColor = Color.FromArgb(228, 228, 228),
                _Radius = 5
            };
            CheckBoxEx ckb = new CheckBoxEx { Name = "ckb", Location = new Point(12, 26), Size = new Size(24, 24), BackColor = Color.Transparent };
            // The lambda captures this ckb, so the event always carries this row's checkbox
            // whatever sender the CheckBoxEx supplies.
            ckb.CheckedChangeEvent += (s, e) => CheckEvent?.Invoke(ckb);

            Label lblDh = NewLabel("lblDh", "单号：" + model.dh, new Point(44, 8), 300);
            Label lblKh = NewLabel("lblKh", model.kh_name + " " + model.phone, new Point(44, 40), 300);
            Label lblJe = NewLabel("lblJe", "¥" + model.je + "（" + model.paymc + "）", new Point(350, 8), 200);
            Label lblState = NewLabel("lblState", StateText(model.flag_state), new Point(560, 8), 120);
            Label lblRq = NewLabel("lblRq", Convert.ToString(model.rq_create), new Point(350, 40), 330);
            // The orange colour is tied to the same "0" value that StateText shows as unused.
            // Every other state, including null, is drawn grey.
            lblState.ForeColor = model.flag_state == "0" ? Color.FromArgb(243, 150, 26) : Color.FromArgb(134, 134, 134);

            panel.Controls.AddRange(new Control[] { ckb, lblDh, lblKh, lblJe, lblState, lblRq });
            Controls.Add(panel);
        }

        /// <summary>
        /// The width is fitted only when the parent changes, not when the parent later resizes.
        /// With a parent client width of 720 and a zero horizontal margin, the width becomes 716.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                Width = Parent.ClientSize.Width - Margin.Horizontal - 4;
            }
        }

        private static Label NewLabel(string name, string text, Point location, int width)
        {
            // All labels have a fixed width with AutoEllipsis set, so long text is cut with an
            // ellipsis instead of overlapping the next label.
            return new Label
            {
                Name = name,
                Text = text,
                Location = location,
                Size = new Size(width, 28),
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = Color.FromArgb(51, 51, 51),
                BackColor = Color.Transparent,
                AutoEllipsis = true
            };
        }

        /// <summary>
        /// 押金状态：0 未使用，9 已退款，其他 已使用
        /// </summary>
        private static string StateText(string flag_state)
        {
            // A null flag_state matches no case and falls to the default text.
            switch (flag_state)
            {
                case "0":
                    return "未使用";
                case "9":
                    return "已退款";
                default:
                    return "已使用";
            }
        }
    }
}
