/*
 * Reads and writes one data block on a contactless card through an ICard reader chosen by
 * card_type. Reader settings come from the Ts_Local key/value table through GetDzcParam and are
 * cached in a static field. The reader object is also static, so every CardHelper instance shares
 * both. writeCard and readCard follow the same order: check that the reader is enabled, create the
 * reader if needed, open the link, poll for a card, check the sector password, then access block
 * sqaddress*4+kuaiaddress. Written values are padded to 32 characters with 'F', and read values
 * have trailing 'F's removed.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility.Card;

namespace BLL

{
    public class CardHelper
    {
        private static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// Created on first use from card_type and kept for the process lifetime, so changing
        /// card_type later has no effect until the process restarts.
        /// </summary>
        private static ICard icard;
        /// <summary>
        /// Static settings cache shared by all instances; filled lazily by the paramModel getter.
        /// </summary>
        static CardParamModel _paramModel = null;
        public CardParamModel paramModel
        {
            get
            {
                // On first read, or after a clear, the settings are loaded from the Ts_Local
                // table.
                if (_paramModel is null)
                {
                    _paramModel = GetDzcParam();
                }
                return _paramModel;
            }
            set
            {
                // Any assignment, including a freshly loaded model, only clears the cache; the
                // next read reloads from GetDzcParam.
                _paramModel = null;
            }
        }
        /// <summary>
        /// 写卡
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public BaseResult writeCard(string val)
        {
            BaseResult result = new BaseResult();
            if (paramModel is null)
            {
                paramModel = GetDzcParam();
            }
            string errmsg = string.Empty;
            // Only the exact string "1" enables the reader; a missing key gives null and is
            // treated as disabled.
            if (paramModel.card_is_link != "1")
            {
                result.Success = false; result.Message.Add("未启用读卡器"); return result;
            }
            if (icard is null)
            {
                icard = new CardFactory().GetCard(paramModel.card_type);
            }
            // A negative return means the port could not be opened; errmsg from the reader is
            // passed back to the caller.
            if (icard.link(true, Convert.ToInt16(paramModel.card_port), paramModel.card_baud, ref errmsg) < 0)
            {
                result.Success = false; result.Message.Add(errmsg); return result;
            }
            string cardid = string.Empty;
            if (icard.rf_card(0, ref cardid, ref errmsg) != 0)
            {
                icard.link(false, Convert.ToInt16(paramModel.card_port), paramModel.card_baud, ref errmsg);
            }
            // The sector number doubles as the password argument; a non-numeric or
            // out-of-byte-range card_sqaddress throws here, and writeCard has no catch, so the
            // exception reaches the caller.
            if (icard.checkpassword(Convert.ToByte(paramModel.card_sqaddress)) < 0)
            {
                result.Success = false; result.Message.Add("验证密码失败"); return result;
            }
            // Block contents are fixed at 32 characters: shorter values are padded, and longer
            // ones are rejected before anything is written.
            if (val.Length < 32)
            {
                val = insertF(val);
            }
            else if (val.Length > 32)
            {
                result.Success = false; result.Message.Add("内容不能超过32个字符"); return result;
            }
            int sqAd = int.Parse(paramModel.card_sqaddress ?? "0");
            int card_kuaiaddress = int.Parse(paramModel.card_kuaiaddress ?? "0");
            // Absolute block number = sector * 4 + block within sector, e.g. sector 2, block 1
            // gives 9; a result above 255 makes the byte conversion below throw.
            card_kuaiaddress = sqAd * 4 + card_kuaiaddress;
            byte b_card_kuaiaddress = Convert.ToByte(card_kuaiaddress.ToString());
            // Zero from the reader means success; the reader's message is returned in both cases.
            if (icard.writecard(val, b_card_kuaiaddress, ref errmsg) == 0)
            {
                result.Success = true; result.Message.Add(errmsg);
            }
            else
            {
                result.Success = false; result.Message.Add(errmsg);
            }
            return result;
        }
        public BaseResult readCard()
        {
            BaseResult result = new BaseResult();
            // Unlike writeCard, any exception here is logged and the partly filled result is
            // returned.
            try
            {
                if (paramModel is null)
                {
                    paramModel = GetDzcParam();
                }
                string errmsg = string.Empty;
                if (paramModel.card_is_link != "1")
                {
                    result.Success = false; result.Message.Add("未启用读卡器"); return result;
                }
                if (icard is null)
                {
                    icard = new CardFactory().GetCard(paramModel.card_type);
                }
                if (icard.link(true, Convert.ToInt16(paramModel.card_port), paramModel.card_baud, ref errmsg) < 0)
                {
                    result.Success = false; result.Message.Add(errmsg); return result;
                }
                string cardid = string.Empty;
                int ret = icard.rf_card(0, ref cardid, ref errmsg);//有时需要多读一次
                // -1 from the poll leaves the link open; other non-zero codes close it before the
                // checks below.
                if (ret != 0 && ret != -1)
                {
                    icard.link(false, Convert.ToInt16(paramModel.card_port), paramModel.card_baud, ref errmsg);
                }
                // The password is only checked when a card was found; its return value is stored
                // in ret but no later step reads it.
                if (ret == 0)
                {
                    ret = icard.checkpassword(Convert.ToByte(paramModel.card_sqaddress ?? "0"));
                }
                else if (paramModel.card_cardmodel == "1")
                {
                    result.Success = false; result.Message.Add(errmsg); return result;
                }
                // Card mode "1" returns the card's own id from rf_card and beeps, without reading
                // any block.
                if (paramModel.card_cardmodel == "1")
                {
                    result.Success = true;
                    result.Message.Add(errmsg);
                    result.Data = cardid;
                    icard.beep();
                    return result;
                }
                string cardnum = string.Empty;
                int ss_sqAd = int.Parse(paramModel.card_sqaddress ?? "0");
                int card_kuaiaddress = int.Parse(paramModel.card_kuaiaddress ?? "0");
                // Same block addressing as writeCard, so a value written there is read back from
                // the same block.
                card_kuaiaddress = ss_sqAd * 4 + card_kuaiaddress;
                byte b_card_kuaiaddress = Convert.ToByte(card_kuaiaddress.ToString());
                if (icard.readcard(b_card_kuaiaddress, ref cardnum, ref errmsg) != 0)
                {
                    result.Success = false; result.Message.Add(errmsg); return result;
                }
                result.Success = true;
                // Strips the 'F' padding added by writeCard; a stored value that itself ends in
                // 'F' also loses those characters.
                cardnum = RemoveF(cardnum);
                result.Data = cardnum;
            }
            catch (Exception e)
            {
                Log.Info(e.Message);
            }
            return result;
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        public void closeLink()
        {
            try
            {
                // Nothing to close if no reader was ever created in this process.
                if (icard is null) return;
                Ts_LocalBLL bll = new Ts_LocalBLL();
                bll.Get();
                // When the settings are not loaded, "0" is used, so the link is left open.
                if ((paramModel is null ? "0" : paramModel.card_is_link) != "1") { return; }
                icard.close_link();
            }
            catch (Exception e)
            {
                Log.Info(e.Message);
            }
        }
        /// <summary>
        /// 获取个性化参数
        /// </summary>
        /// <returns></returns>
        public Model.CardParamModel GetDzcParam()
        {
            Ts_LocalBLL bxr = new Ts_LocalBLL();
            List<Model.Ts_Local> list = bxr.Get();
            Model.CardParamModel parm = new CardParamModel();
            parm.card_is_link = list.FirstOrDefault(t => t.bm == "card_is_link")?.value;
            string card_type = list.FirstOrDefault(t => t.bm == "card_type")?.value;
            parm.card_type = card_type;
            string card_cardtype = list.FirstOrDefault(t => t.bm == "card_cardtype")?.value;
            parm.card_cardtype = card_cardtype;
            // Missing or non-numeric port and baud values become 0; text settings stay null when
            // their key is absent.
            int.TryParse(list.FirstOrDefault(t => t.bm == "card_port")?.value, out int port);
            parm.card_port = port;
            int.TryParse(list.FirstOrDefault(t => t.bm == "card_baud")?.value, out int baud);
            parm.card_baud = baud;
            parm.card_pwd = list.FirstOrDefault(t => t.bm == "card_pwd")?.value;
            parm.card_cardmodel = list.FirstOrDefault(t => t.bm == "card_cardmodel")?.value;
            parm.card_sqaddress = list.FirstOrDefault(t => t.bm == "card_sqaddress")?.value;
            parm.card_kuaiaddress = list.FirstOrDefault(t => t.bm == "card_kuaiaddress")?.value;
            parm.card_save = list.FirstOrDefault(t => t.bm == "card_save")?.value;
            parm.card_endmustnum = list.FirstOrDefault(t => t.bm == "card_endmustnum")?.value;
            return parm;
        }
        /// <summary>
        /// 去掉F
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string RemoveF(string val)
        {
            return val.TrimEnd('F');
        }
        /// <summary>
        /// 插入F
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string insertF(string val)
        {
            // Example: "1234" becomes "1234" followed by 28 'F's.
            if (val.Length >= 32) return val;
            val.PadRight(32, 'F');
            return val.PadRight(32, 'F');
        }
    }
}
