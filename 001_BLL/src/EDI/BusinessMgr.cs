using System;
using System.Threading;

namespace EDI
{
    /// <summary>
    /// 后台业务：初始化后在后台线程中下载商品图片、上传业务数据
    /// </summary>
    public class BusinessMgr : BaseBLL
    {
        public void MultiThreadExecute()
        {
            // Both threads are background threads and do not keep the process alive at exit. An
            // exception leaving a thread ends the process, so image errors are caught here.
            new Thread(delegate ()
            {
                try
                {
                    new DownloadImagesBLL().Download();
                }
                catch (Exception ex)
                {
                    Log.Error("下载商品图片出错：" + ex.Message);
                }
            })
            {
                IsBackground = true
            }.Start();
            new Thread(delegate ()
            {
                new SendBLL().Send();
            })
            {
                IsBackground = true
            }.Start();
        }
    }
}
