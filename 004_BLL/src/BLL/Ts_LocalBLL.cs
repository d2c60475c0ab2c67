/*
 * Stores local settings through Ts_LocalDAL and copies POS parameters into them. initparm decides
 * whether the import is switched on and which parameters to import. SaveLocalInParmPOS then maps
 * each known parameter code to a local key and saves the batch. UI settings are kept separately,
 * in the UISetting section of an ini file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using Utility;
using DAL;

namespace BLL
{
    public class Ts_LocalBLL : BaseBLL
    {
        readonly Ts_LocalDAL paramDAL = new Ts_LocalDAL(BaseBLL.dbType); 

         public List<Ts_Local> Get()
        {
            return paramDAL.Get();
        }

         public Ts_Local Get(string bm)
         {
             return paramDAL.Get(bm);
         }

         public int Add(Ts_Local local)
         {
             return paramDAL.Add(local);
         }

         public int Add(List<Ts_Local> list)
         {
             return paramDAL.Add(list);
         }

         public void initparm(List<Ts_Parm_Pos> Parms)
         {

             var open_pos_parm = "0";
             // When no local orderzdml record exists, this run is treated as the first import.
             // Import is forced on, and every parameter except those with flag_updatetype "0" is
             // taken. Later runs follow the is_open_pos_parm setting and keep only flag_updatetype
             // "2".
             if (paramDAL.Get().FirstOrDefault(a => a.bm == "orderzdml")==null)
             {
                 open_pos_parm = "1";
                 Parms = Parms.Where(a => a.flag_updatetype != "0").ToList();
             }
             else
             {
                open_pos_parm = new Ts_ParmBLL().Get("is_open_pos_parm");
                 Parms = Parms.Where(a => a.flag_updatetype == "2").ToList();
             }

             // Either guard stops before any write: the import is switched off, or nothing is left
             // after filtering.
             if (open_pos_parm != "1") return;
             if (Parms.Count() <= 0) return;

             SaveLocalInParmPOS(Parms);
         }

         void SaveLocalInParmPOS(List<Ts_Parm_Pos> Parms)
         {
             List<Ts_Local> listLocal = new List<Ts_Local>();

             //log message
             StringBuilder sbLog = new StringBuilder();
             sbLog.Append("后台参数导入:");

             foreach (Ts_Parm_Pos item in Parms)
             {
                 var parm_code = item.parmcode;
                 // Codes with no mapping in Enums.Parm_Pos_Code are skipped, so they are neither
                 // saved nor logged.
                 if (!Enums.Parm_Pos_Code.ContainsKey(parm_code))
                     continue;

                 string LocalKeyBm = Enums.Parm_Pos_Code.Get(parm_code).ToString();
                 listLocal.Add(new Ts_Local()
                 {
                      bm = LocalKeyBm,
                     value = item.parmvalue
                 });

                 //log message
                 sbLog.Append(LocalKeyBm +" ["+ item.parmcode + ":" + item.parmvalue + "]");
             }

             // The log line is written only when the DAL reports at least one affected row.
             if (new Ts_LocalBLL().Add(listLocal) > 0)
             {
                 Log.Info(sbLog.ToString());
             }
         }

         public void SaveUIIni(Ts_Local local)
         {
             IniUtil ini = new IniUtil(PublicUtil.UISettingIni);
             ini.SetValue("UISetting", local.bm, local.value);
         }

         public string GettUIIni(string bm)
         {
             IniUtil ini = new IniUtil(PublicUtil.UISettingIni);
             return ini.GetValue("UISetting", bm);
         }       
    }
}
