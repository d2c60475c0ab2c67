/*
 * Gives the UI its named images as static properties. Each getter builds a new `Bitmap` through
 * one of two `Blank` overloads: a fixed 16×16 image with every pixel transparent, or an image of a
 * given size cleared to one opaque colour. Nothing is cached, so every read allocates a new GDI+
 * image owned by the caller, and two reads of the same property never return the same object. Only
 * bill_head, btn_xiadan, keyboard, reg_close, submit, verify_button and the four table_ properties
 * use the coloured overload.
 */
using System.Drawing;

namespace UI.Properties
{
    /// <summary>
    /// 资源图片：原图没有随代码交付，这里是空白占位图（透明）。
    /// 图上带着按钮外观的几张（门店验证、登录、下单按钮，关闭、键盘图标，单据抬头）和桌台底图（空闲、占用、待清台、选中，
    /// 上面是白字）填了底色，才看得见。
    /// 和资源生成的类一样，每次取都是一张新图
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 透明的空白图
        /// </summary>
        private static Bitmap Blank()
        {
            // `new Bitmap(16, 16)` uses the 32-bit ARGB format with every pixel at zero, which is
            // fully transparent. The size stays 16×16 wherever it is drawn, so a control that
            // stretches it still shows nothing.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// 按尺寸填色的空白图
        /// </summary>
        private static Bitmap Blank(int width, int height, Color color)
        {
            // Width and height must be positive; `Bitmap` throws `ArgumentException` for zero or
            // negative sizes.
            Bitmap bmp = new Bitmap(width, height);
            // The drawing surface is disposed as soon as the fill is done; only the bitmap goes
            // back to the caller.
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // `Color.FromArgb(r, g, b)` sets alpha to 255, so `Clear` leaves every pixel of
                // the image fully opaque in that colour.
                g.Clear(color);
            }
            return bmp;
        }

        /// <summary>
        /// Every read creates a new object, so a check such as `pic.Image == Resources.account`
        /// compares references and is never true.
        /// </summary>
        internal static Bitmap account
        {
            get { return Blank(); }
        }

        /// <summary>
        /// The caller owns each image it gets; replacing a control's image without disposing the
        /// old one leaves that bitmap to the finalizer.
        /// </summary>
        internal static Bitmap add
        {
            get { return Blank(); }
        }

        internal static Bitmap bill_head
        {
            // 310×76 in RGB (43, 143, 255). The same colour is used by btn_xiadan, submit,
            // verify_button and table_selected.
            get { return Blank(310, 76, Color.FromArgb(43, 143, 255)); }
        }

        internal static Bitmap btn_border_xs
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Gives the same transparent 16×16 image as btn_check_on, so a control switching between
        /// the two shows no change in its picture.
        /// </summary>
        internal static Bitmap btn_check_off
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_check_on
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_circle
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_circle_b
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Transparent 16×16; a button using it as its only face shows just its own background and
        /// text.
        /// </summary>
        internal static Bitmap btn_close
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_dn
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_exit
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_func
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Identical to btn_func, so the enabled and disabled looks produce the same picture.
        /// </summary>
        internal static Bitmap btn_func_disable
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_hy_add
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_hy_search
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_hycard
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_line_n
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Same transparent image as btn_line_n; the n and p variants give the same pixels.
        /// </summary>
        internal static Bitmap btn_line_p
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_lock
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_member
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_more
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_paihao
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_pencil
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_radio
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Same transparent image as btn_radio, so the selected and unselected radio images look
        /// alike.
        /// </summary>
        internal static Bitmap btn_radio_on
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_up
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_xiadan
        {
            // 290×54, in the same colour as bill_head.
            get { return Blank(290, 54, Color.FromArgb(43, 143, 255)); }
        }

        internal static Bitmap btn_yclx1
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_yclx2
        {
            get { return Blank(); }
        }

        internal static Bitmap check_off
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Same transparent image as check_off.
        /// </summary>
        internal static Bitmap check_on
        {
            get { return Blank(); }
        }

        internal static Bitmap corner_mark
        {
            get { return Blank(); }
        }

        internal static Bitmap corner_mark_red
        {
            get { return Blank(); }
        }

        internal static Bitmap coupon_bg
        {
            get { return Blank(); }
        }

