-- yposmain.db: main data and local settings (FlagDbType.Main)
-- Tables and columns as the DAL SQL, the entities written through BaseDAL and DbUpdateBLL read them,
-- as they stood before DbUpdateBLL.Update() (which adds its tables and columns on top).

create table ts_local (
    bm varchar(50) primary key,
    value nvarchar(2000)
);

create table ts_project_receive (
    table_name varchar,
    table_mc varchar,
    ex_sql varchar,
    im_column varchar,
    im_from varchar,
    im_filter varchar,
    link_table varchar,
    update_table varchar,
    sort_id int
);

-- Tables EDI.SendBLL uploads (it copies each <table>_tmp into the middle database): shipped rows
create table ts_project_send (
    table_name varchar primary key
);
insert into ts_project_send (table_name) values ('td_ls_1'), ('td_ls_2'), ('td_ls_sk');

create table ts_parm (
    parmcode varchar,
    parmvalue varchar
);

create table ts_parm_shop (
    parmcode varchar,
    parmvalue varchar
);

create table ts_parm_terrace (
    parmcode varchar,
    parmvalue varchar
);

create table ts_lszd (
    id varchar primary key,
    computer varchar
);

create table ts_key (
    id varchar primary key,
    mc varchar,
    key_name varchar,
    sort_id int
);

create table tb_shop (
    id varchar primary key,
    bm varchar,
    mc varchar,
    flag_delete int,
    flag_state int,
    flag_type int,
    init_date varchar,
    address varchar
);

create table tb_user (
    id varchar primary key,
    id_shop varchar,
    username varchar,
    flag_state int,
    bm varchar,
    name varchar,
    password varchar
);

create table tb_user_role (
    id_user varchar,
    id_role varchar,
    flag_delete int
);

create table tb_pos_function (
    id varchar primary key,
    bm varchar,
    mc varchar,
    version varchar,
    flag_type int,
    flag_stop int
);

create table tb_role_pos_function (
    id_role varchar,
    id_pos_function varchar,
    maxvalue int,
    minvalue int,
    flag_use int
);

create table tb_spfl (
    id varchar primary key,
    id_father varchar,
    bm varchar,
    mc varchar,
    path varchar,
    sort_id int,
    flag_delete int,
    nlast bigint,
    flag_kitchen int
);

create table tb_shopsp (
    id_shop varchar,
    id varchar primary key,
    id_spfl varchar,
    id_sp varchar,
    id_kcsp varchar,
    bm varchar,
    mc varchar,
    gg varchar,
    zjm varchar,
    barcode varchar,
    dw varchar,
    dj_ls decimal(28,7),
    flag_czfs int,
    flag_state int,
    flag_delete int,
    id_xtsp varchar,
    flag_type int,
    flag_gq int,
    cd varchar,
    yxq int,
    zhl decimal(28,7),
    dj_hy decimal(28,7),
    dj_jh decimal(28,7),
    dj_ps decimal(28,7),
    dj_pf decimal(28,7),
    rq_create varchar,
    bz varchar,
    color varchar,
    size varchar,
    flag_nozk int,
    flag_nojf int,
    id_shop_create varchar,
    dj_ls_min decimal(28,7),
    dj_hy2 decimal(28,7),
    dj_hy3 decimal(28,7),
    dj_pf2 decimal(28,7),
    dj_pf3 decimal(28,7),
    dj_pf4 decimal(28,7),
    id_gys varchar
);

create table tb_shopsp_tmp (
    id_shop varchar,
    id varchar primary key,
    id_spfl varchar,
    id_sp varchar,
    id_kcsp varchar,
    bm varchar,
    mc varchar,
    gg varchar,
    zjm varchar,
    barcode varchar,
    dw varchar,
    dj_ls decimal(28,7),
    flag_czfs int,
    flag_state int,
    flag_delete int,
    id_xtsp varchar,
    flag_type int,
    flag_gq int,
    cd varchar,
    yxq int,
    zhl decimal(28,7),
    dj_hy decimal(28,7),
    dj_jh decimal(28,7),
    dj_ps decimal(28,7),
    dj_pf decimal(28,7),
    rq_create varchar,
    bz varchar,
    color varchar,
    size varchar,
    flag_nozk int,
    flag_nojf int,
    id_shop_create varchar,
    dj_ls_min decimal(28,7),
    dj_hy2 decimal(28,7),
    dj_hy3 decimal(28,7),
    dj_pf2 decimal(28,7),
    dj_pf3 decimal(28,7),
    dj_pf4 decimal(28,7),
    id_gys varchar
);

