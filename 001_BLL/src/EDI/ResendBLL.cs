/*
 * Re-sends archived bills for a chosen rq range to the server. It copies poslitedb over
 * poslitedb_temp, reads archived payments, headers and lines through BillDbDAL, and writes each
 * set into a middle database opened on data_temp. It then zips data_temp into send_old.zip and
 * posts it through _MQDataService after SetParams. Unlike SendBLL, it reads only the c-suffixed
 * archive tables and never changes the bill database.
 */
using System;
using System.IO;
using System.Data;
using Utility;
using Model;

namespace EDI
{
    public class ResendBLL : BaseBLL
    {

        public bool Resend(string rq_b = null, string rq_e =null)
        {
            try
            {
                Log.Info("开始向服务器发送历史业务数据......");

                Log.Debug("     开始复制中间数据库文件");
                File.Copy(poslitedb, poslitedb_temp, true);

                Log.Info("     开始时间："+rq_b+ " 结束时间："+rq_e);
                BillDbDAL billDbDAL = new BillDbDAL();

                DataTable skc = billDbDAL.GetSkcTable(rq_b, rq_e);
                
                // The three sets are checked one at a time. An empty set ends the run with true,
                // but any sets AddRange has already written stay in the middle database.
                if (skc == null || skc.Rows.Count <= 0)
                {
                    Log.Info("     所选时间段没有数据上传");
                    return true;
                }
                MiddleDbDAL middleDbDAL_tem = new MiddleDbDAL(data_temp);

                int csk = middleDbDAL_tem.AddRange("td_ls_sk", skc);

                DataTable ls1 = billDbDAL.GetLs1Table(rq_b, rq_e);

                if (ls1 == null || ls1.Rows.Count <= 0)
                {
                    Log.Info("     所选时间段没有数据上传");
                    return true;
                }

                int c1 = middleDbDAL_tem.AddRange("td_ls_1", ls1);

                DataTable ls2 = billDbDAL.GetLs2Table(rq_b, rq_e);

                if (ls2 == null || ls2.Rows.Count <= 0)
                {
                    Log.Info("     所选时间段没有数据上传");
                    return true;
                }

                int c2 = middleDbDAL_tem.AddRange("td_ls_2", ls2);

                string file = Path.GetFullPath(Path.Combine(data_temp, "send_old.zip"));

                ZipFileUtil.ExeComp(data_temp, file);

                if (!File.Exists(file))
                {
                    Log.Info("     压缩包文件不存在无法重传数据");
                    return false;
                }

                FileInfo fileinfo = new FileInfo(file);

                // Body carries the whole zip as bytes, and Length carries its file size narrowed
                // to int.
                _BinaryData.Id = "send";
                _BinaryData.Mode = "update";
                _BinaryData.Body = StreamUtil.WriteFileToByte(file);
                _BinaryData.Length = Convert.ToInt32(fileinfo.Length);



                if (!SetParams())
                {
                    return false;
                }
                var result = _MQDataService.Send(_BinaryData);

                if (result.State == ServiceState.Done)
                {

                    Log.Info(string.Format("     收款表重传({0})条数据", csk));

                    Log.Info(string.Format("     零售表体重传({0})条数据", c2));

                    Log.Info(string.Format("     零售表头重传({0})条数据", c1));
                    Log.Info("向服务器发送历史业务数据成功");
                }
                else
                {
                    Log.Info("     Message：" + result.Message + " State：" + result.State);
                    Log.Info("向服务器发送历史业务数据失败");
                }

                // True means only that no exception occurred: a state other than Done is logged
                // but still returns true. Exceptions are logged and return false.
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("     数据重传出错：" + ex.Message);
                return false;
            }

        }


    }
}
