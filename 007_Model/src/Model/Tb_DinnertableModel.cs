using System.Collections;

namespace Model
{
    /// <summary>
    /// 桌台查询条件（同 Hashtable 条件，键为列）：桌台编号 bh 即桌台的 id
    /// </summary>
    public class Tb_DinnertableModel : Hashtable
    {
        /// <summary>
        /// 桌台编号（桌台的 id）
        /// </summary>
        public string bh
        {
            get { return (string)this["id"]; }
            set { this["id"] = value; }
        }
    }
}