create table tb_sp_barcode (
    id_sp varchar,
    barcode varchar,
    flag_delete int
);

create table tb_sp_taste_group (
    id_taste_group varchar,
    id_xtsp varchar,
    id_taste varchar,
    price decimal(28,7),
    flag_delete int
);

create table tb_taste (
    id varchar primary key,
    mc varchar,
    flag_type int
);

create table tb_taste_group (
    id varchar primary key,
    mc varchar,
    flag_multiple int,
    flag_type int
);

create table tb_pay (
    id varchar primary key,
    bm varchar,
    mc varchar,
    flag_type int,
    flag_stop int,
    name varchar,
    flag_default varchar,
    sort_id int,
    flag_xj varchar
);

create table tb_pay_tmp (
    id varchar primary key,
    bm varchar,
    mc varchar,
    flag_type int,
    flag_stop int,
    name varchar,
    flag_default varchar,
    sort_id int,
    flag_xj varchar
);

create table tb_pay_config (
    id_shop varchar,
    flag_type int,
    parmcode varchar,
    parmvalue varchar
);

create table tb_promote (
    id_bill varchar,
    id_billmx varchar,
    yxj int,
    day_b datetime,
    day_e datetime,
    time_b varchar,
    time_e varchar,
    weeks varchar,
    days varchar,
    rule_name varchar,
    id_object varchar,
    style varchar,
    examine varchar,
    preferential varchar,
    strategy varchar,
    zh_group varchar,
    condition_1 varchar,
    condition_2 varchar,
    condition_3 varchar,
    result_1 varchar,
    result_2 varchar,
    result_3 varchar,
    sl_largess_1 decimal(28,7),
    sl_largess_2 decimal(28,7),
    sl_largess_3 decimal(28,7),
    sort_id int,
    id_hyfl_list varchar,
    sl_billxl decimal(28,7),
    flag_zsz int,
    flag_moling int,
    flag_stop int,
    flag_delete int,
    cx_label varchar,
    sl_all_xl decimal(28,7),
    sl_hy_xl decimal(28,7),
    rq_create varchar
);

create table tb_promote_tmp (
    id_bill varchar,
    id_billmx varchar,
    yxj int,
    day_b datetime,
    day_e datetime,
    time_b varchar,
    time_e varchar,
    weeks varchar,
    days varchar,
    rule_name varchar,
    id_object varchar,
    style varchar,
    examine varchar,
    preferential varchar,
    strategy varchar,
    zh_group varchar,
    condition_1 varchar,
    condition_2 varchar,
    condition_3 varchar,
    result_1 varchar,
    result_2 varchar,
    result_3 varchar,
    sl_largess_1 decimal(28,7),
    sl_largess_2 decimal(28,7),
    sl_largess_3 decimal(28,7),
    sort_id int,
    id_hyfl_list varchar,
    sl_billxl decimal(28,7),
    flag_zsz int,
    flag_moling int,
    flag_stop int,
    flag_delete int,
    cx_label varchar,
    sl_all_xl decimal(28,7),
    sl_hy_xl decimal(28,7),
    rq_create varchar
);

create table tb_promote_shop (
    id_bill varchar,
    id_shop varchar,
    flag_delete int
);

create table tb_promote_largess (
    id_bill varchar,
    id_sp varchar,
    zs_group varchar
);

create table tb_promote_sort (
    id_masteruser varchar,
    style varchar,
    sort_id int
);

