// 替身：运维服务（PublicUtil.ApiywUrl：/LogDownloadService/GetAll、UpdateLogDownload，
// /Utility/UploadFilesByLog）。后台要收银端上传日志的任务记在 log_tasks 表（替身自带 Data/log_tasks.json：
// 一个待上传的任务，测试可放自己的）；上传的日志文件存到数据目录的 logs/ 下，任务记为已上传。
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class OpsService
    {
        public static void Map(Routes r)
        {
            r.Add("/LogDownloadService/GetAll", q =>
            {
                //替身自带的任务没写日期：第一次查到时算作那天建的任务，要的是当天的日志
                foreach (JObject t in Store.Rows("log_tasks").Where(t => t["rq_begin"] == null).ToList())
                {
                    t["rq_create"] = Store.Now();
                    t["rq_begin"] = t["rq_end"] = DateTime.Today.ToString("yyyy-MM-dd");
                    Store.Save("log_tasks");
                }
                return Reply.Done(new JArray(Store.Rows("log_tasks").Where(t => Store.SameShop(t, q)
                    && (string.IsNullOrEmpty((string)t["mac"]) || (string)t["mac"] == q["mac"])
                    && ((long?)t["nlast"] ?? 1) > q.Long("nlast"))));
            });
            r.Add("/LogDownloadService/UpdateLogDownload", q =>
            {
                int n = 0;
                foreach (JObject posted in q.Rows("jsonparam"))
                {
                    JObject task = Store.Find("log_tasks", "id", (string)posted["id"]);
                    if (task != null)
                    {
                        task.Merge(posted);
                        task["nlast"] = Store.NextNlast();
                        n++;
                    }
                }
                Store.Save("log_tasks");
                return n > 0 ? Reply.Done(null, "已更新" + n + "个任务") : Reply.Fail("jsonparam 里没有后台的任务");
            });
            r.Add("/Utility/UploadFilesByLog", q =>
            {
                if (q.Files.Count == 0)
                {
                    return Reply.Fail("没有上传文件");
                }
                var file = q.Files.Values.First();
                string name = (q["id"] ?? Store.NewId()) + "_" + Path.GetFileName(file.Key.Replace('\\', '/'));
                File.WriteAllBytes(Path.Combine(Store.SubDir("logs"), name), file.Value);
                JObject task = Store.Find("log_tasks", "id", q["id"]);
                if (task != null)
                {
                    task["file_path"] = "logs/" + name;
                    task["rq_upload"] = Store.Now();
                    task["nlast"] = Store.NextNlast();
                    Store.Save("log_tasks");
                }
                return Reply.Done(new { filepath = "logs/" + name }, "日志已上传");
            });
        }
    }
}
