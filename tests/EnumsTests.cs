/*
 * Each sample code is checked both by number and by name, so renumbering or renaming a PayType
 * member fails here. heying is checked directly because FrmPayment passes it as it is instead of
 * getting it from a scanned code.
 */
using BLL;
using Model.Enums;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 付款码 → 支付方式：(int) 是收银方式类型 tb_pay.flag_type，名称是 SaveBillBLL.Pay 按名称选用的支付类（XxxPayBLL）
    /// </summary>
    public class EnumsTests
    {
        [Fact]
        public void Pay_codes_give_the_pay_flag_type_and_the_pay_class_name()
        {
            PayType wx = CodeTranslator.To("134567890123456789");
            Assert.Equal(5, (int)wx);
            Assert.Equal("WxPay", wx.ToString());

            PayType ali = CodeTranslator.To("284567890123456789");
            Assert.Equal(4, (int)ali);
            Assert.Equal("AliPay", ali.ToString());

            PayType ysf = CodeTranslator.To("6234567890123456789");
            Assert.Equal(10, (int)ysf);
            Assert.Equal("YsfPay", ysf.ToString());

            // 储值卡扣款（FrmPayment 以 PayType.heying 调 SaveBillBLL.Pay）
            Assert.Equal(3, (int)PayType.heying);
            Assert.Equal("Czk", PayType.heying.ToString());
        }
    }
}
