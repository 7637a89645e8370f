-- 后台本地主库（Data\dbMain.db）建库脚本：构建时由 sqlite3 建库，启动时 DbUpdateBLL 再次执行以补齐缺少的表。
-- 列取自读写这些表的实体（JalriMex.ERP.Model）；*_tmp 为数据交换导入用的临时表，ts_project_receive 为初始化包的导入配置。

create table if not exists tb_account (
    id_user varchar(200),
    id_user_master varchar(200),
    id_shop varchar(200),
    id_shop_master varchar(200),
    id_cyuser varchar(200),
    id_lszd varchar(200),
    mc_user varchar(200),
    mc_shop varchar(200),
    bm_shop varchar(200),
    ticket varchar(200),
    busin_url varchar(200),
    data_url varchar(200),
    flag_industry varchar(200),
    edi_check int
);

create table if not exists tb_user (
    id varchar(200),
    id_shop varchar(200),
    username varchar(200),
    password varchar(200),
    name varchar(200),
    bm varchar(200),
    companyname varchar(200),
    flag_sex int,
    job varchar(200),
    qq varchar(200),
    email varchar(200),
    phone varchar(200),
    tel varchar(200),
    fax varchar(200),
    flag_state int,
    flag_master int,
    flag_industry int,
    qxm varchar(200),
    bz varchar(200),
    rq_create varchar(200),
    nlast bigint,
    flag_delete int,
    version varchar(200)
);
create table if not exists tb_user_tmp as select * from tb_user where 0;

create table if not exists tb_shop (
    id varchar(200),
    bm varchar(200),
    mc varchar(200),
    address varchar(200),
    flag_type int,
    init_date varchar(200),
    flag_state int,
    flag_delete int,
    id_masteruser varchar(200),
    nlast bigint
);
create table if not exists tb_shop_tmp as select * from tb_shop where 0;

create table if not exists tb_pay (
    id varchar(200),
    mc varchar(200),
    flag_type int,
    flag_stop varchar(200),
    flag_default varchar(200),
    sort_id varchar(200),
    nlast bigint
);
create table if not exists tb_pay_tmp as select * from tb_pay where 0;

create table if not exists tb_shopsp (
    id varchar(200),
    barcode varchar(200),
    bm varchar(200),
    mc varchar(200),
    id_spfl varchar(200),
    id_shop varchar(200),
    id_sp varchar(200),
    id_kcsp varchar(200),
    gg varchar(200),
    cd varchar(200),
    zjm varchar(200),
    yxq int,
    zhl decimal(28,7),
    dw varchar(200),
    dj_ls decimal(28,7),
    dj_hy decimal(28,7),
    dj_jh decimal(28,7),
    dj_ps decimal(28,7),
    dj_pf decimal(28,7),
    flag_czfs tinyint,
    flag_state tinyint,
    rq_create varchar(200),
    flag_delete tinyint,
    bz varchar(200),
    nlast bigint,
    xh int,
    color varchar(200),
    size varchar(200),
    id_xtsp varchar(200),
    flag_nozk tinyint,
    flag_nojf tinyint,
    id_shop_create varchar(200),
    flag_type tinyint,
    dj_ls_min decimal(28,7),
    dj_hy2 decimal(28,7),
    dj_hy3 decimal(28,7),
    dj_pf2 decimal(28,7),
    dj_pf3 decimal(28,7),
    dj_pf4 decimal(28,7),
    id_gys varchar(200),
    sort_id int,
    gg_sort_id int,
    flag_gq int,
    dbzList varchar(200),
    scrq datetime,
    flag_dayclear tinyint,
    dw_jz varchar(200),
    sl_kc_min decimal(28,7),
    sl_kc_max decimal(28,7),
    sl_qc decimal(28,7),
    cb_qc decimal(28,7),
    je_qc decimal(28,7),
    bhzq decimal(28,7),
    flag_bh tinyint,
    sl_bh_minsale decimal(28,7),
    id_pp varchar(200),
    pic_path varchar(200),
    lykd decimal(28,7),
    lykd_cx decimal(28,7),
    id_sp_jz varchar(200),
    sl_jz decimal(28,7),
    tax_rate_in decimal(28,7),
    tax_rate_out decimal(28,7),
    zl decimal(28,7)
);
create table if not exists tb_shopsp_tmp as select * from tb_shopsp where 0;

create table if not exists tb_spfl (
    id varchar(200),
    bm varchar(200),
    mc varchar(200),
    path varchar(200),
    id_father varchar(200),
    sort_id int,
    flag_delete int,
    bz varchar(200),
    rq_create varchar(200),
    nlast bigint,
    flag_kitchen int,
    flag_notouch int,
    flag_taste int,
    flag_noczkpay int
);
create table if not exists tb_spfl_tmp as select * from tb_spfl where 0;

