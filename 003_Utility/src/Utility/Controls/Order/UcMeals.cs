/*
 * Builds a set-meal picker for one order line: a top bar with back and done buttons, a scrolling
 * body with a caption and a wrapping tile panel per group, and a tip label at the bottom. Each
 * product view model's isSelected flag holds the selection. The constructor presets it, Item_Click
 * toggles it within the group's select_2 limit, and ShowItem repaints the tile from it. Done
 * checks that every group has enough picks, then raises ComplateEvent with MealItem entries built
 * from the selected products.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model;

namespace Utility.Controls.Order
{
    /// <summary>
    /// 套餐选菜：按套餐组列出菜品，每组选 select_2 个（必选菜默认选中、售罄菜不能选），
    /// 点菜品触发 SelectEvent（选中后窗体设置口味），点"完成"把选中的菜品作为套餐明细触发 ComplateEvent，点"返回"触发 BackEvent
    /// </summary>
    public class UcMeals : UserControl
    {
        public delegate void BackDelegate();
        public delegate void SelectDelegate(MealProductInfoVM model);
        public delegate void ComplateDelegate(List<MealItem> items);

        /// <summary>
        /// 返回
        /// </summary>
        public event BackDelegate BackEvent;

        /// <summary>
        /// 选择（或取消）了一个菜品
        /// </summary>
        public event SelectDelegate SelectEvent;

        /// <summary>
        /// 套餐选择完成
        /// </summary>
        public event ComplateDelegate ComplateEvent;

        #region 变量
        /// <summary>
        /// Only its mc is read, for the title; a null line gives the title with an empty name.
        /// </summary>
        private readonly Line _line;
        private readonly List<MealGroupInfoVM> _groups;
        /// <summary>
        /// Maps each product to its tile so ShowItem can repaint it, while the tile's Tag points
        /// back to the product.
        /// </summary>
        private readonly Dictionary<MealProductInfoVM, XLabel> _items = new Dictionary<MealProductInfoVM, XLabel>();
        private readonly Label _lblTips;
        /// <summary>
        /// Tile backgrounds for the selected, normal and sold-out states, applied by ShowItem; the
        /// selected color is also the done button's.
        /// </summary>
        private static readonly Color ColorSelected = Color.FromArgb(85, 155, 225);
        private static readonly Color ColorNormal = Color.White;
        private static readonly Color ColorSellout = Color.FromArgb(228, 228, 228);
        #endregion

        public UcMeals(Line line, List<MealGroupInfoVM> groups)
        {
            _line = line;
            // A null group list gives an empty body, and Done then raises ComplateEvent with an
            // empty list.
            _groups = groups ?? new List<MealGroupInfoVM>();
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);

            #region 顶部：标题、返回、完成
            Panel top = new Panel { Dock = DockStyle.Top, Height = 56, BackColor = Color.FromArgb(242, 242, 242) };
            XLabel btnBack = new XLabel
            {
                Name = "btnBack",
                Text = "返回",
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new Size(90, 40),
                Location = new Point(10, 8),
                _BackColor = Color.White,
                _Border = 1,
                _BorderColor = Color.FromArgb(220, 220, 220),
                _Radius = 4,
                Cursor = Cursors.Hand
            };
            btnBack.Click += (s, e) => BackEvent?.Invoke();
            Label lblTitle = new Label
            {
                Name = "lblTitle",
                Text = (_line?.mc ?? "") + " 套餐",
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 18f, FontStyle.Bold, GraphicsUnit.Pixel),
                Dock = DockStyle.Fill
            };
            XLabel btnComplate = new XLabel
            {
                Name = "btnComplate",
                Text = "完成",
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new Size(90, 40),
                Dock = DockStyle.Right,
                _BackColor = ColorSelected,
                _ForeColor = Color.White,
                _Radius = 4,
                Cursor = Cursors.Hand
            };
            btnComplate.Click += BtnComplate_Click;
            top.Controls.Add(lblTitle);
            top.Controls.Add(btnComplate);
            top.Controls.Add(btnBack);
            // The back button uses a fixed location rather than a dock, so it is brought to the
            // front to stay visible over the Fill-docked title.
            btnBack.BringToFront();
            #endregion

            _lblTips = new Label
            {
                Name = "lblTips",
                Dock = DockStyle.Bottom,
                Height = 32,
                ForeColor = Color.FromArgb(237, 118, 103),
                TextAlign = ContentAlignment.MiddleCenter
            };

            FlowLayoutPanel body = new FlowLayoutPanel
            {
                Name = "body",
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                Padding = new Padding(10)
            };
            // Group captions and tile panels track the body width, 30 pixels narrower than its
            // client area, so they stay clear of the 10-pixel padding.
            body.Resize += (s, e) =>
            {
                foreach (Control c in body.Controls)
                {
                    c.Width = body.ClientSize.Width - 30;
                }
            };

            foreach (MealGroupInfoVM group in _groups)
            {
                Label lblGroup = new Label
                {
                    Text = group.mc + "（" + GroupRuleText(group) + "）",
                    AutoSize = false,
                    Height = 32,
                    Width = 600,
                    TextAlign = ContentAlignment.MiddleLeft,
                    ForeColor = Color.FromArgb(51, 51, 51)
                };
                body.Controls.Add(lblGroup);

                // AutoSize lets the panel grow in height for wrapped tiles, while its width is set
                // here and later by the body Resize handler.
                FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Width = 600, WrapContents = true, Margin = new Padding(0, 0, 0, 10) };
                // all is true when the group has no limit or its products that are not sold out
                // fit within select_2; e.g. pick 2 of 3 with one sold out preselects the remaining
                // two.
                bool all = group.select_2 <= 0 || group.products.Count(p => p.flag_gq == 0) <= group.select_2;
                foreach (MealProductInfoVM product in group.products.OrderBy(p => p.sort_id))
                {
                    //必选的、固定的（可选数不少于菜品数）默认选中，售罄的不选
                    product.isSelected = product.flag_gq == 0 && (product.flag_must == 1 || all);
                    XLabel item = new XLabel
                    {
                        Text = product.mc + (string.IsNullOrEmpty(product.gg) ? "" : "\r\n" + product.gg),
                        Tag = product,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Size = new Size(130, 64),
                        Margin = new Padding(0, 0, 10, 10),
                        _Border = 1,
                        _BorderColor = Color.FromArgb(220, 220, 220),
                        _Radius = 4,
                        Cursor = Cursors.Hand
                    };
                    item.Click += Item_Click;
                    _items[product] = item;
                    // ShowItem looks the tile up in _items, so the mapping is stored first.
                    ShowItem(product);
                    panel.Controls.Add(item);
                }
                body.Controls.Add(panel);
            }

            Controls.Add(body);
            Controls.Add(_lblTips);
            Controls.Add(top);
        }

        /// <summary>
        /// 组的选择规则说明
        /// </summary>
        private static string GroupRuleText(MealGroupInfoVM group)
        {
            int count = group.products.Count;
            // count here includes sold-out products; e.g. 5 products with select_2 3 gives 5选3,
            // while no limit or a limit of at least 5 gives 全部.
            return group.select_2 > 0 && group.select_2 < count ? count + "选" + group.select_2 : "全部";
        }

        /// <summary>
        /// 按选中、售罄状态显示菜品
        /// </summary>
        private void ShowItem(MealProductInfoVM product)
        {
            XLabel item = _items[product];
            if (product.flag_gq == 1)
            {
                item._BackColor = ColorSellout;
                item._ForeColor = Color.FromArgb(153, 153, 153);
                // The text becomes the name plus a sold-out mark, dropping the spec line set at
                // creation.
                item.Text = product.mc + "\r\n(售罄)";
            }
            else
            {
                item._BackColor = product.isSelected ? ColorSelected : ColorNormal;
                item._ForeColor = product.isSelected ? Color.White : Color.FromArgb(51, 51, 51);
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            MealProductInfoVM product = (MealProductInfoVM)((XLabel)sender).Tag;
            // The product came from one of _groups, so First finds its group; if a product
            // appeared in two groups, the first one is used.
            MealGroupInfoVM group = _groups.First(g => g.products.Contains(product));
            // The tip is cleared on every click, so only the latest message shows.
            _lblTips.Text = "";
            if (product.flag_gq == 1)
            {
                _lblTips.Text = product.mc + "已售罄";
                return;
            }
            if (product.isSelected)
            {
                // In unlimited groups, selected items also stay selected, since they were
                // preselected; a further click only raises SelectEvent for taste setting.
                if (product.flag_must == 1 || group.select_2 <= 0)
                {
                    //必选菜不能取消，再点一次设置口味
                    SelectEvent?.Invoke(product);
                    return;
                }
                product.isSelected = false;
            }
            else
            {
                int selected = group.products.Count(p => p.isSelected);
                // Sold-out items are never selected, so the count covers real picks only; with
                // select_2 2 and two picks, a third click just shows the limit tip.
                if (group.select_2 > 0 && selected >= group.select_2)
                {
                    _lblTips.Text = group.mc + "最多选" + group.select_2 + "个";
                    return;
                }
                product.isSelected = true;
            }
            // The tile is repainted before SelectEvent, which fires for both selecting and
            // deselecting.
            ShowItem(product);
            SelectEvent?.Invoke(product);
        }

        private void BtnComplate_Click(object sender, EventArgs e)
        {
            foreach (MealGroupInfoVM group in _groups)
            {
                int selected = group.products.Count(p => p.isSelected);
                // All groups are checked before any list is built, so nothing is raised while one
                // is short; e.g. a pick-2 group with one pick shows 需选2个，已选1个.
                if (group.select_2 > 0 && selected < group.select_2)
                {
                    _lblTips.Text = group.mc + "需选" + group.select_2 + "个，已选" + selected + "个";
                    return;
                }
            }
            List<MealItem> items = new List<MealItem>();
            foreach (MealGroupInfoVM group in _groups)
            {
                // Items follow group order and, within a group, sort_id order, matching the tile
                // layout.
                foreach (MealProductInfoVM product in group.products.Where(p => p.isSelected).OrderBy(p => p.sort_id))
                {
                    // Quantity comes from default_sl; tastes is parsed as JSON into Tastes only
                    // when it is not empty, otherwise taste stays null.
                    items.Add(new MealItem
                    {
                        id_sp = product.id_sp,
                        name = product.mc,
                        gg = product.gg,
                        sl = product.default_sl,
                        taste = string.IsNullOrEmpty(product.tastes) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<Tastes>(product.tastes)
                    });
                }
            }
            // Raised only after every group passes the check; each click on done builds a new
            // list.
            ComplateEvent?.Invoke(items);
        }
    }
}