        internal static Bitmap coupon_first
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Identical in pixels to coupon_first; only the name differs.
        /// </summary>
        internal static Bitmap coupon_first_on
        {
            get { return Blank(); }
        }

        internal static Bitmap coupon_not
        {
            get { return Blank(); }
        }

        internal static Bitmap coupon_not_more
        {
            get { return Blank(); }
        }

        internal static Bitmap crown
        {
            get { return Blank(); }
        }

        internal static Bitmap delete_warning
        {
            get { return Blank(); }
        }

        internal static Bitmap down
        {
            get { return Blank(); }
        }

        internal static Bitmap download
        {
            get { return Blank(); }
        }

        internal static Bitmap empty_cart
        {
            get { return Blank(); }
        }

        internal static Bitmap exit
        {
            get { return Blank(); }
        }

        internal static Bitmap fun_no_food
        {
            get { return Blank(); }
        }

        internal static Bitmap fun_reflesh_template
        {
            get { return Blank(); }
        }

        internal static Bitmap func_base
        {
            get { return Blank(); }
        }

        internal static Bitmap func_bdxp
        {
            get { return Blank(); }
        }

        internal static Bitmap func_bill_reload
        {
            get { return Blank(); }
        }

        internal static Bitmap func_cptj
        {
            get { return Blank(); }
        }

        internal static Bitmap func_dcsj
        {
            get { return Blank(); }
        }

        internal static Bitmap func_dkqx
        {
            get { return Blank(); }
        }

        internal static Bitmap func_food_search
        {
            get { return Blank(); }
        }

        internal static Bitmap func_jyyc
        {
            get { return Blank(); }
        }

        internal static Bitmap func_lsjb
        {
            get { return Blank(); }
        }

        internal static Bitmap func_print_cf
        {
            get { return Blank(); }
        }

        internal static Bitmap func_promote_search
        {
            get { return Blank(); }
        }

        internal static Bitmap func_sclsdj
        {
            get { return Blank(); }
        }

        internal static Bitmap func_wzxz
        {
            get { return Blank(); }
        }

        internal static Bitmap header
        {
            get { return Blank(); }
        }

        internal static Bitmap hy_header
        {
            get { return Blank(); }
        }

        internal static Bitmap icon_down
        {
            get { return Blank(); }
        }

        internal static Bitmap icon_file
        {
            get { return Blank(); }
        }

        internal static Bitmap icon_up
        {
            get { return Blank(); }
        }

        /// <summary>
        /// A fully transparent image stays invisible however large the box it is drawn into.
        /// </summary>
        internal static Bitmap image_default
        {
            get { return Blank(); }
        }

        internal static Bitmap keyboard
        {
            // 50×30 in RGB (204, 204, 204), the same colour as reg_close at 50×50.
            get { return Blank(50, 30, Color.FromArgb(204, 204, 204)); }
        }

        internal static Bitmap labelattr
        {
            get { return Blank(); }
        }

        internal static Bitmap lattice
        {
            get { return Blank(); }
        }

        internal static Bitmap lbltip
        {
            get { return Blank(); }
        }

        internal static Bitmap location_down
        {
            get { return Blank(); }
        }

        internal static Bitmap location_up
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Each login image is an independent 16×16 transparent bitmap; anything laid out from the
        /// image's size gets 16×16.
        /// </summary>
        internal static Bitmap login_advert
        {
            get { return Blank(); }
        }

        internal static Bitmap login_logo
        {
            get { return Blank(); }
        }

        internal static Bitmap login_tips
        {
            get { return Blank(); }
        }

        internal static Bitmap login_title
        {
            get { return Blank(); }
        }

        internal static Bitmap logo_light
        {
            get { return Blank(); }
        }

        internal static Bitmap member_detail
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_bg
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_dinner
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_dishes
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_member
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_order
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_report
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_setting
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_table
        {
            get { return Blank(); }
        }

        internal static Bitmap menu_web
        {
            get { return Blank(); }
        }

        internal static Bitmap minimize
        {
            get { return Blank(); }
        }

        internal static Bitmap next
        {
            get { return Blank(); }
        }

        internal static Bitmap not_data
        {
            get { return Blank(); }
        }

        internal static Bitmap not_order
        {
            get { return Blank(); }
        }

        internal static Bitmap not_order_detail
        {
            get { return Blank(); }
        }

        internal static Bitmap number_add
        {
            get { return Blank(); }
        }