create table if not exists tb_kh (
    id varchar(200),
    mc varchar(200),
    bm varchar(200),
    lxr varchar(200),
    tel varchar(200),
    address varchar(200),
    flag_delete int,
    nlast bigint
);
create table if not exists tb_kh_tmp as select * from tb_kh where 0;

create table if not exists tb_gys (
    id varchar(200),
    bz varchar(200),
    mc varchar(200),
    bm varchar(200),
    companytel varchar(200),
    zjm varchar(200),
    tel varchar(200),
    lxr varchar(200),
    email varchar(200),
    zipcode varchar(200),
    address varchar(200),
    id_gysfl varchar(200),
    id_shop varchar(200),
    flag_state int,
    flag_delete int default 0,
    nlast bigint
);
create table if not exists tb_gys_tmp as select * from tb_gys where 0;

create table if not exists tb_promote (
    id varchar(200),
    id_masteruser varchar(200),
    id_shop varchar(200),
    id_bill varchar(200),
    id_object varchar(200),
    style varchar(200),
    preferential varchar(200),
    result_1 varchar(200),
    day_b varchar(200),
    day_e varchar(200),
    flag_stop int,
    flag_delete int,
    nlast bigint
);
create table if not exists tb_promote_tmp as select * from tb_promote where 0;
create table if not exists tb_promote_shop (
    id_bill varchar(200),
    id_shop varchar(200),
    flag_delete int
);

create table if not exists tb_sp_bh_parm (
    id varchar(200),
    id_masteruser varchar(200),
    id_shop varchar(200),
    id_sp varchar(200),
    flag_delete int,
    nlast bigint
);
create table if not exists tb_sp_bh_parm_tmp as select * from tb_sp_bh_parm where 0;

create table if not exists ts_parm (
    id varchar(200),
    version varchar(200),
    parmcode varchar(200),
    parmname varchar(200),
    parmvalue varchar(200),
    nlast bigint
);
create table if not exists ts_parm_tmp as select * from ts_parm where 0;

create table if not exists ts_parm_shop (
    id varchar(200),
    id_shop varchar(200),
    version varchar(200),
    parmcode varchar(200),
    parmname varchar(200),
    parmvalue varchar(200),
    nlast bigint
);
create table if not exists ts_parm_shop_tmp as select * from ts_parm_shop where 0;

create table if not exists tb_dw (
    id varchar(200),
    dw varchar(200),
    id_create varchar(200),
    rq_create varchar(200),
    id_edit varchar(200),
    rq_edit varchar(200),
    flag_delete int,
    nlast varchar(200),
    sort_id int
);
create table if not exists tb_dw_tmp as select * from tb_dw where 0;

create table if not exists tb_pp (
    id_masteruser varchar(200),
    id varchar(200),
    bm varchar(200),
    mc varchar(200),
    bz varchar(200),
    id_create varchar(200),
    rq_create varchar(200),
    id_edit varchar(200),
    rq_edit varchar(200),
    flag_delete int,
    nlast varchar(200),
    id_pp_ext varchar(200)
);
create table if not exists tb_pp_tmp as select * from tb_pp where 0;

create table if not exists tb_sp_barcode (
    id varchar(200),
    id_masteruser varchar(200),
    id_shop varchar(200),
    id_sp varchar(200),
    barcode varchar(200),
    flag_delete varchar(200),
    flag_master varchar(200),
    nlast varchar(200),
    rq_create varchar(200),
    id_shop_ext varchar(200),
    id_sp_barcode varchar(200)
);
create table if not exists tb_sp_barcode_tmp as select * from tb_sp_barcode where 0;

create table if not exists tb_role_dataauthority (
    id varchar(200),
    id_masteruser varchar(200),
    id_role varchar(200),
    nlast bigint
);
create table if not exists tb_role_dataauthority_tmp as select * from tb_role_dataauthority where 0;

create table if not exists tb_user_role (
    id varchar(200),
    id_user varchar(200),
    id_role varchar(200),
    nlast bigint
);
create table if not exists tb_user_role_tmp as select * from tb_user_role where 0;

create table if not exists tb_user_shop (
    id_user varchar(200),
    id_shop varchar(200),
    nlast bigint
);
create table if not exists tb_user_shop_tmp as select * from tb_user_shop where 0;

