// 替身：聚合支付网关（PublicUtil.UnifiedPayUrl、FacePayUrl、FaceAuthUrl 都指向 POST /pay/gateway，
// 按 method 分：orderquery、refund、refundquery、getfaceauth，其余带 out_trade_no 的都是付款，
// 如 micropay、facepay）和银飞退款网关（业务地址 + /YfPayService/RefundOrder、QueryRefundOrder）。
// 付款和查询一律回"未支付"（用户支付中）：只有测试自己调用 POST /_test/markpaid（out_trade_no 或
// transaction_id）才把订单记为已付。已付的订单才能退款。订单记在 pay_orders，退款记在 pay_refunds。
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class PayGateway
    {
        public static void Map(Routes r)
        {
            r.Add("/pay/gateway", Gateway);
            r.Add("/YfPayService/RefundOrder", YfRefund);
            r.Add("/YfPayService/QueryRefundOrder", q =>
            {
                JObject refund = Store.Rows("pay_refunds").FirstOrDefault(x => (string)x["out_refund_no"] == q["refund_no"]);
                return refund == null
                    ? Reply.Fail("退款单不存在：" + q["refund_no"], new { code = "FAIL", o_trade_no = q["o_trade_no"], refund_no = q["refund_no"] })
                    : Reply.Done(new { code = "SUCCESS", o_trade_no = refund["out_trade_no"], refund_no = refund["out_refund_no"] }, "退款成功");
            });
            //测试用：把订单记为已付（只有测试调用）
            r.Add("/_test/markpaid", q =>
            {
                if (string.IsNullOrEmpty(q["out_trade_no"]) && string.IsNullOrEmpty(q["transaction_id"]))
                {
                    return Reply.Text(400, "BackOffice stand-in: /_test/markpaid needs out_trade_no or transaction_id");
                }
                JObject order = Order(q) ?? new JObject { ["out_trade_no"] = q["out_trade_no"] ?? q["transaction_id"], ["total_fee"] = q["total_fee"], ["rq"] = Store.Now() };
                order["trade_state"] = "SUCCESS";
                order["transaction_id"] = (string)order["transaction_id"] ?? q["transaction_id"] ?? "T" + (string)order["out_trade_no"];
                order["rq_pay"] = Store.Now();
                Store.Put("pay_orders", "out_trade_no", order);
                return Reply.Json(order);
            });
        }

        private static JObject Order(Req q)
        {
            return Store.Rows("pay_orders").FirstOrDefault(o => (!string.IsNullOrEmpty(q["out_trade_no"]) && (string)o["out_trade_no"] == q["out_trade_no"])
                || (!string.IsNullOrEmpty(q["transaction_id"]) && ((string)o["transaction_id"] == q["transaction_id"] || (string)o["out_trade_no"] == q["transaction_id"])));
        }

        /// <summary>
        /// 网关的回复：state 通讯结果，code 10000 成功、10003 等用户付款、20004 订单不存在、40004 业务失败
        /// </summary>
        private static Reply Answer(string state, string code, string trade_state, string msg, JObject order = null)
        {
            JObject o = new JObject { ["state"] = state, ["code"] = code, ["trade_state"] = trade_state, ["msg"] = msg };
            if (order != null)
            {
                foreach (string f in new[] { "out_trade_no", "transaction_id", "total_fee", "paytype", "mch_id", "out_refund_no", "refund_fee" })
                {
                    if (order[f] != null)
                    {
                        o[f] = order[f];
                    }
                }
            }
            return Reply.Json(o);
        }

        private static Reply Paid(JObject order)
        {
            return Answer("SUCCESS", "10000", "SUCCESS", "支付成功", order);
        }

        private static Reply NotPaid(JObject order)
        {
            return Answer("SUCCESS", "10003", "PROCESSING", "USERPAYING 用户支付中，订单未支付", order);
        }

        private static Reply Gateway(Req q)
        {
            string method = (q["method"] ?? "").ToLowerInvariant();
            switch (method)
            {
                case "orderquery":
                    {
                        JObject order = Order(q);
                        if (order == null)
                        {
                            return Answer("SUCCESS", "20004", "NEED_QUERY", "ORDERNOTEXIST 订单不存在");
                        }
                        return (string)order["trade_state"] == "SUCCESS" ? Paid(order) : NotPaid(order);
                    }
                case "refund":
                    return Refund(q);
                case "refundquery":
                    {
                        JObject refund = Store.Rows("pay_refunds").FirstOrDefault(x => (string)x["out_refund_no"] == q["out_refund_no"]);
                        return refund == null ? Answer("SUCCESS", "20004", "NEED_QUERY", "ORDERNOTEXIST 退款单不存在") : Answer("SUCCESS", "10000", "SUCCESS", "退款成功", refund);
                    }
                case "getfaceauth":
                    {
                        //刷脸 SDK 凭证：按设备和 rawdata 发一个，记下
                        JObject auth = new JObject { ["authinfo"] = Store.NewId(), ["device_id"] = q["device_id"], ["mch_id"] = q["mch_id"], ["rawdata"] = q["rawdata"], ["rq"] = Store.Now() };
                        Store.Add("pay_faceauth", auth);
                        return Reply.Json(new JObject { ["state"] = "SUCCESS", ["code"] = "10000", ["trade_state"] = "SUCCESS", ["msg"] = "获取凭证成功", ["authinfo"] = auth["authinfo"], ["expires_in"] = 3600 });
                    }
                default:
                    return Pay(q, method);
            }
        }

        /// <summary>
        /// 付款（micropay、facepay……）：记下订单，回未支付；测试标过已付的回已付
        /// </summary>
        private static Reply Pay(Req q, string method)
        {
            if (string.IsNullOrEmpty(q["out_trade_no"]))
            {
                return Answer("FAIL", "40004", "FAIL", "网关不认识的请求：method=" + method + "，没有 out_trade_no");
            }
            JObject order = Order(q);
            if (order == null)
            {
                order = new JObject { ["out_trade_no"] = q["out_trade_no"], ["trade_state"] = "NOTPAY", ["rq"] = Store.Now() };
                Store.Table("pay_orders").Add(order);
            }
            foreach (string f in new[] { "method", "mch_id", "paytype", "total_fee", "body", "auth_code", "face_code", "openid", "op_shop_id", "op_device_id" })
            {
                if (q[f] != null && (string)order[f] == null)
                {
                    order[f] = q[f];
                }
            }
            Store.Save("pay_orders");
            return (string)order["trade_state"] == "SUCCESS" ? Paid(order) : NotPaid(order);
        }

        /// <summary>
        /// 退款：原订单已付、退款总额不超过订单金额（分）才办
        /// </summary>
        private static Reply Refund(Req q)
        {
            JObject order = Order(q);
            if (order == null || (string)order["trade_state"] != "SUCCESS")
            {
                return Answer("FAIL", "40004", "FAIL", order == null ? "ORDERNOTEXIST 原订单不存在" : "原订单未支付，不能退款", order);
            }
            long.TryParse(q["refund_fee"], out long fee);
            long refunded = Store.Rows("pay_refunds").Where(x => (string)x["out_trade_no"] == (string)order["out_trade_no"]).Sum(x => (long?)x["refund_fee"] ?? 0);
            if (long.TryParse((string)order["total_fee"], out long total) && refunded + fee > total)
            {
                return Answer("FAIL", "40004", "FAIL", "退款金额超过订单可退金额", order);
            }
            JObject refund = new JObject
            {
                ["out_refund_no"] = q["out_refund_no"],
                ["out_trade_no"] = order["out_trade_no"],
                ["transaction_id"] = order["transaction_id"],
                ["refund_fee"] = fee,
                ["paytype"] = q["paytype"],
                ["rq"] = Store.Now()
            };
            Store.Add("pay_refunds", refund);
            return Answer("SUCCESS", "10000", "SUCCESS", "退款成功", refund);
        }

        /// <summary>
        /// 银飞退款：dh_pay 为原支付单号，req_id 为退款单号；原单已付才退，Data 为 YfPayResult
        /// </summary>
        private static Reply YfRefund(Req q)
        {
            JObject order = Store.Rows("pay_orders").FirstOrDefault(o => (string)o["out_trade_no"] == q["dh_pay"] || (string)o["transaction_id"] == q["dh_pay"]);
            if (order == null || (string)order["trade_state"] != "SUCCESS")
            {
                return Reply.Fail("原支付单未支付：" + q["dh_pay"], new { code = "FAIL", o_trade_no = q["dh_pay"], refund_no = q["req_id"] });
            }
            Store.Add("pay_refunds", new JObject
            {
                ["out_refund_no"] = q["req_id"],
                ["out_trade_no"] = order["out_trade_no"],
                ["transaction_id"] = order["transaction_id"],
                ["id_bill"] = q["id_bill"],
                ["refund_je"] = q.Dec("je_bill"),
                ["rq"] = Store.Now()
            });
            return Reply.Done(new { code = "SUCCESS", o_trade_no = order["out_trade_no"], refund_no = q["req_id"] }, "退款成功");
        }
    }
}
