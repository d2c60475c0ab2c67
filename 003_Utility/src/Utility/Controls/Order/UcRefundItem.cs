/*
 * A row control for one refund line: it shows the line's data, and its checkbox and -/+ buttons
 * edit the given OrderRefund in place. After each edit it calls Reflesh to redraw the row, then
 * raises ChekcedEvent with the same object, so the listener sees the updated values. The
 * _refreshing flag separates checkbox changes made by Reflesh from changes made by the user. Only
 * the user's changes are written back to the item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model;

namespace Utility.Controls.Order
{
    /// <summary>
    /// 退货明细行：勾选要退的菜品、加减退货数量，改变时触发 ChekcedEvent；Reflesh 按明细重新显示
    /// </summary>
    public class UcRefundItem : UserControl
    {
        public delegate void ChekedDelegate(OrderRefund arg);

        /// <summary>
        /// 勾选或退货数量改变
        /// </summary>
        public event ChekedDelegate ChekcedEvent;

        #region 变量
        /// <summary>
        /// This is the caller's object and it is not copied. Every edit writes straight into it,
        /// and ChekcedEvent passes this same instance.
        /// </summary>
        private readonly OrderRefund _item;
        private readonly CheckBoxEx _ckb;
        private readonly Label _lblName;
        private readonly Label _lblQuantity;
        private readonly Label _lblRefundQuantity;
        private readonly Label _lblAmount;
        /// <summary>
        /// This flag is true only while Reflesh sets _ckb.Checked from the item. A change event
        /// raised during that assignment is then ignored instead of being written back and raised
        /// again.
        /// </summary>
        private bool _refreshing;
        #endregion

        public UcRefundItem(OrderRefund item)
        {
            _item = item;
            Size = new Size(548, 130);
            Margin = new Padding(0, 0, 0, 8);
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);

            _ckb = new CheckBoxEx { Name = "ckb", Location = new Point(12, 14), Size = new Size(24, 24) };
            // The handler is attached before the Reflesh call at the end of the constructor, so
            // the _refreshing guard already applies to the first display.
            _ckb.CheckedChangeEvent += Ckb_CheckedChangeEvent;
            _lblName = new Label { Name = "lblName", Location = new Point(44, 12), Size = new Size(330, 28), TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.FromArgb(51, 51, 51) };
            _lblAmount = new Label { Name = "lblAmount", Location = new Point(380, 12), Size = new Size(156, 28), TextAlign = ContentAlignment.MiddleRight, ForeColor = Color.FromArgb(51, 51, 51) };
            _lblQuantity = new Label { Name = "lblQuantity", Location = new Point(44, 50), Size = new Size(200, 28), TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.FromArgb(134, 134, 134) };
            Label lblRefund = new Label { Text = "退货数量", Location = new Point(44, 88), Size = new Size(100, 32), TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.FromArgb(134, 134, 134) };
            XLabel btnSub = NewButton("btnSub", "-", new Point(380, 88));
            _lblRefundQuantity = new Label { Name = "lblRefundQuantity", Location = new Point(420, 88), Size = new Size(76, 32), TextAlign = ContentAlignment.MiddleCenter };
            XLabel btnAdd = NewButton("btnAdd", "+", new Point(500, 88));
            // The buttons are locals. Their click lambdas are the only link to ChangeQuantity.
            btnSub.Click += (s, e) => ChangeQuantity(-1);
            btnAdd.Click += (s, e) => ChangeQuantity(1);

            Controls.AddRange(new Control[] { _ckb, _lblName, _lblAmount, _lblQuantity, lblRefund, btnSub, _lblRefundQuantity, btnAdd });
            // This must run after every label and the checkbox exist, because Reflesh writes to
            // all of them.
            Reflesh();
        }

        private static XLabel NewButton(string name, string text, Point location)
        {
            return new XLabel
            {
                Name = name,
                Text = text,
                Location = location,
                Size = new Size(36, 32),
                TextAlign = ContentAlignment.MiddleCenter,
                _BackColor = Color.White,
                _Border = 1,
                _BorderColor = Color.FromArgb(215, 215, 215),
                _Radius = 4,
                Cursor = Cursors.Hand
            };
        }

        /// <summary>
        /// 按明细重新显示勾选和数量
        /// </summary>
        public void Reflesh()
        {
            // The guard covers only the Checked assignment. The label writes after it raise no
            // change handler here.
            _refreshing = true;
            _ckb.Checked = _item.is_checked;
            _refreshing = false;
            _lblName.Text = _item.mc;
            _lblQuantity.Text = "数量：" + _item.sl;
            _lblRefundQuantity.Text = _item.refund_quantity.ToString();
            _lblAmount.Text = "¥" + _item.je;
        }

        private void Ckb_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (_refreshing)
            {
                return;
            }
            _item.is_checked = _ckb.Checked;
            // Checking a row that has no refund quantity yet fills in the full `sl`. For example,
            // with sl 3 and refund_quantity 0, checking sets it to 3. Unchecking leaves the
            // quantity as it was.
            if (_item.is_checked && _item.refund_quantity <= 0)
            {
                _item.refund_quantity = _item.sl;
            }
            // The row is redrawn before the event, so the labels already match the item when the
            // listener runs.
            Reflesh();
            ChekcedEvent?.Invoke(_item);
        }

        /// <summary>
        /// 加减退货数量（1到原数量之间），改数量即勾选
        /// </summary>
        private void ChangeQuantity(int step)
        {
            // The upper clamp runs first and the lower clamp second. With sl 3 and refund_quantity
            // 3, pressing + gives 4, which is cut to 3. With refund_quantity 1, pressing - gives
            // 0, which is raised to 1.
            var quantity = _item.refund_quantity + step;
            if (quantity > _item.sl)
            {
                quantity = _item.sl;
            }
            if (quantity < 1)
            {
                // If `sl` is below 1, the floor becomes `sl` itself, so the quantity never ends up
                // above `sl`. For example, with sl 0, pressing + gives 1, which is cut to 0 and
                // stays 0.
                quantity = _item.sl < 1 ? _item.sl : 1;
            }
            _item.refund_quantity = quantity;
            // Every press of + or - checks the row, even when the clamp leaves the quantity
            // unchanged.
            _item.is_checked = true;
            Reflesh();
            ChekcedEvent?.Invoke(_item);
        }
    }
}
