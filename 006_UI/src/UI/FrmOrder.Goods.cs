/*
 * Drives the dish grid and dish selection of the ordering form. BindGoods pages a dish list into
 * prebuilt tiles; the list is the current category, the hot list or a search result. Tile clicks,
 * typed keywords and scanned codes all lead to SearchValue and then to ViewLine. ViewLine turns
 * the chosen dish into a cart line through taste choice, weighing, manual pricing, the sell-out
 * check and optional merging, then reprices the cart and redraws it on its last page. Set meals
 * (flag_type 2) go to ShowMealList instead, and keywords of 16 or more characters are tried as
 * payment codes against the bill that CurBill builds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using BLL;
using Model;
using Utility;
using Model.ViewModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Promote.Experience;
using log4net;
using Utility.Printer;
using Utility.Printer.Element;
using EDI.Weight.BD.BT200;
using Utility.Weight.BD.BT200;
using System.Data;
using WMPLib;

namespace UI
{
    /// <summary>
    /// 菜品点餐菜单 
    /// </summary>
    public partial class FrmOrder : FormBase
    {
        /// <summary>
        /// Fills the goods tiles for the page _goodsIndex. A non-null _temp is shown as given;
        /// otherwise the list comes from _categoryId, with "0" meaning the hot list. Tiles without
        /// a dish are hidden, and each visible tile carries its dish in Tag for Goods_MouseDown.
        /// </summary>
        private void BindGoods(List<Tb_Shopsp> _temp = null)
        {
            panelMeal.Visible = false;
            Tb_ShopspBLL shopBll = new Tb_ShopspBLL();

            List<Tb_Shopsp> list = new List<Tb_Shopsp>();
            // A passed list, even an empty one, bypasses the category lookup, so a search result
            // stays on screen until BindGoods(null) is called.
            if (_temp != null)
                list = _temp ?? new List<Tb_Shopsp>();
            else
            {
                if (_categoryId != "0")
                    list = shopBll.GetListByIdSpfl(_categoryId);
                else
                {//热销菜品
                    // Hot items come back as the query type and are mapped to Tb_Shopsp so that
                    // both sources share the filter and paging below.
                    list = HotSpInfo().Mapper<Tb_Shopsp, Model.Tb_Shopsp_Query>();
                }
            }
            // Rows with flag_czfs 3 are dropped before counting, so they never reach a tile or the
            // page count.
            list = list.Where(a => a.flag_czfs != 3).ToList();//屏蔽加料的菜品
            // GoodsPage_MouseDown uses this count to find the last page.
            _goodsCount = list.Count;
            // 生成按钮
            _goodsSize = new BuildSpsControls().Build(flpGoods,false);
            // 当前页菜品
            List<Tb_Shopsp> shopList = list.Skip(_goodsIndex * _goodsSize).Take(_goodsSize).ToList();

            // An empty current page shows the NotData placeholder; this also happens when
            // _goodsIndex points past the end of a shorter list.
            if (shopList == null || shopList.Count <= 0)
                NotData.Visible = true;
            else
                NotData.Visible = false;

            #region 读取本地图片
            // When the picture folder does not exist, path_files stays null and every tile falls
            // back to the default image.
            FileInfo[] path_files = null;
            var img_path = PublicUtil.PicPath;
            if (Directory.Exists(img_path))
            {
                DirectoryInfo folder = new DirectoryInfo(img_path);
                path_files = folder.GetFiles();
            }
            #endregion

            // Walks every prebuilt tile, not just the dishes, so tiles left over from a fuller
            // page are hidden.
            for (int i = 0; i < flpGoods.Controls.Count; i++)
            {
                Tb_Shopsp model = null;
                if (shopList.Count > i)//是否已经有数据可循环
                {
                    model = shopList[i];
                }

                var o = flpGoods.Controls[i];
                if (model == null)
                {
                    o.Visible = false;
                    continue;
                }
                o.Visible = true;

                // The tile parts are found by name anywhere inside the tile.
                var mc = o.Controls.Find("mc", true).FirstOrDefault();
                var dj = o.Controls.Find("dj", true).FirstOrDefault();
                var im = o.Controls.Find("im", true).FirstOrDefault();
                var minsl = o.Controls.Find("minsl", true).FirstOrDefault();
                var gq = o.Controls.Find("gq", true).FirstOrDefault();
                var flag_tc = o.Controls.Find("flag_tc", true).FirstOrDefault();
                var cz = o.Controls.Find("cz", true).FirstOrDefault();
                var js = o.Controls.Find("js", true).FirstOrDefault();
                // The badges show from the dish flags: set meal when flag_type is 2, and weighed
                // when flag_czfs is 1.
                flag_tc.Visible = model.flag_type == 2;
                cz.Visible = model.flag_czfs == 1;
                js.Visible = model.flag_czfs == 3;

                // A set meal also shows the sold-out badge when any of its groups has a required
                // product that is sold out. This runs one group query per visible tile.
                var meals = new BLL.Tb_Sp_Tc_GroupBLL().GetList(model.id_sp).Any(s => s.products.Any(p => p.flag_gq == 1 && p.flag_must == 1));

                // The sold-out badge only marks the tile; Goods_MouseDown is where a sold-out dish
                // is actually refused.
                if (model.flag_gq == 1 || meals)
                    gq.Visible = true;
                else
                    gq.Visible = false;
                if (model.sl_minxs > 0)
                    minsl.Visible = true;
                else
                    minsl.Visible = false;

                mc.Text = model.mc ?? "";
                dj.Text = $"¥{model.dj_ls.Digit(_dj_digit)}";
                // Example: sl_minxs 2 gives "2" followed by the translated "份起" suffix.
                minsl.Text = $"{model.sl_minxs}{"份起".GetLanguageText()}";

                #region 读取本地图片
                if (im.Visible == true)
                {
                    // The image match is the first file whose name contains id_sp, so an id that
                    // is a substring of another dish's file name can pick up that file.
                    var file = path_files?.FirstOrDefault(t => t.Name.Contains(model.id_sp));
                    if (file != null)
                    {
                        im.BackgroundImage = file.FullName.ReadImageFile() ?? Resources.image_default;
                        im.BackgroundImageLayout = ImageLayout.Stretch;
                        im.BackColor = Color.Transparent;
                    }
                    else
                    {
                        im.BackgroundImage = Resources.image_default;
                        im.BackgroundImageLayout = ImageLayout.Center;
                        im.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                    }
                }
                #endregion
     
                // Handlers are removed before they are added because BindGoods runs again on every
                // page, search and category change. Without the removal each rebind would stack
                // another Goods_MouseDown. Only the first two levels of child controls are wired
                // and tagged.
                foreach (var item in o.Controls)
                {
                    var control = item as Control;
                    control.MouseDown -= Goods_MouseDown;
                    control.MouseDown += Goods_MouseDown;
                    control.Tag = model;
                    foreach (var subItem in control.Controls)
                    {
                        var subControl = subItem as Control;
                        subControl.MouseDown -= Goods_MouseDown;
                        subControl.MouseDown += Goods_MouseDown;
                        subControl.Tag = model;
                    }
                }
            }
        }

        /// <summary>
        /// Previous steps back a page; any other sender steps forward. Both stop at the first or
        /// last page without rebinding.
        /// </summary>
        private void GoodsPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(Previous))
            {
                if (_goodsIndex < 1)
                    return;
                _goodsIndex--;
            }
            else
            {
                // Ceiling division: 25 dishes with 12 per page give (25 + 11) / 12 = 3 pages, so
                // the highest index is 2.
                int pagecount = (_goodsCount + _goodsSize - 1) / _goodsSize;
                if (_goodsIndex >= pagecount - 1)
                    return;
                _goodsIndex++;
            }
            // Paging rebinds from the category or hot list, not from a search list passed earlier.
            BindGoods(null);
        }
        /// <summary>
        /// Tile click handler, which reads the dish back from the clicked control's Tag.
        /// </summary>
        private void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            Control c = sender as Control;
            if (c != null)
            {
                if ((c.Tag as Tb_Shopsp) is Tb_Shopsp model)
                {
                    // A sold-out dish is refused here, before any line is built.
                    if (model.flag_gq == 1)
                    {
                        using (var msg = new Messages("该菜品已售罄", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    // Passing the model skips the search and goes straight to adding the dish.
                    SearchValue(model, null);
                    searchText.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Adds a dish to the order. A given model is used directly. Otherwise str is searched:
        /// autosearch 1 only refreshes the grid, one hit is taken as is, and several hits open a
        /// picker. Set meals (flag_type 2) get a line built here for ShowMealList; every other dish
        /// goes through ViewLine.
        /// </summary>
        private void SearchValue(Tb_Shopsp model, string str, byte autosearch = 0)
        {
            if (model == null)
            {

                var res = new SearchGoodsBLL().Search(str);

                if (res.Success)
                {

                    List<Tb_Shopsp> spList = res.Data as List<Tb_Shopsp>;
                    // Keeps only rows whose id_sp equals id_xtsp, then drops flag_czfs 3 rows the
                    // same way BindGoods does.
                    spList = spList.Where(t => t.id_sp == t.id_xtsp).ToList();

                    spList = spList.Where(a => a.flag_czfs != 3).ToList();//屏蔽加料的菜品

                    // Live-search mode shows the hits in the grid and adds nothing, because model
                    // stays null.
                    if (autosearch == 1)
                    {
                        BindGoods(spList);
                    }
                    else
                    {

                        // The sold-out check applies only to a single hit; a dish chosen from the
                        // picker is not checked here.
                        if (spList.Count == 1)
                        {
                            model = spList.FirstOrDefault();

                            if (model.flag_gq == 1)
                            {
                                using (var msg = new Messages($"菜品({model.mc})已售罄", true, false))
                                {
                                    msg.ShowDialog(this);
                                }
                                return;
                            }
                        }
                        else
                        {
                            // The picker opens for zero hits as well as for several. Model stays
                            // null unless TransfEvent returns a choice.
                            using (var frm = new FrmSearchFood(spList))
                            {
                                frm.TransfEvent += r => { model = r; };
                                frm.ShowDialog(this);
                                frm.Dispose();
                            }
                        }
                    }

                    if (model != null)
                    {
                        if (model.flag_type == 2)
                        {
                            Line line = model.Mapper<Line>();
                            // A minimum quantity of 0 means one portion. Example: dj_ls 12.5 and
                            // sl_minxs 2 give sl 2, je 25 and je_zk 25 with zk 1.
                            line.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                            line.zk = 1;
                            line.dj_ls = model.dj_ls.Digit(_dj_digit);
                            line.dj = model.dj_ls.Digit(_dj_digit);
                            line.id_shopsp = model.id;
                            line.dw = model.dw;
                            line.je = (line.dj * line.sl).Digit(_je_digit);
                            line.je_ys = line.je;
                            line.je_zk = (line.dj * line.sl * line.zk).Digit(_zk_digit);
                            line.is_dj_hy = 0;
                            line.bz = String.Empty;
                            line.taste = string.Empty;
                            line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            ShowMealList(line);
                            Log.Info($"选中菜品 ID:{_line.id} 编码:{_line.bm}  名称:{_line.mc} 数量:{_line.sl} 单价:{_line.dj} 金额:{_line.je} 折扣:{_line.zk} 原价:{_line.dj_ls} 促销:{_line.je_yh_cx} 特价:{_line.dj_tj_cx} 会员价:{_line.dj_hy}");
                            return;
                        }
                        ViewLine(model);
                    }
                }
                else
                {
                    // A failed live search clears the grid with an empty list instead of showing a
                    // message.
                    if (autosearch == 1)
                    {
                        BindGoods(new List<Tb_Shopsp>());
                        return;
                    }
                    using (var msg = new Messages("没找到相关菜品", false))
                    {
                        msg.ShowDialog();
                    }
                }

            }
            else
            {
                // Same set-meal line as above, but built for a dish clicked on a tile.
                if (model.flag_type == 2)
                {
                    Line line = model.Mapper<Line>();
                    line.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                    line.zk = 1;
                    line.dj_ls = model.dj_ls.Digit(_dj_digit);
                    line.dj = model.dj_ls.Digit(_dj_digit);
                    line.id_shopsp = model.id;
                    line.dw = model.dw;
                    line.je = (line.dj * line.sl).Digit(_je_digit);
                    line.je_ys = line.je;
                    line.je_zk = (line.dj * line.sl * line.zk).Digit(_zk_digit);
                    line.is_dj_hy = 0;
                    line.bz = String.Empty;
                    line.taste = string.Empty;
                    ShowMealList(line);
                    return;
                }
                ViewLine(model);
            }

        }

        /// <summary>
        /// 支付工厂名称前缀（空为扫码支付 payfactory）
        /// </summary>
        private string _pay_bm = string.Empty;

        /// <summary>
        /// 当前单据（同交给付款界面的点餐内容）：_head、_body、_lines、_table，auth_code 为搜索框里扫入的付款码；生成失败时为 null
        /// </summary>
        private System.Collections.Hashtable CurBill
        {
            // Recomputed on each read, including the payment code typed at that moment. A failed
            // BillController pass yields null instead of throwing.
            get
            {
                // The local starts out as the same list as _lines. If Process replaces it through
                // ref, only the local changes, but edits to shared line objects also show in
                // _lines.
                var lines = _lines;
                Td_Pos_1 head = new Td_Pos_1();
                List<Td_Pos_2> body = new List<Td_Pos_2>();
                var dabaoFee = default(decimal);
                // The packaging fee is only charged when _flag_type is 2. Example: two lines of
                // quantity 1 with dj_dabao 1.5 give 3.
                if (_flag_type == 2)
                {
                    dabaoFee = lines.Sum(s => s.sl * s.dj_dabao).Digit(_je_digit);
                }
                var ht = new System.Collections.Hashtable
                {
                    { "_member", _member },
                    { "_user", _user },
                    { "_table", null },
                    { "_paihao", _paihao },
                    { "_bz", _bz },
                    { "_flag_type", _flag_type },
                    { "_je_cl", 0 },
                    { "_zk", 1 },
                    { "_je_yhzd", 0 },
                    { "shishou", Decimal.Zero },
                    { "yingshou", Decimal.Zero },
                    { "zhaoling", 0 },
                    { "dabaoFee", dabaoFee },
                    { "_flag_channel", 1 },
                    { "pay_type", "scan" }
                };
                // Head and body start empty and are filled by Process from the settings table and
                // the lines.
                var br = new BillController().Process(ht, ref lines, ref head, ref body);
                if (!br.Success)
                {
                    Log.Info("扫付款码生成单据失败 " + br.Message.FirstOrDefault());
                    return null;
                }
                return new System.Collections.Hashtable
                {
                    { "_head", head },
                    { "_body", body },
                    { "_lines", lines },
                    { "_table", null },
                    { "auth_code", searchText.Text.Trim() }
                };
            }
        }

        /// <summary>
        /// Search box handler. Input of 16 or more characters is tried as a payment code. A
        /// positive price at or below the no-code limit becomes an unlisted item. Anything else is
        /// searched by name or code.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            var keyword = searchText.Text.Trim();

            if (string.IsNullOrEmpty(keyword))
                return;

            if (keyword.Length >= 16)
            {
                // Only the three payment methods with these bm values are considered, ordered
                // POS_HBZF, then HYFQ, then CARD, so the first match below follows that order.
                _pays = new Tb_PayBLL().Get()
                    .Where(t => t.bm == "POS_HBZF" || t.bm == "HYFQ" || t.bm == "CARD")
                    .OrderBy(t => t.bm == "POS_HBZF" ? 0 : (t.bm == "HYFQ" ? 1 : 2))
                    .ToList();

                // The code is mapped to a payment flag_type. If no loaded method has that flag,
                // nothing happens and the text stays in the box.
                int flag_type = (int)CodeTranslator.To(keyword);
                if (_pays.FirstOrDefault(t => t.flag_type == flag_type) != null)
                {
                    // CheckJZ must pass before any payment starts.
                    if (CheckJZ() == false)
                        return;
                    this.DoWorkAsync(p =>
                    {
                        // The factory is chosen by name "{_pay_bm}payfactory". CurBill is read
                        // when this work runs, so a failed bill passes null to the payment.
                        return new PayFactory().Create($"{_pay_bm}payfactory").LodopPrint(this, CurBill, _member, _pays.FirstOrDefault(t => t.flag_type == flag_type), p);
                    }, p =>
                    {
                        if (p.Success)
                        {
                            using (var frm = new UI.FrmPayed(null, p.Code))
                            {
                                frm.ShowDialog(this);
                            }
                        }
                    });
                }
            }
            else//扫码操作
            {
                // Sale of unlisted items is enabled only when the limit is above zero.
                if (_nocodesale_maxdj > 0)
                {
                    if (decimal.TryParse(keyword, out decimal price))
                    {
                        // Example: with a limit of 100, "35.5" becomes a 35.5 item, while "150" or
                        // a 13-digit barcode falls through to the normal search.
                        if (price <= _nocodesale_maxdj && price > 0)
                        {
                            tb_shopsp.id_shop = "0";
                            tb_shopsp.id = "0";
                            tb_shopsp.id_spfl = "0";
                            // id_sp "0" marks the unlisted item, and the merge step in ViewLine
                            // never merges such lines.
                            tb_shopsp.id_sp = "0";
                            tb_shopsp.id_kcsp = "";
                            tb_shopsp.bm = "";
                            tb_shopsp.mc = "无码商品";
                            tb_shopsp.gg = "个";
                            tb_shopsp.cd = "";
                            tb_shopsp.zjm = "";
                            tb_shopsp.yxq = 0;
                            tb_shopsp.barcode = "";
                            tb_shopsp.zhl = 1;
                            tb_shopsp.dw = "";
                            tb_shopsp.dj_ls = price;
                            tb_shopsp.dj_hy = price;
                            tb_shopsp.dj_jh = 0;
                            tb_shopsp.dj_ps = 0;
                            tb_shopsp.dj_pf = 0;
                            tb_shopsp.flag_czfs = 0;
                            tb_shopsp.flag_state = 1;
                            tb_shopsp.rq_create = DateTime.Now.ToString();
                            tb_shopsp.flag_delete = 0;
                            tb_shopsp.bz = "";
                            tb_shopsp.color = "";
                            tb_shopsp.size = "";
                            tb_shopsp.id_xtsp = "";
                            tb_shopsp.flag_nozk = 0;
                            tb_shopsp.flag_nojf = 0;
                            tb_shopsp.id_shop_create = "";
                            tb_shopsp.flag_type = 1;
                            tb_shopsp.dj_ls_min = 0;
                            tb_shopsp.dj_hy2 = 0;
                            tb_shopsp.dj_hy3 = 0;
                            tb_shopsp.dj_pf2 = 0;
                            tb_shopsp.dj_pf3 = 0;
                            tb_shopsp.dj_pf4 = 0;
                            tb_shopsp.id_gys = "";
                            tb_shopsp.sort_id = 0;
                            tb_shopsp.gg_sort_id = 0;
                            tb_shopsp.flag_gq = 0;
                            tb_shopsp.dj_dabao = 0;

                            // The shared tb_shopsp field is overwritten on each unlisted sale, and
                            // ViewLine reads it from there.
                            ViewLine(tb_shopsp);
                            searchText.Text = "";
                            return;
                        }
                    }
                }

                searchText.Text = string.Empty;
                Log.Info($"搜索菜品关键字：{keyword}");
                // The box is cleared before searching, so the keyword survives only in the log.
                SearchValue(null, keyword);
            }
        }

        /// <summary>
        /// 展示菜品详情
        /// </summary>
        /// <param name="model"></param>
        private void ViewLine(Tb_Shopsp model)
        {
            // Loads every dish sharing this id_xtsp, used as the variant list, together with its
            // taste groups.
            List<Tb_Shopsp> shopList = new Tb_ShopspBLL().GetList(new { id_xtsp = model.id_xtsp });

            List<Tb_Taste_Group> groupList = new Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_xtsp);


            #region 弹出口味

            // The taste dialog opens when there is more than one variant or at least one taste
            // group. Cancelling it adds nothing.
            if ((shopList != null && shopList.Count > 1) || (groupList != null && groupList.Count > 0))
            {
                Line line = new Line
                {
                    id_shopsp = model.id,
                    id_xtsp = model.id_xtsp,
                    id_sp = model.id_sp,


                };

                using (var frm = new UI.FrmTaste(line, shopList))
                {
                    frm.TransfEvent += res =>
                    {
                        _line = res;
                    };
                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return;
                }
            }
            #endregion
            #region 不显示批菜的窗口
            else
            {
                // No choice is needed, so the line is built directly from the dish. A minimum
                // quantity of 0 becomes 1, and amounts are rounded with the form's digit settings.
                _line = model.Mapper<Line>();
                _line.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                _line.zk = 1;
                _line.dj_ls = model.dj_ls.Digit(_dj_digit);
                _line.dj = model.dj_ls.Digit(_dj_digit);
                _line.id_shopsp = model.id;
                _line.dw = model.dw;
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_je_digit);
                _line.is_dj_hy = 0;
                _line.bz = String.Empty;
                _line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            #endregion


            #region 称重菜
            decimal weight = 0;
            // Weighing applies only when the scale link setting is "1" and the line's flag_czfs is
            // 1.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
            {
                _frmScale.lblPrice.Text = _line.dj.Digit(_dj_digit).ToString();//单价
                // Display type "1" waits for a confirmed reading in a modal dialog; the other type
                // takes the current label values without asking.
                if (_dzc_show_type == "1")//新界面
                {
                    _frmScale.txtName.Text = _line.mc;//菜品名称
                    if (_frmScale.ShowDialog(this) != DialogResult.OK)
                        return;

                    decimal.TryParse(_frmScale.txtWeight.Text, out weight);
                    bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out bool isStable);

                    if (weight <= 0)
                    {
                        using (var msg = new Messages("重量不能为零", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    // With stability checking on, the Tag must parse to true; a missing or
                    // unparsable Tag also counts as unstable.
                    if (_dzc_is_read_wdzl == 1 && isStable == false)
                    {
                        using (var msg = new Messages("重量不稳定", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    // The minimum is compared with the raw scale reading, before the
                    // continuous-weighing subtraction.
                    decimal minsl = model.sl_minxs;
                    if (weight < minsl)
                    {
                        using (var msg = new Messages($"该商品{model.sl_minxs}起购", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                }
                else
                {
                    _frmScale.lblName.Text = _line.mc;//菜品名称
                    // A non-numeric weight label parses to 0 and is refused as zero weight.
                    decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                    bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out bool isStable);
                    if (weight <= 0)
                    {
                        using (var msg = new Messages("重量不能为零", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    if (_dzc_is_read_wdzl == 1 && isStable ==false)
                    {
                        using (var msg = new Messages("重量不稳定", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }

                    if (weight < model.sl_minxs)
                    {
                        using (var msg = new Messages($"该商品{model.sl_minxs}起购", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                }

                // In continuous weighing the scale holds several items, so the difference from the
                // running total is this item's weight. Example: a reading of 1.250 after a total
                // of 0.800 gives 0.450.
                if (_dzc_lxcz == 1)//连续称重
                {
                    weight = weight - result_last_weight;//本次重量=这次重量-上次重量
                }
                if (weight <= 0)
                {
                    using (var msg = new Messages("请放菜品后再操作", false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
            }

            // The net weight becomes the quantity, and the running total grows by it. Example:
            // 0.800 + 0.450 = 1.250, which matches the next gross reading.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
            {
                _line.sl = weight;
                if (_dzc_lxcz == 1)
                {
                    result_last_weight += weight;
                }
            }
            #endregion

            #region 改价
            // A price of 0 opens manual price entry; the dialog result replaces _line.
            if (_line.dj == 0)
            {
                using (var frm = new UI.FrmPrice(_line))
                {
                    frm.TransfEvent += line =>
                    {
                        _line = line;
                    };
                    frm.ShowDialog(this);
                }

                // A price still at 0 only triggers a warning, and the line is added anyway.
                if (_line.dj == 0)
                {
                    using (var msg = new Messages("单价为0,请检查是否正常", false))
                    {
                        msg.ShowDialog();
                    }
                }
            }
            #endregion

            #region 判断估清
            // The stock check runs unless the sell-out setting is "1". A failure stops before the
            // cart changes.
            if (SelloutFactory.is_shopsp_guqing != "1" && tb_Shopsp_SelloutBLL.Check_Sellout(_lines, _line).Success == false)
            {
                using (var msg = new Messages("菜品数量不足", true, false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            #endregion

            #region 同一菜品数量合并
            // Merging is on only when the local setting "mergextsp" is "1".
            string str = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;
            // Merges only with a line that has the same id_sp, taste, discount and remark, and
            // never for unlisted items.
            var find = _lines.FirstOrDefault(t => t.id_sp == _line.id_sp && t.taste == _line.taste && _line.zk == t.zk && _line.bz == t.bz && _line.id_sp != "0");
            if (find != null && str == "1")
            {
                // Example: the existing row has 2 and the new line has 1, so the row becomes 3.
                // _line then mirrors that total and its amounts are recomputed, but _line itself
                // is not added.
                find.sl += _line.sl;
                _line.sl = find.sl;
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_zk_digit);
            }
            else
            {
                if (_lines != null && _lines.Count > 0)
                {
                    // A new line gets the next sequence number: the highest xh plus one, or 1 in
                    // an empty cart.
                    _line.xh = _lines.Max(t => t.xh) + 1;
                }
                else
                {
                    _line.xh = 1;
                }

                _line.paihao = _paihao;
                _line.id = Guid.NewGuid().ToString();
                _lines.Add(_line);
                // The list is re-sorted by xh, which keeps display order equal to order of entry.
                _lines = _lines.OrderBy(t => t.xh).ToList();
            }
            #endregion

            PriceFactory priceFac = new PriceFactory();
            // 计算会员价格
            priceFac.Create().Execute(_member, ref _lines, false, false);
            // 重新计算折扣
            priceFac.Create().Execute(_member, ref _lines,true,false);

            // After adding, the cart jumps to its last page. Example: 9 lines at 4 per page give 3
            // pages, index 2, showing only the ninth line.
            int pagecount = (_lines.Count + _pagesize - 1) / _pagesize;
            _pageindex = pagecount - 1;
            List<Line> lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            // _line is passed as the line to highlight. After a merge it is a copy holding the
            // merged row's quantity.
            buildLine.Fill(flpCart,_lines, lines,_pagesize,_pageindex, _line, true, _flag_type);


            Log.Info($"选中菜品 ID:{_line.id} 编码:{_line.bm}  名称:{_line.mc} 数量:{_line.sl} 单价:{_line.dj} 金额:{_line.je} 折扣:{_line.zk} 原价:{_line.dj_ls} 促销:{_line.je_yh_cx} 特价:{_line.dj_tj_cx} 会员价:{_line.dj_hy}");
        }
    }
}
