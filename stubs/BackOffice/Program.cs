// 替身（stand-in）：收银程序访问的全部外部 HTTP 服务，合在一个程序里，只在本机 127.0.0.1 上监听。
// Stands in for the back office (business API "appserviceadress", SSO "PublicUtil.SSOUrl", ops
// "PublicUtil.ApiywUrl"), the member and coupon services, the aggregated payment gateway, the 银飞
// refund gateway, the EDI upload channel ("posediadress"), the image server ("picserviceadress") and
// the update server. It answers only the paths the program's jobs call (one file per family), keeps
// what the program sends in a data folder, and answers from what it kept or from its own data files
// (Data/*.json). Store and terminal registration are always refused; payments are never paid unless a
// test marks them (POST /_test/markpaid).
//
//   mono BackOffice.exe <port> [data folder]
using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class Program
    {
        /// <summary>
        /// 替身自己的地址（会员、券系统信息里返回给程序）
        /// </summary>
        public static string BaseUrl;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: BackOffice.exe <port> [data folder]");
                return 2;
            }
            Store.Open(Path.GetFullPath(args.Length > 1 ? args[1] : "standin-data"));
            BaseUrl = "http://127.0.0.1:" + port;

            Routes routes = new Routes();
            SystemService.Map(routes);
            TableService.Map(routes);
            BillService.Map(routes);
            OnlineOrderService.Map(routes);
            SelloutService.Map(routes);
            DepositService.Map(routes);
            DouyinService.Map(routes);
            LangPackService.Map(routes);
            OpsService.Map(routes);
            MemberService.Map(routes);
            CouponService.Map(routes);
            PayGateway.Map(routes);
            EdiChannel.Map(routes);
            FileServers.Map(routes);
            //测试用：查看程序发来的请求
            routes.Add("/_test/requests", q => Reply.Json(new JArray(Store.Requests.Where(r => string.IsNullOrEmpty(q["path"]) || string.Equals((string)r["path"], q["path"], StringComparison.OrdinalIgnoreCase)))));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            Console.WriteLine("BackOffice stand-in listening on " + BaseUrl + "/ (data: " + Store.Dir + ")");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                Reply reply;
                try
                {
                    Req req = Req.Read(ctx.Request);
                    if (!req.Path.StartsWith("/_test/"))
                    {
                        Store.LogRequest(req);
                    }
                    reply = routes.Handle(req);
                }
                catch (Exception ex)
                {
                    reply = Reply.Text(500, "BackOffice stand-in: error in " + ctx.Request.Url.AbsolutePath + ": " + ex);
                }
                try
                {
                    reply.Write(ctx.Response);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("BackOffice stand-in: reply not sent: " + ex.Message);
                }
            }
        }
    }
}
