/*
 * Marks the current skin's button with a blue border, saves a different choice as the skin_theme
 * setting through Ts_LocalBLL, and offers to restart the program. Choosing the skin already in use
 * closes with Cancel and saves nothing.
 */
using BLL;
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 皮肤选择：白色（while）或黑色（black），保存到 ts_local 的 skin_theme；
    /// 界面按启动时读到的皮肤绘制（Skin.skin_theme），切换后重新启动生效
    /// </summary>
    public partial class FrmSkinSelect : FormBase
    {
        public FrmSkinSelect()
        {
            InitializeComponent();
            btnWhite.Tag = "while";
            btnBlack.Tag = "black";
            // Any skin_theme value other than "black" marks the "while" button.
            Button current = Skin.skin_theme == "black" ? btnBlack : btnWhite;
            current.FlatAppearance.BorderColor = Color.FromArgb(43, 143, 255);
            current.FlatAppearance.BorderSize = 3;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Skin_Click(object sender, EventArgs e)
        {
            // The Tag values set in the constructor are what gets compared and stored.
            string skin = (string)((Button)sender).Tag;
            if (skin == Skin.skin_theme)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            new Ts_LocalBLL().Add(new Model.Ts_Local
            {
                bm = "skin_theme",
                value = skin
            });
            FrmBase.Log.Info("切换皮肤:" + skin);
            // The result is OK once the setting is stored, whether or not the restart is accepted.
            DialogResult = DialogResult.OK;
            using (Messages messages = new Messages("皮肤已保存，重新启动后生效，\r\n是否现在重新启动？", false))
            {
                if (messages.ShowDialog(this) == DialogResult.OK)
                {
                    SystemUtil.Restart();
                }
            }
            Close();
        }
    }
}