create table if not exists td_sp_qc (
    id varchar(200),
    id_shopsp varchar(200),
    sl_qc decimal(28,7),
    dj_cb decimal(28,7),
    je_qc decimal(28,7),
    id_kcsp varchar(200),
    nlast bigint,
    rq_create varchar(200),
    id_create varchar(200),
    id_ck varchar(200),
    bz varchar(200)
);
create table if not exists td_sp_qc_tmp as select * from td_sp_qc where 0;

create table if not exists tb_gys_dj (
    id varchar(200),
    id_masteruser varchar(200),
    id_shop varchar(200),
    id_gys varchar(200),
    id_sp varchar(200),
    dj_jh decimal(28,7),
    zk decimal(28,7),
    bz varchar(200),
    id_create varchar(200),
    rq_create varchar(200),
    id_edit varchar(200),
    rq_edit varchar(200),
    flag_delete int,
    nlast varchar(200)
);
create table if not exists tb_gys_dj_tmp as select * from tb_gys_dj where 0;

create table if not exists tablelist (name varchar(100), field varchar(100), val bigint);
create table if not exists ts_project_receive (table_name varchar(100) primary key, table_mc varchar(100), ex_sql text, im_column text, im_from varchar(100), im_filter text, link_table varchar(100), update_table varchar(100), sort_id int);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_user', '用户', '', '*', 'tb_user_tmp', 'tb_user.id = tb_user_tmp.id', '', 'tb_user', 1);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_shop', '门店', '', '*', 'tb_shop_tmp', 'tb_shop.id = tb_shop_tmp.id', '', 'tb_shop', 2);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_pay', '支付', '', '*', 'tb_pay_tmp', 'tb_pay.id = tb_pay_tmp.id', '', 'tb_pay', 3);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_shopsp', '商品', '', '*', 'tb_shopsp_tmp', 'tb_shopsp.id = tb_shopsp_tmp.id', '', 'tb_shopsp', 4);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_spfl', '分类', '', '*', 'tb_spfl_tmp', 'tb_spfl.id = tb_spfl_tmp.id', '', 'tb_spfl', 5);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_kh', '客户', '', '*', 'tb_kh_tmp', 'tb_kh.id = tb_kh_tmp.id', '', 'tb_kh', 6);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_gys', '厂商', '', '*', 'tb_gys_tmp', 'tb_gys.id = tb_gys_tmp.id', '', 'tb_gys', 7);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_promote', '促销', '', '*', 'tb_promote_tmp', 'tb_promote.id = tb_promote_tmp.id', '', 'tb_promote', 8);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_sp_bh_parm', '补货', '', '*', 'tb_sp_bh_parm_tmp', 'tb_sp_bh_parm.id = tb_sp_bh_parm_tmp.id', '', 'tb_sp_bh_parm', 9);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('ts_parm', '参数', '', '*', 'ts_parm_tmp', 'ts_parm.id = ts_parm_tmp.id', '', 'ts_parm', 10);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('ts_parm_shop', '门参', '', '*', 'ts_parm_shop_tmp', 'ts_parm_shop.id = ts_parm_shop_tmp.id', '', 'ts_parm_shop', 11);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_dw', '单位', '', '*', 'tb_dw_tmp', 'tb_dw.id = tb_dw_tmp.id', '', 'tb_dw', 12);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_pp', '品牌', '', '*', 'tb_pp_tmp', 'tb_pp.id = tb_pp_tmp.id', '', 'tb_pp', 13);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_sp_barcode', '包装', '', '*', 'tb_sp_barcode_tmp', 'tb_sp_barcode.id = tb_sp_barcode_tmp.id', '', 'tb_sp_barcode', 14);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_role_dataauthority', '权限', '', '*', 'tb_role_dataauthority_tmp', 'tb_role_dataauthority.id = tb_role_dataauthority_tmp.id', '', 'tb_role_dataauthority', 15);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_user_role', '权限', '', '*', 'tb_user_role_tmp', 'tb_user_role.id_user = tb_user_role_tmp.id_user and tb_user_role.id_role = tb_user_role_tmp.id_role', '', 'tb_user_role', 16);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_user_shop', '用户门店', '', '*', 'tb_user_shop_tmp', 'tb_user_shop.id_user = tb_user_shop_tmp.id_user and tb_user_shop.id_shop = tb_user_shop_tmp.id_shop', '', 'tb_user_shop', 17);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('td_sp_qc', '期初', '', '*', 'td_sp_qc_tmp', 'td_sp_qc.id = td_sp_qc_tmp.id', '', 'td_sp_qc', 18);
insert or ignore into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_gys_dj', '供应报价', '', '*', 'tb_gys_dj_tmp', 'tb_gys_dj.id = tb_gys_dj_tmp.id', '', 'tb_gys_dj', 19);