        internal static Bitmap number_del
        {
            get { return Blank(); }
        }

        internal static Bitmap online_order_paihao
        {
            get { return Blank(); }
        }

        internal static Bitmap online_order_phone
        {
            get { return Blank(); }
        }

        internal static Bitmap online_order_table
        {
            get { return Blank(); }
        }

        internal static Bitmap online_order_type
        {
            get { return Blank(); }
        }

        internal static Bitmap online_order_user
        {
            get { return Blank(); }
        }

        /// <summary>
        /// page_down, page_left, page_right and page_up all give the same pixels, so the arrows
        /// cannot be told apart by their image.
        /// </summary>
        internal static Bitmap page_down
        {
            get { return Blank(); }
        }

        internal static Bitmap page_left
        {
            get { return Blank(); }
        }

        internal static Bitmap page_right
        {
            get { return Blank(); }
        }

        internal static Bitmap page_up
        {
            get { return Blank(); }
        }

        /// <summary>
        /// pagedown and pageup have no underscore and are separate properties from page_down and
        /// page_up, with the same transparent content.
        /// </summary>
        internal static Bitmap pagedown
        {
            get { return Blank(); }
        }

        internal static Bitmap pagenum
        {
            get { return Blank(); }
        }

        internal static Bitmap pagenum_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pageup
        {
            get { return Blank(); }
        }

        internal static Bitmap password
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_back
        {
            get { return Blank(); }
        }

        /// <summary>
        /// From here to pay_zfb_on, each payment icon and its _on variant give the same transparent
        /// 16×16 image, so selection shows only through other control properties.
        /// </summary>
        internal static Bitmap pay_czk
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_czk_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_jd
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_jd_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_lineback
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_process
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_qt
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_qt_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_smzf
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_smzf_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_text_cash
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_text_type
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_wx
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_wx_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_xj
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_xj_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_yhk
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_yhk_on
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Transparent 16×16 like the other _on payment icons.
        /// </summary>
        internal static Bitmap pay_yj_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_ysf
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_ysf_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_yzf
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_yzf_on
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_zfb
        {
            get { return Blank(); }
        }

        internal static Bitmap pay_zfb_on
        {
            get { return Blank(); }
        }

        internal static Bitmap paying
        {
            get { return Blank(); }
        }

        internal static Bitmap plus_on
        {
            get { return Blank(); }
        }

        internal static Bitmap previous
        {
            get { return Blank(); }
        }

        internal static Bitmap print
        {
            get { return Blank(); }
        }

        internal static Bitmap print_add
        {
            get { return Blank(); }
        }

        internal static Bitmap print_off
        {
            get { return Blank(); }
        }

        internal static Bitmap printer_off
        {
            get { return Blank(); }
        }

        internal static Bitmap printer_on
        {
            get { return Blank(); }
        }

        internal static Bitmap refresh
        {
            get { return Blank(); }
        }

        internal static Bitmap reg_close
        {
            // 50×50 in the same RGB (204, 204, 204) as keyboard.
            get { return Blank(50, 50, Color.FromArgb(204, 204, 204)); }
        }

        internal static Bitmap register
        {
            get { return Blank(); }
        }

        internal static Bitmap rep_combox
        {
            get { return Blank(); }
        }

        internal static Bitmap rep_date
        {
            get { return Blank(); }
        }

        internal static Bitmap rep_date_2
        {
            get { return Blank(); }
        }

        internal static Bitmap rep_date_3
        {
            get { return Blank(); }
        }

        internal static Bitmap return_left
        {
            get { return Blank(); }
        }

        internal static Bitmap return_left_on
        {
            get { return Blank(); }
        }

        internal static Bitmap round_l
        {
            get { return Blank(); }
        }

        internal static Bitmap round_l_on
        {
            get { return Blank(); }
        }

        internal static Bitmap round_m
        {
            get { return Blank(); }
        }

        internal static Bitmap round_m_on
        {
            get { return Blank(); }
        }

        internal static Bitmap scan_code_pay
        {
            get { return Blank(); }
        }

        /// <summary>
        /// The only property starting with a capital letter; C# names are case-sensitive, so it
        /// must be read as `ScanIcon`.
        /// </summary>
        internal static Bitmap ScanIcon
        {
            get { return Blank(); }
        }

        internal static Bitmap search
        {
            get { return Blank(); }
        }

