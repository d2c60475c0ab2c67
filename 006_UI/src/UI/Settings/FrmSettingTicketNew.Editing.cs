/*
 * Editing half of the receipt template settings form: it copies a stored template into the editor
 * controls, keeps a live preview in `canvas` in step with every edit, saves the result and imports
 * templates from XML. Each editor control and its preview label share a naming rule: a text box
 * named by a field (for example head1) drives the canvas label "xp_head1", a "_fontsize" box sets
 * that label's font and an "_align" box its alignment. FillControls and the handlers all go
 * through this rule, and btnSave_Click reverses it by stripping "xp_" to get each saved Field.
 * Only visible canvas labels are saved, so hiding a label (empty text, unchecked option) also
 * removes it from the saved attributes. Pictures keep their URL-token Base64 bytes in the label's
 * Tag between loading, picking a file and saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Kingdee.YunShanFu.UI.Home;
using Model;
using Utility;
using BLL;
using System.IO;
using System.Xml;

namespace UI
{
    public partial class FrmSettingTicketNew : FormBase
    {
        /// <summary>
        /// 填充控件值
        /// </summary>
        private void FillControls()
        {
            // With no stored template there is nothing to copy, so every editor control and
            // preview label keeps its current value.
            if (_template == null)
            {
                return;
            }

            // Attribute holds a JSON array of TemplateAttribute; each entry's Field matches an
            // editor control name and, with the "xp_" prefix, a preview label on canvas.
            List<TemplateAttribute> attributes = JsonConvert.DeserializeObject<List<TemplateAttribute>>(_template?.Attribute);

            // Everything below runs only when the JSON yields a list; a null result leaves all
            // controls as they were.
            if (attributes != null)
            {
                //文本数据
                foreach (Control item in lblTitle3.Controls)
                {
                    // Text boxes in lblTitle3 are either content boxes named by field or size
                    // boxes named field + "_fontsize"; both checks below run on every box, so a
                    // size box is first cleared and then refilled.
                    if (item is TextBox txt)
                    {
                        // Clearing first makes a field that is missing from the template show as
                        // empty in the editor instead of keeping the value from the previous tab.
                        txt.Text = string.Empty;
                        var attr = attributes.FirstOrDefault(t => t.Field == txt.Name);
                        if (attr != null)
                        {
                            txt.Text = attr.Text;
                            // Calling the key handler with null event args runs the same preview
                            // update as typing: the xp_ label gets the text, is shown or hidden,
                            // has its height measured and the canvas is resized.
                            TextBox_KeyUp(txt, null);
                        }

                        //控件映射的字号
                        if (txt.Name.Contains("_fontsize"))
                        {
                            // The size is read from the base field's entry, e.g. "foot2_fontsize"
                            // takes FontSize of the "foot2" attribute.
                            var attr_2 = attributes.FirstOrDefault(t => t.Field == txt.Name.Replace("_fontsize", ""));
                            if (attr_2 != null)
                            {
                                txt.Text = attr_2.FontSize.ToString();
                            }
                            // Runs even when no size is stored; with null event args no message is
                            // shown, and an empty or zero box is reset to the preview label's
                            // current font size.
                            TextBoxFont_KeyUp(txt, null);
                        }
                    }
                    else if (item is CheckBox chk && item.Name.Contains("_align"))
                    {
                        // Alignment boxes are named field + "_align"; a stored StringAlignment of
                        // "1" means centered, matching what btnSave_Click writes for MiddleCenter.
                        var attr = attributes.FirstOrDefault(t => t.Field == item.Name.Replace("_align",""));
                        if (attr != null)
                        {
                            // Setting Checked raises the CheckedChanged handler wired to the box,
                            // which restyles it and realigns the preview label.
                            chk.Checked = attr.StringAlignment == "1" ? true : false;
                        }
                        else
                        {
                            // With no stored entry, footer text lines default to unchecked (left
                            // aligned) while header lines and the footer picture, whose name
                            // contains "footpic", default to checked (centered).
                            if (item.Name.Contains("foot") && !item.Name.Contains("footpic"))
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }
                }

                //图片数据
                var headpic = attributes.FirstOrDefault(t => t.Field == "headpic");
                // Both picture labels are found by fixed names among the canvas's direct children
                // and are used without a null check below, so they must already exist on the
                // canvas.
                var footpic = attributes.FirstOrDefault(t => t.Field == "footpic");

                var xp_headpic = canvas.Controls.Find("xp_headpic", false).FirstOrDefault() as Label;
                var xp_footpic = canvas.Controls.Find("xp_footpic", false).FirstOrDefault() as Label;

                // A picture entry stores its image bytes as a URL-token Base64 string in Text; an
                // empty string counts as no picture and hides the label.
                if (headpic != null && !string.IsNullOrEmpty(headpic.Text))
                {
                    
                    xp_headpic.Visible = true;
                    // UrlTokenDecode reverses the UrlTokenEncode done on the raw file bytes in
                    // AddPicture_Click, and ConvertUtil turns those bytes back into an Image.
                    xp_headpic.Image = ConvertUtil.ToImage(HttpServerUtility.UrlTokenDecode(headpic.Text));
                    xp_headpic.TextAlign = headpic.StringAlignment == "1" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                    xp_headpic.Size = new Size(headpic.Width,headpic.Height);
                    // The size boxes are filled from the stored size so ImageWidth_KeyUp and
                    // AddPicture_Click start from the saved dimensions.
                    PICHEAD_WIDTH.Text = headpic.Width.ToString();
                    PICHEAD_HEIGHT.Text = headpic.Height.ToString();
                    // Tag keeps the encoded string so btnSave_Click can write the picture back
                    // unchanged, without re-encoding the Image.
                    xp_headpic.Tag = headpic.Text;
                    // Canvas is a FlowLayoutPanel, so centering is done with a left margin: canvas
                    // 320 wide and picture 100 wide gives (320 - 100) / 2 = 110, while left
                    // alignment uses 0.
                    int margin = (canvas.Width - xp_headpic.Width) / 2;
                    margin=(headpic.StringAlignment == "1" ? margin : 0);
                    xp_headpic.Margin = new Padding(margin,0,0,0);
                }
                else
                {
                    // Hidden labels are skipped by btnSave_Click, so a cleared Tag together with
                    // Visible false drops the picture from the next save.
                    xp_headpic.Tag = null;
                    xp_headpic.Visible = false;
                }

                if (footpic!=null && !string.IsNullOrEmpty(footpic.Text))
                {
                    // The footer picture follows the same steps as the header, with Tag set first;
                    // the order does not matter since nothing reads Tag here.
                    xp_footpic.Tag = footpic.Text;
                    xp_footpic.Visible = true;
                    xp_footpic.Image = ConvertUtil.ToImage(HttpServerUtility.UrlTokenDecode(footpic.Text));
                    xp_footpic.TextAlign = footpic.StringAlignment == "1" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                    xp_footpic.Size = new Size(footpic.Width, footpic.Height);
                    PICFOOT_WIDTH.Text = footpic.Width.ToString();
                    PICFOOT_HEIGHT.Text = footpic.Height.ToString();
                    int margin = (canvas.Width - xp_footpic.Width) / 2;
                    margin = (footpic.StringAlignment == "1" ? margin : 0);
                    xp_footpic.Margin = new Padding(margin, 0, 0, 0);
                }
                else
                {
                    xp_footpic.Tag = null;
                    xp_footpic.Visible = false;
                }

                #region 布局调整

                // The canvas height is reset to the right panel's height minus 60 before being
                // stretched to fit content, so it can also shrink after content is removed.
                canvas.Height = right.Height - 60;                

                //计算已有内容的控件的高度
                var maylast = canvas.Controls.Find<Label>(false).OrderByDescending(t => t.Location.Y).FirstOrDefault();
                // The lowest label by Y is taken as the last content line; if its bottom plus 30
                // px exceeds the scroll container, the canvas grows to that value, e.g. Y 500 and
                // height 20 give 550.
                if (maylast != null)
                {
                    var a = maylast.Location.Y + maylast.Height + 30;
                    if (a > canvaspanel.Height)
                    {
                        canvas.Height = a;
                    }
                }
                #endregion

                //设置打印设置
                foreach (var item in lblTitle4.Controls)
                {
                    // Print option boxes in lblTitle4 are checked when any attribute Field
                    // contains the box's name as a substring, so a field named hy_czkye also
                    // checks the box named hy.
                    if (item is CheckBox check)
                    {
                        if (attributes.FirstOrDefault(t => t.Field.Contains(check.Name)) != null)
                        {
                            check.Checked = true;
                        }
                        else
                        {
                            check.Checked = false;
                        }
                        // Called directly so the box style and the matching xp_ preview visibility
                        // are refreshed even when Checked did not change and no event fired.
                        CheckBox_CheckedChanged(check, null);
                    }
                }
            }
        }


        /// <summary>
        /// 返回
        /// </summary>
        private void Return_Click(object sender, EventArgs e)
        {
            // A new FrmSetting is stored in the static _FrmSetting slot before redirecting, so the
            // settings page is rebuilt rather than reused.
            NavbarController navbar = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        /// <summary>
        /// 切换模板
        /// </summary>
        private void TabType_Click(object sender, EventArgs e)
        {
            // Each tab is a Label; the clicked one gets the selected colours and the other four
            // the plain ones, and the branch also sets templateId, templateName and templateType,
            // which the later queries, Save and Import read.
            if (sender.Equals(tab1))
            {
                this.tab1.BackColor = Color.FromArgb(85, 155, 225);
                this.tab1.ForeColor = Color.White;
                this.tab2.BackColor = Color.White;
                this.tab2.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab3.BackColor = Color.White;
                this.tab3.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab4.BackColor = Color.White;
                this.tab4.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab5.BackColor = Color.White;
                this.tab5.ForeColor = Color.FromArgb(107, 107, 107);
                templateId = "100";
                templateName = "结账单模板";
                templateType = 1;
                // The hy_czkye option box is shown only for the first tab; every other tab hides
                // it.
                hy_czkye.Visible = true;
            }
            else if (sender.Equals(tab2))
            {
                this.tab2.BackColor = Color.FromArgb(85, 155, 225);
                this.tab2.ForeColor = Color.White;
                this.tab1.BackColor = Color.White;
                this.tab1.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab3.BackColor = Color.White;
                this.tab3.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab4.BackColor = Color.White;
                this.tab4.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab5.BackColor = Color.White;
                this.tab5.ForeColor = Color.FromArgb(107, 107, 107);
                // Second tab: id "200", type 2.
                templateId = "200";
                templateName = "预结单模板";
                templateType = 2;
                hy_czkye.Visible = false;
            }
            else if (sender.Equals(tab3))
            {
                this.tab3.BackColor = Color.FromArgb(85, 155, 225);
                this.tab3.ForeColor = Color.White;
                this.tab1.BackColor = Color.White;
                this.tab1.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab2.BackColor = Color.White;
                this.tab2.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab4.BackColor = Color.White;
                this.tab4.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab5.BackColor = Color.White;
                this.tab5.ForeColor = Color.FromArgb(107, 107, 107);
                // Third tab: id "300", type 5.
                templateId = "300";
                templateName = "外卖单模板";
                templateType = 5;
                hy_czkye.Visible = false;
            }
            else if (sender.Equals(tab4))
            {
                this.tab4.BackColor = Color.FromArgb(85, 155, 225);
                this.tab4.ForeColor = Color.White;
                this.tab1.BackColor = Color.White;
                this.tab1.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab2.BackColor = Color.White;
                this.tab2.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab3.BackColor = Color.White;
                this.tab3.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab5.BackColor = Color.White;
                this.tab5.ForeColor = Color.FromArgb(107, 107, 107);
                // Fourth tab: id "400", type 40.
                templateId = "400";
                templateName = "交班单模板";
                templateType = 40;
                hy_czkye.Visible = false;
            }
            else if (sender.Equals(tab5))
            {
                this.tab5.BackColor = Color.FromArgb(85, 155, 225);
                this.tab5.ForeColor = Color.White;
                this.tab1.BackColor = Color.White;
                this.tab1.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab2.BackColor = Color.White;
                this.tab2.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab3.BackColor = Color.White;
                this.tab3.ForeColor = Color.FromArgb(107, 107, 107);
                this.tab4.BackColor = Color.White;
                this.tab4.ForeColor = Color.FromArgb(107, 107, 107);
                // Fifth tab: id "500", type 6.
                templateId = "500";
                templateName = "会员充值单模板";
                templateType = 6;
                hy_czkye.Visible = false;
            }     
            
            // A sender matching no tab keeps the previous id. The stored template is reloaded by
            // id first, because ReadTemplate below reads _template.
            _template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();

            // Rebinding with IsFirstLoad true reselects the stored local or online choice in
            // cmbTemplate and renders its preview through CmbTemplate_SelectedIndexChanged.
            BindPrintTemplate(true);

            // Copies the reloaded template's printer settings into the form last, after the
            // preview has been rebuilt.
            ReadTemplate();
        }

        /// <summary>
        /// 打印纸宽切换
        /// 用于重新布局
        /// </summary>
        private void PrintPaperWidth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changing paper width reloads the stored template and rebuilds the local preview with
            // BuildControls, the same path the combo handler takes for local templates.
            _template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            BuildControls();
        }




        /// <summary>
        /// 设置字体对齐方式
        /// </summary>
        private void TextAlign_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the handler is wired only to CheckBox controls.
            CheckBox chk = (CheckBox) sender;

            if (chk.Checked)
            {
                // The check state is shown by swapping the box's image between the on and off
                // resources.
                chk.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                chk.Image = Properties.Resources.btn_check_off;
            }

            // Name rule: "head1_align" maps to the preview label "xp_head1"; when no such label
            // exists only the box image changes.
            var panel = canvas.Controls.Find("xp_" + chk.Name.Replace("_align", ""), false).FirstOrDefault() as Label;

            if (panel != null)
            {
                // Only the text alignment changes here; btnSave_Click turns MiddleCenter into
                // StringAlignment "1".
                panel.TextAlign =  chk.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        private void AddPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog
            {
                Title = @"请选择图片",
                Filter = "All Image Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff",
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false
            };

            // Nothing changes if the dialog is cancelled.
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                var url = f.FileName;
                // The Image is kept for display, while the raw file bytes are read separately, so
                // the stored value is the original file content rather than a re-encoded image.
                var img = Image.FromFile(f.FileName);
                FileStream fileStream = new FileStream(url, FileMode.Open, FileAccess.Read);
                // The buffer is sized to the whole file and filled with a single Read call before
                // the stream is closed.
                byte[] buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, buffer.Length);
                fileStream.Close();
                // UrlTokenEncode produces URL-safe Base64 with a trailing padding-count digit;
                // FillControls reverses it with UrlTokenDecode.
                var staticUrl = HttpServerUtility.UrlTokenEncode(buffer);

                // Any sender other than the header upload button is treated as the footer button.
                if (sender.Equals(btnUploadPicHead))
                {
                    // Empty size boxes default to 100 × 100 and are written back so the editor
                    // shows the size that is actually used.
                    if (string.IsNullOrEmpty(PICHEAD_WIDTH.Text))
                    {
                        PICHEAD_WIDTH.Text = "100";
                    }
                    if (string.IsNullOrEmpty(PICHEAD_HEIGHT.Text))
                    {
                        PICHEAD_HEIGHT.Text = "100";
                    }

                    // Text that is not numeric parses to 0, which gives a zero-sized label.
                    int.TryParse(PICHEAD_WIDTH.Text, out int w);
                    int.TryParse(PICHEAD_HEIGHT.Text, out int h);

                    var xppp = canvas.Controls.Find("xp_headpic", false).FirstOrDefault() as Label;

                    xppp.Visible = true;
                    // AutoSize is turned off so the label keeps the given picture size instead of
                    // fitting its empty text.
                    xppp.AutoSize = false;
                    xppp.Image = img;
                    xppp.Size = new Size(w, h);
                    // Tag holds the encoded bytes that btnSave_Click saves as the attribute Text.
                    xppp.Tag = staticUrl;
                    // Centering margin, e.g. canvas 232 and width 100 give (232 - 100) / 2 = 66;
                    // left alignment uses 0.
                    int margin = (canvas.Width - xppp.Width) / 2;
                    margin = (headpic_align.Checked ? margin : 0);
                    xppp.Margin = new Padding(margin, 0, 0, 0);
                    xppp.TextAlign = headpic_align.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                }
                else
                {
                    // The footer branch repeats the header steps with the PICFOOT boxes and
                    // footpic_align.
                    if (string.IsNullOrEmpty(PICFOOT_WIDTH.Text))
                    {
                        PICFOOT_WIDTH.Text = "100";
                    }
                    if (string.IsNullOrEmpty(PICFOOT_HEIGHT.Text))
                    {
                        PICFOOT_HEIGHT.Text = "100";
                    }

                    int.TryParse(PICFOOT_WIDTH.Text, out int w);
                    int.TryParse(PICFOOT_HEIGHT.Text, out int h);

                    var xppp = canvas.Controls.Find("xp_footpic", false).FirstOrDefault() as Label;

                    xppp.Visible = true;
                    xppp.AutoSize = false;
                    xppp.Image = img;
                    xppp.Size = new Size(w, h);
                    xppp.Tag = staticUrl;
                    int margin = (canvas.Width - xppp.Width) / 2;
                    margin = (footpic_align.Checked ? margin : 0);
                    xppp.Margin = new Padding(margin, 0, 0, 0);
                    xppp.TextAlign = footpic_align.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// 更改图片宽度
        /// </summary>
        private void ImageWidth_KeyUp(object sender, KeyEventArgs e)
        {
            //更改图片大小
            int.TryParse(PICHEAD_WIDTH.Text, out int ww);
            // One handler serves all four size boxes: it reads both the header and footer pairs on
            // every key press, whichever box raised it.
            int.TryParse(PICHEAD_HEIGHT.Text, out int hh);

            // Both picture labels are resized even when hidden; non-numeric sizes become 0.
            var xppp_head = canvas.Controls.Find("xp_headpic", false).FirstOrDefault();

            xppp_head.Width = ww;
            xppp_head.Height = hh;
            // The centering margin is recomputed because it depends on the new width.
            int margin = (canvas.Width - xppp_head.Width) / 2;
            margin = (headpic_align.Checked ? margin : 0);
            xppp_head.Margin = new Padding(margin, 0, 0, 0);

            int.TryParse(PICFOOT_WIDTH.Text, out ww);
            int.TryParse(PICFOOT_HEIGHT.Text, out hh);

            // The footer label is looked up by its fixed name and updated the same way as the
            // header label.
            var xppp_foot = canvas.Controls.Find("xp_footpic", false).FirstOrDefault();

            xppp_foot.Width = ww;
            xppp_foot.Height = hh;
            int margin2 = (canvas.Width - xppp_foot.Width) / 2;
            margin2 = (footpic_align.Checked ? margin2 : 0);
            xppp_foot.Margin = new Padding(margin2, 0, 0, 0);
        }

        /// <summary>
        /// 设置图片对齐方式
        /// </summary>
        private void PictureAlign_CheckedChanged(object sender, EventArgs e)
        {
            // Picture alignment boxes use the same "_align" name rule as text alignment, e.g.
            // "footpic_align" maps to "xp_footpic".
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked)
            {
                chk.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                chk.Image = Properties.Resources.btn_check_off;
            }

            var panel = canvas.Controls.Find("xp_" + chk.Name.Replace("_align", ""), false).FirstOrDefault() as Label;

            if (panel != null)
            {
                // ImageAlign positions the picture, and TextAlign is copied from it because
                // btnSave_Click derives StringAlignment from TextAlign.
                panel.ImageAlign = chk.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                panel.TextAlign = panel.ImageAlign;
                // The label is also moved by its margin, since alignment inside a label sized to
                // the picture would not visibly move it.
                int margin = (canvas.Width - panel.Width) / 2;
                margin = (chk.Checked ? margin : 0);
                panel.Margin = new Padding(margin, 0, 0, 0);
            }
        }

        /// <summary>
        /// 状态改变
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Called both as the event handler and directly from FillControls with null event
            // args.
            CheckBox chk= (CheckBox)sender;

            // The checked state is shown by text colour and a check image.
            if (chk.Checked)
            {
                chk.ForeColor = Color.FromArgb(0,153,255);
                chk.Image = Properties.Resources.check_on;
            }
            else
            {
                chk.ForeColor = Color.FromArgb(51,51,51);
                chk.Image = Properties.Resources.check_off;
            }

            //设置是否显示对应的控件
            var panel_1 = canvas.Controls.Find("xp_" + chk.Name, false).FirstOrDefault();


            // The preview control named "xp_" + box name is shown only while checked; hidden
            // labels are skipped by btnSave_Click, so unchecking removes that field from the saved
            // template.
            if (panel_1 != null)
            {
                panel_1.Visible = chk.Checked;
            }

            //营业数据特殊
            if (chk.Name == "body_bz")
            {
                var panel_2 = canvas.Controls.Find("xp_" + chk.Name+"1", false).FirstOrDefault();
                var panel_3 = canvas.Controls.Find("xp_" + chk.Name + "2", false).FirstOrDefault();
                var panel_4 = canvas.Controls.Find("xp_" + chk.Name + "3", false).FirstOrDefault();
                var panel_5 = canvas.Controls.Find("xp_" + chk.Name + "4", false).FirstOrDefault();
                var panel_6 = canvas.Controls.Find("xp_" + chk.Name + "5", false).FirstOrDefault();
               
            }
        }

        /// <summary>
        /// 更改label值
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox) sender;
            // A content box without a matching "xp_" label on canvas leaves everything unchanged.
            var label = canvas.Controls.Find("xp_" + txt.Name, false).FirstOrDefault();

            if (label == null)
            {
                return;
            }

            // Empty text hides the label, which also keeps it out of the saved attributes.
            if (string.IsNullOrEmpty(txt.Text))
            {
                label.Visible = false;
            }
            else
            {
                label.Visible = true;                
            }

            label.Text = txt.Text;

            #region 布局调整

            string vv = label.Text;
            // The label height is fitted to the measured text using its current font, e.g. a
            // measured 18.6 px becomes 19.
            SizeF stringSize_1 = this.CreateGraphics().MeasureString(vv, label.Font);
            label.Height = (int)Math.Round((double)stringSize_1.Height);                        

            // Same canvas height adjustment as in FillControls, repeated because the label height
            // may have changed.
            canvas.Height = right.Height - 60;

            //计算已有内容的控件的高度
            var maylast = canvas.Controls.Find<Label>(false).OrderByDescending(t=>t.Location.Y).FirstOrDefault();
            if (maylast != null)
            {
                var a = maylast.Location.Y + maylast.Height + 30;
                if (a > canvaspanel.Height)
                {
                    canvas.Height = a;
                }
            }
            #endregion
        }

        /// <summary>
        /// 更改label字体大小
        /// </summary>
        private void TextBoxFont_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // "head1_fontsize" maps to the label "xp_head1"; a box without a matching label does
            // nothing.
            var label = canvas.Controls.Find("xp_" + txt.Name.Replace("_fontsize",""), false).FirstOrDefault();

            if (label != null)
            {
                // Text that is not numeric parses to 0 and takes the rejection path below.
                float.TryParse(txt.Text, out float newSize);
                if (newSize <= 0)
                {
                    // The message appears only when the user typed (e is not null); calls from
                    // FillControls reset the box silently.
                    if (e != null)
                    {
                        using (Messages msg = new Messages("字体大小不能为0"))
                        {
                            msg.ShowDialog();
                        }
                    }
                    // The box is restored to the label's current size, e.g. "14", so it never
                    // keeps an invalid value.
                    txt.Text = label.Font.Size + "";
                    return;
                }

                // The font family comes from the text box's own font and the size is in pixels;
                // btnSave_Click stores (int)label.Font.Size, so 12.5 is saved as 12.
                label.Font = new Font(txt.Font.Name, newSize, FontStyle.Regular, GraphicsUnit.Pixel);

                #region 布局调整
                string vv = label.Text;
                SizeF stringSize_1 = this.CreateGraphics().MeasureString(vv, label.Font);
                // The height is remeasured with the new font before the canvas resize, which
                // depends on label bottoms.
                label.Height = (int)Math.Round((double)stringSize_1.Height);                
                
                canvas.Height = right.Height - 60;

                //计算已有内容的控件的高度
                var maylast = canvas.Controls.Find<Label>(false).OrderByDescending(t => t.Location.Y).FirstOrDefault();
                if (maylast != null)
                {
                    var a = maylast.Location.Y + maylast.Height + 30;
                    if (a > canvaspanel.Height)
                    {
                        canvas.Height = a;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 数字输入控制
        /// </summary>
        private void TxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace always passes so the user can delete.
            if (e.KeyChar != '\b')
            {
                // A zero is blocked only while the box is empty, so it cannot be the first digit
                // but may follow others, as in "10".
                if (((TextBox)sender).Text.Length < 1 && e.KeyChar == '0')
                {
                    //首位不允许输入0
                    e.Handled = true;
                    return;
                }
                // Every other non-digit key, including '.' and '-', is swallowed, so these boxes
                // accept only whole numbers.
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric count parses to 0 and is rejected below.
            int.TryParse(printCount.Text, out int count);
            if (canvas.Controls.Count <= 0)
            {
                using (Messages msg = new Messages("请设置模板数据"))
                {
                    msg.ShowDialog();
                }
                return;
            }

            if (count == 0)
            {
                using (Messages msg = new Messages("请输入打印份数"))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // The value "2" of the print style list bound in the Load handler needs confirmation;
            // anything but OK aborts the save.
            if (printStyle.SelectedValue.ToString() == "2")
            {
                using (Messages msg = new Messages("您选择免驱动打印必须删除所有的打印机驱动程序,请在[控制面板]-[设备和打印机]中删除,是否继续保存？",false,false, "确定", "取消"))
                {
                    if (msg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            
            // The selected combo item decides what is saved: local templates (flag_online 0)
            // serialize the canvas, while online ones send an empty attribute list plus their
            // template_id.
            var template = cmbTemplate.SelectedItem as Ts_Print_Template;
            
            List<TemplateAttribute> attributes = new List<TemplateAttribute>();

            if (template.flag_online == 0)
            {
                // Only direct children of canvas that are visible Labels are collected; panels and
                // other controls are ignored.
                foreach (var item in canvas.Controls)
                {
                    if (item is Label label && label.Visible)
                    {
                        // Field is the label name without "xp_", the reverse of the lookup rule
                        // used by the editor handlers.
                        var field = label.Name.Replace("xp_", "");
                        // A label whose name leaves nothing after stripping "xp_" is skipped.
                        if (!string.IsNullOrEmpty(field))
                        {
                            TemplateAttribute attribute = new TemplateAttribute()
                            {
                                Text = label.Text,
                                Field = field,
                                Bold = false,
                                FontFamily = "微软雅黑",
                                FontSize = (int)label.Font.Size,
                                StringAlignment = label.TextAlign == ContentAlignment.MiddleCenter ? "1" : "0",
                                LocationX = label.Location.X,
                                LocationY = label.Location.Y,
                                Height = label.Height,
                                Width = label.Width
                            };

                            // Picture labels keep their encoded image in Tag, so it replaces the
                            // label text; a null Tag becomes an empty string through the string
                            // concatenation.
                            if (label.Name == "xp_headpic" || label.Name == "xp_footpic")
                            {
                                attribute.Text = label.Tag + "";
                            }

                            attributes.Add(attribute);
                        }
                    }
                }
            }            

            // Paper width, blank and sleep values that are not numeric all become 0.
            int.TryParse(printPaperWidth.SelectedValue.ToString(), out int paperWidth);
            var style = this.printStyle.SelectedValue.ToString();
            var printPort = this.printPort.Text;
            var printName = this.printName.Text;            
            var printParam = this.printParam.Text;
           
            int.TryParse(printBlank.Text, out int blank);
            int.TryParse(printSleep.Text, out int sleep);

            var m = new
            {
                content = JsonConvert.SerializeObject(attributes),
                templateId = this.templateId,
                templateType = templateType,
                name = templateName,
                paperwidth = paperWidth,
                blank = blank,
                printCount = count,
                printParam = printParam,
                printPort = printPort,
                printName = printName,
                printSleep = sleep,
                printStyle = style,
                flag_online = template.flag_online,
                template_id = template.flag_online == 1 ? template.Id : ""
            };

            int res;

            //只针对只修改打印份数等参数配置时，改动所有绑定该模板类型的打印机的模板
            if (template.flag_online == 0)
            {
                // The two calls return the value used below; a result of 1 or more shows the
                // success message.
                res = new Ts_Print_TemplateBLL().UpdateNewAll(m);
            }
            else
            {
                res = new Ts_Print_TemplateBLL().UpdateNew(m);
            }

            // The printer name is stored locally under the key "printname" whatever the save
            // result was.
            new Ts_LocalBLL().Add(new Ts_Local()
            {
                bm = "printname",
                value = printName
            });

            if (res > 0)
            {
                using (Messages msg = new Messages("保存成功"))
                {
                    msg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 导入模板
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Filter = "小票模板文件(*.xml)|*.xml|所有文件|*.*",
                ValidateNames = true,
                CheckPathExists = true,
                CheckFileExists = true
            };

            // Nothing happens if the dialog is cancelled or the chosen path no longer exists.
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                var url = fileDialog.FileName;

                if (File.Exists(url))
                {
                    try
                    {
                        var content = TextUtil.ReadToFile(url);
                        XmlDocument xmlDoc = new XmlDocument();
                        // With XmlResolver null, external resources referenced by the file are not
                        // fetched while it is loaded.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(content);

                        // The XML is converted to a JSON string and then deserialized into a
                        // Ts_Print_Template; any exception in reading or converting is caught and
                        // leaves _template null.
                        var models = JsonConvert.SerializeXmlNodes(xmlDoc);
                        _template = JsonConvert.DeserializeObject<Ts_Print_Template>(models);
                    }
                    catch
                    {
                        _template = null;
                    }

                    string message = string.Empty;                    
                    if (_template != null)
                    {
                        // The imported Type must equal the current tab's templateType, e.g. type 1
                        // on the first tab; otherwise the user is asked to import the matching
                        // template.
                        if (_template.Type == templateType)
                        {
                            // ReadTemplate copies the imported printer settings into the form, and
                            // the imported object stays in _template for later reads.
                            ReadTemplate();
                            message = "导入成功";
                        }
                        else
                        {
                            message = "请导入" + templateName;
                        }
                    }
                    else
                    {
                        message = "模板有误";
                    }

                    // A single message reports success, wrong type or an unreadable file.
                    using (Messages msg = new Messages(message))
                    {
                        msg.ShowDialog();
                    }
                }
            }
        }
    }
}
