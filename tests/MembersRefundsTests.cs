/*
 * Drives the member forms end to end against a StandIn back office and three freshly built SQLite
 * databases. The constructor rebuilds and seeds the databases before every test and resets static
 * state. Each test then starts a StandIn, whose Url Start writes to ts_local, and opens a form on
 * a member built by Hy001. It fills the form's controls, raises the confirm button's Click and
 * hands Ui.Pump a condition on the form's result. Outcomes are checked through the StandIn
 * (Member) or the local database (Scalar).
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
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
    /// 会员列表打开的窗体办的事（退卡、挂账还款、充值记入交班、寄货后查寄存单据），经替身后台；
    /// 每个测试用由 Data/*.sql 新建、再经 DbUpdateBLL 升级的三个库
    /// </summary>
    [Collection("Database")]
    public class MembersRefundsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. The order
        /// matters: each .db is deleted and rebuilt from its .sql script, DbUpdateBLL then upgrades
        /// all three, and only then are rows seeded, so the inserts meet the upgraded tables.
        /// </summary>
        public MembersRefundsTests()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            foreach (string name in new[] { "yposmain", "yposbill", "poslite" })
            {
                // File.Delete does nothing when the file is absent; Exec then opens a connection,
                // which creates an empty database file for the script to fill.
                File.Delete(Path.Combine(data, name + ".db"));
                Exec(name, File.ReadAllText(Path.Combine(data, name + ".sql")));
            }
            new DbUpdateBLL().Update();
            // Seed rows the tests rely on: shop S001, user u1, product p1 at 8, and payment pay1,
            // which the credit repayment test expects to find in tz_hy_gzflow.
            Exec("yposmain", @"insert into ts_local (bm, value) values ('id_shop', 'S001'), ('id_masteruser', 'm1');
                insert into ts_parm (parmcode, parmvalue) values ('je_digit', '2'), ('sl_digit', '0');
                insert into tb_shop (id, bm, mc) values ('S001', '001', '测试门店');
                insert into tb_user (id, id_shop, name) values ('u1', 'S001', '张三');
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_kcsp, id_xtsp, bm, mc, zjm, barcode, dw, dj_ls, flag_state, flag_delete, flag_type)
                values ('S001', 'p1', 'c1', 'p1', 'p1', 'p1', '1001', '青岛啤酒', 'QDPJ', '690001', '瓶', 8, 1, 0, 1);
                insert into tb_pay (id, bm, mc, flag_type, flag_stop, sort_id) values ('pay1', '01', '现金', 1, 0, 1);");
            // These statics live for the whole test run; nulling them keeps values from an earlier
            // test's databases out of this one.
            BaseBLL._id_shop = null;
            BaseBLL._id_masteruser = null;
            LogonModel.user = new Tb_User { id = "u1", name = "张三" };
            //会员系统地址按后台查到的记住；每个测试的替身端口不同
            typeof(BaseBLL).GetField("_membersysurl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Member HY001 as the forms receive it, with the credit limit fixed at 500. It only feeds
        /// the form; what the StandIn holds for HY001 is separate, so the repayment test first
        /// posts a debt there.
        /// </summary>
        private static Member Hy001(decimal je_qm, decimal je_qm_zs, decimal je_gz)
        {
            return new Member
            {
                baseinfo = new Baseinfo { id = "HY001", name = "张三", phone = "13800000001", membercard = "80000001" },
                je = new Je { je_qm = je_qm, je_qm_zs = je_qm_zs },
                hycredit = new Hycredit { je_ed = 500, je_qm = je_gz }
            };
        }

        [Fact]
        public void Return_card_takes_the_whole_balance_off_the_member()
        {
            // The StandIn starts first so its Url is in ts_local before the form is built;
            // disposal runs in reverse, so the StandIn goes last.
            using (StandIn standIn = Start())
            using (FrmMemberReturnCard frm = new FrmMemberReturnCard(Hy001(200, 20, 0)))
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                frm.Show();
                // Click raises the button's Click event; Ui.Pump is then given the condition that
                // the form's DialogResult has turned OK.
                Click(frm, "btnConfirm");
                Ui.Pump(() => frm.DialogResult == DialogResult.OK);

                JObject je = (JObject)Member(standIn)["je"];
                Assert.Equal(0m, (decimal)je["je_qm"]);
                Assert.Equal(0m, (decimal)je["je_qm_zs"]);
            }
        }

        [Fact]
        public void Credit_repayment_lowers_what_the_member_owes_and_is_kept_for_the_shift()
        {
            using (StandIn standIn = Start())
            {
                // Puts a debt of 200 on HY001 at the StandIn through a GZ credit consume, so its
                // state matches Hy001(0, 0, 200) before 50 is repaid, leaving 200 - 50 = 150.
                standIn.Post("/MemberService/HyCreditConsume", new Dictionary<string, string> { { "id_hy", "HY001" }, { "op_type", "GZ" }, { "je", "200" }, { "password", "e14fcd72fc01736928c70c08a0328de5" } });
                using (FrmMemberGzHk frm = new FrmMemberGzHk(Hy001(0, 0, 200)))
                using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    frm.Controls.Find("txtJe", true).Single().Text = "50";
                    Click(frm, "btnConfirm");
                    Ui.Pump(() => frm.DialogResult == DialogResult.OK);
                }

                Assert.Equal(150m, (decimal)Member(standIn)["hycredit"]["je_qm"]);
                // group_concat joins all flow rows into one string, so exactly HK|pay1|50 means
                // one row: a repayment of 50 paid with pay1. A second row would add a
                // comma-separated entry.
                Assert.Equal("HK|pay1|50", Scalar("yposmain", "select group_concat(op_type || '|' || id_pay || '|' || je) from tz_hy_gzflow"));
            }
        }

        [Fact]
        public void A_cash_recharge_counts_in_the_shift()
        {
            Exec("yposmain", "insert into ts_local (bm, value) values ('id_lszd', 'Z001');");
            new Td_Ls_Jb_1BLL().Add(0);    //开班
            using (StandIn standIn = Start())
            using (FrmMemberJeCz frm = new FrmMemberJeCz(Hy001(0, 0, 0)))
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                frm.Show();
                frm.Controls.Find("txtJe", true).Single().Text = "100";
                Click(frm, "btnConfirm");
                Ui.Pump(() => frm.DialogResult == DialogResult.OK);
            }

            Lsjb_Query shift = new Td_Ls_Jb_1BLL().GetList();
            // A cash recharge of 100 must show as 100 in the recharge total of the shift body and
            // in the head's cash taken, and count as one recharge.
            Assert.Equal(new[] { 100m, 100m }, new[] { shift.body_cz.je, shift.head.je_xj_sk });
            Assert.Equal(1, shift.jb_1.bs_cz);
        }

        [Fact]
        public void Goods_left_by_a_member_show_in_the_deposit_bills()
        {
            using (StandIn standIn = Start())
            {
                using (FrmMemberJh frm = new FrmMemberJh(Hy001(0, 0, 0)))
                using (Answer.When<Messages>(f => f.DialogResult = DialogResult.Cancel))    //不打印
                {
                    frm.Show();
                    DataGridView grid = (DataGridView)frm.Controls.Find("dgvProducts", true).Single();
                    // Quantity 2 goes on the first grid row; the deposit bill check below expects
                    // that row to be the seeded product p1.
                    grid.Rows[0].Cells["sl"].Value = 2m;
                    Click(frm, "btnConfirm");
                    Ui.Pump(() => frm.DialogResult == DialogResult.OK);
                }

                // Opens the bill query on LS070 bills; its grids fill later, so each check waits
                // with Ui.Pump for rows to appear.
                using (FrmOrderQuery frm = new FrmOrderQuery("取货单据", "LS070", "LS070", "", null))
                {
                    frm.Show();
                    DataGridView head = (DataGridView)frm.Controls.Find("dgvHead", true).Single();
                    DataGridView body = (DataGridView)frm.Controls.Find("dgvBody", true).Single();
                    Ui.Pump(() => head.Rows.Count > 0);
                    Assert.Equal("HY001", head.Rows[0].Cells["id_hy"].Value);
                    // The private dgvHead_CellClick handler is invoked with cell (0, 0) to load
                    // the lines of the first head row, as a user click would.
                    typeof(FrmOrderQuery).GetMethod("dgvHead_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { head, new DataGridViewCellEventArgs(0, 0) });
                    Ui.Pump(() => body.Rows.Count > 0);
                    Assert.Equal("青岛啤酒", body.Rows[0].Cells["shopspName"].Value);
                    Assert.Equal("2", body.Rows[0].Cells["sl"].Value.ToString());
                }
            }
        }

        [Fact]
        public void A_member_added_with_a_downloaded_level_is_still_found_after_the_next_download()
        {
            using (StandIn standIn = Start())
            {
                Exec("yposmain", "insert into ts_local (bm, value) values ('posediadress', '" + standIn.Url + "');");
                Assert.True(new DataAsyncBLL().Download().Success);    //等级列表是下载下来的 tb_hyfl 里 flag_is_delete = 0 的
                using (FrmMemberAdd frm = new FrmMemberAdd())
                using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    frm.Controls.Find("txtName", true).Single().Text = "王五";
                    frm.Controls.Find("txtPhone", true).Single().Text = "13900000003";
                    ((ComboBox)frm.Controls.Find("cmbHyfl", true).Single()).SelectedValue = "L02";
                    Click(frm, "btnConfirm");
                    Ui.Pump(() => frm.DialogResult == DialogResult.OK);
                }

                Assert.Equal("L02", Scalar("yposmain", "select id_hyfl from tb_hy where phone = '13900000003'"));
                Assert.True(new DataAsyncBLL().Download().Success);    //下载回来的这一行仍是本地查会员时认的：未删、未停用
                Assert.Equal("1", Scalar("yposmain", "select count(*) from tb_hy where phone = '13900000003' and flag_delete = 0 and flag_stop = 0"));
            }
        }

        [Fact]
        public void A_members_new_level_is_kept_at_the_back_office_and_downloaded_by_the_other_terminals()
        {
            using (StandIn standIn = Start())
            {
                Exec("yposmain", "insert into ts_local (bm, value) values ('posediadress', '" + standIn.Url + "');");
                Assert.True(new DataAsyncBLL().Download().Success);
                Exec("yposmain", "delete from tb_hy where id = 'HY002';");    //这次编辑不在本机记下，像另一台收银机
                Member member = new Member { baseinfo = new Baseinfo { id = "HY002", id_shop_create = "S001", name = "李四", phone = "13800000002", membercard = "80000002", id_hyfl = "L01" } };
                using (FrmMemberEdit frm = new FrmMemberEdit(member))
                using (Answer saved = Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    ((ComboBox)frm.Controls.Find("comboBox1", true).Single()).SelectedValue = "L02";
                    Click(frm, "btnConfirm");
                    // This form is waited on through the Answer: once it has handled at least one
                    // Messages form, the save is taken as done.
                    Ui.Pump(() => saved.Count > 0);
                }
                // The local HY002 row was deleted, so the discount checked next can only come from
                // this download.
                Assert.True(new DataAsyncBLL().Download().Success);

                Assert.Equal("0.9", Scalar("yposmain", "select zk from tb_hy where id = 'HY002'"));    //金卡会员 9 折
            }
        }

        [Fact]
        public void The_member_list_shows_the_discount_of_each_downloaded_members_level()
        {
            using (StandIn standIn = Start())
            {
                Exec("yposmain", "insert into ts_local (bm, value) values ('posediadress', '" + standIn.Url + "');");
                Assert.True(new DataAsyncBLL().Download().Success);

                List<Baseinfo> list = new MemberBLL().GetList("");
                // StartsWith leaves the rest of the display text open, so 9, 9.0 or 9折 would all
                // pass.
                Assert.StartsWith("9", list.Single(b => b.id == "HY001").mc_zk);    //金卡会员 9 折
                Assert.Equal("无折扣", list.Single(b => b.id == "HY002").mc_zk);    //普通会员
            }
        }

        #region 帮助

        /// <summary>
        /// Each call appends an appserviceadress row for the new StandIn; because the databases are
        /// rebuilt per test, no earlier test's port is left there.
        /// </summary>
        private static StandIn Start()
        {
            StandIn standIn = new StandIn();
            Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
            return standIn;
        }

        /// <summary>
        /// BaseQuery's reply is a JSON envelope whose Data field is itself a JSON string, hence two
        /// parses; the inner member object is returned.
        /// </summary>
        private static JObject Member(StandIn standIn)
        {
            string reply = standIn.Post("/MemberService/BaseQuery", new Dictionary<string, string> { { "id_hy", "HY001" } });
            return JObject.Parse((string)JObject.Parse(reply)["Data"]);
        }

        /// <summary>
        /// Opens a new connection per call on Data/&lt;db&gt;.db; System.Data.SQLite runs every
        /// statement in the text, so a whole .sql script or several inserts go in one call.
        /// </summary>
        private static void Exec(string db, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", db + ".db")))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Convert.ToString makes each result comparable as text: a count comes back as "1", and
        /// NULL or no row as an empty string.
        /// </summary>
        private static string Scalar(string db, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", db + ".db")))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// OnClick is protected on Control, so it is reached through reflection; Find searches
        /// nested controls, and Single throws if the name matches no control or more than one.
        /// </summary>
        private static void Click(Form form, string button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.Controls.Find(button, true).Single(), new object[] { EventArgs.Empty });
        }

        #endregion
    }
}
