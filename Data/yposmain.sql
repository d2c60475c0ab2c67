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
    parmvalue varchar,
    nlast bigint
);

create table ts_parm_shop (
    parmcode varchar,
    parmvalue varchar,
    nlast bigint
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
-- Shortcuts (快捷键设置): shipped rows, one for each function of the main window's menu, named and
-- ordered as FrmMain shows them, with no key ("无").
insert into ts_key (id, mc, key_name, sort_id)
values ('1', '桌台', '无', 1), ('2', '点餐', '无', 2), ('3', '订单', '无', 3), ('4', '估清', '无', 4), ('5', '会员', '无', 5), ('6', '报表', '无', 6), ('7', '设置', '无', 7);

create table tb_shop (
    id varchar primary key,
    bm varchar,
    mc varchar,
    flag_delete int,
    flag_state int,
    flag_type int,
    init_date varchar,
    address varchar,
    nlast bigint
);

create table tb_user (
    id varchar primary key,
    id_shop varchar,
    username varchar,
    flag_state int,
    bm varchar,
    name varchar,
    password varchar,
    nlast bigint
);

create table tb_user_role (
    id_user varchar,
    id_role varchar,
    flag_delete int,
    nlast bigint
);

create table tb_pos_function (
    id varchar primary key,
    bm varchar,
    mc varchar,
    version varchar,
    flag_type int,
    flag_stop int,
    nlast bigint
);

create table tb_role_pos_function (
    id_role varchar,
    id_pos_function varchar,
    maxvalue int,
    minvalue int,
    flag_use int,
    nlast bigint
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
    id_gys varchar,
    nlast bigint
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
    id_gys varchar,
    nlast bigint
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
    flag_delete int,
    nlast bigint
);

create table tb_taste (
    id varchar primary key,
    mc varchar,
    flag_type int,
    nlast bigint
);

create table tb_taste_group (
    id varchar primary key,
    mc varchar,
    flag_multiple int,
    flag_type int,
    nlast bigint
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
    flag_xj varchar,
    nlast bigint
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
    flag_xj varchar,
    nlast bigint
);

create table tb_pay_config (
    id_shop varchar,
    flag_type int,
    parmcode varchar,
    parmvalue varchar,
    nlast bigint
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
    flag_yhlx tinyint,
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
    flag_is_delete int,
    nlast bigint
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
    flag_stop int,
    nlast bigint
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
    flag_stop int,
    nlast bigint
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
    listdata int,
    nlast bigint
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

-- Master data the back office hands down (DataAsyncBLL.Download): rows newer than the local max(nlast)
-- arrive in <table>_tmp, replace the rows with the same key (im_filter) and are copied over (im_column *).
create table tb_shop_tmp as select * from tb_shop where 0;
create table tb_user_tmp as select * from tb_user where 0;
create table tb_user_role_tmp as select * from tb_user_role where 0;
create table tb_pos_function_tmp as select * from tb_pos_function where 0;
create table tb_role_pos_function_tmp as select * from tb_role_pos_function where 0;
create table tb_spfl_tmp as select * from tb_spfl where 0;
create table tb_taste_tmp as select * from tb_taste where 0;
create table tb_taste_group_tmp as select * from tb_taste_group where 0;
create table tb_sp_taste_group_tmp as select * from tb_sp_taste_group where 0;
create table tb_sjzd_tmp as select * from tb_sjzd where 0;
create table tb_dinnerarea_tmp as select * from tb_dinnerarea where 0;
create table tb_dinnertable_tmp as select * from tb_dinnertable where 0;
create table tb_pay_config_tmp as select * from tb_pay_config where 0;
create table tb_hyfl_tmp as select * from tb_hyfl where 0;
create table tb_hy_tmp as select * from tb_hy where 0;
create table ts_parm_tmp as select * from ts_parm where 0;
create table ts_parm_shop_tmp as select * from ts_parm_shop where 0;
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values
    ('tb_shop', '门店', 'select @table.* from @DataBase..tb_shop as tb_shop where @table.nlast>@n_last', '*', 'tb_shop_tmp', 'tb_shop.id=tb_shop_tmp.id', 'tb_shop', 'tb_shop', 10),
    ('tb_user', '用户', 'select @table.* from @DataBase..tb_user as tb_user where @table.nlast>@n_last', '*', 'tb_user_tmp', 'tb_user.id=tb_user_tmp.id', 'tb_user', 'tb_user', 20),
    ('tb_user_role', '用户角色', 'select @table.* from @DataBase..tb_user_role as tb_user_role where @table.nlast>@n_last', '*', 'tb_user_role_tmp', 'tb_user_role.id_user=tb_user_role_tmp.id_user and tb_user_role.id_role=tb_user_role_tmp.id_role', 'tb_user_role', 'tb_user_role', 30),
    ('tb_pos_function', '前台功能', 'select @table.* from @DataBase..tb_pos_function as tb_pos_function where @table.nlast>@n_last', '*', 'tb_pos_function_tmp', 'tb_pos_function.id=tb_pos_function_tmp.id', 'tb_pos_function', 'tb_pos_function', 40),
    ('tb_role_pos_function', '角色功能', 'select @table.* from @DataBase..tb_role_pos_function as tb_role_pos_function where @table.nlast>@n_last', '*', 'tb_role_pos_function_tmp', 'tb_role_pos_function.id_role=tb_role_pos_function_tmp.id_role and tb_role_pos_function.id_pos_function=tb_role_pos_function_tmp.id_pos_function', 'tb_role_pos_function', 'tb_role_pos_function', 50),
    ('tb_spfl', '菜品分类', 'select @table.* from @DataBase..tb_spfl as tb_spfl where @table.nlast>@n_last', '*', 'tb_spfl_tmp', 'tb_spfl.id=tb_spfl_tmp.id', 'tb_spfl', 'tb_spfl', 60),
    ('tb_shopsp', '菜品', 'select @table.* from @DataBase..tb_shopsp as tb_shopsp where @table.nlast>@n_last', '*', 'tb_shopsp_tmp', 'tb_shopsp.id=tb_shopsp_tmp.id', 'tb_shopsp', 'tb_shopsp', 70),
    ('tb_taste', '口味', 'select @table.* from @DataBase..tb_taste as tb_taste where @table.nlast>@n_last', '*', 'tb_taste_tmp', 'tb_taste.id=tb_taste_tmp.id', 'tb_taste', 'tb_taste', 80),
    ('tb_taste_group', '口味组', 'select @table.* from @DataBase..tb_taste_group as tb_taste_group where @table.nlast>@n_last', '*', 'tb_taste_group_tmp', 'tb_taste_group.id=tb_taste_group_tmp.id', 'tb_taste_group', 'tb_taste_group', 90),
    ('tb_sp_taste_group', '菜品口味', 'select @table.* from @DataBase..tb_sp_taste_group as tb_sp_taste_group where @table.nlast>@n_last', '*', 'tb_sp_taste_group_tmp', 'tb_sp_taste_group.id_xtsp=tb_sp_taste_group_tmp.id_xtsp and tb_sp_taste_group.id_taste_group=tb_sp_taste_group_tmp.id_taste_group and tb_sp_taste_group.id_taste=tb_sp_taste_group_tmp.id_taste', 'tb_sp_taste_group', 'tb_sp_taste_group', 100),
    ('tb_sjzd', '常用语', 'select @table.* from @DataBase..tb_sjzd as tb_sjzd where @table.nlast>@n_last', '*', 'tb_sjzd_tmp', 'tb_sjzd.listdata=tb_sjzd_tmp.listdata and tb_sjzd.mc=tb_sjzd_tmp.mc', 'tb_sjzd', 'tb_sjzd', 110),
    ('tb_dinnerarea', '桌台区域', 'select @table.* from @DataBase..tb_dinnerarea as tb_dinnerarea where @table.nlast>@n_last', '*', 'tb_dinnerarea_tmp', 'tb_dinnerarea.id=tb_dinnerarea_tmp.id', 'tb_dinnerarea', 'tb_dinnerarea', 120),
    ('tb_dinnertable', '桌台', 'select @table.* from @DataBase..tb_dinnertable as tb_dinnertable where @table.nlast>@n_last', '*', 'tb_dinnertable_tmp', 'tb_dinnertable.id=tb_dinnertable_tmp.id', 'tb_dinnertable', 'tb_dinnertable', 130),
    ('tb_pay', '支付方式', 'select @table.* from @DataBase..tb_pay as tb_pay where @table.nlast>@n_last', '*', 'tb_pay_tmp', 'tb_pay.id=tb_pay_tmp.id', 'tb_pay', 'tb_pay', 140),
    ('tb_pay_config', '支付配置', 'select @table.* from @DataBase..tb_pay_config as tb_pay_config where @table.nlast>@n_last', '*', 'tb_pay_config_tmp', 'tb_pay_config.id_shop=tb_pay_config_tmp.id_shop and tb_pay_config.flag_type=tb_pay_config_tmp.flag_type and tb_pay_config.parmcode=tb_pay_config_tmp.parmcode', 'tb_pay_config', 'tb_pay_config', 150),
    ('tb_hyfl', '会员等级', 'select @table.* from @DataBase..tb_hyfl as tb_hyfl where @table.nlast>@n_last', '*', 'tb_hyfl_tmp', 'tb_hyfl.id=tb_hyfl_tmp.id', 'tb_hyfl', 'tb_hyfl', 160),
    ('tb_hy', '会员', 'select @table.* from @DataBase..tb_hy as tb_hy where @table.nlast>@n_last', '*', 'tb_hy_tmp', 'tb_hy.id=tb_hy_tmp.id', 'tb_hy', 'tb_hy', 170),
    ('ts_parm', '参数', 'select @table.* from @DataBase..ts_parm as ts_parm where @table.nlast>@n_last', '*', 'ts_parm_tmp', 'ts_parm.parmcode=ts_parm_tmp.parmcode', 'ts_parm', 'ts_parm', 180),
    ('ts_parm_shop', '门店参数', 'select @table.* from @DataBase..ts_parm_shop as ts_parm_shop where @table.nlast>@n_last', '*', 'ts_parm_shop_tmp', 'ts_parm_shop.parmcode=ts_parm_shop_tmp.parmcode', 'ts_parm_shop', 'ts_parm_shop', 190);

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
