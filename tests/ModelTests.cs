/*
 * Checks two Model and DAL pieces on their own: the PageList paging query over an in-memory SQLite
 * table, and the defaults a layout JSON gets for sections it leaves out.
 */
using System.Collections;
using System.Data.SQLite;
using DAL;
using Model;
using Newtonsoft.Json;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// Model：分页查询条件、收银界面布局
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void Table_page_applies_text_and_like_conditions_and_counts_pages()
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=:memory:"))
            {
                conn.Open();
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "create table t (name varchar(40), flag_state int, sort_id int);"
                        + "insert into t values ('A1', 1, 2), ('A2', null, 1), ('A3', 2, 3), ('B1', 1, 4);";
                    cmd.ExecuteNonQuery();
                }
                PageParameters pcp = new PageParameters { ShowField = "name", Sql = "t", OrderBy = "sort_id", PageIndex = 0, PageSize = 1 };
                // Rows kept are A1 (flag 1) and A2 (flag null); A3 fails the text condition and B1
                // the like on name. With PageSize 1 that makes 2 pages, and ordering by sort_id
                // puts A2 (1) before A1 (2) on page 0.
                Hashtable ht = new Hashtable
                {
                    { "__", SCBuild.Text("(flag_state=1 or flag_state is null)") },
                    { "name", SCBuild.Like("A") }
                };

                PageData<TableEntity> page = conn.PageList<TableEntity>(pcp, ht);

                Assert.Equal(2, page.PageCount);
                Assert.Equal("A2", Assert.Single(page.Data).name);
            }
        }

        [Fact]
        public void Layout_file_without_ticket_area_keeps_default_line_fonts()
        {
            // Only goods_Area.items.column_count is given; ticket_Area is absent yet must come
            // back with positive line fonts and bz visible.
            Jsontemplate layout = JsonConvert.DeserializeObject<Jsontemplate>("{\"goods_Area\":{\"items\":{\"column_count\":5}}}");

            Assert.Equal(5, layout.goods_Area.items.column_count);
            Assert.Equal(0, layout.goods_Area.items.goods_mc.width);
            Assert.True(layout.ticket_Area.items.goods_name.font_size > 0);
            Assert.True(layout.ticket_Area.items.old_sum.font_size > 0);
            Assert.Equal("1", layout.ticket_Area.items.bz.visible);
        }
    }
}
