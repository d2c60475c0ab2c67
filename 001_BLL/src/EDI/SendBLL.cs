/*
 * Uploads new bills to the server and then archives them. Bills at or before a cutoff 20 seconds
 * in the past are staged into the _tmp tables and cross-checked by totals. They are then copied,
 * per configured table name, into the middle database opened on poslitedb_temp, zipped from
 * data_temp_request and posted. Only after the server answers Done are staged rows copied into the
 * c-suffixed archive tables and removed from the live tables. On any other outcome the live rows
 * stay and are staged again on the next run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Utility;
using System.IO;
using Model;


namespace EDI
{
    public class SendBLL : BaseBLL
    {

        public bool Send()
        {
            try
            {
                Log.Info("开始向服务器发送业务数据......");

                Log.Debug("     开始复制中间数据库文件");
                File.Copy(poslitedb, poslitedb_temp, true);
                DateTime dt = DateTime.Now;
                dt = dt.AddSeconds(-20);
                // Example: at 10:15:30 the cutoff is 10:15:10, so bills stamped later wait for the
                // next run. The format matches the text comparison on rq in BillDbDAL.
                string datetime = dt.ToString("yyyy-MM-dd HH:mm:ss");//按钱前时间进入数据比较安全， 防止上传的数据少于异实际数据
                BillDbDAL billDbDAL = new BillDbDAL();

                //验证表头数目是否大于0
                if (billDbDAL.GetLs1Count(datetime) <= 0)
                {
                    Log.Info("     没有业务数据上传");
                    return true;
                }
                // Only a result of -2 from the helper is treated as a failure to clear staging.
                if (billDbDAL.DeleteDataTmp() == -2)
                {
                    Log.Info("     清空上传数据的临时表出错");
                    return false;
                }

                
                //插入数据到中间表
                int ls1tmp = billDbDAL.AddLs1Tmp(datetime);
                // Each staging step must insert at least one row, so a batch of bills with no
                // payment rows, or no line rows, stops the upload with false.
                if (ls1tmp <= 0)
                {
                    Log.Info("     插入数据到td_ls_1_tmp出错");
                    return false;
                }
                Log.Debug(string.Format("     td_ls_1_tmp记录条数({0})", ls1tmp));
                
                int sktmp = billDbDAL.AddSkTmp();
                if (sktmp <= 0)
                {
                    Log.Info("     插入数据到td_ls_sk_tmp出错");
                    return false;
                }
                Log.Debug(string.Format("     td_ls_sk_tmp记录条数({0})", sktmp));
               
                int ls2tmp = billDbDAL.AddLs2Tmp();
                if (ls2tmp <= 0)
                {
                    Log.Info("     插入数据到td_ls_2_tmp出错");
                    return false;
                }

                Log.Debug(string.Format("     td_ls_2_tmp记录条数({0})", ls2tmp));

                decimal ls1total = 0;
                decimal ls1yingshou = 0;
                decimal ls2total = 0;
                decimal skTotal = 0;
   
                //单头 应收金额
                DataTable table1 = billDbDAL.GetLs1TmpTotal();
                if (table1 != null && table1.Rows.Count > 0)
                {
                    ls1total = Convert.ToDecimal(table1.Rows[0][0]);
                    
                    ls1yingshou = Convert.ToDecimal(table1.Rows[0][1]);
                }                
                //单体实付
                DataTable table2 = billDbDAL.GetLs2TmpTotal();
                if (table2 != null && table2.Rows.Count > 0)
                    ls2total = Convert.ToDecimal(table2.Rows[0][0]);

                // Totals are compared after rounding to 7 decimals, so 12.50000001 and 12.5 count
                // as equal. On a mismatch, CheckLs removes already-archived headers that have no
                // lines or payments, and the run stops with the staged rows left in place.
                if (Math.Round(ls1total, 7) != Math.Round(ls2total, 7))
                {
                    Log.Info("     临时明细表总金额:" + ls2total + "不等于表头商品总金额:" + ls1total);

                    billDbDAL.CheckLs();

                    return false;
                }
                
                //收款 实收金额 
                DataTable tableSk = billDbDAL.GetSkTmpTotal();
                if (tableSk != null && tableSk.Rows.Count > 0) 
                    skTotal = Convert.ToDecimal(tableSk.Rows[0][0]);
                // The sum of staged payments must equal the headers' amount due (je_ys), again
                // compared at 7 decimals.
                if (Math.Round(ls1yingshou, 7) != Math.Round(skTotal, 7))
                {
                    Log.Info("     临时收款表金额汇总: " + skTotal + "不等于表头应收金额:" + ls1yingshou);
                    return false;
                }
                Log.Debug("     临时表传输数据记录验证完成");

                DataTable projectTable = mainDbDAL.GetProjectSend();     
                MiddleDbDAL middleDbDAL = new MiddleDbDAL(poslitedb_temp);
                // For each table name from GetProjectSend, a row goes into the middle database's
                // tablelist, and the matching _tmp rows are copied into a table of the same name.
                // Single quotes in the name are doubled for the SQL literal. Any failed step ends
                // the run with true before zipping and sending.
                foreach (DataRow dr in projectTable.Rows)
                {
                    string updateSql = string.Format("insert into tablelist (name) values('{0}')", dr["table_name"].ToString().Replace("'", "''"));
                    if (middleDbDAL.ExecuteSQL(updateSql) <= 0)
                    {
                        Log.Debug(string.Format("     {0}插入nlast值失败", dr["table_name"]));
                        return true;
                    }
                    DataTable tmpTable = billDbDAL.GetTmpDataTable(dr["table_name"].ToString());
                    if (tmpTable == null || tmpTable.Rows.Count <= 0)
                    {
                        Log.Info("     中间表" + dr["table_name"] + "插入数据条数为空");
                        return true;
                    }
                    if (middleDbDAL.AddRange(dr["table_name"].ToString(), tmpTable) <= 0)
                    {
                        Log.Debug(string.Format("     {0}表数据插入SQLite数据库失败", dr["table_name"]));
                        return true;
                    }
                    Log.Info(string.Format("{0}表插入数据{1}条", dr["table_name"], tmpTable.Rows.Count));
                }               

                Log.Debug("     开始压缩中间数据库为request.zip");

                string fileName = Path.GetFullPath(Path.Combine(data_temp, "send.zip"));
                // Any older send.zip is removed first, so the existence check below reflects only
                // this run's compression.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                ZipFileUtil.ExeComp(data_temp_request, fileName);

                if (!File.Exists(fileName))
                {
                    Log.Info("     文件：" + fileName + "不存在");
                    return false;
                }
                FileInfo fileinfo = new FileInfo(fileName);

                _BinaryData.Id = "send";
                _BinaryData.Mode = "update";
                Log.Debug("     开始进行数据文件转换");

                _BinaryData.Body = StreamUtil.WriteFileToByte(fileName);
                _BinaryData.Length = Convert.ToInt32(fileinfo.Length);
                if (!SetParams())
                {
                    return false;
                }
                var result = _MQDataService.Send(_BinaryData);

                if (result.State == ServiceState.Done)
                {
                    Log.Info(string.Format("     业务表(收款数据)上传记录({0})条", sktmp));

                    Log.Info(string.Format("     业务表(零售单体)上传记录({0})条", ls2tmp));

                    Log.Info(string.Format("     业务表(零售单头)上传记录({0})条", ls1tmp));
                    Log.Info("向服务器发送业务数据成功"); 
                    // Archiving must succeed before the live rows are deleted, since the three
                    // ...ExistsTmp deletes remove only rows already present in the archive tables.
                    if (billDbDAL.DeleteAddTmpTable() > 0)
                    {
                        billDbDAL.DeleteLs1ExistsTmp();//删除本地业务数据库是td_ls_1c已存在的数据
                        billDbDAL.DeleteLs2ExistsTmp();
                        billDbDAL.DeleteSkExistsTmp();
                    }
                    else
                    {
                        Log.Info("     业务数据移入C表出错");
                        return false;
                    }
                }
                else
                {
                    // On a non-Done state nothing is archived or deleted, so the same bills are
                    // staged again on the next run. The method still returns true.
                    Log.Info("     Message：" + result.Message + " State：" + result.State);
                    Log.Info("     上传单据失败，请联系管理员");
                }
                return true;

            }
            catch (Exception ex)
            {
                // Any exception is logged by message only and returns false. Staged rows remain
                // until the next DeleteDataTmp.
                Log.Error("     上传业务数据出错：" + ex.Message);
                return false;
            }

        }

 

    }
}
