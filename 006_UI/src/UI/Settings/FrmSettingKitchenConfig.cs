/*
 * Kitchen-printing settings screen. On load it reads two local settings, the kitchen-print switch
 * ("kitchen_flag_print") and how set meals are split on one-dish tickets ("kitchen_print_tc_fk"),
 * stores "1" for any that are missing, and mirrors them into the checkbox and radio buttons.
 * BindData then loads the non-deleted printer configs, turns their category, area and template ids
 * into display names, and rebuilds one card per config through BuildBody. Each card's Tag carries
 * its config, which the edit, stop and delete handlers read back before acting and rebinding. The
 * add, edit, stop and delete actions are refused while the kitchen-print switch is off.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    /// <summary>
    /// 厨打设置
    /// </summary>
    public partial class FrmSettingKitchenConfig : FormBase
    {
        /// <summary>
        /// The Name assignment runs after InitializeComponent, so it replaces the Name the designer
        /// set on this form.
        /// </summary>
        public FrmSettingKitchenConfig()
        {
            InitializeComponent();

            this.Name = "FrmSetting";
        }

        /// <summary>
        /// Builds one 358x196 card per config and adds it to the container panel, so callers must
        /// clear the container first or cards pile up.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body, List<Ts_Print_Config_Query> list)
        {
            foreach (var item in list)
            {
                // Tag holds the config object that every card button handler reads back through
                // control.Parent.Tag. A flag_stop of 1 shows the printer_off image; any other
                // value shows printer_on.
                Panel panel = new Panel
                {
                    AccessibleName = "nolang",
                    BackgroundImage = (item.flag_stop == 1) ? Resources.printer_off : Resources.printer_on,
                    Location = new Point(30, 30),
                    Margin = new Padding(30, 30, 0, 30),
                    Name = "PrinterBack",
                    Size = new Size(358, 196),
                    TabIndex = 0,
                    Tag = item
                };
                XLabel btnEdit = new XLabel
                {
                    _BackColor = Color.FromArgb(84, 157, 221),
                    _Border = 0,
                    _BorderColor = Color.White,
                    _ForeColor = Color.White,
                    _Radius = 10,
                    Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(288, 153),
                    Name = "btnEdit",
                    Size = new Size(58, 29),
                    TabIndex = 3,
                    Text = LangUtil.GetLanguageText("编辑"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // The caption depends on flag_stop, showing the stop text at 0 and the enable text
                // otherwise. BtnStop_Click puts this caption into its confirmation question.
                XLabel btnStop = new XLabel
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(84, 157, 221),
                    _ForeColor = Color.FromArgb(84, 157, 221),
                    _Radius = 5,
                    Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(221, 153),
                    Name = "btnStop",
                    Size = new Size(58, 29),
                    TabIndex = 3,
                    Text = LangUtil.GetLanguageText((item.flag_stop == 0) ? "停用" : "启用"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                XLabel btnDelete = new XLabel
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(84, 157, 221),
                    _ForeColor = Color.FromArgb(84, 157, 221),
                    _Radius = 5,
                    Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(154, 153),
                    Name = "btnDelete",
                    Size = new Size(58, 29),
                    TabIndex = 3,
                    Text = LangUtil.GetLanguageText("删除"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                Label lblPrintType = new Label
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(61, 61, 61),
                    Name = "lblTemplate",
                    Padding = new Padding(15, 0, 0, 0),
                    Size = new Size(358, 40),
                    TabIndex = 2,
                    Text = string.Format("{0}：{1}",LangUtil.GetLanguageText("打印份数"), item.print_count),
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label lblTemplate = new Label
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(61, 61, 61),
                    Name = "lblType",
                    Padding = new Padding(15, 0, 0, 0),
                    Size = new Size(358, 40),
                    TabIndex = 1,
                    Text = LangUtil.GetLanguageText("打印模板") + "：" + item.mc_template,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                // Maps printtype to a label: 2 is whole-order printing, 1 is split-order printing,
                // and any other value, 0 included, is one dish per ticket.
                string s = LangUtil.GetLanguageText(item.printtype == 2 ? "总单打印" :
                                                                    item.printtype == 1 ? "分单打印" : "一菜一单");
                Label lblprintType = new Label
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(61, 61, 61),
                    Name = "lblprintType",
                    Padding = new Padding(15, 0, 0, 0),
                    Size = new Size(358, 40),
                    TabIndex = 1,
                    Text = LangUtil.GetLanguageText("打印方式") + "：" + s,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                // A null printer name shows the localized word for none. An empty string is shown
                // as an empty name.
                Label lblName = new Label
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(61, 61, 61),
                    Location = new Point(0, 0),
                    Name = "lblName",
                    Padding = new Padding(5, 0, 0, 0),
                    Size = new Size(358, 41),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("打印机") + "：" + (item.printername ?? LangUtil.GetLanguageText("无")),
                    TextAlign = ContentAlignment.MiddleLeft
                };

                // The docked-top labels stack with the last one added at the top, so from top to
                // bottom the card reads printer name, print method, copy count, then template. The
                // buttons are absolutely placed along the bottom edge.
                container.Controls.Add(panel);
                panel.Controls.Add(btnEdit);
                panel.Controls.Add(btnStop);
                panel.Controls.Add(btnDelete);
                panel.Controls.Add(lblTemplate);
                panel.Controls.Add(lblPrintType);
                panel.Controls.Add(lblprintType);
                panel.Controls.Add(lblName);

                // Edit shares btnNew_Click with the header add button. That handler tells edit
                // from new only by whether the sender's parent carries a config in its Tag.
                btnDelete.Click += BtnDelete_Click;
                btnStop.Click += BtnStop_Click;
                btnEdit.Click += btnNew_Click;


            }
        }

        /// <summary>
        /// Toggles a printer config between stopped and active. It needs the kitchen-print switch
        /// on and a configured printer name, and it asks for confirmation before changing anything.
        /// </summary>
        private void BtnStop_Click(object sender, EventArgs e)
        {
            if (!btnIsPrint.Checked)
            {
                using (Messages m = new Messages("请开启厨房打印", false)) { m.ShowDialog(); }
                return;
            }
            Control control = sender as Control;
            if (control != null)
            {
                // The sender is a card button, so its Parent is the card panel built in BuildBody,
                // whose Tag is the config.
                Ts_Print_Config_Query item = control.Parent.Tag as Ts_Print_Config_Query;
                if (item != null)
                {
                    if (string.IsNullOrEmpty(item.printername))
                    {
                        using (Messages m = new Messages("请配置打印机", false)) { m.ShowDialog(); }
                        return;
                    }
                    using (Messages m = new Messages("确定要" + control.Text + "打印机吗？", false, false, "确定", "取消", 5))
                    {
                        if (m.ShowDialog(this) == DialogResult.OK)
                        {
                            // Flips the flag: 1 becomes 0 and any other value becomes 1. For
                            // example, flag_stop 0 is saved as 1, and after rebinding the card
                            // shows printer_off with the enable caption.
                            item.flag_stop = (item.flag_stop == 1) ? 0 : 1;
                            new Ts_Print_ConfigBLL().Update(item);
                        }
                        // Rebinds even when the dialog is cancelled, so the cards are rebuilt
                        // either way.
                        BindData();

                    }


                }
            }
        }

        /// <summary>
        /// Deletes the card's config after confirmation. Unlike stop, it does not require a printer
        /// name to be set.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (!btnIsPrint.Checked)
            {
                using (Messages m = new Messages("请开启厨房打印", false)) { m.ShowDialog(); }
                return;
            }
            Control control = sender as Control;
            if (control != null)
            {
                Ts_Print_Config_Query item = control.Parent.Tag as Ts_Print_Config_Query;
                if (item != null)
                {
                    using (Messages m = new Messages("确定要删除打印机吗？", false, false, "确定", "取消", 5))
                    {
                        if (m.ShowDialog(this) == DialogResult.OK)
                        {
                            new Ts_Print_ConfigBLL().Delete(item);
                        }
                        BindData();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the printer editor for either a new config or an existing one. The header add
        /// button sits in the head panel, which has no Tag, so model stays null; a card's edit
        /// button yields that card's config.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!btnIsPrint.Checked)
            {
                using (Messages m = new Messages("请开启厨房打印", false)) { m.ShowDialog(); }
                return;
            }
            Ts_Print_Config_Query model = null;
            Control control = sender as Control;
            if (control != null)
            {
                Ts_Print_Config_Query item = control.Parent.Tag as Ts_Print_Config_Query;
                if (item != null)
                {
                    model = item;
                }
            }
            using (FrmSettingKitchenPrinter m = new FrmSettingKitchenPrinter())
            {
                m._model = model;
                // A new config starts with print type 0; an edit passes the existing printtype.
                m._printtype = model == null ? 0 : model.printtype;
                m.ShowDialog(this);
            }
            // Rebinds after the editor closes, whatever the dialog result.
            BindData();
        }

        /// <summary>
        /// 打开页面事件
        /// </summary>
        private void FrmPrintConfig_Load(object sender, EventArgs e)
        {
            // A missing or empty switch value is stored as "1", so the first run starts with
            // kitchen printing on.
            Ts_LocalBLL localBLL = new Ts_LocalBLL();
            string flagprint = localBLL.Get().FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value;
            if (string.IsNullOrEmpty(flagprint))
            {
                localBLL.Add(new Ts_Local()
                {
                    bm = "kitchen_flag_print",
                    value = "1"
                });
                flagprint = "1";
            }
            // 是否要开启打印功能
            btnIsPrint.Checked = flagprint == "1";
            //套餐是否分开打印
            var flag_tc_print =localBLL.Get().FirstOrDefault(t => t.bm == "kitchen_print_tc_fk") ?.value;
            // Setting Checked above fires btnIsPrint_CheckedChanged only when it differs from the
            // designer default of checked. In that case the same value is written back.
            if (string.IsNullOrEmpty(flag_tc_print))
            {
                localBLL.Add(new Ts_Local()
                {
                    bm = "kitchen_print_tc_fk",
                    value = "1"
                });
                flag_tc_print = "1";
            }

            // "1" selects split without the set-meal name, "2" selects split with the name, and
            // any other stored value selects not split. Checking rb_fk or rb_fk_print_tc_name here
            // fires rb_fk_CheckedChanged, which rewrites the same value.
            if (flag_tc_print == "1")
            {
                rb_fk.Checked = true;
            }
            else if(flag_tc_print == "2")
            {
                rb_fk_print_tc_name.Checked = true;
            }
            else
            {
                rb_bfk.Checked = true;
            }

            // Runs after both settings are applied, so the cards reflect the current data.
            BindData();
        }

        /// <summary>
        /// Reloads all non-deleted configs and fills their display names from categories, areas and
        /// the templates of types 3 and 4. It then replaces every card in the container.
        /// </summary>
        private void BindData()
        {
            List<Ts_Print_Config_Query> list = (from t in new Ts_Print_ConfigBLL().GetList() where t.flag_delete == 0 select t).ToList<Ts_Print_Config_Query>();
            List<Ts_Print_Template> models = new Ts_Print_TemplateBLL().GetListByTypes(new List<int> { 3,4});
            List<Tb_Spfl> codearr = new Tb_SpflBLL().GetList();
            List<Tb_Dinnerarea> areaarr = new Tb_DinnerareaBLL().GetList();

            //添加外卖
            codearr.Insert(0, new Tb_Spfl()
            {
                id = "-1",
                mc = "外卖",
                id_father = "0"
            });

            // The category list also holds a takeaway entry with id "-1", inserted at index 0, so
            // a config listing '-1' resolves to it.
            foreach (Ts_Print_Config_Query item in list)
            {


                string spfl = string.Empty;
                if (!string.IsNullOrEmpty(item.id_spfl))
                {
                    // Ids are stored comma-separated, each wrapped in single quotes, which is why
                    // each comparison adds quotes around t.id. For example, "'12','-1'" splits
                    // into "'12'" and "'-1'". Each match is appended with a leading separator, and
                    // the Remove below drops the first one.
                    string[] idspfl = item.id_spfl.Split(',');
                    for (int i = 0; i < idspfl.Length; i++)
                    {

                        //品类
                        string idspfl1 = idspfl[i];
                        foreach (Tb_Spfl t in codearr.Where(t => "'" + t.id + "'" == idspfl1))
                        {
                            spfl = spfl + "；" + t.mc;
                        }
                    }
                }
                if (spfl.Length > 0)
                {
                    item.mc_spfl = spfl.Remove(0, 1);
                }
                // When nothing matched and mc_spfl holds no value from the query, the card shows
                // the all label.
                if (string.IsNullOrEmpty(item.mc_spfl))
                {
                    item.mc_spfl = "全部";
                }

                // Drops the area with id "0" from the shared list, so an id of '0' never resolves
                // to a name. If no such area exists, Remove gets null and returns false without
                // effect.
                areaarr.Remove(areaarr.FirstOrDefault(a => a.id == "0"));

                string areastr = string.Empty;
                if (!string.IsNullOrEmpty(item.id_area))
                {
                    string[] idspfl = item.id_area.Split(',');
                    for (int i = 0; i < idspfl.Length; i++)
                    {
                        string idspfl1 = idspfl[i];
                        // Only the first area matching each id is used, whereas every matching
                        // category is appended above.
                        Tb_Dinnerarea tb_ = areaarr.Where(t => "'" + t.id + "'" == idspfl1).FirstOrDefault();
                        if(tb_!=null)
                        {
                            areastr = areastr + "；" + tb_.mc;
                        }
                    }
                }
                if (areastr.Length > 0)
                {
                    item.mc_area = areastr.Remove(0, 1);
                }
                if (string.IsNullOrEmpty(item.mc_area))
                {
                    item.mc_area = "全部";
                }
                // A template matches only when both Id and flag_online agree with the config. With
                // no match, mc_template keeps the value it had.
                var tmp = models.FirstOrDefault(s => s.Id == item.id_template && s.flag_online == item.flag_online);
                if (tmp != null)
                {
                    item.mc_template = tmp.Name;
                }
            }
            // Clearing first is required because BuildBody only appends.
            container.Controls.Clear();
            BuildBody(container, list);
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Stores a fresh FrmSetting in the static field before redirecting the main form to
            // n.FrmSetting.
            NavbarController n = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            n.FrmMain.Redirect(n.FrmSetting);
        }

        /// <summary>
        /// 厨房打印开关
        /// </summary>
        private void btnIsPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Swaps the check image and writes "1" or "0" on every change, using the same Add call
            // that Load uses to create the setting.
            Ts_LocalBLL localBLL = new Ts_LocalBLL();
            if (btnIsPrint.Checked)
            {
                btnIsPrint.Image = Resources.btn_check_on;
                localBLL.Add(new Ts_Local()
                {
                    bm = "kitchen_flag_print",
                    value = "1"
                });
            }
            else
            {
                btnIsPrint.Image = Resources.btn_check_off;
                localBLL.Add(new Ts_Local()
                {
                    bm = "kitchen_flag_print",
                    value = "0"
                });
            }
        }

        /// <summary>
        /// Shared by rb_fk and rb_fk_print_tc_name; rb_bfk has no handler. Choosing rb_bfk unchecks
        /// the other button, whose event then finds neither checked and writes "0".
        /// </summary>
        private void rb_fk_CheckedChanged(object sender, EventArgs e)
        {
            Ts_LocalBLL localBLL = new Ts_LocalBLL();
            if (rb_fk.Checked)
            {
                localBLL.Add(new Ts_Local()
                {
                    bm = "kitchen_print_tc_fk",
                    value = "1"
                });
            }
            else if(rb_fk_print_tc_name.Checked)
            {
                localBLL.Add(new Ts_Local()
                {
                    bm = "kitchen_print_tc_fk",
                    value = "2"
                });
            }
            else
            {
                localBLL.Add(new Ts_Local()
                {
                    bm = "kitchen_print_tc_fk",
                    value = "0"
                });
            }
        }
    }
}
