/*
 * Reads tb_hy rows joined to tb_hyfl for the mc_hyfl name, always limited to flag_delete = 0 and
 * flag_stop = 0. Rows can be found by exact keyword, name substring, last four phone digits or id,
 * or read with no filter. Tb_Hy can also be inserted and partially updated. Each lookup doubles
 * single quotes before splicing its argument into the SQL.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 会员信息
    /// </summary>
    public class Tb_HyDAL : BaseDAL<Tb_Hy>
    {

        public Tb_HyDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 根据关键字获取基础信息
        /// </summary>
        public List<Baseinfo> Get(string keyword)
        {
            keyword = keyword?.Replace("'", "''");
            // One keyword is compared with phone, membercard and wxmembercard, so a match on any
            // of the three returns the row. The comma join with ON acts as an inner join, which
            // drops rows whose id_hyfl has no tb_hyfl entry.
            var strSql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id where a.flag_delete=0 and a.flag_stop=0 and (phone='" + keyword + "' or membercard='" + keyword + "' or wxmembercard='" + keyword + "')";
            return QueryList<Baseinfo>(strSql).ToList();
        }
        /// <summary>
        /// 根据关键字获取基础信息 按姓名查询模糊查询
        /// </summary>
        public List<Baseinfo> GetForName(string keyword)
        {
            keyword = keyword?.Replace("'", "''");
            // The keyword sits between two % signs, so "an" matches any name containing it. An
            // empty or null keyword matches every non-null name, and a % or _ inside the keyword
            // also acts as a wildcard.
            var strSql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id where a.flag_delete=0 and a.flag_stop=0 and name like '%" + keyword + "%'";
            return QueryList<Baseinfo>(strSql).ToList();
        }
        /// <summary>
        /// 根据关键字获取基础信息 按后四位模糊查询
        /// </summary>
        public List<Baseinfo> GetForLast(string keyword)
        {
            keyword = keyword?.Replace("'", "''");
            // substr starts at length(phone)-4+1; for example, an 11-character phone gives
            // substr(phone, 8, 4), its last four characters. membercard must still equal the whole
            // keyword.
            var strSql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id  where a.flag_delete=0 and a.flag_stop=0 and (substr(phone,length(phone)-4+1,4)='" + keyword + "' or membercard='" + keyword + "')";
            return QueryList<Baseinfo>(strSql).ToList();
        }
        /// <summary>
        ///获取会员列表
        /// </summary>
        public List<Baseinfo> GetList()
        {
            var strSql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id where a.flag_delete=0 and a.flag_stop=0";
            return QueryList<Baseinfo>(strSql).ToList();
        }
        /// <summary>
        /// 根据id获取基础信息
        /// </summary>
        public Baseinfo GetItem(string id_hy)
        {
            id_hy = id_hy?.Replace("'", "''");
            // The columns are listed one by one and b.flag_yhlx is added. FirstOrDefault returns
            // null when the id is missing, deleted or stopped.
            var strSql = $@"select  a.id,
               a.id_shop,
               a.name,
               a.membercard,
               a.qq,
               a.email,
               a.phone,
               a.tel,
               a.address,
               a.MMno,
               a.zipcode,
               a.birthday,
               a.flag_sex,
               a.hysr,
               a.flag_nl,
               a.id_hyfl,
               a.zk,
               a.rq_b,
               a.rq_e,
               a.flag_stop,
               a.rq_create,
               a.nlast,
               a.flag_delete,
               a.credentialno,
               a.phoneverify,
               a.flag_jf,
               a.flag_cz,
               a.id_shop_create,
               a.wxmembercard,b.mc mc_hyfl,b.flag_yhlx from tb_hy a,tb_hyfl b on a.id_hyfl=b.id where a.flag_delete=0 and a.flag_stop=0 and a.id='{id_hy}'";
            return QueryList<Baseinfo>(strSql).FirstOrDefault();
        }
        public int Add(Tb_Hy member)
        {
            return base.Insert(member);
        }
        public bool Update(Tb_Hy member)
        {
            return base.UpdatePart(member);
        }
    }
}
