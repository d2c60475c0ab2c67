/*
 * Brings the local SQLite databases up to the tables, columns and seed rows that other code reads,
 * and is built so that most steps find their work already done on a repeat run and skip it. Update
 * runs three transactions in order through the inherited Transaction helper: the first on the
 * FlagDbType.Sqlite database, the second on whatever database BaseBLL.dbType selects, and the
 * third on the FlagDbType.SqliteMenu database. Each step either uses create table if not exists,
 * or first counts matching rows in sqlite_master or in a settings table and runs its ALTER or
 * INSERT only when that count is zero. All three transactions sit inside one try, so the first
 * failing statement skips everything after it, and the error is only logged.
 */
using System;
using System.Linq;
using Model;
using DAL;
using System.Data;
using Model.Enums;

namespace BLL
{
    /// <summary>
    /// Declares no fields of its own. Its one method uses Transaction, dbType and Log, all taken
    /// from BaseBLL, and issues raw SQL strings through conn.Execute and conn.ExecuteScalar. The
    /// statements are written for SQLite and probe sqlite_master, so every target database must be
    /// SQLite.
    /// </summary>
    public class DbUpdateBLL : BaseBLL
    {
        /// <summary>
        /// 更新数据库
        /// </summary>
        public void Update()
        {
            // A single try covers all three transactions. An exception from any statement leaves
            // its lambda, skips every later step and every later transaction, and lands in the
            // catch at the bottom. Update then returns normally, so a caller cannot tell from the
            // call itself that the schema was left part-way.
            try
            {
                #region 全部SQL数据库
                // The first transaction always targets FlagDbType.Sqlite at ReadCommitted. The
                // lambda receives both conn and tran, but no statement here uses tran; everything
                // runs through conn. Steps run top to bottom, and some of them depend on tables
                // created by earlier steps in this same lambda.
                this.Transaction((conn, tran) =>
                {
                    #region 2018-05-29.Revenue

                    // td_ls_jb_1 is created before its yj_bs, yj_ss, yj_dk, yj_sy and sl_sum
                    // probes further down, so on a fresh database those ALTERs find the table in
                    // place. SQLite gives decimal(28, 7) NUMERIC affinity and varchar(40) TEXT
                    // affinity and enforces neither the precision nor the length. rq_create
                    // defaults to datetime('now', 'localtime'), which is local time stored as
                    // text.
                    conn.Execute($@"
create table if not exists td_ls_jb_1 ( 
id_shop varchar(40) not null, 
id varchar(40) not null, 
rq varchar(40) not null, 
id_lszd varchar(40) not null, 
id_user varchar(40) not null, 
rq_firstbill varchar(40) null, 
rq_lastbill varchar(40) null, 
je_xs decimal(28, 7) null default 0, 
je_xsth decimal(28, 7) null default 0, 
bs_xs int null default 0, 
bs_xsth int null default 0, 
je_backup decimal(28, 7) null default 0, 
flag_jb int null, 
je_cz decimal(28, 7) null default 0, 
bs_cz int null default 0, 
rq_create varchar(40) null default (datetime('now', 'localtime')), 
je_tiemcard decimal(28, 7) null default 0, 
bs_timecard int null default 0, 
constraint PK_TD_LS_JB_1 primary key (id) )
");
                    // The primary key is id alone. id_bill and xh are plain columns, so the schema
                    // does not stop two rows from sharing the same id_bill and xh pair. id_pay is
                    // NOT NULL, so every insert has to supply it.
                    conn.Execute($@"
create table if not exists td_ls_jb_2 ( 
id_shop varchar(40) null, 
id varchar(40) not null, 
id_bill varchar(40) null, 
xh int not null, 
bs int null, 
je decimal(28, 7) null, 
id_pay varchar(40) not null, 
flag_type int null, 
rq_create varchar(40) null default (datetime('now', 'localtime')), 
constraint PK_TD_LS_JB_2 primary key (id) )
");
                    // Unlike its neighbours, rq_create has no default here. A row inserted without
                    // that column keeps NULL in it, so any code that sorts or filters on rq_create
                    // must allow for NULL.
                    conn.Execute($@"
create table if not exists td_wldd_untreated ( 
id varchar(40) not null, 
id_bill varchar(40) not null, 
rq_create varchar(40) null, 
constraint PK_TD_WLDD_UNTREATED primary key (id) );
");

                    #region td_pos_1表je_dabao_total
                    // This is the probe used throughout the method. sqlite_master keeps each
                    // table's CREATE text, and SQLite rewrites that text when ALTER TABLE ADD adds
                    // a column, so LIKE '%name%' shows whether the column exists. The match is a
                    // plain substring test over the whole statement, so any identifier that
                    // contains the word also counts. The count is 0 when the table itself is
                    // missing, and the ALTERs would then raise and end Update.
                    if (Convert.ToInt32(conn.ExecuteScalar($@"select count(0) from sqlite_master where name='td_pos_1' and sql like '%je_dabao_total%';")) == 0)
                    {
                        // One marker column on td_pos_1 stands for this whole batch of 45 ALTERs
                        // across td_pos, td_ls, td_ls_tmp, td_ls_c and td_ls_gd tables, with nine
                        // columns each. If any one table in the batch already has one of these
                        // columns, SQLite rejects the duplicate ADD and the exception ends Update.
                        // Existing rows read back 0 for the DEFAULT 0 columns and NULL for
                        // cause_tuicai and taste.
                        conn.Execute($@"
                        alter table td_pos_1 add je_dabao_total decimal(28, 7) default 0;
                        alter table td_pos_2 add sl_tuicai decimal(28, 7) default 0;
                        alter table td_pos_2 add je_tuicai decimal(28, 7) default 0;
                        alter table td_pos_2 add cause_tuicai nvarchar(200);
                        alter table td_pos_2 add dj_jl decimal(28, 7) default 0;
                        alter table td_pos_2 add taste nvarchar(2000);
                        alter table td_pos_2 add dj_dabao decimal(28, 7) default 0;
                        alter table td_pos_2 add je_dabao decimal(28, 7) default 0;
                        alter table td_pos_2 add je_payyh_fp decimal(28, 7) default 0;

                        alter table td_ls_1 add je_dabao_total decimal(28, 7) default 0;
                        alter table td_ls_2 add sl_tuicai decimal(28, 7) default 0;
                        alter table td_ls_2 add je_tuicai decimal(28, 7) default 0;
                        alter table td_ls_2 add cause_tuicai nvarchar(200);
                        alter table td_ls_2 add dj_jl decimal(28, 7) default 0;
                        alter table td_ls_2 add taste nvarchar(2000);
                        alter table td_ls_2 add dj_dabao decimal(28, 7) default 0;
                        alter table td_ls_2 add je_dabao decimal(28, 7) default 0;
                        alter table td_ls_2 add je_payyh_fp decimal(28, 7) default 0;

                        alter table td_ls_1_tmp add je_dabao_total decimal(28, 7) default 0;
                        alter table td_ls_2_tmp add sl_tuicai decimal(28, 7) default 0;
                        alter table td_ls_2_tmp add je_tuicai decimal(28, 7) default 0;
                        alter table td_ls_2_tmp add cause_tuicai nvarchar(200);
                        alter table td_ls_2_tmp add dj_jl decimal(28, 7) default 0;
                        alter table td_ls_2_tmp add taste nvarchar(2000);
                        alter table td_ls_2_tmp add dj_dabao decimal(28, 7) default 0;
                        alter table td_ls_2_tmp add je_dabao decimal(28, 7) default 0;
                        alter table td_ls_2_tmp add je_payyh_fp decimal(28, 7) default 0;

                        alter table td_ls_1c add je_dabao_total decimal(28, 7) default 0;
                        alter table td_ls_2c add sl_tuicai decimal(28, 7) default 0;
                        alter table td_ls_2c add je_tuicai decimal(28, 7) default 0;
                        alter table td_ls_2c add cause_tuicai nvarchar(200);
                        alter table td_ls_2c add dj_jl decimal(28, 7) default 0;
                        alter table td_ls_2c add taste nvarchar(2000);
                        alter table td_ls_2c add dj_dabao decimal(28, 7) default 0;
                        alter table td_ls_2c add je_dabao decimal(28, 7) default 0;
                        alter table td_ls_2c add je_payyh_fp decimal(28, 7) default 0;

                        alter table td_ls_gd_1 add je_dabao_total decimal(28, 7) default 0;
                        alter table td_ls_gd_2 add sl_tuicai decimal(28, 7) default 0;
                        alter table td_ls_gd_2 add je_tuicai decimal(28, 7) default 0;
                        alter table td_ls_gd_2 add cause_tuicai nvarchar(200);
                        alter table td_ls_gd_2 add dj_jl decimal(28, 7) default 0;
                        alter table td_ls_gd_2 add taste nvarchar(2000);
                        alter table td_ls_gd_2 add dj_dabao decimal(28, 7) default 0;
                        alter table td_ls_gd_2 add je_dabao decimal(28, 7) default 0;
                        alter table td_ls_gd_2 add je_payyh_fp decimal(28, 7) default 0;
                        ");
                    }
                    #endregion

                    #region td_pos_2
                    // The same single-marker rule applies here. Whether td_pos_2 holds taocan
                    // decides for all five tables, so td_ls_2, td_ls_2_tmp, td_ls_2c and
                    // td_ls_gd_2 are altered only while td_pos_2 still lacks the column.
                    if (Convert.ToInt32(conn.ExecuteScalar($@"select count(0) from sqlite_master where name='td_pos_2' and sql like '%taocan%';")) == 0)
                    {
                        // The five ALTERs go out as one string with no DEFAULT clause, so rows
                        // already in these tables read taocan as NULL.
                        conn.Execute($@"alter table td_pos_2 add taocan nvarchar(2000);
                        alter table td_ls_2 add taocan nvarchar(2000);
                        alter table td_ls_2_tmp add taocan nvarchar(2000);
                        alter table td_ls_2c add taocan nvarchar(2000);
                        alter table td_ls_gd_2 add taocan nvarchar(2000);");
                    }
                    #endregion
                    #region td_ls_gd_2
                    // json_str is probed and added for td_ls_gd_2 only. td_pos_2t gets the same
                    // column in its CREATE statement further down rather than through an ALTER.
                    if (Convert.ToInt32(conn.ExecuteScalar($@"select count(0) from sqlite_master where name='td_ls_gd_2' and sql like '%json_str%';")) == 0)
                    {
                        conn.Execute($@"alter table td_ls_gd_2 add json_str nvarchar(2000);");
                    }
                    #endregion
                    #region td_ls_1
                    // The td_ls_1 marker also governs td_ls_1_tmp, td_ls_1c and td_pos_1. A
                    // database where td_pos_1 already has je_fy_ps but td_ls_1 does not would fail
                    // at the fourth call.
                    if (Convert.ToInt32(conn.ExecuteScalar($@"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_fy_ps%';")) == 0)
                    {
                        // These are four separate Execute calls rather than one batch, so if a
                        // later call throws, the earlier ones have already run by the time the
                        // exception leaves the lambda.
                        conn.Execute($@"alter table td_ls_1 add je_fy_ps decimal(28, 7) default 0;");
                        conn.Execute($@"alter table td_ls_1_tmp add je_fy_ps decimal(28, 7) default 0;");
                        conn.Execute($@"alter table td_ls_1c add je_fy_ps decimal(28, 7) default 0;");
                        conn.Execute($@"alter table td_pos_1 add je_fy_ps decimal(28, 7) default 0;");
                    }
                    #endregion

                    #region td_pos_1表id_create

                    // The probe reads td_pos_1 only. td_pos_1t gets its own id_create probe after
                    // it is created below, because that table's CREATE does not declare the
                    // column.
                    if (Convert.ToInt32(conn.ExecuteScalar(
                                @"select count(0) from sqlite_master where name='td_pos_1' and sql like '%id_create%';")) == 0)
                    {
                        conn.Execute(
                            @"alter table td_pos_1 add id_create varchar(40);");
                    }

                    #endregion

                    // The CREATE already declares je_dabao_total and je_fy_ps, so none of the
                    // guarded ALTER batches in this method target the td_ls_dd tables. rq and
                    // rq_create both default to local time text. td_ls_dd_1c below declares the
                    // same columns in the same order, so keep the two lists in step when editing
                    // either one.
                    conn.Execute($@"
create table if not exists td_ls_dd_1 ( 
id_shop varchar(40) null, 
id varchar(40) not null, 
dh varchar(30) null, 
rq varchar(40) null default (datetime('now', 'localtime')), 
rq_qh varchar(30) null, 
bm_djlx varchar(20) null, 
bm_djlx_origin varchar(20) null, 
id_bill_origin varchar(40) null, 
dh_origin varchar(30) null, 
id_hy varchar(40) null, 
id_jbr varchar(40) null, 
je_mxtotal decimal(28, 7) null default 0, 
je_yh decimal(28, 7) null default 0, 
je_ys decimal(28, 7) null, pay_type varchar(40) null, je_pay decimal(28, 7) null default 0, je_fy_ps decimal(28, 7) null default 0, rq_create varchar(40) null default (datetime('now', 'localtime')), datasource int null, 
shr varchar(60) null, shr_phone varchar(60) null, shr_address varchar(400) null, shr_xxaddress varchar(200) null, shr_zip varchar(20) null, bz varchar(200) null, 
paihao varchar(40) null,flag_type int null, id_shdz varchar(40) null,id_table varchar(200) null, rs_table int null, flag_channel int null,
je_dabao_total decimal(28,7) null default 0,
constraint PK_TD_LS_DD_1 primary key (id) )
");

                    // This has the same column list as td_ls_dd_1 under its own key name
                    // PK_TD_LS_DD_1C. Because it is created in the same transaction, both tables
                    // come into existence together on a fresh database.
                    conn.Execute($@"
create table if not exists td_ls_dd_1c ( 
id_shop varchar(40) null, 
id varchar(40) not null, 
dh varchar(30) null, 
rq varchar(40) null default (datetime('now', 'localtime')), 
rq_qh varchar(30) null, 
bm_djlx varchar(20) null, 
bm_djlx_origin varchar(20) null, 
id_bill_origin varchar(40) null,
dh_origin varchar(30) null,
id_hy varchar(40) null,
id_jbr varchar(40) null,
je_mxtotal decimal(28, 7) null default 0,
je_yh decimal(28, 7) null default 0,
je_ys decimal(28, 7) null,
pay_type varchar(40) null, 
je_pay decimal(28, 7) null default 0, je_fy_ps decimal(28, 7) null default 0, 
rq_create varchar(40) null default (datetime('now', 'localtime')), datasource int null, 
shr varchar(60) null, shr_phone varchar(60) null,  shr_address varchar(400) null,   shr_xxaddress varchar(200) null,   shr_zip varchar(20) null,   bz varchar(200) null, 
paihao varchar(40) null,flag_type int null,  id_shdz varchar(40) null,   id_table varchar(200) null,  rs_table int null,  flag_channel int null, 
je_dabao_total decimal(28,7) null default 0,
constraint PK_TD_LS_DD_1C primary key (id) )
");

                    // id_shopsp, id_sp and id_kcsp are NOT NULL with no default, so every insert
                    // must supply them. rq_create is declared datetime here, which SQLite maps to
                    // NUMERIC affinity, while most other tables use varchar. A local-time text
                    // value from the default is not numeric, so it stays stored as text either
                    // way.
                    conn.Execute($@"
create table  if not exists td_ls_dd_2 ( 
id varchar(40) not null, id_bill varchar(40) not null, 
sort_id int null, id_shopsp varchar(40) not null, id_sp varchar(40) not null, id_kcsp varchar(40) not null,
zhl decimal(28, 7) null default 0, sl decimal(28, 7) null default 0, sl_total decimal(28, 7) null default 0, barcode varchar(30) null, 
dw varchar(20) null, dj decimal(28, 7) null default 0, je decimal(28, 7) null default 0, je_yh_fp decimal(28, 7) null default 0, 
bz nvarchar(200) null, 
id_billmx_origin varchar(40) null, sl_origin decimal(28, 7) null, 
rq_create datetime null default (datetime('now', 'localtime')), 
je_yh_cx decimal(28, 7) null, 
je_cx_fp decimal(28, 7) null, 
taste nvarchar(400) null, 
zk decimal(28, 7) null default 0, 
je_yh decimal(28, 7) null default 0, 
sl_cx decimal(28, 7) null default 0, sl_cx_zsz decimal(28, 7) null default 0, je_yh_cx_zsz decimal(28, 7) null default 0, id_billcx varchar(40) null, 
rulename_cx nvarchar(40) null, id_billcx_zsz nvarchar(40) null, rulename_cx_zsz nvarchar(40) null, mc nvarchar(40) null,
sl_tuicai decimal(28, 7) null default 0, 
je_tuicai decimal(28, 7) null default 0, 
cause_tuicai nvarchar(40) null, 
dj_jl decimal(28, 7) null default 0,
dj_dabao decimal(28, 7) null default 0, je_dabao decimal(28, 7) null default 0, je_payyh_fp decimal(28, 7) null default 0,
taocan nvarchar(100) null,
constraint PK_TD_LS_DD_2 primary key (id) )
");

                    // This is a column-for-column twin of td_ls_dd_2, key aside. Nothing in the
                    // schema links either line table to its header table by id_bill, so no foreign
                    // key is enforced between them.
                    conn.Execute($@"
create table  if not exists td_ls_dd_2c ( 
id varchar(40) not null, id_bill varchar(40) not null, 
sort_id int null, id_shopsp varchar(40) not null, id_sp varchar(40) not null, id_kcsp varchar(40) not null, 
zhl decimal(28, 7) null default 0, sl decimal(28, 7) null default 0, sl_total decimal(28, 7) null default 0, barcode varchar(30) null, 
dw varchar(20) null, dj decimal(28, 7) null default 0, je decimal(28, 7) null default 0, 
je_yh_fp decimal(28, 7) null default 0, 
bz nvarchar(200) null, id_billmx_origin varchar(40) null, sl_origin decimal(28, 7) null, 
rq_create datetime null default (datetime('now', 'localtime')), 
je_yh_cx decimal(28, 7) null, 
je_cx_fp decimal(28, 7) null, 
taste nvarchar(400) null, 
zk decimal(28, 7) null default 0, 
je_yh decimal(28, 7) null default 0, 
sl_cx decimal(28, 7) null default 0, 
sl_cx_zsz decimal(28, 7) null default 0, je_yh_cx_zsz decimal(28, 7) null default 0, id_billcx varchar(40) null, 
rulename_cx nvarchar(40) null, id_billcx_zsz nvarchar(40) null, rulename_cx_zsz nvarchar(40) null, mc nvarchar(40) null,
sl_tuicai decimal(28, 7) null default 0, je_tuicai decimal(28, 7) null default 0, 
cause_tuicai nvarchar(40) null, dj_jl decimal(28, 7) null default 0, dj_dabao decimal(28, 7) null default 0, je_dabao decimal(28, 7) null default 0, 
je_payyh_fp decimal(28, 7) null default 0, 
taocan nvarchar(100) null,
constraint PK_TD_LS_DD_2C primary key (id) );
");

                    // Each row carries only id, id_bill and rq_create. The key is id, so the same
                    // id_bill can appear any number of times under different ids.
                    conn.Execute($@"
create table  if not exists td_ls_dd_update ( 
id varchar(40) not null, id_bill varchar(40) not null, 
rq_create varchar(40) null default (datetime('now', 'localtime')), 
constraint PK_TD_LS_DD_UPDATE primary key (id) );
");

                    // This is the twin of td_ls_dd_update with its own key name. It is created
                    // unconditionally on every run, and if not exists makes later runs a no-op.
                    conn.Execute($@"
create table  if not exists td_ls_dd_updatec ( 
id varchar(40) not null, id_bill varchar(40) not null, 
rq_create varchar(40) null default (datetime('now', 'localtime')), 
constraint PK_TD_LS_DD_UPDATEC primary key (id) );
");

                    #region pos_1表third_remark
                    // The probe tests <= 0 where other probes test == 0. A count is never
                    // negative, so the two behave identically.
                    if (Convert.ToInt32(conn.ExecuteScalar(
                        @"select count(0) from sqlite_master where name='td_pos_1' and sql like '%third_remark%';"))
                    <= 0)
                    {
                        // third_remark is added as text with no default, so existing rows read
                        // NULL. td_pos_1t declares the column directly in its CREATE below.
                        conn.Execute(
                           @"
                             alter table td_pos_1 add third_remark  text;
                        ");
                    }
                    #endregion


                    #region td_pos_1
                    // nlast is added as bigint with no default. The substring probe '%nlast%' also
                    // matches any other column name that contains those letters.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_1' and sql like '%nlast%';")) == 0)
                    {
                        // bigint gives INTEGER affinity in SQLite, so whole-number values are
                        // stored as integers.
                        conn.Execute(@"alter table td_pos_1 add nlast bigint;");
                    }
                    #endregion

                    #region td_pos_1t
                    // This CREATE already includes je_dabao_total, je_fy_ps, third_remark and
                    // nlast, so those columns need no ALTER, but it omits id_create and je_fwf.
                    // Those two arrive through the later probes, which must stay after this
                    // statement. Note zk defaults to 1 here, while td_pos_2t defaults zk to 0.
                    conn.Execute(@"CREATE TABLE  if not EXISTS td_pos_1t (
  id_shop varchar(40) NOT NULL,id varchar(40) NOT NULL,dh varchar(50) NOT NULL,rq VARCHAR(30),id_bill_origin varchar(40),id_lszd varchar(40) NOT NULL,id_lsjb varchar(40) NOT NULL, id_hy varchar(40),zk decimal(14,7) DEFAULT 1, je_yhzd decimal(28,7) DEFAULT 0, je_yh_mxtotal decimal(28,7) DEFAULT 0,  je_yh_total decimal(28,7) DEFAULT 0,  je_ys_mxtotal decimal(28,7) NOT NULL DEFAULT 0,je_mxtotal decimal(28,7) DEFAULT 0,  je_ys decimal(28,7) DEFAULT 0,  je_ss decimal(28,7) DEFAULT 0,  je_zh decimal(28,7) DEFAULT 0,  jf_sp_mxtotal decimal(28,4) DEFAULT 0,  jf_yd_mxtotal decimal(28,4) DEFAULT 0,id_user varchar(40) DEFAULT '',  bz nvarchar(200) DEFAULT '',  rq_create VARCHAR(30) DEFAULT (datetime('now','localtime')),bm_djlx VARCHAR(20) NOT NULL,  bm_djlx_origin VARCHAR(20),flag_type INT,paihao VARCHAR(30),je_cl DECIMAL(28,7),id_jbr VARCHAR(40),softversion VARCHAR(30),flag_channel INT,rs_table INT,id_table VARCHAR(40),je_dabao_total decimal(28,7) DEFAULT 0,je_fy_ps decimal(28,7) DEFAULT 0,third_remark text,nlast bigint,
  CONSTRAINT PK_TD_POS_1 PRIMARY KEY (id));");

                    // This probe can only run after the CREATE above. Without the CREATE, the
                    // count would be 0 for a missing table and the ALTER would fail.
                    if (Convert.ToInt32(conn.ExecuteScalar(
                                @"select count(0) from sqlite_master where name='td_pos_1t' and sql like '%id_create%';")) == 0)
                    {
                        conn.Execute(
                            @"alter table td_pos_1t add id_create varchar(40);");
                    }
                    #endregion

                    #region td_pos_2t
                    // json_str and taocan are declared in the CREATE itself, and no ALTER anywhere
                    // in this method targets td_pos_2t. Any new column for it has to be added
                    // through a new probe, because editing the CREATE has no effect on databases
                    // that already have the table.
                    conn.Execute(@"CREATE TABLE if not EXISTS td_pos_2t (
id_shop varchar(40) NOT NULL,id varchar(40) NOT NULL,id_bill varchar(40) NOT NULL,xh integer DEFAULT 1,id_shopsp varchar(40) NOT NULL,id_sp varchar(40) NOT NULL,dw nvarchar(20),sl decimal(28,7) DEFAULT 0,dj decimal(28,7) DEFAULT 0,dj_hy decimal(28,7) DEFAULT 0,dj_ls decimal(28,7) DEFAULT 0,je decimal(28,7) DEFAULT 0,zk decimal(14,7) DEFAULT 0,je_zk decimal(28,7) DEFAULT 0,je_yh decimal(28,7) DEFAULT 0,je_yh_total decimal(28,7) DEFAULT 0,je_yh_fp decimal(28,7) DEFAULT 0,je_ys decimal(28,7) DEFAULT 0,sl_cx decimal(28,7) DEFAULT 0,id_billcx varchar(40),rulename_cx nvarchar(200),je_yh_cx decimal(28,7) DEFAULT 0,sl_cx_zsz decimal(28,7) DEFAULT 0,
id_billcx_zsz varchar(40),je_yh_cx_zsz decimal(28,7) DEFAULT 0,rulename_cx_zsz nvarchar(200),jf_sp decimal(28,4) DEFAULT 0,jf_yd decimal(28,4) DEFAULT 0,rq_create varchar(30) DEFAULT (datetime('now','localtime')),bz nvarchar(2000),id_timecard VARCHAR(40),dj_tj DECIMAL(28,7),sl_tuicai decimal(28,7) DEFAULT 0,je_tuicai decimal(28,7) DEFAULT 0,cause_tuicai nvarchar(200),dj_jl decimal(28,7) DEFAULT 0,taste nvarchar(2000),dj_dabao decimal(28,7) DEFAULT 0,je_dabao decimal(28,7) DEFAULT 0,je_payyh_fp decimal(28,7) DEFAULT 0,json_str nvarchar(2000) ,taocan nvarchar(2000),CONSTRAINT PK_TD_POS_2 PRIMARY KEY (id)
);");
                    #endregion

                    #region TD_LS_JB_1表用户班次字段加二

                    // Each of the five td_ls_jb_1 columns has its own probe, so a database that
                    // already has some of them gets only the missing ones. That differs from the
                    // single-marker batches earlier.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%yj_bs%';"))
                        <= 0)
                    {
                        // There is no DEFAULT clause, so rows created before this ALTER hold NULL
                        // in yj_bs. New rows also hold NULL unless the writer sets the column.
                        conn.Execute(
                            @"
                             alter table td_ls_jb_1 add yj_bs  int;
                        ");
                    }



                    // This probe looks for the substring yj_ss. It is independent of yj_sy below
                    // because neither name contains the other.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%yj_ss%';"))
                        <= 0)
                    {
                        // decimal with no precision still gets NUMERIC affinity. Existing rows
                        // read NULL.
                        conn.Execute(
                            @"
                             alter table td_ls_jb_1 add yj_ss  decimal;
                        ");
                    }

                    // This probe and its ALTER mirror yj_ss. It is a separate guard so that a
                    // partial earlier run can be completed.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%yj_dk%';"))
                        <= 0)
                    {
                        conn.Execute(
                            @"
                             alter table td_ls_jb_1 add yj_dk  decimal;
                        ");
                    }


                    // This probe looks for the substring yj_sy only.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%yj_sy%';"))
                        <= 0)
                    {
                        conn.Execute(
                            @"
                             alter table td_ls_jb_1 add yj_sy  decimal;
                        ");
                    }

                    // sl_sum is the last of the five guarded columns. Order among the five does
                    // not matter, since each probe checks only its own column.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                                @"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%sl_sum%';"))
                            <= 0)
                    {
                        // The column is added without a default, like the other four.
                        conn.Execute(
                            @"
                                  alter table td_ls_jb_1 add sl_sum  decimal;
                             ");
                    }



                    #endregion


                    #region 服务员下单服务费金额
                    // je_fwf gets a separate probe on each of the five tables it goes into. A
                    // database where some tables already have it simply skips those tables, and
                    // this works only because td_pos_1t was created above.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_pos_1t' and sql like '%je_fwf%';"))
                        <= 0)
                    {
                        // decimal with no default leaves NULL in rows that already exist.
                        conn.Execute(
                            @"alter table td_pos_1t add je_fwf  decimal; "
                            );
                    }

                    // This probe checks td_pos_1 independently of td_pos_1t above.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_pos_1' and sql like '%je_fwf%';"))
                        <= 0)
                    {
                        conn.Execute(
                            @"alter table td_pos_1 add je_fwf  decimal; "
                            );
                    }



                    // td_ls_1 gets this column here on the FlagDbType.Sqlite database. The third
                    // transaction repeats the same probe on the SqliteMenu database.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_fwf%';"))
                        <= 0)
                    {
                        conn.Execute(
                            @"alter table td_ls_1 add je_fwf  decimal; "
                            );
                    }

                    // td_ls_1_tmp is probed on its own, so it is altered even if td_ls_1 already
                    // had the column.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_ls_1_tmp' and sql like '%je_fwf%';"))
                        <= 0)
                    {
                        conn.Execute(
                            @"alter table td_ls_1_tmp add je_fwf  decimal; "
                            );
                    }

                    // This is the last je_fwf target in this transaction. If td_ls_1c does not
                    // exist, the count is 0 and the ALTER raises.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='td_ls_1c' and sql like '%je_fwf%';"))
                        <= 0)
                    {
                        conn.Execute(
                            @"alter table td_ls_1c add je_fwf  decimal; "
                            );
                    }


                    #endregion

                    #endregion
                }, FlagDbType.Sqlite, IsolationLevel.ReadCommitted);
                #endregion

                #region  会员卡状态流水表

                // The second transaction targets BaseBLL.dbType, a value held by the base class,
                // rather than a fixed FlagDbType. It still probes sqlite_master, so whatever that
                // value names must be a SQLite database. It covers the tables without a td_
                // prefix, the ts_ settings and template tables, and the ts_project_receive
                // registrations.
                this.Transaction((conn, tran) =>
                {
                    // The primary key is rq alone. Two rows with the same rq text conflict, so
                    // each writer must make rq unique per row. tz_hy_timecardflow on the next
                    // statement has the same key rule and omits je_zs.
                    conn.Execute(
                            @"create table if not exists tz_hy_czflow (rq varchar(40) not null, id_shop varchar(40) not null, id_lsjb varchar(40) not null, id_pay varchar(40) not null, flag_pay_type tinyint null, id_hy varchar(40) not null, je decimal(28, 7) null default 0, je_zs decimal(28, 7) null default 0, bz nvarchar(200) null, id_create varchar(40) not null, rq_create varchar(40) null,constraint PK_TZ_HY_CZFLOW primary key(rq));");
                    // This is the same shape as tz_hy_czflow without je_zs. id_lsjb, id_pay, id_hy
                    // and id_create are NOT NULL, so inserts must supply all four.
                    conn.Execute(
                            @"create table if not exists tz_hy_timecardflow (rq varchar(40) not null, id_shop varchar(40) not null, id_lsjb varchar(40) not null, id_pay varchar(40) not null, flag_pay_type tinyint null, id_hy varchar(40) not null, je decimal(28, 7) null default 0, bz nvarchar(200) null, id_create varchar(40) not null, rq_create varchar(40) null,constraint PK_TZ_HY_TIMECARDFLOW primary key(rq));");



                    // ts_print_template starts with only four columns. style through id_online are
                    // added by the probes below, and the seed rows further down name all 16
                    // columns, so those probes must stay between this CREATE and the seed INSERTs.
                    conn.Execute(@"create table if not exists ts_print_template("
                                 + "id varchar(40) NOT NULL"
                                 + ", name nvarchar(40)"
                                 + ", size nvarchar(40)"
                                 + ", attribute nvarchar(2000)"
                                 + ", constraint pk_ts_print_template primary key(id)"
                                 + ");");

                    #region 打印模板表

                    // 'style' is the marker for the whole seven-column batch below.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='ts_print_template' and sql like '%style%';")) ==
                        0)
                    {
                        // All seven columns are added at once and none has a default. Existing
                        // template rows read NULL for count, blank and sleep until something sets
                        // them.
                        conn.Execute(@"
                        alter table ts_print_template add style nvarchar(100);
                        alter table ts_print_template add port nvarchar(100);
                        alter table ts_print_template add param nvarchar(100);
                        alter table ts_print_template add printname nvarchar(100);
                        alter table ts_print_template add count int;
                        alter table ts_print_template add blank int;
                        alter table ts_print_template add sleep int;");
                    }
                    // width and height share this one probe.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='ts_print_template' and sql like '%width%';")) ==
                        0)
                    {
                        conn.Execute(@"
                        alter table ts_print_template add width int;
                        alter table ts_print_template add height int;");
                    }
                    // This probe searches for the substring type. It is placed before flag_online
                    // is added, and none of the columns present at that point contains that
                    // substring.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(
                            @"select count(0) from sqlite_master where name='ts_print_template' and sql like '%type%';")) ==
                        0)
                    {
                        conn.Execute(@"alter table ts_print_template add type int;");
                    }
                    #endregion


                    // ts_print_config declares no primary key, so rows with the same id are not
                    // rejected. flag_stop, print_count, flag_online, size, id_area, id_sps and
                    // printflorsp are added by probes later in this transaction.
                    conn.Execute(@"create table if not exists ts_print_config("
                               + "id varchar(40) NOT NULL"
                               + ", name nvarchar(40)"
                               + ", printername nvarchar(40)"
                               + ", printtype int"
                               + ", printstyle int"
                               + ", templatetype int" //适用模板类型（1 无分类 2 按商品分类）
                               + ", id_spfl nvarchar(400)" //适用品类
                               + ", id_template varchar(40)" //适用模板
                               + ", sort_id int"
                               + ", flag_delete tinyint"
                               + ", rq_create datetime"
                               + ", nalst bigint"
                               + ");");

                    #region 商品表增加排序号
                    // The tb_shopsp marker also governs tb_shopsp_tmp. If the main table already
                    // has sort_id but the _tmp table does not, the _tmp table is never altered
                    // here.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%sort_id%';")) == 0)
                    {
                        // Four ALTERs are sent in one Execute call. If tb_shopsp_tmp is missing,
                        // the call fails after the tb_shopsp changes have run.
                        conn.Execute(@"
                        alter table tb_shopsp add sort_id int;
                        alter table tb_shopsp add gg_sort_id int;
                        alter table tb_shopsp_tmp add sort_id int;
                        alter table tb_shopsp_tmp add gg_sort_id int;");
                    }
                    #endregion



                    // id_create is NOT NULL with no default, so inserts must supply it, while
                    // rq_create and flag_delete fall back to their defaults. The same table is
                    // declared again in the third transaction with nlast long instead of bigint.
                    conn.Execute(@"create table if not exists tb_sp_tc_group ("
                                + " id varchar(40) not null"
                                + ", id_sp varchar(40) null"
                                + ", mc nvarchar(100) null"
                                + ", flag_type tinyint not null"
                                + ", select_1 tinyint null"
                                + ", select_2 tinyint null"
                                + ", flag_choose_xt tinyint null"
                                + ", sort_id int null"
                                + ", id_create varchar(40) not null"
                                + ", rq_create varchar(40) not null default (datetime('now', 'localtime'))"
                                + ", id_edit varchar(40) null"
                                + ", rq_edit varchar(40) null"
                                + ", flag_delete tinyint not null default 0"
                                + ", nlast bigint null"
                                + ", constraint PK_TB_SP_TC_GROUP primary key (id) "
                                + ")");

                    // id_tc_group refers to tb_sp_tc_group by value only. No foreign key is
                    // declared, so deleting a group leaves its detail rows in place.
                    conn.Execute(@"create table if not exists tb_sp_tc_detail("
                    + "id varchar(40) not null"
                    + ", id_tc_group varchar(40) not null"
                    + ", id_shopsp varchar(40) not null"
                    + ", id_sp varchar(40) not null"
                    + ", id_kcsp varchar(40) not null"
                    + ", sl int not null"
                    + ", dj_ls decimal(28, 7) null"
                    + ", dj decimal(28, 7) null"
                    + ", flag_must tinyint not null"
                    + ", sort_id int null"
                    + ", id_create varchar(40) not null"
                    + ", rq_create varchar(40) not null default(datetime('now', 'localtime'))"
                    + ", id_edit varchar(40) null"
                    + ", rq_edit varchar(40) null"
                    + ", flag_delete tinyint not null default 0"
                    + ", nlast bigint null"
                    + ", constraint PK_TB_SP_TC_DETAIL primary key(id)"
                    + ")");
                    // nlast is declared long here, which SQLite maps to NUMERIC affinity, while
                    // the main table's bigint maps to INTEGER. Whole numbers are stored as
                    // integers under both, so values copy between the two tables unchanged.
                    conn.Execute(@"create table if not exists tb_sp_tc_group_tmp ("
                               + " id varchar(40) not null"
                               + ", id_sp varchar(40) null"
                               + ", mc nvarchar(100) null"
                               + ", flag_type tinyint not null"
                               + ", select_1 tinyint null"
                               + ", select_2 tinyint null"
                               + ", flag_choose_xt tinyint null"
                               + ", sort_id int null"
                               + ", id_create varchar(40) not null"
                               + ", rq_create varchar(40) not null default (datetime('now', 'localtime'))"
                               + ", id_edit varchar(40) null"
                               + ", rq_edit varchar(40) null"
                               + ", flag_delete tinyint not null default 0"
                               + ", nlast long null"
                               + ", constraint PK_TB_SP_TC_GROUP_TMP primary key (id) "
                               + ")");
                    // This mirrors tb_sp_tc_detail column for column under its own key name.
                    conn.Execute(@"create table if not exists tb_sp_tc_detail_tmp("
                    + "id varchar(40) not null"
                    + ", id_tc_group varchar(40) not null"
                    + ", id_shopsp varchar(40) not null"
                    + ", id_sp varchar(40) not null"
                    + ", id_kcsp varchar(40) not null"
                    + ", sl int not null"
                    + ", dj_ls decimal(28, 7) null"
                    + ", dj decimal(28, 7) null"
                    + ", flag_must tinyint not null"
                    + ", sort_id int null"
                    + ", id_create varchar(40) not null"
                    + ", rq_create varchar(40) not null default(datetime('now', 'localtime'))"
                    + ", id_edit varchar(40) null"
                    + ", rq_edit varchar(40) null"
                    + ", flag_delete tinyint not null default 0"
                    + ", nlast bigint null"
                    + ", constraint PK_TB_SP_TC_DETAIL_TMP primary key(id)"
                    + ")");

                    // Only the tb_sp_tc_group registration is probed. The tb_sp_tc_detail row
                    // rides on that check and is inserted in the same call.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_sp_tc_group';")) <= 0)
                    {
                        // Each registration row stores a select template, a column list, the _tmp
                        // table name in im_from, an id join between the table and its _tmp twin in
                        // im_filter, and a sort_id. The template keeps the @table, @DataBase and
                        // @n_last placeholders as literal text. Nothing here substitutes them, and
                        // they filter on nlast being greater than @n_last. The group gets sort_id
                        // 300 and the detail gets 310.
                        conn.Execute(
                            @"INSERT INTO ts_project_receive ("
                            + "table_name"
                            + ", table_mc"
                            + ", ex_sql"
                            + ", im_column"
                            + ", im_from"
                            + ", im_filter"
                            + ", link_table"
                            + ", update_table"
                            + ", sort_id"
                            + ")"
                            + "VALUES ("
                            + "'tb_sp_tc_group'"
                            + ", '套餐组'"
                            + ", 'select @table.* from @DataBase..tb_sp_tc_group as tb_sp_tc_group where @table.nlast>@n_last'"
                            + ", '*'"
                            + ", 'tb_sp_tc_group_tmp'"
                            + ", 'tb_sp_tc_group.id=tb_sp_tc_group_tmp.id'"
                            + ", 'tb_sp_tc_group'"
                            + ", 'tb_sp_tc_group'"
                            + ", '300'"
                            + ");"
                            + "INSERT INTO ts_project_receive ("
                            + "table_name"
                            + ", table_mc"
                            + ", ex_sql"
                            + ", im_column"
                            + ", im_from"
                            + ", im_filter"
                            + ", link_table"
                            + ", update_table"
                            + ", sort_id"
                            + ")"
                            + "VALUES ("
                            + "'tb_sp_tc_detail'"
                            + ", '套餐明细'"
                            + ", 'select @table.* from @DataBase..tb_sp_tc_detail as tb_sp_tc_detail where @table.nlast>@n_last'"
                            + ", '*'"
                            + ", 'tb_sp_tc_detail_tmp'"
                            + ", 'tb_sp_tc_detail.id=tb_sp_tc_detail_tmp.id'"
                            + ", 'tb_sp_tc_detail'"
                            + ", 'tb_sp_tc_detail'"
                            + ", '310'"
                            + ");");
                    }

                    #region 付款方式

                    // The tb_pay marker also governs tb_pay_tmp, so the _tmp table is skipped once
                    // the main table has flag_cz.
                    if (
                       Convert.ToInt32(
                           conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_cz%';")) ==
                       0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_cz int;alter table tb_pay_tmp add flag_cz int;");
                    }
                    // flag_tqx is probed per table, unlike flag_cz. tb_pay and tb_pay_tmp are each
                    // altered only when they themselves lack the column.
                    if (
                      Convert.ToInt32(
                          conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_tqx%';")) ==
                      0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_tqx tinyint;");
                    }

                    // This is the _tmp half of the flag_tqx pair. It runs even if tb_pay was
                    // already up to date.
                    if (
                       Convert.ToInt32(
                           conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay_tmp' and sql like '%flag_tqx%';")) ==
                       0)
                    {
                        conn.Execute(@"alter table tb_pay_tmp add flag_tqx tinyint;");
                    }
                    #endregion



                    #region 商品

                    // The tb_shopsp marker decides for both tables. The third transaction repeats
                    // the probe for tb_shopsp alone on the menu database.
                    if (
                       Convert.ToInt32(
                           conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%dj_dabao%';")) ==
                       0)
                    {
                        conn.Execute(@"
                        alter table tb_shopsp add dj_dabao decimal(28,7);
                        alter table tb_shopsp_tmp add dj_dabao decimal(28,7);");
                    }
                    #region 北京菜单加停用项

                    // 'flag_stop' is the marker for both flag_stop and print_count.
                    if (
                        Convert.ToInt32(
                            conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_print_config' and sql like '%flag_stop%';")) <=
                        0)
                    {
                        // The two UPDATEs are needed because ADD COLUMN without a default leaves
                        // NULL in every existing row. After this, every existing row has flag_stop
                        // 0 and print_count 1. Rows inserted later still get NULL unless the
                        // writer sets these columns.
                        conn.Execute(@"
                        alter table ts_print_config add flag_stop int;
                        alter table ts_print_config add print_count int;
                        update ts_print_config set flag_stop=0;
                        update ts_print_config set print_count=1;");
                    }
                    #endregion

                    #region 打印模板表

                    // The marker is 'size', which is added in the same batch as flag_online. Once
                    // size is present, flag_online is never added here again.
                    if (
                        Convert.ToInt32(
                            conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_print_config' and sql like '%size%';")) <=
                        0)
                    {
                        // Only flag_online is backfilled, to 0. size stays NULL on existing rows.
                        conn.Execute(@"
                        alter table ts_print_config add flag_online int;
                        alter table ts_print_config add size nvarchar(40);
                        update ts_print_config set flag_online=0;
                        ");
                    }


                    // The flag_online marker covers both flag_online and id_online on
                    // ts_print_template.
                    if (
                           Convert.ToInt32(
                               conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_print_template' and sql like '%flag_online%';")) <=
                           0)
                    {
                        // The backfill sets flag_online to 0 on existing templates. The seed rows
                        // inserted below set flag_online 0 and id_online '' themselves.
                        conn.Execute(@"
                        alter table ts_print_template add flag_online int;
                        alter table ts_print_template add id_online VARCHAR(40);
                        update ts_print_template set flag_online=0;
                        ");
                    }
                    #endregion

                    #region 添加打印模板最后更新时间
                    // SQLite accepts bracketed identifiers. nlast is NOT NULL with no default, so
                    // every insert into tb_print_template must supply id, id_masteruser and nlast.
                    conn.Execute(@"create table if not exists [tb_print_template](
	                        [id] [VARCHAR](40) NOT NULL,
	                        [id_masteruser] [VARCHAR](40) NOT NULL,
	                        [name] [NVARCHAR](40) NULL,
	                        [size] [NVARCHAR](40) NULL,
	                        [attribute] text NULL,
	                        [design_component] text NULL,
	                        [ref_id] [VARCHAR](40) NULL,
	                        [style] [NVARCHAR](100) NULL,
	                        [port] [NVARCHAR](100) NULL,
	                        [param] [NVARCHAR](100) NULL,
	                        [printname] [NVARCHAR](100) NULL,
	                        [count] [INT] NULL,
	                        [blank] [INT] NULL,
	                        [sleep] [INT] NULL,
	                        [width] [INT] NULL,
	                        [height] [INT] NULL,
	                        [type] [INT] NULL,
	                        [rq_create] [DATETIME] NOT NULL DEFAULT (GETDATE()),
	                        [flag_delete] [TINYINT] NULL DEFAULT ((0)),
	                        [nlast] [TIMESTAMP] NOT NULL,
                         CONSTRAINT [pk_tb_print_template] PRIMARY KEY (id));");
                    // This is the staging twin of tb_print_template with the same columns and its
                    // own key name. The registration below names it in im_from.
                    conn.Execute(@"create table if not exists [tb_print_template_tmp](
	                        [id] [VARCHAR](40) NOT NULL,
	                        [id_masteruser] [VARCHAR](40) NOT NULL,
	                        [name] [NVARCHAR](40) NULL,
	                        [size] [NVARCHAR](40) NULL,
	                        [attribute] text NULL,
	                        [design_component] text NULL,
	                        [ref_id] [VARCHAR](40) NULL,
	                        [style] [NVARCHAR](100) NULL,
	                        [port] [NVARCHAR](100) NULL,
	                        [param] [NVARCHAR](100) NULL,
	                        [printname] [NVARCHAR](100) NULL,
	                        [count] [INT] NULL,
	                        [blank] [INT] NULL,
	                        [sleep] [INT] NULL,
	                        [width] [INT] NULL,
	                        [height] [INT] NULL,
	                        [type] [INT] NULL,
	                        [rq_create] [DATETIME] NOT NULL DEFAULT (GETDATE()),
	                        [flag_delete] [TINYINT] NULL DEFAULT ((0)),
	                        [nlast] [TIMESTAMP] NOT NULL,
                         CONSTRAINT [pk_tb_print_template_tmp] PRIMARY KEY (id));");
                    // This is probed by table_name so the row is inserted at most once.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_print_template';")) <= 0)
                    {
                        // This registration uses sort_id 400, after the 300 and 310 used for the
                        // tb_sp_tc tables.
                        conn.Execute(@"INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) 
                    VALUES ( 'tb_print_template', '打印模板',
                     'select @table.* from @DataBase..tb_print_template as tb_print_template where @table.nlast>@n_last', 
                     '*', 'tb_print_template_tmp', 'tb_print_template.id=tb_print_template_tmp.id', 'tb_print_template', 'tb_print_template', '400' );");
                    }
                    #endregion

                    #endregion




                    #region 商品推荐
                    // The tb_promote marker also governs tb_promote_tmp. The third transaction
                    // adds the column to tb_promote alone on the menu database.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote' and sql like '%bm_djlx%';")) == 0)
                    {
                        conn.Execute(@"alter table tb_promote add bm_djlx varchar(20);alter table tb_promote_tmp add bm_djlx varchar(20);");
                    }
                    #endregion

                    #region 表格预览添加数量小数位数 数据库表3个
                    // sl_minxs is probed separately on tb_shopsp_tmp and tb_shopsp, so either
                    // table can be brought up on its own.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_tmp' and sql like '%sl_minxs%';")) == 0)
                    {
                        // decimal(28,8) still only sets NUMERIC affinity, and the column is
                        // nullable with no default.
                        conn.Execute(
                            @" ALTER TABLE tb_shopsp_tmp add column sl_minxs decimal(28,8) null;");
                    }

                    // This is the main-table half of the sl_minxs pair.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%sl_minxs%';")) == 0)
                    {
                        conn.Execute(
                            @" ALTER TABLE tb_shopsp add column sl_minxs decimal(28,8) null;");
                    }
                    #endregion

                    #region 热销商品
                    // tb_hotshopsp is keyed by id. id_shop, id_shopsp, rq, id_user and xh are all
                    // NOT NULL, so inserts must supply each one.
                    conn.Execute(
                        @"   create table if not exists  tb_hotshopsp (id_shop varchar(40) not null, id_shopsp varchar(40) not null, id varchar(40) not null,rq varchar(40) not null, id_user varchar(40) not null,  xh int  not null,constraint PK_TB_HOTSHOPSP primary key (id));");

                    #region 默认打印模板
                    // id is a varchar column, and comparing it with the bare number 300 applies
                    // the column's TEXT affinity to the literal, so the probe matches the '300'
                    // row inserted below.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_print_template where id=300;")) <= 0)
                    {
                        // The insert names all 16 columns, which exist only if the style, width,
                        // type and flag_online probes above have run. The row sets count 1, type
                        // 5, size '80', and width, height and flag_online all 0. SQLite reads the
                        // single-quoted names in the column list as identifiers.
                        conn.Execute(
                            @"INSERT INTO 'main'.'ts_print_template'('id', 'name', 'size', 'attribute', 'style', 'port', 'param', 'printname', 'count', 'blank', 'sleep', 'width', 'height', 'type', 'flag_online', 'id_online') VALUES ('300', '外卖单模板', '80', '', '1', 'FPP7:', '', '', 1, 0, 0, 0, 0,5, 0, ''); ");
                    }
                    // This probe is independent of the id 300 probe, so a missing 400 row is
                    // restored even if 300 exists.
                    if (
                       Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_print_template where id=400;")) <= 0)
                    {
                        // Template 400 differs from 300 in size '58' and type 1. count is again 1.
                        conn.Execute(
                            @"INSERT INTO 'main'.'ts_print_template'('id', 'name', 'size', 'attribute', 'style', 'port', 'param', 'printname', 'count', 'blank', 'sleep', 'width', 'height', 'type', 'flag_online', 'id_online') VALUES ('400', '交班单模板', '58', '', '1', 'FPP7:', '', '', 1, 0, 0, 0, 0, 1, 0, ''); ");
                    }
                    // Template 500 is probed the same way.
                    if (
                       Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_print_template where id=500;")) <= 0)
                    {
                        // count is seeded as 0 and printname as ''. The next step may replace
                        // count right away.
                        conn.Execute(
                            @"INSERT INTO 'main'.'ts_print_template'('id', 'name', 'size', 'attribute', 'style', 'port', 'param', 'printname', 'count', 'blank', 'sleep', 'width', 'height', 'type', 'flag_online', 'id_online') VALUES ('500', '会员充值单模板', '80', '', '1', 'FPP7:', '', '', 0, 0, 0, 0, 0, 6, 0, ''); ");
                    }
                    // A fresh 500 row has printname '', so on the first run this count is 1 and
                    // the step below is considered. The step is considered again on every later
                    // run while printname stays empty or NULL.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_print_template where id=500 and (printname='' or printname is null);")) > 0)
                    {
                        // The UPDATE happens only when ts_local holds a print_hy_cz row. Otherwise
                        // count keeps whatever it had, 0 for a freshly seeded row.
                        if (
                            Convert.ToInt32(
                                conn.ExecuteScalar(@"select count(0) from ts_local where bm='print_hy_cz';")) >
                            0)
                        {
                            // count is copied from the print_hy_cz setting. For example, a setting
                            // value of '2' makes template 500's count 2. If several print_hy_cz
                            // rows exist, the scalar subquery takes the first one SQLite returns.
                            // Any manual change to count is overwritten on the next run while
                            // printname is still empty.
                            conn.Execute(@"update ts_print_template
                                                set  count =(select value  from ts_local where bm='print_hy_cz')
                                                where id=500;");
                        }
                    }
                    #endregion

                    #region 会员流水账单最后更新时间
                    // The date row is written only when absent, so later runs keep the first
                    // stored value.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_local where  bm='ll_dhlsmx_date';")) <= 0)
                    {
                        // The value is the local clock formatted as yyyy-MM-dd and concatenated
                        // into the SQL text, which gives a ten-character year-month-day string.
                        conn.Execute(@"INSERT into ts_local ('bm','value') VALUES('ll_dhlsmx_date','" + DateTime.Now.ToString("yyyy-MM-dd") + "');");
                    }
                    // This is probed separately from the date row, so each of the two settings is
                    // seeded on its own.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_local where  bm='ll_dhlsmx';")) <= 0)
                    {
                        // The value is seeded as the text '0'. Later runs never reset it.
                        conn.Execute(@"INSERT into  ts_local ('bm','value') VALUES('ll_dhlsmx','0');");
                    }
                    #endregion
                    #region 上传日志

                    // rq_begin's declared type vachar(30) contains CHAR, which SQLite's affinity
                    // rule maps to TEXT, the same as its varchar neighbours. The key is id, and no
                    // other column has a default.
                    conn.Execute(
                        @"create table if not exists tb_logupload(id	varchar(40) NOT NULL,id_masteruser  varchar(40) NOT NULL,username varchar(20), id_shop varchar(40),shop_name varchar(40),computer varchar(40)	,id_computer varchar(40),rq_begin vachar(30),rq_end	varchar(30),flag_state int,rz_lx varchar(20),flag_delete int ,rq_upload  varchar(30),rq_create varchar(30),nlast bigint,file_path varchar(200),os varchar(30),mac varchar(30),constraint pk_tb_logupload primary key(id))");


                    #endregion


                    #region 上传AppKey

                    // This is inserted only when no apiywservice_appkey row exists. A value
                    // already stored is left untouched.
                    if (
                        Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_local where  bm='apiywservice_appkey';")) <= 0)
                    {
                        conn.Execute(
                            @"INSERT into ts_local ('bm','value') VALUES('apiywservice_appkey','YOUR_APP_KEY');");
                    }
                    #endregion
                    #endregion

                    #region 益券流水表
                    //Append: 2018 - 07 - 19
                    conn.Execute(
                        @" create table if not exists [tz_yj_flow](
                            	[id_masteruser] [varchar](40)  NULL,
                            	[id] [varchar](40)  NULL,
                            	[id_yj] [varchar](40)  NULL,
                            	[rq] [datetime] NULL,
                            	[id_shop] [varchar](40) NULL,
                            	[dh] [varchar](30) NULL,
                            	[id_bill] [varchar](40) NULL,
                            	[bm_djlx] [varchar](20) NULL,
                            	[je] [decimal](28, 7) NULL DEFAULT ((0)),
                            	[je_qm_last] [decimal](28, 7) NULL DEFAULT ((0)),
                            	[id_create] [varchar](40) NULL,
                            	[bz] [nvarchar](200) NULL,
                            	[rq_create] [datetime]  NULL,
                                [dh_pay] [varchar](60) NULL,
                            	[id_lsjb] [varchar](60) NULL,
                                [flag_state] int null,
                                 id_pay varchar(40),
                            	constraint PK_tz_yj_flow primary key(id))");
                    // tz_hy_gzflow declares no key and every column is nullable, so duplicate rows
                    // are accepted. je is decimal(28) with no scale, which SQLite treats as
                    // NUMERIC affinity like any other decimal.
                    conn.Execute(
                        @"  create table if not exists tz_hy_gzflow(
                         rq varchar(40),
                        id_shop varchar(40),
                        id_lsjb varchar(40),
                        id_pay varchar(40),
                        flag_pay_type int,
                        id_hy varchar(40),
                        je   decimal(28), 
                        bz varchar(200),
                        id_create  varchar(40),
                        rq_create  varchar(40) ,
                        op_type varchar(10)) 
                         "); //Append：2019-12-2 会员挂账历史

                    #region 茶位商品配置
                    // tb_shopsp_teaseat declares no primary key, so rows with the same id can
                    // coexist. flag_nottc is added by the probes below rather than here.
                    conn.Execute(
                        @"  create table if not exists tb_shopsp_teaseat
                            (
                            id varchar(40),	
                            id_sp varchar(40),	
                            flag_peoplecount int,	
                            flag_free	decimal(28),
                            sort_id int,	
                            flag_delete int,	
                            id_create varchar(40),
                            rq_create varchar(40),
                            id_edit varchar(40),
                            rq_edit varchar(40),	
                            nlast bigint 
                            )");
                    // This is the staging twin of tb_shopsp_teaseat with identical columns and
                    // also no key.
                    conn.Execute(
                        @"  create table if not exists tb_shopsp_teaseat_tmp
                            (
                            id varchar(40),	
                            id_sp	varchar(40),	
                            flag_peoplecount int,	
                            flag_free	decimal(28),
                            sort_id int,	
                            flag_delete int,	
                            id_create varchar(40),
                            rq_create varchar(40),
                            id_edit varchar(40),
                            rq_edit varchar(40),	
                            nlast bigint 
                            )");
                    // This registration uses a numeric 500 for sort_id, where the others pass
                    // quoted text.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where  table_name='tb_shopsp_teaseat';")) <= 0)
                    {
                        conn.Execute(@" insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id)
                    VALUES( 'tb_shopsp_teaseat', '茶位商品', 'select @table.* from @DataBase..tb_shopsp_teaseat as tb_shopsp_teaseat where @table.nlast>@n_last', '*', 'tb_shopsp_teaseat_tmp', 'tb_shopsp_teaseat.id=tb_shopsp_teaseat_tmp.id', 'tb_shopsp_teaseat', 'tb_shopsp_teaseat', 500
                        )");
                    }
                    // flag_nottc is probed on each teaseat table independently.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_teaseat' and sql like '%flag_nottc%';")) <= 0)
                    {
                        // The column is added with no default, so existing rows read NULL.
                        conn.Execute(
                            @" alter table tb_shopsp_teaseat add flag_nottc int;
                             ");
                    }
                    // This is the _tmp half of the flag_nottc pair. It is altered even when the
                    // main table already had the column.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_teaseat_tmp' and sql like '%flag_nottc%';")) <= 0)
                    {
                        conn.Execute(
                            @"
                                  alter table tb_shopsp_teaseat_tmp add flag_nottc int;
                             ");
                    }
                    #endregion

                    #region 商品可点份数
                    // tb_shopsp_sellout has three nullable columns and no key, so the same id_xtsp
                    // can appear more than once.
                    conn.Execute(
                       @" create table if not exists tb_shopsp_sellout
                            (
                            id varchar(40) ,	
                            id_xtsp	varchar(40),
						    sl decimal(28,7)
                            )");
                    #endregion

                    #region 打印配置表，加厨打分区字段,加厨打要求字段,加指定厨打商品字段
                    // id_area, id_sps and printflorsp each get their own probe on ts_print_config.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_print_config' and sql like '%id_area%';")) <= 0)
                    {
                        // nvarchar with no length still maps to TEXT affinity.
                        conn.Execute(
                            @" alter table ts_print_config add id_area nvarchar;
                             ");
                    }
                    // id_sps is added as text.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_print_config' and sql like '%id_sps%';")) <= 0)
                    {
                        conn.Execute(
                            @"  alter table ts_print_config add id_sps text;
                             ");
                    }
                    // printflorsp is added as an int column with no default.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_print_config' and sql like '%printflorsp%';")) <= 0)
                    {
                        conn.Execute(
                            @"  alter table ts_print_config add printflorsp int;
                             ");
                    }
                    #endregion

                    #region 计时规则

                    // tb_spjs_rule is keyed by id. The third transaction declares the same table
                    // again on the menu database, without a _tmp twin there.
                    conn.Execute(@"create table if not exists tb_spjs_rule( 
id varchar(40) not null,
rulename varchar(100),
flag_jsfx tinyint,
flag_lx  tinyint,
flag_fd tinyint,
flag_rule tinyint,
je_fd decimal(28, 7),
je  decimal(28, 7),  
ntime int ,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,   
constraint PK_tb_spjs_rule primary key(id) );");
                    // The _tmp twin reuses the constraint name PK_tb_spjs_rule but is otherwise
                    // the same column list.
                    conn.Execute(@"create table if not exists tb_spjs_rule_tmp( 
id varchar(40) not null,
rulename varchar(100),
flag_jsfx tinyint,
flag_lx  tinyint,
flag_fd tinyint,
flag_rule tinyint,
je_fd decimal(28, 7),
je  decimal(28, 7),  
ntime int ,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,   
constraint PK_tb_spjs_rule primary key(id) );");



                    // This table holds one je value per weekday alongside start_time, end_time and
                    // ntime. id_bill ties it to tb_spjs_rule by value only, with no foreign key.
                    conn.Execute(@"create table if not exists tb_spjs_rule_1( 
id varchar(40) not null,
id_bill varchar(40),
start_time varchar(20), 
end_time  varchar(20),
ntime int ,
je  decimal(28, 7),  
je_monday  decimal(28, 7),  
je_tuesday  decimal(28, 7),  
je_wednesday  decimal(28, 7),  
je_thursday  decimal(28, 7),  
je_friday  decimal(28, 7),  
je_saturday  decimal(28, 7),  
je_sunday  decimal(28, 7),  
sort_id int,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,
constraint PK_tb_spjs_rule_1 primary key(id) );");
                    // rq_create and rq_edit are declared datetime here but varchar(40) in
                    // tb_spjs_rule_1. Text timestamps that are not numeric stay text under either
                    // affinity, so copies between the two keep their values.
                    conn.Execute(@"create table if not exists tb_spjs_rule_1_tmp( 
id varchar(40) not null,
id_bill varchar(40),
start_time varchar(20), 
end_time  varchar(20),
ntime int ,
je  decimal(28, 7),  
je_monday  decimal(28, 7),  
je_tuesday  decimal(28, 7),  
je_wednesday  decimal(28, 7),  
je_thursday  decimal(28, 7),  
je_friday  decimal(28, 7),  
je_saturday  decimal(28, 7),  
je_sunday  decimal(28, 7),  
sort_id int,
id_create varchar(40),        
rq_create datetime, 
id_edit varchar(40), 
rq_edit datetime,
flag_delete tinyint,
nlast bigint null,
constraint PK_tb_spjs_rule_1 primary key(id) );");







                    // rule_2 carries je, ntime and sort_id against id_bill, again with no foreign
                    // key.
                    conn.Execute(@"create table if not exists tb_spjs_rule_2( 
id varchar(40) not null,
id_bill varchar(40),
je  decimal(28, 7),  
ntime int ,
sort_id int,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,
constraint PK_tb_spjs_rule_2 primary key(id) );");

                    // This is the staging twin of tb_spjs_rule_2 with the same columns and
                    // constraint name.
                    conn.Execute(@"create table if not exists tb_spjs_rule_2_tmp( 
id varchar(40) not null,
id_bill varchar(40),
je  decimal(28, 7),  
ntime int ,
sort_id int,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,
constraint PK_tb_spjs_rule_2 primary key(id) );");


                    #endregion

                    #region  服务费规则
                    // tb_fwf_rule holds id_shop, mc and je_sfbl per rule. The third transaction
                    // creates it again on the menu database.
                    conn.Execute(@"create table if not exists tb_fwf_rule( 
id varchar(40) not null, 
id_shop varchar(40),
mc varchar(40),
je_sfbl decimal(28, 7),
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,   
constraint PK_tb_fwf_rule primary key(id));");
                    // This is the staging twin of tb_fwf_rule.
                    conn.Execute(@"create table if not exists tb_fwf_rule_tmp( 
id varchar(40) not null, 
id_shop varchar(40),
mc varchar(40),
je_sfbl decimal(28, 7),
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,   
constraint PK_tb_fwf_rule primary key(id));");
                    // Dates, weekdays and time ranges are all stored as text. time_b and time_e
                    // are declared varchar(10), which SQLite does not enforce.
                    conn.Execute(@"create table if not exists tb_fwf_rule_1( 
id varchar(40) not null, 
id_bill varchar(40),
sort_id int,
flag_rule tinyint,
day_b varchar(40) ,
day_e varchar(40) ,
weeks varchar(40),
flag_times tinyint,
time_b varchar(10),
time_e  varchar(10),
je_sfbl decimal(28, 7) ,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint ,  
constraint PK_tb_fwf_rule_1 primary key(id));");
                    // This is the staging twin of tb_fwf_rule_1 with identical columns.
                    conn.Execute(@"create table if not exists tb_fwf_rule_1_tmp( 
id varchar(40) not null, 
id_bill varchar(40),
sort_id int,
flag_rule tinyint,
day_b varchar(40) ,
day_e varchar(40) ,
weeks varchar(40),
flag_times tinyint,
time_b varchar(10),
time_e  varchar(10),
je_sfbl decimal(28, 7) ,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint ,  
constraint PK_tb_fwf_rule_1 primary key(id));");
                    // rule_2 links a rule to an id_area by value only.
                    conn.Execute(@"create table if not exists tb_fwf_rule_2( 
id varchar(40) not null, 
id_bill varchar(40), 
id_area varchar(40) NULL,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint ,  
constraint PK_tb_fwf_rule_2 primary key(id) );");
                    // This is the staging twin of tb_fwf_rule_2.
                    conn.Execute(@"create table if not exists tb_fwf_rule_2_tmp( 
id varchar(40) not null, 
id_bill varchar(40), 
id_area varchar(40) NULL,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint ,  
constraint PK_tb_fwf_rule_2 primary key(id) );");
                    // Each of the six rule tables is registered under its own probe, so a missing
                    // row is restored without duplicating the others.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where  table_name='tb_spjs_rule';")) <= 0)
                    {
                        // tb_spjs_rule gets sort_id 600, the same as tb_fwf_rule below. sort_id
                        // alone therefore does not order these two tables against each other, and
                        // the same holds for the 700 and 800 pairs.
                        conn.Execute(@" INSERT INTO ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES ('tb_spjs_rule', '计时规则', 'select @table.* from @DataBase..tb_spjs_rule as tb_spjs_rule where @table.nlast>@n_last', '*', 'tb_spjs_rule_tmp', 'tb_spjs_rule.id=tb_spjs_rule_tmp.id', 'tb_spjs_rule', 'tb_spjs_rule', '600');");
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where  table_name='tb_spjs_rule_1';")) <= 0)
                    {
                        conn.Execute(@"  INSERT INTO ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES ('tb_spjs_rule_1', '计时规则1', 'select @table.* from @DataBase..tb_spjs_rule_1 as tb_spjs_rule_1 where @table.nlast>@n_last', '*', 'tb_spjs_rule_1_tmp', 'tb_spjs_rule_1.id=tb_spjs_rule_1_tmp.id', 'tb_spjs_rule_1', 'tb_spjs_rule_1', '700');");
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where  table_name='tb_spjs_rule_2';")) <= 0)
                    {
                        conn.Execute(@"   INSERT INTO ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES ('tb_spjs_rule_2', '计时规则2', 'select @table.* from @DataBase..tb_spjs_rule_2 as tb_spjs_rule_2 where @table.nlast>@n_last', '*', 'tb_spjs_rule_2_tmp', 'tb_spjs_rule_2.id=tb_spjs_rule_2_tmp.id', 'tb_spjs_rule_2', 'tb_spjs_rule_2', '800');");
                    }

                    // The tb_fwf_rule registration follows the same pattern with its own probe.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where  table_name='tb_fwf_rule';")) <= 0)
                    {
                        conn.Execute(@" INSERT INTO ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES ('tb_fwf_rule', '服务费规则', 'select @table.* from @DataBase..tb_fwf_rule as tb_fwf_rule where @table.nlast>@n_last', '*', 'tb_fwf_rule_tmp', 'tb_fwf_rule.id=tb_fwf_rule_tmp.id', 'tb_fwf_rule', 'tb_fwf_rule', '600');");
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where  table_name='tb_fwf_rule_1';")) <= 0)
                    {
                        conn.Execute(@"  INSERT INTO ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES ('tb_fwf_rule_1', '服务费规则1', 'select @table.* from @DataBase..tb_fwf_rule_1 as tb_fwf_rule_1 where @table.nlast>@n_last', '*', 'tb_fwf_rule_1_tmp', 'tb_fwf_rule_1.id=tb_fwf_rule_1_tmp.id', 'tb_fwf_rule_1', 'tb_fwf_rule_1', '700');");
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where  table_name='tb_fwf_rule_2';")) <= 0)
                    {
                        conn.Execute(@"   INSERT INTO ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES ('tb_fwf_rule_2', '服务费规则2', 'select @table.* from @DataBase..tb_fwf_rule_2 as tb_fwf_rule_2 where @table.nlast>@n_last', '*', 'tb_fwf_rule_2_tmp', 'tb_fwf_rule_2.id=tb_fwf_rule_2_tmp.id', 'tb_fwf_rule_2', 'tb_fwf_rule_2', '800');");
                    }

                    // id_spjs_rule is probed per table, tb_shopsp here and tb_shopsp_tmp next.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%id_spjs_rule%';")) == 0)
                    {
                        conn.Execute(
                            @"
                        alter table tb_shopsp add id_spjs_rule varchar(40); ");
                    }
                    // The _tmp table is handled independently of tb_shopsp.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_tmp' and sql like '%id_spjs_rule%';")) == 0)
                    {
                        conn.Execute(
                            @" 
                        alter table tb_shopsp_tmp add id_spjs_rule varchar(40);");
                    }

                    // The exec_script_paihao row works as a run-once marker. The block runs only
                    // when that row is absent, and its first statement inserts the marker.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"SELECT count(1) FROM ts_local where bm ='exec_script_paihao' ;")) == 0)
                    {
                        // The marker is inserted first, inside the same transaction as the changes
                        // it stands for.
                        conn.Execute(@"insert into  ts_local (bm,value) values('exec_script_paihao','1')");
                        // Deleting before inserting forces autopaihao to exactly one row with
                        // value '1', whatever it held before.
                        conn.Execute(@"delete from ts_local     where bm ='autopaihao' ");
                        conn.Execute(@"insert into  ts_local (bm,value) values('autopaihao','1')");

                        // value!='' is false for NULL as well as for empty text, so a row holding
                        // NULL or '' counts as missing. A row with any other value is kept.
                        if (Convert.ToInt32(conn.ExecuteScalar(@"SELECT count(1) FROM ts_local where bm ='autopaihaoks' and  value!='';")) == 0)
                        {
                            // This clears empty or NULL autopaihaoks rows so that the insert below
                            // leaves exactly one row, holding 'A001'.
                            conn.Execute(@"delete from ts_local   where bm ='autopaihaoks' ");
                            conn.Execute(@"insert into  ts_local (bm,value) values('autopaihaoks','A001')");
                        }

                    }
                    #endregion

                    #region 外卖参数设置界面
                    // ts_parm_pos is keyed by id. id_masteruser and id are NOT NULL and every
                    // other column is nullable.
                    conn.Execute(@"create table if not exists ts_parm_pos("
                               + "id_masteruser VARCHAR(40) NOT NULL, "
                               + "id VARCHAR(40) NOT NULL, "
                               + "id_shop VARCHAR(40) ,"
                               + "version VARCHAR(60) ,"
                               + "parmcode VARCHAR(30) ,"
                               + "parmname NVARCHAR(60) ,"
                               + "parmvalue VARCHAR(200) ,"
                               + @"parmdescribe VARCHAR(50) ,flag_editstyle TINYINT, flag_type TINYINT ,flag_allowedit TINYINT, sort_id INT ,regex VARCHAR(200) ,isvisible TINYINT, flag_updatetype TINYINT ,
	                                        flag_control_edit TINYINT, nlast bigint , constraint pk_ts_parm_pos primary key(id) );");

                    #endregion


                    #region 多语言设置界面
                    // ts_langpack is keyed by id, and all other columns are nullable. It is
                    // created only here, in the second transaction.
                    conn.Execute(@"
	                             create table if not exists ts_langpack( 
                                     id VARCHAR(40) NOT NULL, 
                                    language VARCHAR(40),
                                    name  VARCHAR(40),
                                    filename  VARCHAR(40),
                                    flag_type TINYINT,
                                    flag_state TINYINT, 
                                    flag_delete	TINYINT,
                                    id_create VARCHAR(40),
                                    rq_create VARCHAR(40),
                                    id_edit	 VARCHAR(40),
                                    rq_edit  VARCHAR(40),
                                    nlast bigint , 
                                    constraint pk_ts_langpack primary key(id) );");
                    #endregion

                    #endregion

                }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
                #endregion

                #region 菜谱
                // The third transaction targets FlagDbType.SqliteMenu and repeats a subset of the
                // earlier steps on that database. Each step uses its own probe there, independent
                // of what the other databases hold. No _tmp tables and no ts_project_receive rows
                // are created here.
                this.Transaction((conn, tran) =>
                   {

                       // On this database the sort_id probe governs tb_shopsp only.
                       if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%sort_id%';")) == 0)
                       {
                           // Only the main table is altered here, unlike the four-table batch in
                           // the second transaction.
                           conn.Execute(@"
                        alter table tb_shopsp add sort_id int;
                        alter table tb_shopsp add gg_sort_id int;");
                       }

                       // flag_cz is added to tb_pay alone on this database.
                       if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_cz%';")) == 0)
                       {
                           conn.Execute(@"alter table tb_pay add flag_cz int;");
                       }

                       // Here tb_sp_tc_group declares nlast long, where the second transaction
                       // uses bigint. A whole-number nlast is stored as an integer under either
                       // choice.
                       conn.Execute(@"create table if not exists tb_sp_tc_group ("
                               + " id varchar(40) not null"
                               + ", id_sp varchar(40) null"
                               + ", mc nvarchar(100) null"
                               + ", flag_type tinyint not null"
                               + ", select_1 tinyint null"
                               + ", select_2 tinyint null"
                               + ", flag_choose_xt tinyint null"
                               + ", sort_id int null"
                               + ", id_create varchar(40) not null"
                               + ", rq_create varchar(40) not null default (datetime('now', 'localtime'))"
                               + ", id_edit varchar(40) null"
                               + ", rq_edit varchar(40) null"
                               + ", flag_delete tinyint not null default 0"
                               + ", nlast long null"
                               + ", constraint PK_TB_SP_TC_GROUP primary key (id) "
                               + ")");

                       // tb_sp_tc_detail is created with the same column list as in the second
                       // transaction.
                       conn.Execute(@"create table if not exists tb_sp_tc_detail("
                               + "id varchar(40) not null"
                               + ", id_tc_group varchar(40) not null"
                               + ", id_shopsp varchar(40) not null"
                               + ", id_sp varchar(40) not null"
                               + ", id_kcsp varchar(40) not null"
                               + ", sl int not null"
                               + ", dj_ls decimal(28, 7) null"
                               + ", dj decimal(28, 7) null"
                               + ", flag_must tinyint not null"
                               + ", sort_id int null"
                               + ", id_create varchar(40) not null"
                               + ", rq_create varchar(40) not null default(datetime('now', 'localtime'))"
                               + ", id_edit varchar(40) null"
                               + ", rq_edit varchar(40) null"
                               + ", flag_delete tinyint not null default 0"
                               + ", nlast bigint null"
                               + ", constraint PK_TB_SP_TC_DETAIL primary key(id)"
                               + ")");

                       #region 服务费金额

                       // The td_ls_1 marker stands for nine ALTERs: one on td_ls_1 and eight on
                       // td_ls_2. If td_ls_2 already has any of them, the batch fails.
                       if (
                            Convert.ToInt32(conn.ExecuteScalar(
                                @"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_dabao_total%';")) ==
                            0)
                       {
                           // These are the same nine columns and defaults the first transaction
                           // gives td_ls_1 and td_ls_2, here applied to the menu database.
                           conn.Execute(@"
                        alter table td_ls_1 add je_dabao_total decimal(28, 7) default 0;
                        alter table td_ls_2 add sl_tuicai decimal(28, 7) default 0;
                        alter table td_ls_2 add je_tuicai decimal(28, 7) default 0;
                        alter table td_ls_2 add cause_tuicai nvarchar(200);
                        alter table td_ls_2 add dj_jl decimal(28, 7) default 0;
                        alter table td_ls_2 add taste nvarchar(2000);
                        alter table td_ls_2 add dj_dabao decimal(28, 7) default 0;
                        alter table td_ls_2 add je_dabao decimal(28, 7) default 0;
                        alter table td_ls_2 add je_payyh_fp decimal(28,  7) default 0;");
                       }


                       // taocan is probed on td_ls_2 itself here, while the first transaction uses
                       // td_pos_2 as its marker.
                       if (
                             Convert.ToInt32(conn.ExecuteScalar(
                                 @"select count(0) from sqlite_master where name='td_ls_2' and sql like '%taocan%';")) ==
                             0)
                       {
                           conn.Execute(@"alter table td_ls_2 add taocan nvarchar(2000);");
                       }

                       // dj_dabao is probed and added for tb_shopsp only.
                       if (
                          Convert.ToInt32(conn.ExecuteScalar(
                              @"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%dj_dabao%';")) ==
                          0)
                       {
                           conn.Execute(@"
                        alter table tb_shopsp add dj_dabao decimal(28,7);");
                       }

                       #endregion

                       #region td_ls_1表je_fy_ps

                       // je_fy_ps goes to td_ls_1 alone on this database.
                       if (
                           Convert.ToInt32(conn.ExecuteScalar(
                               @"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_fy_ps%';")) ==
                           0)
                       {
                           conn.Execute(
                               @"alter table td_ls_1 add je_fy_ps decimal(28, 7) default 0;");
                       }

                       #endregion

                       #region 服务费金额

                       // je_fwf is added to td_ls_1 without a default, so existing rows read NULL.
                       if (
                            Convert.ToInt32(conn.ExecuteScalar(
                                @"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_fwf%';")) <=
                            0)
                       {
                           conn.Execute(
                               @"alter table td_ls_1 add je_fwf  decimal; ");
                       }

                       #endregion

                       #region  客户端菜谱打印模板自动装载
                       // The same tb_print_template definition is used as in the second
                       // transaction, with no _tmp twin and no registration row on this database.
                       conn.Execute(@"create table if not exists [tb_print_template](
	                        [id] [VARCHAR](40) NOT NULL,
	                        [id_masteruser] [VARCHAR](40) NOT NULL,
	                        [name] [NVARCHAR](40) NULL,
	                        [size] [NVARCHAR](40) NULL,
	                        [attribute] text NULL,
	                        [design_component] text NULL,
	                        [ref_id] [VARCHAR](40) NULL,
	                        [style] [NVARCHAR](100) NULL,
	                        [port] [NVARCHAR](100) NULL,
	                        [param] [NVARCHAR](100) NULL,
	                        [printname] [NVARCHAR](100) NULL,
	                        [count] [INT] NULL,
	                        [blank] [INT] NULL,
	                        [sleep] [INT] NULL,
	                        [width] [INT] NULL,
	                        [height] [INT] NULL,
	                        [type] [INT] NULL,
	                        [rq_create] [DATETIME] NOT NULL DEFAULT (GETDATE()),
	                        [flag_delete] [TINYINT] NULL DEFAULT ((0)),
	                        [nlast] [TIMESTAMP] NOT NULL,
                         CONSTRAINT [pk_tb_print_template] PRIMARY KEY (id));");
                       // bm_djlx is probed and added for tb_promote only.
                       if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote' and sql like '%bm_djlx%';")) == 0)
                       {
                           conn.Execute(@"alter table tb_promote add bm_djlx varchar(20);");
                       }




                       #endregion

                       #region 计时规则
                       // The timing rule tables are recreated on this database with the same
                       // definitions as in the second transaction.
                       conn.Execute(@"create table if not exists tb_spjs_rule( 
id varchar(40) not null,
rulename varchar(100),
flag_jsfx tinyint,
flag_lx  tinyint,
flag_fd tinyint,
flag_rule tinyint,
je_fd decimal(28, 7),
je  decimal(28, 7),  
ntime int ,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,   
constraint PK_tb_spjs_rule primary key(id) );");



                       // tb_spjs_rule_1 here keeps varchar rq_create and rq_edit, matching the
                       // main table in the second transaction.
                       conn.Execute(@"create table if not exists tb_spjs_rule_1( 
id varchar(40) not null,
id_bill varchar(40),
start_time varchar(20), 
end_time  varchar(20),
ntime int ,
je  decimal(28, 7),  
je_monday  decimal(28, 7),  
je_tuesday  decimal(28, 7),  
je_wednesday  decimal(28, 7),  
je_thursday  decimal(28, 7),  
je_friday  decimal(28, 7),  
je_saturday  decimal(28, 7),  
je_sunday  decimal(28, 7),  
sort_id int,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,
constraint PK_tb_spjs_rule_1 primary key(id) );");


                       // tb_spjs_rule_2 is created with the same definition as before.
                       conn.Execute(@"create table if not exists tb_spjs_rule_2( 
id varchar(40) not null,
id_bill varchar(40),
je  decimal(28, 7),  
ntime int ,
sort_id int,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,
constraint PK_tb_spjs_rule_2 primary key(id) );");


                       // id_spjs_rule is added to tb_shopsp only on this database.
                       if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%id_spjs_rule%';")) == 0)
                       {
                           conn.Execute(
                               @"
                        alter table tb_shopsp add id_spjs_rule varchar(40); ");
                       }


                       #endregion

                       #region  服务费规则


                       // The service-fee rule tables are created here without their _tmp twins.
                       conn.Execute(@"create table if not exists tb_fwf_rule( 
id varchar(40) not null, 
id_shop varchar(40),
mc varchar(40),
je_sfbl decimal(28, 7),
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint null,   
constraint PK_tb_fwf_rule primary key(id));");

                       // tb_fwf_rule_1 uses the same column list as in the second transaction.
                       conn.Execute(@"create table if not exists tb_fwf_rule_1( 
id varchar(40) not null, 
id_bill varchar(40),
sort_id int,
flag_rule tinyint,
day_b varchar(40) ,
day_e varchar(40) ,
weeks varchar(40),
flag_times tinyint,
time_b varchar(10),
time_e  varchar(10),
je_sfbl decimal(28, 7) ,
id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint ,  
constraint PK_tb_fwf_rule_1 primary key(id));");


                       // tb_fwf_rule_2 has the same columns, with several declared on one line.
                       conn.Execute(@"create table if not exists tb_fwf_rule_2( 
id varchar(40) not null, 
id_bill varchar(40), id_area varchar(40) NULL,id_create varchar(40),        
rq_create varchar(40), 
id_edit varchar(40), 
rq_edit varchar(40),
flag_delete tinyint,
nlast bigint ,  
constraint PK_tb_fwf_rule_2 primary key(id) );");

                       #endregion

                   }, FlagDbType.SqliteMenu, IsolationLevel.ReadCommitted);
                #endregion

            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, at Info level. The stack trace and which of the three
                // transactions failed are not recorded, and Update returns normally afterwards.
                BaseBLL.Log.Info(ex.Message);
            }
        }
    }
}
