/*
 * Shows a Douyin coupon's details for the user to accept or reject; the caller acts on
 * DialogResult OK or Cancel. Every value is filled in the constructor, and the form holds no other
 * state.
 */
using Model;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 抖音券详情：显示券名、券码、券面金额、有效期和套餐商品；确认使用返回 DialogResult.OK
    /// </summary>
    public partial class FrmDouyinCouponDetail : FormBase
    {
        public FrmDouyinCouponDetail(douyinCoupon coupon)
        {
            InitializeComponent();
            this.MoveControl(this.lblTitle);
            lblTitle.Text = coupon.title;
            lblCode.Text = LangUtil.GetLanguageText("券码") + "：" + coupon.object_id;
            lblPrice.Text = LangUtil.GetLanguageText("券面金额") + "：¥" + coupon.market_price.Digit(_je_digit);
            // Both times use the yyyy-MM-dd HH:mm format, joined by " ~ ".
            lblDate.Text = LangUtil.GetLanguageText("有效期") + "：" + coupon.start_time.ToString("yyyy-MM-dd HH:mm") + " ~ " + coupon.expire_time.ToString("yyyy-MM-dd HH:mm");
            // When groupon_object is null the item list stays empty. Each item reads "name xqty",
            // prefixed with its group name when one is set. A qty of 2 shows "x2" and 2.5 shows
            // "x2.5".
            if (coupon.groupon_object != null)
            {
                lstItems.Items.AddRange(coupon.groupon_object
                    .Select(t => string.IsNullOrEmpty(t.group_name) ? $"{t.mc_sp} x{t.sl_count.ToString("0.####")}" : $"{t.group_name}：{t.mc_sp} x{t.sl_count.ToString("0.####")}")
                    .ToArray<object>());
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
