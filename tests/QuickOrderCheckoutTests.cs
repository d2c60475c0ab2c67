/*
 * Drives the quick-order plate dialog FrmPaihao and the payment dialog FrmPaymentProcess as a
 * cashier would, but through reflection. Field reads a private control and Call invokes a private
 * handler, so the tests can set text, tick options and press buttons with no user. Results come
 * back through the forms' public events, TransfEvent and TransfEventpaytype, which write into
 * locals that are asserted once the handler has run. The payment test rebuilds the databases,
 * which is why the class joins the Database collection.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 快餐点餐与结账的对话框：牌号、移动支付（移动支付在后台读收银方式，与用库的测试不并行）
    /// </summary>
    [Collection("Database")]
    public class QuickOrderCheckoutTests
    {
        /// <summary>
        /// Looks the field up by exact name among non-public instance fields; if a control is
        /// renamed, GetField returns null and the test fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void Paihao_InPaymentOnlyThePlateChanges()
        {
            string paihao = null;
            int flag_type = 0;
            using (FrmPaihao frm = new FrmPaihao("A001", 2, true))
            {
                frm.TransfEvent += (p, t) => { paihao = p; flag_type = t; };
                Field<TextBox>(frm, "txtPaihao").Text = "B007";
                Field<RadioButton>(frm, "rdoTs").Checked = true;
                Call(frm, "btnConfirm_Click", null, null);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal("B007", paihao);
            Assert.Equal(2, flag_type);
        }

        [Fact]
        public void MobilePay_ScanPayTakesThePayTypeOfTheCode()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();    //本店的库里没开移动支付：付款不去网关，当即失败
            List<Tb_Pay> pays = new List<Tb_Pay>
            {
                new Tb_Pay { id = "-1", mc = "扫码支付", flag_type = -1 },
                new Tb_Pay { id = "P05", mc = "微信", flag_type = 5 },
                new Tb_Pay { id = "P04", mc = "支付宝", flag_type = 4 }
            };
            // The one payment line starts on the scan-pay placeholder id -1, and Pay is expected
            // to rewrite its id_pay in place to the pay type the code resolves to.
            List<Td_Pos_Sk> sks = new List<Td_Pos_Sk> { new Td_Pos_Sk { id_pay = "-1", dh_pay = "D1", flag_sk = 1, je = 10m } };
            Tb_Pay chosen = null;
            using (FrmPaymentProcess frm = new FrmPaymentProcess(pays, pays[0], new Td_Pos_1 { id = "h1", dh = "X1", je_ys = 10m }, null, sks, "D1"))
            using (Answer failed = Answer.When<Messages>(m => m.DialogResult = DialogResult.Cancel))
            {
                frm.TransfEventpaytype += p => chosen = p;
                frm.Show();
                Field<TextBox>(frm, "txtCode").Text = "280000000000000001";
                Call(frm, "Pay");
                Assert.Equal("P04", chosen?.id);
                Assert.Equal("P04", sks[0].id_pay);

                Ui.Pump(() => failed.Count > 0);    //没付成，界面还开着
                Field<TextBox>(frm, "txtCode").Text = "130000000000000001";    //顾客改出微信的付款码
                Call(frm, "Pay");
                Ui.Pump(() => failed.Count > 1);
            }
            Assert.Equal("P05", chosen?.id);
            Assert.Equal("P05", sks[0].id_pay);
        }
    }
}
