/*
 * Exercises the data-access classes against freshly built SQLite files: each test seeds rows
 * through a DAL's ExecTransaction or Add and reads them back through the same or another DAL.
 * Classes in the Database collection run one at a time because every BaseDAL opens fixed files
 * under the program's Data directory. SeedDishes gives three dishes in one category, one of them
 * deleted and one found only through tb_sp_barcode, so the searches can be told apart. The last
 * test writes Setting.ini beside the program and always deletes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DAL;
using Model;
using Model.Enums;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 使用 Data/*.db 的测试（BaseDAL 打开程序目录下的固定文件）：不并行
    /// </summary>
    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }

    /// <summary>
    /// DAL：按 BLL 的调用方式写入并读回；每个测试都用由 Data/*.sql 新建的三个库
    /// </summary>
    [Collection("Database")]
    public class DalTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the three databases
        /// rebuilt from their .sql scripts and sees no rows left by another test.
        /// </summary>
        public DalTests()
        {
            Databases.Fresh();
        }

        /// <summary>
        /// Builds an active dish (flag_state 1) in category c1 with one value for id, id_sp and
        /// id_xtsp, so the three id columns never disagree.
        /// </summary>
        private static Tb_Shopsp Dish(string id, string bm, string mc, string zjm, string barcode, decimal dj_ls)
        {
            return new Tb_Shopsp { id = id, id_sp = id, id_xtsp = id, id_spfl = "c1", bm = bm, mc = mc, zjm = zjm, barcode = barcode, dj_ls = dj_ls, flag_state = 1 };
        }

        private static void SeedDishes()
        {
            List<Tb_Shopsp> dishes = new List<Tb_Shopsp>
            {
                Dish("p1", "1001", "宫保鸡丁", "gbjd", "690001", 28m),
                Dish("p2", "1002", "鱼香肉丝", "yxrs", "", 22m),
                Dish("p3", "1003", "鱼香茄子", "yxqz", "", 18m),
            };
            // p3 is flagged deleted so the listing and the searches below can show that they leave
            // it out; the search for 茄子 finds nothing.
            dishes[2].flag_delete = 1;
            // The XCASSISTDOWNLOAD DAL is used only for its transaction; DALs built with other
            // FlagDbType values later read these same rows.
            new Tb_ShopspDAL(FlagDbType.XCASSISTDOWNLOAD).ExecTransaction((conn, tran) =>
            {
                conn.Insert(new Tb_Spfl { id = "c1", mc = "热菜", path = "c1" }, tran);
                // 500 is the batch size; p2 has an empty barcode column and gets 690002 only
                // through tb_sp_barcode, which the barcode search is expected to find.
                conn.BatchInsert(dishes, 500, tran);
                conn.Execute("insert into tb_sp_barcode (id_sp, barcode, flag_delete) values ('p2', '690002', 0)", null, tran);
            });
        }

        /// <summary>
        /// Asserts the search succeeded and found exactly one dish (Single throws on zero or
        /// several), and returns that dish's id.
        /// </summary>
        private static string Found(BaseResult result)
        {
            Assert.True(result.Success);
            return ((List<Tb_Shopsp>)result.Data).Single().id;
        }

        [Fact]
        public void Bill_head_lines_and_payments_are_saved_in_one_transaction()
        {
            // Head, lines and payment agree: 2 x 10 + 1 x 10 = 30, matching je_mxtotal, je_ys,
            // je_ss and the single 30 cash payment.
            Td_Pos_1 head = new Td_Pos_1 { id = "b1", id_shop = "s1", dh = "D001", id_lszd = "z1", id_lsjb = "j1", bm_djlx = "LS010", je_mxtotal = 30m, je_ys = 30m, je_ss = 30m };
            List<Td_Pos_2> body = new List<Td_Pos_2>
            {
                new Td_Pos_2 { id = "l1", id_bill = "b1", xh = 1, id_shopsp = "p1", id_sp = "p1", sl = 2m, dj = 10m, je = 20m },
                new Td_Pos_2 { id = "l2", id_bill = "b1", xh = 2, id_shopsp = "p2", id_sp = "p2", sl = 1m, dj = 10m, je = 10m },
            };
            List<Td_Pos_Sk> sks = new List<Td_Pos_Sk> { new Td_Pos_Sk { id = "k1", id_bill = "b1", xh = 1, id_pay = "cash", je = 30m } };
            Td_Pos_1DAL dal = new Td_Pos_1DAL(FlagDbType.SQLite);

            dal.ExecTransaction((conn, tran) =>
            {
                conn.Insert(head, tran);
                conn.BatchInsert(body, 500, tran);
                conn.BatchInsert(sks, 500, tran);
            });
            // The second transaction inserts b2 and then throws; ExecTransaction is expected to
            // roll back and let the exception through, which is why b2 must be absent afterwards.
            Assert.Throws<InvalidOperationException>(() => dal.ExecTransaction((conn, tran) =>
            {
                conn.Insert(new Td_Pos_1 { id = "b2", dh = "D002", id_lszd = "z1", id_lsjb = "j1", bm_djlx = "LS010" }, tran);
                throw new InvalidOperationException();
            }));

            Assert.Equal("D001", dal.GetItem(new { id = "b1" }).dh);
            Assert.Null(dal.GetItem(new { id = "b2" }));
            Assert.Equal(30m, new Td_Pos_2DAL(FlagDbType.XCASSISTUPLOAD).GetList(new { id_bill = "b1" }).Sum(t => t.je));
            Assert.Equal("cash", new Td_Pos_SkDAL(FlagDbType.XCASSISTUPLOAD).GetItem(new { id_bill = "b1" }).id_pay);
        }

        [Fact]
        public void Member_is_added_updated_and_found_by_card_phone_tail_and_name()
        {
            // Member class f1 must exist first, because Get is expected to return its name 金卡 as
            // mc_hyfl together with the member.
            new Tb_HyflDAL(FlagDbType.Main).ExecTransaction((conn, tran) => conn.Insert(new Tb_Hyfl { id = "f1", mc = "金卡", zk = 0.9m }, tran));
            Tb_HyDAL dal = new Tb_HyDAL(FlagDbType.Main);
            Tb_Hy member = new Tb_Hy { id = "h1", id_shop = "s1", name = "张三", membercard = "C001", phone = "13800001234", id_hyfl = "f1" };

            Assert.Equal(1, dal.Add(member));
            member.name = "张三丰";
            Assert.True(dal.Update(member));

            Assert.Equal("金卡", dal.Get("C001").Single().mc_hyfl);
            // GetForLast matches the end of the phone number (13800001234 ends in 1234), and
            // GetForName matches part of the name as it stands after the update.
            Assert.Equal("h1", dal.GetForLast("1234").Single().id);
            Assert.Equal("张三丰", dal.GetForName("三丰").Single().name);
        }

        [Fact]
        public void Dishes_of_a_category_leave_out_deleted_ones_and_take_a_new_price()
        {
            SeedDishes();
            Tb_ShopspDAL dal = new Tb_ShopspDAL(FlagDbType.system11);

            // p3 is in c1 but deleted, so only p1 and p2 come back; the ids are sorted because the
            // query's own order is not asserted.
            Assert.Equal(new[] { "p1", "p2" }, dal.GetListByIdSpfl("c1").Select(t => t.id).OrderBy(t => t));
            Assert.Equal("宫保鸡丁", dal.GetList(new { id = "p1" }).Single().mc);
            Tb_Shopsp dish = dal.GetItem(new { id = "p1" });
            dish.dj_ls = 30m;
            Assert.True(dal.Update(dish));
            Assert.Equal(30m, dal.GetItem(new { id = "p1" }).dj_ls);
        }

        [Fact]
        public void Dish_searches_find_by_barcode_code_name_and_mnemonic()
        {
            SeedDishes();

            Assert.Equal("p1", Found(new SearchBarcodeDAL(FlagDbType.Main).Search("690001")));
            Assert.Equal("p2", Found(new SearchBarcodeDAL(FlagDbType.Main).Search("690002")));
            // "100" is part of 1001, 1002 and 1003; a count of 2 shows the deleted p3 is left out
            // of the code search too.
            Assert.Equal(2, ((List<Tb_Shopsp>)new SearchBmDAL(FlagDbType.Main).Search("100").Data).Count);
            Assert.Equal("p2", Found(new SearchMcDAL(FlagDbType.Main).Search("肉丝")));
            // bj is not a prefix of gbjd, so the mnemonic search matches inside the text; 茄子 below
            // names only the deleted p3, so that search fails.
            Assert.Equal("p1", Found(new SearchZjmDAL(FlagDbType.Main).Search("bj")));
            Assert.False(new SearchMcDAL(FlagDbType.Main).Search("茄子").Success);
        }

        [Fact]
        public void Table_state_is_added_then_marked_in_use_with_its_bill()
        {
            // Both tables exist, but only t1 gets a state row; GetUsedList must return just t1
            // together with the id_bill of its state.
            new Tb_DinnertableDAL(FlagDbType.Main).ExecTransaction((conn, tran) =>
                conn.BatchInsert(new List<Tb_Dinnertable> { new Tb_Dinnertable { id = "t1", mc = "A1" }, new Tb_Dinnertable { id = "t2", mc = "A2" } }, tran));
            Tb_Dinnertable_StateDAL dal = new Tb_Dinnertable_StateDAL(FlagDbType.Main);

            Assert.Equal(1, dal.Add(new Tb_Dinnertable_State { id = "st1", dinnertable = "t1", flag_state = 1, id_bill = "", dh_ls = "", maindinnertable = "" }));
            Tb_Dinnertable_State state = dal.GetItem(new { dinnertable = "t1" });
            // flag_state goes from 1 to 2 with bill b1 attached, which is the change that puts t1
            // in the used list.
            state.flag_state = 2;
            state.id_bill = "b1";
            Assert.True(dal.Update(state));

            Tb_Dinnertable_Query used = new Tb_DinnertableDAL(FlagDbType.Main).GetUsedList().Single();
            Assert.Equal("t1", used.id);
            Assert.Equal("b1", used.id_bill);
        }

        [Fact]
        public void Tables_are_paged_in_sort_order_under_the_screens_conditions()
        {
            // sort_id runs opposite to id (t1..t5 get 5..1), so sorting gives t5, t4, t3, t2, t1,
            // and page index 1 of size 2 counts from zero: t3, t2.
            List<Tb_Dinnertable> tables = Enumerable.Range(1, 5).Select(i => new Tb_Dinnertable { id = "t" + i, mc = "A" + i, id_area = "a1", sort_id = 6 - i }).ToList();
            // t6 would sort first with sort_id 0, so only the flag_delete condition in ht keeps it
            // out; five rows at two per page give 3 pages.
            tables.Add(new Tb_Dinnertable { id = "t6", mc = "A6", id_area = "a1", sort_id = 0, flag_delete = 1 });
            new Tb_DinnertableDAL(FlagDbType.Main).ExecTransaction((conn, tran) => conn.BatchInsert(tables, tran));
            Hashtable ht = new Hashtable { { "a.id_area", "a1" }, { "a.flag_stop", 0 }, { "a.flag_delete", 0 } };

            PageData<Tb_Dinnertable_Query> page = new Tb_DinnertableDAL(FlagDbType.Main).GetPage(new PageParameters { PageIndex = 1, PageSize = 2, OrderBy = "sort_id" }, ht);

            Assert.Equal(3, page.PageCount);
            Assert.Equal(new[] { "t3", "t2" }, page.Data.Select(t => t.id));
        }

        [Fact]
        public void Setting_is_replaced_by_its_code()
        {
            Ts_LocalDAL dal = new Ts_LocalDAL(FlagDbType.Main);

            // Adding print twice keeps one row holding the later value, so Get() counts 2
            // settings, not 3.
            dal.Add(new Ts_Local { bm = "print", value = "0" });
            dal.Add(new List<Ts_Local> { new Ts_Local { bm = "print", value = "1" }, new Ts_Local { bm = "open_speech", value = "1" } });

            Assert.Equal("1", dal.Get("print").value);
            Assert.Equal(2, dal.Get().Count);
        }

        [Fact]
        public void Demo_flag_is_read_from_and_written_to_Setting_ini()
        {
            string ini = AppDomain.CurrentDomain.BaseDirectory + "Setting.ini";    // 同 BaseDAL._IsDemo 的路径
            try
            {
                // IsDemo appears in two sections; _IsDemo must read the LoginType one (1, with
                // spaces around the equals sign), not the Remember one (0).
                File.WriteAllText(ini, "[Remember]\r\nIsDemo=0\r\nKey=u1\r\n[LoginType]\r\nIsDemo = 1\r\n");
                Assert.True(BaseDAL<Tb_Shop>._IsDemo);
                // After SetValue rewrites only LoginType, _IsDemo reads false, so the flag is read
                // from the file each time, and the Remember key survives the rewrite.
                new IniUtils(ini).SetValue("LoginType", "IsDemo", "0");
                Assert.False(BaseDAL<Tb_Shop>._IsDemo);
                Assert.Equal("u1", new IniUtils(ini).GetValue("Remember", "Key"));
            }
            finally
            {
                // Removed even when an assertion fails, so the demo flag does not reach other
                // tests that read Setting.ini.
                File.Delete(ini);
            }
        }
    }
}
