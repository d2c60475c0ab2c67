/*
 * Asks for the coupons that fit the current bill. Each order line is mapped to a Tb_Shopsp_Coupon
 * carrying its category path, and the list is serialized to JSON. That JSON goes with the bill's
 * payable and the member id to CouponBLL.GetAllByOrderInfo. On success the coupons come back
 * sorted by rq_e ascending; otherwise the method returns null.
 */
using BLL;
using Model;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace UI
{
    public class CouponController
    {
        public List<CouponModel> GetList(Td_Pos_1 _head, List<Line> _lines, Member _member)
        {
            CouponBLL blll = new CouponBLL();
            var parameters = new Hashtable();
            var orderItemModels = new List<Tb_Shopsp_Coupon>();
            var spflModels = new Tb_SpflBLL().GetList();

            foreach (var item in _lines)
            {
                // A line whose id_spfl matches no category gets a null sp_type.
                var spflModel = spflModels.FirstOrDefault(t => t.id == item?.id_spfl);
                orderItemModels.Add(new Tb_Shopsp_Coupon
                {
                    barcode = item.barcode,
                    bm_sp = item.bm,
                    dj = item.dj,
                    je = item.je,
                    je_pay = item.je_ys,
                    mc_sp = item.mc,
                    sl = item.sl,
                    sp = item.id_sp,
                    sp_type = spflModel?.path,
                    xh = item.xh,
                });
            }
            var js = JsonConvert.SerializeObject(orderItemModels, "");
            parameters.Add("je", _head.je_ys);
            // Both je and je_pay take the head's je_ys, so _head must not be null.
            parameters.Add("je_pay", _head.je_ys);
            parameters.Add("id_hy", _member?.baseinfo.id);
            parameters.Add("orderItem", js);
            Model.BaseResult result = blll.GetAllByOrderInfo(parameters);

            if (result.Success)
            {
                var data= JsonConvert.DeserializeObject<List<CouponModel>>(result.Data.ToString());
                return data.OrderBy(t => t.rq_e).ToList();
            }

            // Callers have to handle null when the lookup fails.
            return null;
        }
    }
}
