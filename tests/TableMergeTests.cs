using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using Model.Enums;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 并台（FrmTableMerge）：两张已下单的桌台经后台替身合成一张单，源桌为主桌，目标桌挂在它下面；转台（FrmTableTurn）后再并台，人数照转过去的算。
    /// 桌台状态、单据都经替身（测试自己启动），本地桌台状态按桌台页的刷新（Tb_Dinnertable_StateBLL.Get）取回
    /// </summary>
    [Collection("Database")]
    public sealed class TableMergeTests : IDisposable
    {
        /// <summary>
        /// Created per test in the constructor and disposed in Dispose; its Url is written into
        /// ts_local, so backend calls made by the BLL and the forms go to it.
        /// </summary>
        private readonly StandIn _standIn;

        public TableMergeTests()
        {
            // The database is reset and updated before any seed rows are inserted; the shop is
            // opened only after that.
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            Databases.Exec("yposmain", @"insert into tb_spfl (id, mc, path, sort_id, flag_delete) values ('c1', '热菜', 'c1', 1, 0);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, id_kcsp, bm, mc, dw, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('S001', 'p1', 'c1', 'p1', 'p1', 'p1', '1001', '宫保鸡丁', '份', 28, 1, 0, 1, 0, 0),
                       ('S001', 'p2', 'c1', 'p2', 'p2', 'p2', '1002', '鱼香肉丝', '份', 22, 1, 0, 1, 0, 0);
                insert into tb_dinnerarea (id, mc, sort_id, flag_delete, flag_stop) values ('A01', '大厅', 1, 0, 0);
                insert into tb_dinnertable (id_masteruser, id, mc, rs, id_area, id_shop, sort_id, flag_delete, flag_stop)
                values ('M001', 'T01', 'A1', 4, 'A01', 'S001', 1, 0, 0), ('M001', 'T02', 'A2', 4, 'A01', 'S001', 2, 0, 0);");
            // The merge test later asserts that the form's _user is u1, which matches id_user on
            // this open shift row.
            Databases.Exec("yposbill", "insert into td_ls_jb_1 (id, id_shop, id_lszd, id_user, rq, flag_jb, je_backup) values ('j1', 'S001', 'Z001', 'u1', '" + DateTime.Now.ToString("yyyy-MM-dd") + " 08:00:00', 0, 0);");    //当班
            _standIn = new StandIn();
            Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + _standIn.Url + "'), ('posediadress', '" + _standIn.Url + "');");
            //Mono 把异步回调送到一个静态控件所在的线程，那是最先用它的测试线程：换成本线程上的控件
            new WindowsFormsSynchronizationContext().Dispose();
            // The static field is looked up by name through reflection; if the runtime has no such
            // field, the replacement is skipped.
            FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invoke != null)
            {
                Control control = new Control();
                // Reading Handle creates the control's window handle on this thread before the
                // control is installed as the callback target.
                IntPtr handle = control.Handle;
                invoke.SetValue(null, control);
            }
        }

        public void Dispose()
        {
            _standIn.Dispose();
        }

        [Fact]
        public void Two_ordered_tables_merge_into_one_bill_with_the_other_table_linked()
        {
            new Tb_Dinnertable_StateBLL().Get();    //桌台页打开时取桌台状态（都空闲）
            // T01 gets 3 guests and T02 the default 2, so the merged bill should come to 28 + 22 =
            // 50 with 5 guests.
            string billA1 = Order("T01", "p1", 28m, 3), billA2 = Order("T02", "p2", 22m);
            new Tb_Dinnertable_StateBLL().Get();    //桌台页刷新
            // T02 is the source and so becomes the main table; T01 is the only other ordered table
            // the form can offer.
            Tb_Dinnertable_Query source = new Tb_DinnertableBLL().GetTableDetail("T02");

            using (FrmTableMerge frm = new FrmTableMerge())
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                frm.Show();
                frm.RefreshTable();    //桌台点单页的“并台”：刷新桌台，绑定源桌
                frm.BindData(source);
                Control tables = Find(frm, "flpTables");
                Func<IEnumerable<Control>> offered = () => tables.Controls.Cast<Control>().Where(c => c.Visible);
                // This waits until the form has loaded its user and shows exactly one candidate
                // table, which is A1.
                Ui.Pump(() => Field<Tb_User>(frm, "_user") != null && offered().Count() == 1);

                Assert.Equal("u1", Field<Tb_User>(frm, "_user").id);    //单据的经办人
                Control target = offered().Single();
                Assert.Equal("A1", Find(target, "table_name").Text);
                // OnMouseDown is protected, so Raise invokes it to select the target the way a
                // left click would.
                Raise(Find(target, "table_amount"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                // Selecting A1 loads its bill into _headMerge; confirming before this would merge
                // without a target bill.
                Ui.Pump(() => Field<Td_Pos_1>(frm, "_headMerge")?.id == billA1);
                Raise(Find(frm, "btnConfirm"), "OnClick", EventArgs.Empty);
                Ui.Pump(() => frm.DialogResult == DialogResult.OK);
            }

            new Tb_Dinnertable_StateBLL().Get();
            Tb_Dinnertable_Query a1 = new Tb_DinnertableBLL().GetTableDetail("T01"), a2 = new Tb_DinnertableBLL().GetTableDetail("T02");
            // Both tables now point at the source's bill; the original A1 bill is no longer
            // referenced by either table.
            Assert.Equal(new[] { billA2, billA2 }, new[] { a1.id_bill, a2.id_bill });
            // Only the linked table records the main table; the main table's own field is empty.
            Assert.Equal(new[] { "T02", "" }, new[] { a1.maindinnertable, a2.maindinnertable });
            Td_Pos_1_Query bill = (Td_Pos_1_Query)new Td_Pos_1tBLL().Get(billA2, true, "-1").Data;
            Assert.Equal(new[] { "p1", "p2" }, bill.body.Select(b => b.id_sp).OrderBy(id => id));
            Assert.Equal(50m, bill.head.je_ys);
            Assert.Equal(5, bill.head.rs_table);    //单据的就餐人数：2 + 3
        }

        [Fact]
        public void A_table_moved_by_turn_keeps_its_guests_and_a_merge_after_it_adds_them()
        {
            // T03 has only 2 seats, fewer than the 3 guests moved onto it, so the seat count and
            // guest count can be told apart later.
            Databases.Exec("yposmain", "insert into tb_dinnertable (id_masteruser, id, mc, rs, id_area, id_shop, sort_id, flag_delete, flag_stop) values ('M001', 'T03', 'A3', 2, 'A01', 'S001', 3, 0, 0);");
            new Tb_Dinnertable_StateBLL().Get();
            Order("T01", "p1", 28m, 3);    //A1：3 人，4 座
            Order("T02", "p2", 22m);       //A2：2 人
            new Tb_Dinnertable_StateBLL().Get();
            Tb_Dinnertable_Query moved;
            try
            {
                //转台 A1 → A3，转完回到桌台点单页（主窗体不显示）
                using (FrmMain main = new FrmMain())
                using (FrmTableTurn frm = new FrmTableTurn())
                using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    frm.RefreshTable();
                    frm.BindData(new Tb_DinnertableBLL().GetTableDetail("T01"));
                    Control tables = Find(frm, "flpTables");
                    // The A3 tile is found by its visible name, because the list holds one tile
                    // per table.
                    Func<Control> a3 = () => tables.Controls.Cast<Control>().FirstOrDefault(c => c.Visible && Find(c, "table_name").Text == "A3");
                    Ui.Pump(() => Field<Td_Pos_1>(frm, "_head") != null && a3() != null);
                    Raise(Find(a3(), "table_amount"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    Raise(Find(frm, "btnConfirm"), "OnClick", EventArgs.Empty);
                    Ui.Pump(() => frm.DialogResult == DialogResult.OK);
                    // The table object the order page holds after the turn is kept; the merge
                    // below uses it as its source.
                    moved = Field<Tb_Dinnertable_Query>(new NavbarController().FrmTableorder, "_table");
                }
            }
            finally
            {
                //NavbarController 记着的页面和主窗体随主窗体一起释放了：清掉，后面的测试重新建
                foreach (FieldInfo field in typeof(NavbarController).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    field.SetValue(null, null);
                }
            }
            //桌台点单页上的“并台”：A3 并 A2
            using (FrmTableMerge frm = new FrmTableMerge())
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                frm.Show();
                frm.RefreshTable();
                // A3, now holding A1's bill and guests, is the source, so A2 is the only ordered
                // table offered.
                frm.BindData(moved);
                Control tables = Find(frm, "flpTables");
                Func<IEnumerable<Control>> offered = () => tables.Controls.Cast<Control>().Where(c => c.Visible);
                Ui.Pump(() => Field<Tb_User>(frm, "_user") != null && offered().Count() == 1);
                Raise(Find(offered().Single(), "table_amount"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Ui.Pump(() => Field<Td_Pos_1>(frm, "_headMerge") != null);
                Raise(Find(frm, "btnConfirm"), "OnClick", EventArgs.Empty);
                Ui.Pump(() => frm.DialogResult == DialogResult.OK);
            }

            new Tb_Dinnertable_StateBLL().Get();
            // 3 guests moved from A1, plus 2 merged from A2.
            Assert.Equal(5, new Tb_DinnertableBLL().GetTableDetail("T03").dinnerrs);    //3 + 2
            // The object was read before the merge, yet it must show 5 guests against the 2 seats
            // of A3 afterwards.
            Assert.Equal("5/2", moved.dinnerrs + "/" + moved.rs);    //桌台点单页上 A3 的人数/座位（结账按这个人数）
        }

        /// <summary>
        /// 开台点一道菜下单（同桌台点单页的下单：单据和桌台状态一起送后台，状态里没有主桌）
        /// </summary>
        private static string Order(string table, string sp, decimal dj, int rs = 2)
        {
            string id = Guid.NewGuid().ToString();
            // The bill's guest count and amounts follow the arguments, so one dish at price dj
            // makes the total equal dj.
            Td_Pos_1 head = new Td_Pos_1 { id = id, id_table = table, id_jbr = "u1", flag_type = 1, rs_table = rs, je_mxtotal = dj, je_ys = dj, rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            List<Td_Pos_2_Query> body = new List<Td_Pos_2_Query>
            {
                new Td_Pos_2_Query { id = Guid.NewGuid().ToString(), id_bill = id, id_shop = "S001", id_sp = sp, id_shopsp = sp, xh = 1, sort_id = 1, sl = 1, dj = dj, dj_ls = dj, je = dj, je_ys = dj }
            };
            // The state row sets no main table, so each ordered table starts as its own main
            // table.
            List<Tb_Dinnertable_State> states = new List<Tb_Dinnertable_State>
            {
                new Tb_Dinnertable_State { id_masteruser = "M001", id_shop = "S001", dinnertable = table, dinnerrs = rs, rq_dinner = DateTime.Now, je_dinner = dj, flag_state = (byte)FlagTableState.Used, id_bill = id }
            };
            // Opening with this call sends the bill and the table state together; on failure the
            // assertion message joins the returned messages.
            BaseResult br = new Td_Pos_1tBLL().AddPosLsAndUpdateFoodTableState(states, FlagTableType.Open, head, body);
            Assert.True(br.Success, string.Join(";", br.Message));
            return id;
        }

        private static T Field<T>(object form, string name)
        {
            // Reads a private instance field by name; if the field does not exist, GetField
            // returns null and the call throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static Control Find(Control parent, string name)
        {
            // Searches all descendants; Single fails the test if the name matches zero controls or
            // more than one.
            return parent.Controls.Find(name, true).Single();
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Picks the non-public overload whose single parameter is exactly e's runtime type, so
            // a MouseEventArgs reaches OnMouseDown(MouseEventArgs).
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }
    }
}
