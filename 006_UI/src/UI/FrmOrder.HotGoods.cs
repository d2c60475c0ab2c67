/*
 * Supplies the order form's hot-goods pane and cart helpers. The hot-goods title and sort order
 * come from local settings, and the hot-goods list comes from its own BLL. The category helpers
 * walk the form's shared `_list` of categories by `id_father` links, where "0" marks a top-level
 * node. Clicking a label in a cart line expands that line to show its meal items and collapses the
 * other lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using UI.TcpOrder;
using Utility;
using Promote;
using log4net;
using System.Drawing.Drawing2D;

namespace UI
{
    public partial class FrmOrder : FormBase
    {
        private string HotSpTitle()
        {
            // Reads every local setting fresh on each call instead of using the `_locals` field.
            List<Ts_Local> locals = new Ts_LocalBLL().Get();
            // Gives the title only when `hotspstart` is "1"; otherwise it gives an empty string,
            // and it gives null if `hotsptitle` is absent.
            return locals.FirstOrDefault(t => t.bm == "hotspstart")?.value == "1" 
				? locals.FirstOrDefault(t => t.bm == "hotsptitle")?.value 
				: "";
        }
		
		private List<Tb_Shopsp_Query> HotSpInfo()
        {
            List<Tb_Shopsp_Query> list = new Tb_HotshopspBLL().GetList();
            if (list.Count >= 0)
            {
                // The `sporderby` setting picks the sort; "0", an unknown value or a missing
                // setting all fall back to the `xh` order.
                switch (_locals.Get().FirstOrDefault(a => a.bm == "sporderby")?.value)
                {
                    case "bm":
                        list = list.OrderBy(a => a.bm).ToList();
                        break;
                    case "dj_ls_asc":
                        list = list.OrderBy(a => a.dj_ls).ToList();
                        break;
                    case "dj_ls_desc":
                        list = list.OrderByDescending(a => a.dj_ls).ToList();
                        break;
                    case "0":
                        list = list.OrderBy(a => a.xh).ToList();
                        break;
                    default:
                        list = list.OrderBy(a => a.xh).ToList();
                        break;
                }
                // 去重
                list = list.GroupBy(x => x.id_xtsp).Select(y => y.First()).ToList();
                return list;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Appends all descendants of `pId` to `reList` depth-first, each child followed by its own
        /// subtree, and returns that same list.
        /// </summary>
        private List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList)
        {
            foreach (Tb_Spfl v in _list)
            {
                if (v.id_father == pId)
                {
                    reList.Add(v);
                    if (ifChilds(v.id)) { getChildList(v.id, reList); }
                }
            }
            return reList;
        }
        private bool ifChilds(string pId)
        {
            bool result = false;
            foreach (Tb_Spfl v in _list)
            {
                if (v.id_father == pId)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Climbs to the top-level ancestor. For C→B→A→"0", the call on C recurses with A, sees A's
        /// parent is "0", and returns A. It returns `pId` when the parent is "0" or is not in
        /// `_list`.
        /// </summary>
        private string getspfl_father(string pId)
        {
            var g = _list.FirstOrDefault(a => a.id == pId);//不存在返回null
            string f_id = g.id_father;
            if (f_id != "0")
            {
                var aa = _list.FirstOrDefault(a => a.id == f_id);//不存在返回null
                if (aa != null)
                {
                    return aa.id_father != "0" ? getspfl_father(aa.id_father) : aa.id;
                }
            }
            return pId;
        }

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Label lbl)
            {
                // The label sits two levels inside its cart-line panel `p`.
                Control p = lbl.Parent.Parent;
                foreach (var item in p.Parent.Controls)
                {
                    if (item is FlowLayoutPanel FlowLayout && !FlowLayout.Equals(p))
                    {
                        FlowLayout.Height = BuildLineControls.item_height;
                        FlowLayout.Controls.Find("action", true).FirstOrDefault().Visible = false;
                        p.Controls.Find("meal", true).FirstOrDefault().Visible = false;
                    }
                }
                Control union = p.Controls.Find("meal", true).FirstOrDefault();
                var count = union == null ? 0 : union.Controls.Count;
                // A collapsed line, or one already at its expanded height, gets the expanded
                // height. With 3 meal items that is `item_height` + 60; any other height resets
                // the line to collapsed.
                if (p.Height == BuildLineControls.item_height || p.Height == BuildLineControls.item_height + 20 * count)
                {
                    p.Height = BuildLineControls.item_height + 20 * count;
                    union.Visible = count > 0;
                }
                else
                {
                    p.Height = BuildLineControls.item_height;
                    union.Visible = false;
                }
                // Once the cart reaches a page and this line's `TabIndex` is a multiple of the
                // page size, it scrolls down past the current view; otherwise it returns to the
                // top.
                if (this._lines.Count >= this._pagesize && p.TabIndex % _pagesize == 0)
                {
                    Point p2 = new Point(0, flpCart.Height - flpCart.AutoScrollPosition.Y);
                    flpCart.AutoScrollPosition = p2;
                }
                else
                {
                    Point p2 = new Point(0, 0);
                    flpCart.AutoScrollPosition = p2;
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
