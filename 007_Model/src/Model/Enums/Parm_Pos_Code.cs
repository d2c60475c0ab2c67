/*
 * Maps a backend POS parameter code to the local parameter of the same name. The lookup table is
 * built once from TsLocalType names. Call ContainsKey before Get.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Model.Enums
{
    /// <summary>
    /// 后台POS参数（ts_parm_pos.parmcode）与本地参数（ts_local.bm）的对应：
    /// 与本地参数同名的后台参数导入到该本地参数（TsLocalType）
    /// </summary>
    public static class Parm_Pos_Code
    {
        /// <summary>
        /// Keys are member names compared case-sensitively, so "abc" does not match a member named
        /// "ABC".
        /// </summary>
        private static readonly Dictionary<string, TsLocalType> _codes =
            Enum.GetValues(typeof(TsLocalType)).Cast<TsLocalType>().ToDictionary(t => t.ToString());

        /// <summary>
        /// 后台参数是否有对应的本地参数
        /// </summary>
        public static bool ContainsKey(string parmcode)
        {
            // Null returns false here, since Dictionary.ContainsKey throws on a null key.
            return parmcode != null && _codes.ContainsKey(parmcode);
        }

        /// <summary>
        /// 后台参数对应的本地参数
        /// </summary>
        public static TsLocalType Get(string parmcode)
        {
            // An unknown or null code throws instead of returning a default.
            return _codes[parmcode];
        }
    }
}
