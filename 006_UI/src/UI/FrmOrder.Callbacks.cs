/*
 * Event handlers for the order form. A scale reading is written into the selected cart line when
 * that line is weighed (flag_czfs 1), then the whole cart is repriced in two passes and the
 * current page is redrawn. Several line callbacks either select a line or pass it to UpdateLine,
 * and the remark and table-number callbacks update labels and stored fields. ShowPayment takes a
 * checked result, makes sure a table number exists, and opens the payment dialog. On cancel it
 * restores the lines saved before the dialog and reprices them.
 */
using BLL;
using Model;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmOrder : FormBase
    {
        private void ScaleWeight_TextChanged(object _o, System.EventArgs _e)
        {
            decimal weight;
            // TryParse leaves weight at 0 for text that is not a number, so such text also resets
            // result_last_weight.
            decimal.TryParse(_frmScale.lblWeight.Text, out weight);
            if (weight <= 0)
            {
                result_last_weight = 0;
            }
        }

        private void Scale_TransfEvent (decimal val)
        {
            decimal weight;
            // The weight comes from the scale form's label, not from val, and text that cannot be
            // parsed gives 0.
            decimal.TryParse(_frmScale.lblWeight.Text, out weight);
            
            // _line is replaced even when no line's xh matches flpCart.TabIndex, so it becomes
            // null.
            _line = _lines.FirstOrDefault (t => t.xh == flpCart.TabIndex);
            if (_line != null && _line.flag_czfs == 1)
            {
                _line.sl = weight;
       
                // Both pricing passes run, with the third argument false and then true, in the
                // same order used after a cancelled payment.
                new PriceFactory().Create().Execute(_member, ref _lines, false, false);
                new PriceFactory().Create().Execute(_member, ref _lines, true, false);
                var lstOrder = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                buildLine.Fill(flpCart, _lines, lstOrder, _pagesize, _pageindex, _line, true, this._flag_type);
            }
        }

        private void yl(Line res)
        {
            _line = res;
        }

        private void ym(Line line)
        {
            _line = line;
        }

        private void yp(Line res)
        {
            this.UpdateLine(res);
        }

        private void yq(Line res)
        {
            this.UpdateLine(res);
        }

        private void yu(Line line)
        {
            this.UpdateLine(line);

        }

        private void yv(Line res)
        {
            this.UpdateLine(res);
        }

        private void yw(Line res)
        {
            this.UpdateLine(res);
        }

        private void yx(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                lblRemark.Text = string.Empty;
            }
            else
            {
                lblRemark.Text = LangUtil.GetLanguageText("整单备注") + ":" + str;
            }
            // The raw remark is kept in _bz and later passed to FrmPayment.
            _bz = str;
        }

        private BaseResult CheckSellout(BaseResult br)
        {
            // When the flag is "1", the br passed in is replaced by the check result. Otherwise it
            // is only marked successful.
            if (BLL.SelloutFactory.is_shopsp_guqing == "1")
            {
                br = tb_Shopsp_SelloutBLL.Check_Sellout(_lines, _line, false);
            }
            else
            {
                br.Success = true;
            }
            return br;
        }

        private void ShowPayment(BaseResult br)
        {
            if (!br.Success)
            {
                //菜品数量不足;
                var s_str = "菜品数量不足";
                // The first message is shown if there is one, otherwise the default text.
                if (br.Message.FirstOrDefault() != null)
                    s_str = br.Message.FirstOrDefault();
                using (var frm = new Messages(s_str, true, false, null, null, 5))
                {
                    frm.ShowDialog(this);
                    return;
                }
            }
            // This list is taken from _lines before the dialog opens, and _lines is set back to it
            // when the dialog does not return OK.
            var lstOrder = Utility.EntityUtil.Mapper<Model.Line, Model.Line>(_lines);

            // An empty table number or "无" asks for one first, and payment does not open if
            // editpaihao returns false.
            if (string.IsNullOrEmpty(_paihao) || _paihao == "无")
            {
                if (!editpaihao())
                {
                    return;
                }
            }
            using (var frm = new FrmPayment(null, _lines, _member, _user, _paihao, _flag_type, _bz, null,1))
            {
                frm.TransfEvent += (o) =>
                {
                    try
                    {
                        // The callback can arrive after either form has closed, so it stops if
                        // either handle is missing or the form is disposed.
                        if (!this.IsHandleCreated) return;

                        if (this.IsDisposed) return;

                        if (!frm.IsHandleCreated) return;

                        if (frm.IsDisposed) return;

                        _member = o;
                        if (_member != null && _lines != null)
                        {
                            foreach (var line in _lines)
                            {
                                // A member with flag_yhlx 1 clears flag_zk on every line, and any
                                // other member clears flag_dj.
                                if (_member.baseinfo.flag_yhlx == 1)
                                {
                                    line.flag_zk = 0;
                                }
                                else
                                {
                                    line.flag_dj = 0;
                                }
                            }
                        }
                        BindMember();
                        FrmBase.Log.Info("付款界面选择会员异步回调");
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and not rethrown, so the payment dialog keeps running.
                        FrmBase.Log.Error("关闭支付页面，回调刷新绑定:" + ex.Message + ex.StackTrace);
                    }
                };
                frm.TransfEvent_Paihao += (str_paihao) => {
                    _paihao = str_paihao;
                    this.txtPaihao.Text = LangUtil.GetLanguageText("牌号") + "：" + str_paihao;
                };
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    UpdateInfo(null);
                }
                else
                {
                    // After a cancel, prices are recomputed for the current _member, which the
                    // dialog callback may have changed.
                    _lines = lstOrder;
                    new PriceFactory().Create().Execute(_member, ref _lines, false, false);
                    new PriceFactory().Create().Execute(_member, ref _lines, true, false);
                    buildLine.Fill(flpCart, _lines, null, _pagesize, _pageindex, null, true, this._flag_type);
                }
            }
        }

        private void ze(string paihao)
        {
            // Does the same as the payment dialog's table-number callback.
            _paihao = paihao;
            this.txtPaihao.Text = LangUtil.GetLanguageText("牌号") + "：" + paihao;
        }
    }
}
