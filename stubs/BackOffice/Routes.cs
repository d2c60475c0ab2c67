// 替身：路径表。路径不分大小写（程序里 /Coupon/ 与 /coupon/、/LsService/ 与 /lsservice/ 并用）；
// 没有的路径回 404 和说明。
using System;
using System.Collections.Generic;
using System.Linq;

namespace BackOffice
{
    public class Routes
    {
        private readonly Dictionary<string, Func<Req, Reply>> _paths = new Dictionary<string, Func<Req, Reply>>(StringComparer.OrdinalIgnoreCase);
        private readonly List<KeyValuePair<string, Func<Req, Reply>>> _prefixes = new List<KeyValuePair<string, Func<Req, Reply>>>();

        public void Add(string path, Func<Req, Reply> handler)
        {
            _paths.Add(path, handler);
        }

        /// <summary>
        /// 以 prefix 开头的所有路径（图片服务）
        /// </summary>
        public void AddPrefix(string prefix, Func<Req, Reply> handler)
        {
            _prefixes.Add(new KeyValuePair<string, Func<Req, Reply>>(prefix, handler));
        }

        public Reply Handle(Req req)
        {
            if (_paths.TryGetValue(req.Path, out Func<Req, Reply> handler))
            {
                return handler(req);
            }
            var prefix = _prefixes.FirstOrDefault(p => req.Path.StartsWith(p.Key, StringComparison.OrdinalIgnoreCase));
            if (prefix.Value != null)
            {
                return prefix.Value(req);
            }
            return Reply.Text(404, "BackOffice stand-in: no such path " + req.Method + " " + req.Path + " (it answers only the paths the POS's jobs call)");
        }
    }
}
