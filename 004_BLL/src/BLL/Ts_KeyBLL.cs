/*
 * Reads and saves shortcut key settings through Ts_KeyDAL. GetCustomList also rewrites each key
 * name so it uses the spellings Control, Up and Down instead of Ctrl, UpArrow and DownArrow.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    /// <summary>
    /// 快捷键设置
    /// </summary>
    public class Ts_KeyBLL : BaseBLL
    {
        private readonly Ts_KeyDAL DAL = new Ts_KeyDAL(dbType);

        public List<Ts_Key> Get()
        {
            return DAL.Get();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Save(Ts_Key model)
        {
            return DAL.Save(model);
        }

        public List<Ts_Key> GetCustomList()
        {
            List<Ts_Key> data = DAL.Get();
            foreach (var model in data)
            {
                // Each Replace changes every occurrence, so "Ctrl+UpArrow" becomes "Control+Up".
                // The objects in the list returned by the DAL are changed in place.
                model.key_name = model.key_name.Replace("Ctrl", "Control");
                model.key_name = model.key_name.Replace("UpArrow", "Up");
                model.key_name = model.key_name.Replace("DownArrow", "Down");
            }
            return data;
        }
    }
}
