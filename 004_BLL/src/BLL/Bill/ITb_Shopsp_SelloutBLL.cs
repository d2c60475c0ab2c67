using System.Collections;
using System.Collections.Generic;
using Model;

namespace BLL
{
    /// <summary>
    /// 特价设置接口
    /// </summary>
    public interface ITb_Shopsp_SelloutBLL
    {
        /// <summary>
        /// 查询当前有效特价设置
        /// </summary>
        /// <returns></returns>
        BaseResult GetListByGq(string param);

        /// <summary>
        /// 更新单品缩距活动状态
        /// </summary>
        /// <param name="json_data"></param>
        /// <param name="flag_opt">2=冻结，3=解冻</param>
        /// <returns></returns>
        BaseResult SetSellStatus(string json_data, int flag_opt);

        /// <summary>
        /// 特价验证
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="line"></param>
        /// <param name="istable"></param>
        /// <returns></returns>
        BaseResult Check_Sellout(List<Line> lines, Line line, bool istable = false);

        /// <summary>
        /// 特价处理
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="id_bill"></param>
        /// <param name="istable"></param>
        /// <returns></returns>
        BaseResult Sellout(List<Line> lines, string id_bill, bool istable = false);

        /// <summary>
        /// 导入有效特价单品
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        bool UpdateOrAadd(Tb_Shopsp list);

        /// <summary>
        /// 撤销直降活动
        /// </summary>
        /// <param name="ht">hdpar参数</param>
        /// <returns></returns>
        bool CancelLsdd(Hashtable ht);


    }
}
