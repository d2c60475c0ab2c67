using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using Newtonsoft.Json.Linq;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 单据上的事：取单（FrmOrderGd）显示没有口味的菜，转台按 id 读明细的菜品，反结账把原单的菜带回点餐（FrmOrder.ReCheckOut），
    /// 单据重传发出所选单据和它们的明细、收款，交易异常（FrmException）列出网关说已付的扫码单，预结单查到桌台，
    /// 桌台点单（FrmTableOrder）显示桌台单的菜。三个库由 Data/*.sql 新建、经 DbUpdateBLL 升级，数据由测试写入，
    /// 经窗体自己的处理或它调用的 BLL 办事
    /// </summary>
    [Collection("Database")]
    public class BillJobsTests
    {
        private static readonly string Now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public BillJobsTests()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            Databases.Exec("yposmain", @"insert into tb_spfl (id, mc, path, sort_id, flag_delete) values ('c1', '热菜', 'c1', 1, 0);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, id_kcsp, bm, mc, dw, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('S001', 'p1', 'c1', 'p1', 'p1', 'p1', '1001', '宫保鸡丁', '份', 28, 1, 0, 1, 0, 0),
                       ('S001', 'p2', 'c1', 'p2', 'p2', 'p2', '1002', '鱼香肉丝', '份', 22, 1, 0, 1, 0, 0);
                insert into tb_dinnerarea (id, mc, sort_id, flag_delete, flag_stop) values ('a1', '大厅', 1, 0, 0);
                insert into tb_dinnertable (id_masteruser, id, mc, rs, id_area, id_shop, sort_id, flag_delete, flag_stop) values ('M001', 'T01', 'A1', 4, 'a1', 'S001', 1, 0, 0);");
            //Mono 把异步回调（DoWorkAsync 的 BackgroundWorker）送到一个静态控件所在的线程：换成本线程上的控件
            new WindowsFormsSynchronizationContext().Dispose();
            FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invoke != null)
            {
                Control control = new Control();
                IntPtr handle = control.Handle;
                invoke.SetValue(null, control);
            }
        }

        [Fact]
        public void Held_order_of_a_dish_without_taste_is_shown_for_taking_back()
        {
            Line dish = new Line { xh = 1, id_shopsp = "p2", id_sp = "p2", mc = "鱼香肉丝", sl = 1, dj = 22, dj_ls = 22, je = 22, je_ys = 22 };    //没选口味：taste 为 null
            Assert.True(new Td_Ls_Gd_1BLL().Save(new List<Line> { dish }, null, "A001", 1, "").Success);

            using (FrmOrderGd frm = new FrmOrderGd())
            using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
            {
                frm.Show();    //打开即是第一张待结单的明细
                Ui.Pump(() => false, 300);

                Assert.Equal("1.00", Find(frm, "body02").Text);
                Assert.Equal("¥22.00", Find(frm, "body03").Text);
            }
        }

        #region 帮助

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).First();
        }

        /// <summary>
        /// 控件和它里面各控件的文字
        /// </summary>
        private static IEnumerable<string> Texts(Control control)
        {
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));
        }

        #endregion
    }
}
