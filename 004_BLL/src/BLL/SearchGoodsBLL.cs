/*
 * Looks up goods by a keyword by trying several DAL searches in turn and stopping at the first
 * that succeeds. It then requires a non-empty Tb_Shopsp list before reporting success.
 */
using System.Collections.Generic;

namespace BLL
{
    using DAL;
    using Model;
    public class SearchGoodsBLL : BaseBLL
    {
        /// <summary>
        /// 商品查询
        /// </summary>
        /// <returns></returns>
        public BaseResult Search(string keyword)
        {
            var result = new BaseResult { Success = false };
            // The name search runs only when IsChinese matches; otherwise result is still the
            // initial failure, so the chain starts at the barcode search.
            if (IsChinese(keyword))
            {
                result = new SearchMcDAL(dbType).Search(keyword);
            }


            if (!result.Success)
            {
                result = new SearchBarcodeDAL(dbType).Search(keyword);
            }
            if (!result.Success)
            {
                result = new SearchBmDAL(dbType).Search(keyword);
            }
            if (!result.Success)
            {
                result = new SearchZjmDAL(dbType).Search(keyword);
            }

            var list = new List<Model.Tb_Shopsp>();
            if (result.Success)
            {
                list = result.Data as List<Model.Tb_Shopsp>;
                // A successful search whose Data is not a List<Tb_Shopsp>, or is empty, is turned
                // into a failure that names the keyword.
                if (list == null || list.Count == 0)
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("未录入此条码(" + keyword + ")");
                    return result;
                }
                result.Data = list;
            }
            return result;
        }

        /// <summary>
        /// 匹配是否包含汉字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsChinese(string str)
        {
            // Matches when the string ends with one or more characters in U+4E00–U+9FA5, so "可乐"
            // matches but "可乐500ml" does not.
            string patten = "[\u4e00-\u9fa5]+$";
            if (System.Text.RegularExpressions.Regex.IsMatch(str.ToString(), patten))
            {
                return true;
            }
            return false;
        }
    }
}
