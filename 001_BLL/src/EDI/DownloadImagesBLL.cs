using DAL;
using Model;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using Utility;

namespace EDI
{
    /// <summary>
    /// 下载商品图片：登录或初始化后（ts_local downsppic=1）从图片服务器（ts_local picserviceadress）
    /// 取本地还没有的商品图片 {picserviceadress}/{id_masteruser}/{id_sp}.jpg，存到图片目录
    /// </summary>
    public class DownloadImagesBLL : BaseBLL
    {
        public void Download()
        {
            if (GetLocal("downsppic") != "1")
            {
                return;
            }
            string picurl = GetLocal("picserviceadress");
            if (string.IsNullOrEmpty(picurl))
            {
                Log.Info("     未找到图片服务器地址");
                return;
            }
            Log.Info("开始下载商品图片......");
            string path = PublicUtil.PicPath;
            Directory.CreateDirectory(path);
            // The file list is read once; images fetched in this run are not added to it.
            FileInfo[] files = new DirectoryInfo(path).GetFiles();
            int count = 0;
            using (WebClient client = new WebClient())
            {
                foreach (DataRow dr in mainDbDAL.GetSpList().Rows)
                {
                    string id_sp = dr["id_sp"].ToString();
                    // Any file whose name contains id_sp counts as already present.
                    if (string.IsNullOrEmpty(id_sp) || files.Any(t => t.Name.Contains(id_sp)))
                    {
                        continue;
                    }
                    string url = GetUrl(picurl, "/" + id_masteruser + "/" + id_sp + ".jpg");
                    string file = Path.Combine(path, id_sp + ".jpg");
                    try
                    {
                        client.DownloadFile(url, file);
                        count++;
                    }
                    catch (WebException ex)
                    {
                        Log.Debug("     商品图片" + url + "下载失败：" + ex.Message);
                        // A failed download can leave a partial file; removing it lets the next
                        // run fetch the image again. Only WebException is caught here.
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
            // Reset after the loop even if some images failed, so the next download waits until
            // downsppic is set to 1 again.
            new Ts_LocalDAL(dbType).Add(new Ts_Local() { bm = "downsppic", value = "0" });
            Log.Info(string.Format("下载商品图片结束，共{0}张", count));
        }
    }
}
