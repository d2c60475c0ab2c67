/*
 * Builds a WinForms prompt on FrmBase that shows a message over a background image, with one, two
 * or three clickable labels acting as buttons, or a small dark tip that is either a self-closing
 * notice or a loading indicator. Each constructor calls InitializeComponent for the 372x275 base
 * form, then adds its labels in code and wires their MouseDown events to handlers that set
 * DialogResult and close the form. An optional one-second Timer counts _interval down and closes
 * the form at zero. ProcessCmdKey maps keys onto the same handlers. Every constructor ends with
 * save(), which adds missing language keys to an Excel file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Utility
{
    public class Messages : FrmBase
    {
        /// <summary>
        /// Created only when a countdown is wanted; Timers_Tick stops and disposes it before
        /// closing the form.
        /// </summary>
        private Timer timers;
        /// <summary>
        /// Seconds left before the form closes by itself; it drops by one on each Timers_Tick and
        /// closing happens at zero or below.
        /// </summary>
        private int _interval;
        /// <summary>
        /// True only for the loading tip; while set, ProcessCmdKey skips its shortcut keys so the
        /// tip can't be dismissed from the keyboard.
        /// </summary>
        private bool mosttop;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Message dialog with either a full-width confirm label or cancel and confirm labels;
        /// empty or null button texts fall back to fixed default captions.
        /// </summary>
        public Messages(string message, bool single_button = false, bool auto_off = false
           , string btn_ok_text = null, string btn_no_text = null, int stay_seconds = 5, int flag_position = 0)
        {
            InitializeComponent();
            // 5 is the only flag_position value checked; it centres the dialog over its owner, and
            // any other value leaves StartPosition unchanged.
            if (flag_position == 5) StartPosition = FormStartPosition.CenterParent;
            BackgroundImage = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;

            _Background = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;

            // Button width inside the 372 px client area: one label of 352 px spans x 10..362, or
            // two labels of 176 px span 10..186 (cancel) and 186..362 (confirm).
            int w = single_button ? 352 : 176;
            // Without a cancel label, a single-button dialog can still return Cancel through the
            // Escape or N key.
            if (!single_button)
            {
                Label btnCancel = new Label
                {
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new Point(10, 212),
                    Name = "btnCancel",
                    Size = new Size(w, 63),
                    TabIndex = 0,
                    Text = string.IsNullOrEmpty(btn_no_text) ? "取消" : btn_no_text,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                this.Controls.Add(btnCancel);
                btnCancel.MouseDown += Cancel_MouseDown;
            }

            Label btnConfirm = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(single_button ? 10 : (186), 212),
                Name = "btnConfirm",
                Size = new Size(w, 63),
                TabIndex = 0,
                Text = string.IsNullOrEmpty(btn_ok_text) ? "确定" : btn_ok_text,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(btnConfirm);
            btnConfirm.MouseDown += Confirm_MouseDown;

            Label lbl = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(237, 118, 103),
                Location = new Point(0, 93),
                Size = new Size(372, 110),
                TabIndex = 0,
                Text = message,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lbl);

            // With stay_seconds = 5 the timer ticks five times, one second apart, so the dialog
            // closes about five seconds after it starts; a value of 0 or less closes it on the
            // first tick.
            if (auto_off)
            {
                _interval = stay_seconds;
                timers = new Timer { Interval = 1000, Enabled = true };
                timers.Tick += Timers_Tick;
                timers.Start();
            }
            save();
        }

        /// <summary>
        /// Same button layout as the message-only constructor, but the text is split into a
        /// coloured title label (y 80, 50 high) and a grey message label (y 140, 60 high); there is
        /// no position flag here.
        /// </summary>
        public Messages(string title, string message, bool single_button = false, bool auto_off = false
            , string confirm = null, string cancel = null, int stay_seconds = 5)
        {
            InitializeComponent();
            BackgroundImage = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;

            _Background = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;

            int w = single_button ? 352 : 176;
            if (!single_button)
            {
                Label btnCancel = new Label
                {
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new Point(10, 212),
                    Name = "btnCancel",
                    Size = new Size(w, 63),
                    TabIndex = 0,
                    Text = string.IsNullOrEmpty(cancel) ? "取消" : cancel,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                this.Controls.Add(btnCancel);
                btnCancel.MouseDown += Cancel_MouseDown;
            }

            Label btnConfirm = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(single_button ? 10 : (186), 212),
                Name = "btnConfirm",
                Size = new Size(w, 63),
                TabIndex = 0,
                Text = string.IsNullOrEmpty(confirm) ? "确定" : confirm,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(btnConfirm);
            btnConfirm.MouseDown += Confirm_MouseDown;

            var lbl = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(237, 118, 103),
                Location = new Point(0, 80),
                Size = new Size(372, 50),
                TabIndex = 0,
                Text = title,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lbl);

            lbl = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(94, 94, 94),
                Location = new Point(0, 140),
                Size = new Size(372, 60),
                TabIndex = 1,
                Text = message,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lbl);

            if (auto_off)
            {
                _interval = stay_seconds;
                timers = new Timer { Interval = 1000, Enabled = true };
                timers.Tick += Timers_Tick;
                timers.Start();
            }
            save();
        }

        /// <summary>
        /// Builds a 62 px high tip whose label fills the form and is named contentBox so
        /// UpdateMessage can find it; init selects a loading tip instead of a self-closing notice.
        /// </summary>
        private Messages(string message, bool init = false)
        {
            InitializeComponent();
            int w = 260;
            // Longer text gets the wider image: a 12-character message gives a 260 px tip, and a
            // 13-character one gives 294 px.
            if (message.Length >= 13)
            {
                w = 294;
                _Background = Properties.Resources.messagetips_plus;
                BackgroundImage = Properties.Resources.messagetips_plus;
            }
            else
            {
                _Background = Properties.Resources.messagetips;
                BackgroundImage = Properties.Resources.messagetips;
            }

            this.Size = new Size(w, 62);
            var lbl = new Label
            {
                Name = "contentBox",
                Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                BackColor = Color.FromArgb(67, 67, 67),
                Padding = new Padding(0),
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ImageAlign = ContentAlignment.MiddleLeft,
                AutoSize = false,
                AutoEllipsis = true,
                Text = message
            };

            // The loading tip has no timer and no click handlers, so only code holding the form
            // can close it.
            if (init)
            {
                this.Padding = new Padding(20, 10, 10, 10);
                lbl.Image = Properties.Resources.icon_status_loading;
                // The leading spaces push the centred text right so it doesn't overlap the icon,
                // which is aligned to the left.
                lbl.Text = "     " + message;
                this.mosttop = true;
            }
            else
            {
                // The notice closes with Cancel on a click, on losing focus, or after one tick.
                this.Padding = new Padding(10, 20, 10, 20);
                this.LostFocus += Messages_LostFocus;
                this.MouseDown += Cancel_MouseDown;
                lbl.MouseDown += Cancel_MouseDown;
                // A count of 1 means the first tick, about one second in, brings it to 0 and
                // closes the form.
                _interval = 1;
                timers = new Timer { Interval = 1000, Enabled = true };
                timers.Tick += Timers_Tick;
                timers.Start();
            }

            this.Controls.Add(lbl);
            save();
        }
        /// <summary>
        /// Three-button dialog. The labels span x 10..123, 124..247 and 248..362, and they return
        /// Cancel, OK and Yes.
        /// </summary>
        public Messages(string message, string cancel, string confirm, string more)
        {
            InitializeComponent();
            this.BackgroundImage = Properties.Resources.messagebox_multi;
            _Background = Properties.Resources.messagebox_multi;

            Label lbl = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(107, 107, 107),
                Location = new Point(10, 212),
                Size = new Size(113, 63),
                Text = cancel,
                TabIndex = 0,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lbl);
            lbl.MouseDown += Cancel_MouseDown;

            lbl = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(107, 107, 107),
                Location = new Point(124, 212),
                Size = new Size(123, 63),
                Text = confirm,
                TabIndex = 0,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lbl);
            lbl.MouseDown += Confirm_MouseDown;

            lbl = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(248, 212),
                Size = new Size(114, 63),
                Text = more,
                TabIndex = 0,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lbl);
            lbl.MouseDown += More_MouseDown;

            lbl = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(237, 118, 103),
                Location = new Point(0, 93),
                Size = new Size(372, 110),
                Text = message,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lbl);

            save();
        }
        /// <summary>
        /// Searches only the form's direct children for a control named contentBox; the tip
        /// constructor is the only one here that names its label that way.
        /// </summary>
        public void UpdateMessage(string msg)
        {
            Control lbl = this.Controls.Find("contentBox", false).FirstOrDefault();
            lbl.Text = msg;
        }
        /// <summary>
        /// Called once per second while the countdown runs.
        /// </summary>
        private void Timers_Tick(object sender, EventArgs e)
        {
            _interval--;
            if (_interval <= 0)
            {
                try
                {
                    // The timer is stopped and disposed first so no further tick can call Close
                    // again; any exception is logged and swallowed.
                    this.timers.Stop();
                    this.timers.Dispose();
                    this.Close();
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("Messages.Timers_Tick" + ex.Message + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// The caller of ShowDialog reads the DialogResult set here. ProcessCmdKey also calls this
        /// with null arguments, which the body never reads.
        /// </summary>
        private void Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void Confirm_MouseDown(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Wired only to the third label of the three-button dialog; no key maps to it.
        /// </summary>
        private void More_MouseDown(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        /// <summary>
        /// Lets a click elsewhere dismiss the self-closing notice as a Cancel.
        /// </summary>
        private void Messages_LostFocus(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Escape and N cancel, and Enter, Y and Space confirm. The base method is still called
        /// afterwards, so other keys keep their normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!mosttop)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                    case Keys.N:
                        Cancel_MouseDown(null, null);
                        break;
                    case Keys.Enter:
                    case Keys.Y:
                    case Keys.Space:
                        Confirm_MouseDown(null, null);
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Runs at the end of every constructor. It compares the keys in LangUtil.multiLang.langs
        /// with LangUtil.langs and rewrites the language's Excel file only when at least one key
        /// was missing.
        /// </summary>
        private void save()
        {
            try
            {
                // When LangUtil.Lang is "1", nothing is recorded.
                if (LangUtil.Lang != "1")
                {
                    var langs = LangUtil.langs;
                    var multiLanglangs = LangUtil.multiLang.langs;
                    if (multiLanglangs != null)
                    {
                        var nLang = false;
                        // If LangUtil.langs is null, the lookup below always finds nothing, so
                        // every key is added to this fresh list.
                        if (langs == null)
                            langs = new List<Model.Lang>();

                        foreach (var item in multiLanglangs)
                        {
                            // Keys match when, with leading whitespace trimmed, they are equal
                            // after LangUtil.ToSimplified; each missing key is added trimmed and
                            // without a value.
                            if (LangUtil.langs?.FirstOrDefault((Model.Lang t) => LangUtil.ToSimplified(t.key?.TrimStart()) == LangUtil.ToSimplified(item.key.TrimStart())) == null)
                            {
                                nLang = true;
                                langs.Add(new Model.Lang()
                                {
                                    key = item.key.TrimStart()
                                });
                            }
                        }
                        var lanuageRslt = multiLanglangs.Distinct(new LangComparer()).ToList();

                        // The file is named after the current language, so a Lang of "2" writes
                        // BaseDirectory + Files\2.xlsx.
                        string FullPath = AppDomain.CurrentDomain.BaseDirectory + "Files\\" + LangUtil.Lang + ".xlsx";
                        DataTable dt = ReflectUtil.GetData(langs);
                        // The whole list, old and new keys, is written only when it has rows and
                        // at least one key was added in this call.
                        if (dt.Rows.Count > 0 & nLang)
                            NPOIUtil.TableToExcel(dt, FullPath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged so that showing the dialog never depends on writing the
                // file.
                Log.Info(ex.Message);
            }
        }
        /// <summary>
        /// Disposes the components container when it is set, then lets FrmBase release the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets the 372x275 client size that every layout above measures against, and an opacity of
        /// 0.8, so the whole form, text included, is drawn slightly see-through.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Messages));
            this.SuspendLayout();
            // 
            // Messages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(372, 275);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Messages";
            this.Opacity = 0.8D;
            this.ResumeLayout(false);

        }
    }
}