create table tb_hy (
    id varchar primary key,
    id_shop varchar,
    name varchar,
    membercard varchar,
    qq varchar,
    email varchar,
    phone varchar,
    tel varchar,
    address varchar,
    MMno varchar,
    zipcode varchar,
    birthday datetime,
    flag_sex tinyint,
    hysr varchar,
    flag_nl tinyint,
    id_hyfl varchar,
    zk decimal(28,7),
    rq_b varchar,
    rq_e varchar,
    flag_stop int,
    rq_create varchar,
    nlast bigint,
    flag_delete int,
    credentialno varchar,
    phoneverify varchar,
    flag_jf tinyint,
    flag_cz tinyint,
    id_shop_create varchar,
    wxmembercard varchar
);

create table tb_hyfl (
    id varchar primary key,
    mc varchar,
    zk decimal(28,7),
    flag_yhlx tinyint,
    flag_jf tinyint,
    flag_cz tinyint,
    flag_is_delete int
);

create table tb_hy_jfrule (
    id_shop varchar,
    id_hyfl varchar,
    style varchar,
    id_object varchar,
    day_b varchar,
    day_e varchar,
    flag_delete int,
    je decimal(28,7),
    jf decimal(28,7),
    je_min decimal(28,7),
    flag_jf int,
    flag_cxjf int,
    flag_digitlx int
);

create table tb_dinnerarea (
    id varchar primary key,
    mc varchar,
    sort_id int,
    flag_delete int,
    flag_stop int
);

create table tb_dinnertable (
    id_masteruser varchar,
    id varchar primary key,
    mc varchar,
    rs int,
    id_area varchar,
    id_shop varchar,
    sort_id int,
    flag_delete int,
    flag_stop int
);

create table tb_dinnertable_state (
    id varchar primary key,
    id_masteruser varchar,
    id_shop varchar,
    dinnertable varchar,
    flag_state tinyint,
    rq_dinner datetime,
    je_dinner decimal(28,7),
    dinnerrs int,
    dh_ls varchar,
    id_bill varchar,
    maindinnertable varchar,
    flag_delete int,
    id_create varchar,
    id_edit varchar,
    nlast bigint
);

create table tb_advert (
    id_shop varchar,
    flag_show int,
    flag_delete int
);

create table tb_sjzd (
    mc varchar,
    sortid int,
    flag_delete int,
    flag_stop int,
    listdata int
);

create table tb_selfstoreconfig (
    id varchar primary key
);

create table tb_dzc (
    id varchar primary key,
    zh varchar
);

create table tb_dzc_address (
    id varchar primary key
);

create table tb_gys (
    id varchar primary key,
    mc varchar,
    flag_delete int
);

create table tb_industry (
    bm varchar,
    mc varchar,
    sort_id int
);

create table tb_kh (
    id varchar primary key,
    mc varchar,
    flag_delete int,
    flag_state int,
    id_shop_relate varchar
);

create table tb_kh_sp (
    id_kh varchar,
    flag_delete int
);

create table tz_yj (
    id varchar primary key,
    flag_state varchar,
    je_qm decimal(28,7),
    dh varchar,
    phone varchar,
    kh_name varchar,
    paihao varchar,
    bz varchar,
    je decimal(28,7),
    id_pay varchar,
    rq_create varchar,
    opt_mode int,
    yjzh decimal(28,7)
);

-- Receipt templates 结账单 (100) and 预结单 (200): shipped rows, as DbUpdateBLL writes 300-500. The table
-- has the columns DbUpdateBLL's create/alter give it (those find them and leave it as it is).
create table ts_print_template (
    id varchar(40) not null,
    name nvarchar(40),
    size nvarchar(40),
    attribute nvarchar(2000),
    style nvarchar(100),
    port nvarchar(100),
    param nvarchar(100),
    printname nvarchar(100),
    count int,
    blank int,
    sleep int,
    width int,
    height int,
    type int,
    flag_online int,
    id_online varchar(40),
    constraint pk_ts_print_template primary key(id)
);
insert into ts_print_template (id, name, size, attribute, style, port, param, printname, count, blank, sleep, width, height, type, flag_online, id_online)
values ('100', '结账单模板', '80', '', '1', 'FPP7:', '', '', 1, 0, 0, 0, 0, 1, 0, ''), ('200', '预结单模板', '80', '', '1', 'FPP7:', '', '', 1, 0, 0, 0, 0, 2, 0, '');