        internal static Bitmap search_m
        {
            get { return Blank(); }
        }

        internal static Bitmap select_off
        {
            get { return Blank(); }
        }

        internal static Bitmap select_on
        {
            get { return Blank(); }
        }

        internal static Bitmap selected
        {
            get { return Blank(); }
        }

        internal static Bitmap sell_out
        {
            get { return Blank(); }
        }

        internal static Bitmap set_back
        {
            get { return Blank(); }
        }

        internal static Bitmap set_box
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_cd
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_fp
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_help
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_jjc
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_kdxq
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_lang
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_rz
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_ty
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_ui
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_we
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_xgmm
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_xp
        {
            get { return Blank(); }
        }

        internal static Bitmap set_con_yj
        {
            get { return Blank(); }
        }

        internal static Bitmap set_head
        {
            get { return Blank(); }
        }

        internal static Bitmap set_smallticket
        {
            get { return Blank(); }
        }

        internal static Bitmap skin
        {
            get { return Blank(); }
        }

        internal static Bitmap sort_asc
        {
            get { return Blank(); }
        }

        internal static Bitmap sort_desc
        {
            get { return Blank(); }
        }

        internal static Bitmap sp_image_temp
        {
            get { return Blank(); }
        }

        internal static Bitmap sptj
        {
            get { return Blank(); }
        }

        internal static Bitmap submit
        {
            // 262×46, in the same colour as bill_head.
            get { return Blank(262, 46, Color.FromArgb(43, 143, 255)); }
        }

        internal static Bitmap subtract_on
        {
            get { return Blank(); }
        }

        internal static Bitmap table_add
        {
            get { return Blank(); }
        }

        internal static Bitmap table_clean
        {
            get { return Blank(); }
        }

        internal static Bitmap table_clear
        {
            // Table images are all 180×170, and each state has its own colour; this one is RGB
            // (153, 153, 153).
            get { return Blank(180, 170, Color.FromArgb(153, 153, 153)); }
        }

        internal static Bitmap table_normal
        {
            // 180×170 in RGB (76, 175, 80).
            get { return Blank(180, 170, Color.FromArgb(76, 175, 80)); }
        }

        internal static Bitmap table_selected
        {
            // 180×170 in RGB (43, 143, 255), the same colour as the button images.
            get { return Blank(180, 170, Color.FromArgb(43, 143, 255)); }
        }

        internal static Bitmap table_used
        {
            // 180×170 in RGB (255, 152, 0); the four table states differ only in colour, not size.
            get { return Blank(180, 170, Color.FromArgb(255, 152, 0)); }
        }

        internal static Bitmap tag_bz
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_cl
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_douyinyhq
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_line_cc
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_line_dj
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_line_gj
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_line_tc
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_line_tj
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_line_zk
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_line_zs
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_yhq
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_yjd
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_zddz
        {
            get { return Blank(); }
        }

        internal static Bitmap tag_zdyh
        {
            get { return Blank(); }
        }

        internal static Bitmap tick
        {
            get { return Blank(); }
        }

        internal static Bitmap tips_count
        {
            get { return Blank(); }
        }

        internal static Bitmap tips_pwd
        {
            get { return Blank(); }
        }

        internal static Bitmap title_bg
        {
            get { return Blank(); }
        }

        internal static Bitmap triangle
        {
            get { return Blank(); }
        }

        internal static Bitmap txtclean
        {
            get { return Blank(); }
        }

        internal static Bitmap u279
        {
            get { return Blank(); }
        }

        internal static Bitmap upload
        {
            get { return Blank(); }
        }

        internal static Bitmap verify_button
        {
            // 269×65, in the same colour as bill_head.
            get { return Blank(269, 65, Color.FromArgb(43, 143, 255)); }
        }

        internal static Bitmap wlan
        {
            get { return Blank(); }
        }

        internal static Bitmap xpsz_1
        {
            get { return Blank(); }
        }

        internal static Bitmap xpsz_2
        {
            get { return Blank(); }
        }

        internal static Bitmap xpsz_3
        {
            get { return Blank(); }
        }

        internal static Bitmap xpsz_4
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Like every parameterless getter, a new transparent 16×16 bitmap for each read.
        /// </summary>
        internal static Bitmap yj
        {
            get { return Blank(); }
        }
    }
}
