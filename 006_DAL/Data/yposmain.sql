-- 主数据库（基础资料、参数、本地设置）
-- 由 DAL 项目构建时用 sqlite3 生成 Data\yposmain.db（只含代码的 SQL 与实体用到的表和字段）

create table tb_shop (
    bz varchar(200),
    id varchar(40),
    bm varchar(40),
    mc varchar(200),
    address varchar(200),
    flag_type int,
    init_date varchar(200),
    flag_state int,
    flag_delete int,
    nlast bigint
);

create table tb_shop_tmp (
    bz varchar(200),
    id varchar(40),
    bm varchar(40),
    mc varchar(200),
    address varchar(200),
    flag_type int,
    init_date varchar(200),
    flag_state int,
    flag_delete int,
    nlast bigint
);

create table tb_user (
    id varchar(40),
    id_shop varchar(40),
    username varchar(200),
    password varchar(200),
    name varchar(200),
    bm varchar(40),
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
    rq_create varchar(40),
    nlast bigint,
    version varchar(40)
);

create table tb_user_tmp (
    id varchar(40),
    id_shop varchar(40),
    username varchar(200),
    password varchar(200),
    name varchar(200),
    bm varchar(40),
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
    rq_create varchar(40),
    nlast bigint,
    version varchar(40)
);

create table ts_lszd (
    computer_alias varchar(200),
    id varchar(40),
    id_shop varchar(40),
    computer varchar(200),
    ip varchar(200),
    os varchar(200),
    mac varchar(200),
    osversion varchar(200),
    screen varchar(200),
    hardware varchar(200),
    flag_stop varchar(200),
    rq_create varchar(40),
    nlast varchar(200)
);

create table ts_lszd_tmp (
    computer_alias varchar(200),
    id varchar(40),
    id_shop varchar(40),
    computer varchar(200),
    ip varchar(200),
    os varchar(200),
    mac varchar(200),
    osversion varchar(200),
    screen varchar(200),
    hardware varchar(200),
    flag_stop varchar(200),
    rq_create varchar(40),
    nlast varchar(200)
);

create table tb_pay (
    id varchar(40),
    mc varchar(200),
    flag_type int,
    flag_stop int,
    flag_default varchar(200),
    sort_id int,
    flag_cz int,
    flag_notk int,
    flag_system int,
    name varchar(200),
    flag_nojf int,
    flag_tqx int,
    dm varchar(40),
    pay_kind int,
    nlast bigint
);

create table tb_pay_tmp (
    id varchar(40),
    mc varchar(200),
    flag_type int,
    flag_stop int,
    flag_default varchar(200),
    sort_id int,
    flag_cz int,
    flag_notk int,
    flag_system int,
    name varchar(200),
    flag_nojf int,
    flag_tqx int,
    dm varchar(40),
    pay_kind int,
    nlast bigint
);

create table tb_spfl (
    id varchar(40),
    id_father varchar(40),
    mc varchar(200),
    bm varchar(40),
    path varchar(200),
    sort_id int,
    flag_kitchen int,
    flag_noprintzl int,
    flag_noczkpay int,
    flag_shop_notupdatedj int,
    flag_notouch int,
    flag_delete int,
    nlast bigint
);

create table tb_spfl_tmp (
    id varchar(40),
    id_father varchar(40),
    mc varchar(200),
    bm varchar(40),
    path varchar(200),
    sort_id int,
    flag_kitchen int,
    flag_noprintzl int,
    flag_noczkpay int,
    flag_shop_notupdatedj int,
    flag_notouch int,
    flag_delete int,
    nlast bigint
);

create table tb_shopsp (
    id varchar(40),
    id_shop varchar(40),
    id_sp varchar(40),
    id_kcsp varchar(40),
    id_xtsp varchar(40),
    id_spfl varchar(40),
    id_pp varchar(40),
    id_gys varchar(40),
    id_shop_create varchar(40),
    barcode varchar(40),
    bm varchar(40),
    mc varchar(200),
    zjm varchar(200),
    gg varchar(200),
    dw varchar(200),
    cd varchar(200),
    color varchar(200),
    size varchar(200),
    yxq int,
    zhl decimal(28, 7),
    dj_ls decimal(28, 7),
    dj_ls_min decimal(28, 7),
    dj_hy decimal(28, 7),
    dj_hy2 decimal(28, 7),
    dj_hy3 decimal(28, 7),
    dj_jh decimal(28, 7),
    dj_ps decimal(28, 7),
    dj_pf decimal(28, 7),
    dj_pf2 decimal(28, 7),
    dj_pf3 decimal(28, 7),
    dj_pf4 decimal(28, 7),
    dj_dabao decimal(28, 7),
    tax_rate_out decimal(28, 7),
    flag_czfs int,
    flag_state int,
    flag_delete int,
    flag_type int,
    flag_nozk int,
    flag_nojf int,
    flag_cgstate int,
    sort_id int,
    bz varchar(200),
    rq_create varchar(40),
    rq_edit varchar(40),
    nlast bigint,
    dj_hy1 varchar(200),
    dj_tj varchar(200),
    rq_tj_b varchar(40),
    rq_tj_e varchar(40),
    dj_tj_hy varchar(200),
    rq_tj_hy_b varchar(40),
    rq_tj_hy_e varchar(40),
    flag_tj varchar(200),
    dh_tj varchar(200),
    flag_gq int
);

create table tb_shopsp_tmp (
    id varchar(40),
    id_shop varchar(40),
    id_sp varchar(40),
    id_kcsp varchar(40),
    id_xtsp varchar(40),
    id_spfl varchar(40),
    id_pp varchar(40),
    id_gys varchar(40),
    id_shop_create varchar(40),
    barcode varchar(40),
    bm varchar(40),
    mc varchar(200),
    zjm varchar(200),
    gg varchar(200),
    dw varchar(200),
    cd varchar(200),
    color varchar(200),
    size varchar(200),
    yxq int,
    zhl decimal(28, 7),
    dj_ls decimal(28, 7),
    dj_ls_min decimal(28, 7),
    dj_hy decimal(28, 7),
    dj_hy2 decimal(28, 7),
    dj_hy3 decimal(28, 7),
    dj_jh decimal(28, 7),
    dj_ps decimal(28, 7),
    dj_pf decimal(28, 7),
    dj_pf2 decimal(28, 7),
    dj_pf3 decimal(28, 7),
    dj_pf4 decimal(28, 7),
    dj_dabao decimal(28, 7),
    tax_rate_out decimal(28, 7),
    flag_czfs int,
    flag_state int,
    flag_delete int,
    flag_type int,
    flag_nozk int,
    flag_nojf int,
    flag_cgstate int,
    sort_id int,
    bz varchar(200),
    rq_create varchar(40),
    rq_edit varchar(40),
    nlast bigint,
    dj_hy1 varchar(200),
    dj_tj varchar(200),
    rq_tj_b varchar(40),
    rq_tj_e varchar(40),
    dj_tj_hy varchar(200),
    rq_tj_hy_b varchar(40),
    rq_tj_hy_e varchar(40),
    flag_tj varchar(200),
    dh_tj varchar(200),
    flag_gq int
);

create table tb_hyfl (
    id varchar(40),
    bm varchar(40),
    mc varchar(200),
    sort_id int,
    flag_yhlx int,
    zk decimal(28, 7),
    rq_create varchar(40),
    flag_delete int,
    flag_jf int,
    flag_cz int,
    flag_jezf int,
    year_jezf decimal(28, 7),
    nlast bigint
);

create table tb_hyfl_tmp (
    id varchar(40),
    bm varchar(40),
    mc varchar(200),
    sort_id int,
    flag_yhlx int,
    zk decimal(28, 7),
    rq_create varchar(40),
    flag_delete int,
    flag_jf int,
    flag_cz int,
    flag_jezf int,
    year_jezf decimal(28, 7),
    nlast bigint
);

create table tb_hy (
    id varchar(40),
    id_shop varchar(40),
    id_shop_create varchar(40),
    membercard varchar(200),
    phone varchar(200),
    name varchar(200),
    id_hyfl varchar(40),
    flag_nl int,
    flag_sex int,
    birthday datetime,
    hysr varchar(200),
    rq_b varchar(40),
    rq_e varchar(40),
    credentialno varchar(200),
    address varchar(200),
    zk decimal(28, 7),
    flag_yhlx int,
    flag_jf int,
    flag_cz int,
    flag_stop int,
    flag_delete int,
    rq_create varchar(40),
    nlast bigint,
    email varchar(200),
    id_jbr varchar(40),
    mmno varchar(200),
    nickname varchar(200),
    openid varchar(200),
    phoneverify varchar(200),
    qq varchar(200),
    tel varchar(200),
    wxmembercard varchar(200),
    zipcode varchar(200)
);

create table tb_hy_tmp (
    id varchar(40),
    id_shop varchar(40),
    id_shop_create varchar(40),
    membercard varchar(200),
    phone varchar(200),
    name varchar(200),
    id_hyfl varchar(40),
    flag_nl int,
    flag_sex int,
    birthday datetime,
    hysr varchar(200),
    rq_b varchar(40),
    rq_e varchar(40),
    credentialno varchar(200),
    address varchar(200),
    zk decimal(28, 7),
    flag_yhlx int,
    flag_jf int,
    flag_cz int,
    flag_stop int,
    flag_delete int,
    rq_create varchar(40),
    nlast bigint,
    email varchar(200),
    id_jbr varchar(40),
    mmno varchar(200),
    nickname varchar(200),
    openid varchar(200),
    phoneverify varchar(200),
    qq varchar(200),
    tel varchar(200),
    wxmembercard varchar(200),
    zipcode varchar(200)
);

create table tb_hy_jfrule (
    id varchar(40),
    id_shop varchar(40),
    sort_id int,
    day_b varchar(40),
    day_e varchar(40),
    id_object varchar(40),
    style varchar(200),
    id_hyfl varchar(40),
    weeks varchar(200),
    je_min decimal(28, 7),
    je decimal(28, 7),
    jf decimal(28, 7),
    flag_digitlx int,
    flag_jf int,
    flag_cxjf int,
    flag_hyjjf int,
    flag_delete int,
    id_create varchar(40),
    rq_create varchar(40),
    je_cx decimal(28, 7),
    nlast bigint
);

create table tb_hy_jfrule_tmp (
    id varchar(40),
    id_shop varchar(40),
    sort_id int,
    day_b varchar(40),
    day_e varchar(40),
    id_object varchar(40),
    style varchar(200),
    id_hyfl varchar(40),
    weeks varchar(200),
    je_min decimal(28, 7),
    je decimal(28, 7),
    jf decimal(28, 7),
    flag_digitlx int,
    flag_jf int,
    flag_cxjf int,
    flag_hyjjf int,
    flag_delete int,
    id_create varchar(40),
    rq_create varchar(40),
    je_cx decimal(28, 7),
    nlast bigint
);

create table tb_hy_timecard (
    id varchar(40),
    mc varchar(200),
    sort_id varchar(200),
    id_sp varchar(40),
    dj_xs decimal(28, 7),
    times varchar(200),
    flag_use varchar(200),
    use_ts varchar(200),
    day_b varchar(40),
    day_e varchar(40),
    rq_create varchar(40),
    flag_delete varchar(200),
    flag_nosale varchar(200),
    sl decimal(28, 7),
    id_shop varchar(40),
    nlast bigint
);

create table tb_hy_timecard_tmp (
    id varchar(40),
    mc varchar(200),
    sort_id varchar(200),
    id_sp varchar(40),
    dj_xs decimal(28, 7),
    times varchar(200),
    flag_use varchar(200),
    use_ts varchar(200),
    day_b varchar(40),
    day_e varchar(40),
    rq_create varchar(40),
    flag_delete varchar(200),
    flag_nosale varchar(200),
    sl decimal(28, 7),
    id_shop varchar(40),
    nlast bigint
);

create table tb_promote (
    id_bill varchar(40),
    dh varchar(40),
    style varchar(200),
    rule_name varchar(200),
    sl_billxl decimal(28, 7),
    id varchar(40),
    id_object varchar(40),
    condition_1 varchar(200),
    condition_2 varchar(200),
    condition_3 varchar(200),
    day_b varchar(40),
    day_e varchar(40),
    time_b varchar(40),
    time_e varchar(40),
    flag_zsz int,
    flag_stop int,
    rq_create varchar(40),
    flag_delete int,
    preferential varchar(200),
    result_1 varchar(200),
    zh_group varchar(200),
    sort_id int,
    yxj int,
    weeks int,
    days varchar(200),
    examine varchar(200),
    strategy varchar(200),
    sl_largess_1 decimal(28, 7),
    sl_largess_2 decimal(28, 7),
    sl_largess_3 decimal(28, 7),
    result_2 varchar(200),
    result_3 varchar(200),
    id_hyfl_list varchar(40),
    bm_djlx varchar(200),
    sl_shopxl decimal(28, 7),
    hy_xllx int,
    nlast bigint
);

create table tb_promote_tmp (
    id_bill varchar(40),
    dh varchar(40),
    style varchar(200),
    rule_name varchar(200),
    sl_billxl decimal(28, 7),
    id varchar(40),
    id_object varchar(40),
    condition_1 varchar(200),
    condition_2 varchar(200),
    condition_3 varchar(200),
    day_b varchar(40),
    day_e varchar(40),
    time_b varchar(40),
    time_e varchar(40),
    flag_zsz int,
    flag_stop int,
    rq_create varchar(40),
    flag_delete int,
    preferential varchar(200),
    result_1 varchar(200),
    zh_group varchar(200),
    sort_id int,
    yxj int,
    weeks int,
    days varchar(200),
    examine varchar(200),
    strategy varchar(200),
    sl_largess_1 decimal(28, 7),
    sl_largess_2 decimal(28, 7),
    sl_largess_3 decimal(28, 7),
    result_2 varchar(200),
    result_3 varchar(200),
    id_hyfl_list varchar(40),
    bm_djlx varchar(200),
    sl_shopxl decimal(28, 7),
    hy_xllx int,
    nlast bigint
);

create table tb_promote_shop (
    flag_delete int,
    id_bill varchar(40),
    id_shop varchar(40)
);

create table tb_promote_largess (
    id_bill varchar(40),
    id_sp varchar(40),
    zs_group varchar(200)
);

create table tb_user_role (
    flag_delete int,
    id_role varchar(40),
    id_user varchar(40),
    nlast bigint
);

create table tb_user_role_tmp (
    flag_delete int,
    id_role varchar(40),
    id_user varchar(40),
    nlast bigint
);

create table tb_role_pos_function (
    id_role varchar(40),
    id_pos_function varchar(40),
    flag_use int,
    maxvalue varchar(200),
    minvalue varchar(200),
    nlast bigint
);

create table tb_pos_function (
    id varchar(40),
    bm varchar(40),
    flag_stop int,
    flag_type int,
    mc varchar(200),
    nlast bigint,
    version varchar(40)
);

create table tb_pos_function_tmp (
    id varchar(40),
    bm varchar(40),
    flag_stop int,
    flag_type int,
    mc varchar(200),
    nlast bigint,
    version varchar(40)
);

create table tb_role_pos_function_tmp (
    id_role varchar(40),
    id_pos_function varchar(40),
    flag_use int,
    maxvalue varchar(200),
    minvalue varchar(200),
    nlast bigint
);

create table tb_role_dataauthority (
    id varchar(40),
    id_role varchar(40),
    flag_lx varchar(200),
    flag_delete varchar(200),
    nlast varchar(200)
);

create table tb_gys (
    id varchar(40),
    bm varchar(40),
    mc varchar(200),
    flag_delete int,
    nlast bigint
);

create table tb_gys_tmp (
    id varchar(40),
    bm varchar(40),
    mc varchar(200),
    flag_delete int,
    nlast bigint
);

create table tb_kh (
    id varchar(40),
    row_num varchar(200),
    bm varchar(40),
    mc varchar(200),
    lxr varchar(200),
    tel varchar(200),
    bz varchar(200),
    address varchar(200),
    flag_djlx int,
    id_shop_relate varchar(40),
    flag_delete int,
    flag_state int
);

create table tb_kh_sp (
    id varchar(40),
    id_kh varchar(40),
    id_sp varchar(40),
    dj_pf decimal(28, 7),
    rq_create varchar(40),
    rq_edit varchar(40),
    flag_delete varchar(200)
);

create table tb_sp_barcode (
    barcode varchar(40),
    flag_delete int,
    flag_master int,
    id varchar(40),
    id_shop varchar(40),
    id_sp varchar(40),
    nlast bigint
);

create table tb_sp_pic (
    flag_delete int,
    id varchar(40),
    id_sp varchar(40),
    nlast bigint,
    pic_path varchar(200)
);

create table tb_sp_pic_tmp (
    flag_delete int,
    id varchar(40),
    id_sp varchar(40),
    nlast bigint,
    pic_path varchar(200)
);

create table tb_sp_jgzh (
    id varchar(40),
    id_sp_cp varchar(40),
    id_sp_yl varchar(40),
    sl decimal(28, 7),
    flag_stop varchar(200),
    rq_create varchar(40),
    flag_delete varchar(200),
    id_kcsp varchar(40),
    zhl decimal(28, 7),
    mc varchar(200)
);

create table tb_sp_tc_group (
    id varchar(40),
    id_sp varchar(40),
    mc varchar(200),
    flag_type int,
    select_1 int,
    select_2 int,
    flag_choose_xt int,
    sort_id int,
    id_create varchar(40),
    rq_create varchar(40),
    id_edit varchar(40),
    rq_edit varchar(40),
    flag_delete int,
    nlast bigint
);

create table tb_sp_tc_detail (
    id varchar(40),
    id_tc_group varchar(40),
    id_shopsp varchar(40),
    id_sp varchar(40),
    id_kcsp varchar(40),
    sl int,
    dj_ls decimal(28, 7),
    dj decimal(28, 7),
    flag_must int,
    sort_id int,
    id_create varchar(40),
    rq_create varchar(40),
    id_edit varchar(40),
    rq_edit varchar(40),
    flag_delete int,
    nlast bigint
);

create table tb_industry (
    id varchar(40),
    mc varchar(200),
    bm varchar(40),
    sort_id varchar(200),
    dw varchar(200),
    digit varchar(200)
);

create table tb_advert (
    id varchar(40),
    sort_id int,
    id_shop varchar(40),
    flag_type int,
    filepath varchar(200),
    filename varchar(200),
    rq_play_b varchar(40),
    rq_play_e varchar(40),
    sj_play_b varchar(200),
    sj_play_e varchar(200),
    play_cs int,
    play_sj int,
    flag_state int,
    id_create varchar(40),
    rq_create varchar(40),
    flag_delete int,
    id_edit varchar(40),
    rq_edit varchar(40),
    nlast bigint
);

create table tb_advert_tmp (
    id varchar(40),
    sort_id int,
    id_shop varchar(40),
    flag_type int,
    filepath varchar(200),
    filename varchar(200),
    rq_play_b varchar(40),
    rq_play_e varchar(40),
    sj_play_b varchar(200),
    sj_play_e varchar(200),
    play_cs int,
    play_sj int,
    flag_state int,
    id_create varchar(40),
    rq_create varchar(40),
    flag_delete int,
    id_edit varchar(40),
    rq_edit varchar(40),
    nlast bigint
);

create table tb_print_template (
    id varchar(40),
    id_masteruser varchar(40),
    name varchar(200),
    size int,
    attribute varchar(200),
    design_component varchar(200),
    ref_id varchar(200),
    style int,
    port varchar(200),
    param varchar(200),
    printname varchar(200),
    count int,
    blank int,
    sleep int,
    width int,
    height int,
    type int,
    rq_create varchar(40),
    flag_delete int,
    nlast bigint,
    custom_component varchar(200)
);

create table ts_print_template (
    id varchar(40),
    name varchar(200),
    type int,
    style varchar(200),
    size int,
    width int,
    height int,
    attribute varchar(200),
    port varchar(200),
    param varchar(200),
    printname varchar(200),
    count int,
    blank int,
    sleep int,
    flag_online int,
    id_online varchar(40),
    id_lang varchar(40),
    fontfamily varchar(200)
);

create table ts_local (
    bm varchar(40),
    value varchar(200)
);

create table ts_key (
    id varchar(40),
    mc varchar(200),
    funcname varchar(200),
    key_name varchar(200),
    sort_id int
);

create table ts_parm (
    id varchar(40),
    version varchar(40),
    parmcode varchar(40),
    parmname varchar(200),
    parmvalue varchar(200),
    nlast varchar(200)
);

create table ts_parm_shop (
    id varchar(40),
    id_shop varchar(40),
    version varchar(40),
    parmcode varchar(40),
    parmname varchar(200),
    parmvalue varchar(200),
    nlast varchar(200)
);

create table ts_parm_terrace (
    id varchar(40),
    parmcode varchar(40),
    parmname varchar(200),
    parmvalue varchar(200),
    nlast bigint
);

create table ts_parm_terrace_tmp (
    id varchar(40),
    parmcode varchar(40),
    parmname varchar(200),
    parmvalue varchar(200),
    nlast bigint
);

create table ts_project_receive (
    table_name varchar(200),
    table_mc varchar(200),
    ex_sql varchar(200),
    im_column varchar(200),
    im_from varchar(200),
    im_filter varchar(200),
    link_table varchar(200),
    update_table varchar(200),
    sort_id varchar(200),
    id varchar(40)
);

create table ts_project_send (
    table_name varchar(200)
);

create table ts_labelformat (
    id varchar(40),
    bm varchar(40),
    xh varchar(200),
    bm_labeltype varchar(200),
    name varchar(200),
    height varchar(200),
    width varchar(200),
    top_margin varchar(200),
    bottom_margin varchar(200),
    left_margin varchar(200),
    right_margin varchar(200),
    row_spacing varchar(200),
    column_spacing varchar(200),
    column_num varchar(200),
    row_num varchar(200),
    designfile varchar(200),
    printfile varchar(200),
    printername varchar(200),
    flag_default varchar(200),
    unitconvert varchar(200)
);

create table ts_labeltype_column (
    id varchar(40),
    bm varchar(40),
    xh int,
    col_code varchar(200),
    col_name varchar(200),
    col_datatype varchar(200),
    isvisible varchar(200)
);

create table tb_pay_config (
    id varchar(40),
    id_shop varchar(40),
    flag_type int,
    parmcode varchar(40),
    parmvalue varchar(200),
    nlast bigint
);

create table tb_pay_config_tmp (
    id varchar(40),
    id_shop varchar(40),
    flag_type int,
    parmcode varchar(40),
    parmvalue varchar(200),
    nlast bigint
);

create table tb_sjzd (
    id varchar(40),
    id_shop varchar(40),
    code varchar(200),
    mc varchar(200),
    id_father varchar(40),
    data int,
    rq_create varchar(40),
    id_create varchar(40),
    rq_edit varchar(40),
    id_edit varchar(40),
    flag_delete int,
    flag_stop int,
    flag_edit int,
    sortid int,
    nlast bigint,
    listdata int
);

create table td_ls_dd_1 (
    taste varchar(200),
    id varchar(40),
    dh varchar(40),
    rq datetime,
    id_shop varchar(40),
    rq_qh datetime,
    bm_djlx varchar(200),
    bm_djlx_origin varchar(200),
    id_bill_origin varchar(40),
    dh_origin varchar(200),
    id_hy varchar(40),
    id_jbr varchar(40),
    je_fy_ps decimal(28, 7),
    id_masteruser varchar(40),
    je_mxtotal decimal(28, 7),
    je_yh decimal(28, 7),
    je_ys decimal(28, 7),
    pay_type varchar(200),
    je_pay decimal(28, 7),
    rq_create datetime,
    datasource int,
    shr varchar(200),
    shr_phone varchar(200),
    shr_address varchar(200),
    shr_xxaddress varchar(200),
    shr_zip varchar(200),
    bz varchar(200),
    flag_type int,
    paihao varchar(200),
    id_shdz varchar(40),
    id_table varchar(40),
    rs_table int,
    flag_channel int,
    fs_wl_mc varchar(200),
    fs_wl varchar(200),
    candao_bz varchar(200),
    jdtype varchar(200),
    id_user_jiedan varchar(40),
    mc_hy varchar(200),
    phone_hy varchar(200),
    flag_zd int,
    je_dabao_total decimal(28, 7),
    mc_table varchar(200),
    dd_state_txt varchar(200),
    refund_state_txt varchar(200),
    pay_type_txt varchar(200),
    real_pay_je decimal(28, 7),
    je_coupon decimal(28, 7),
    je_mx_total decimal(28, 7),
    je_yh_total decimal(28, 7),
    je_jf decimal(28, 7),
    je_total decimal(28, 7),
    dd_hy_phone varchar(200),
    is_returnfee varchar(200),
    is_thpart int,
    flag_refund int
);

create table td_ls_dd_2 (
    je_yh_cx decimal(28, 7),
    zk decimal(28, 7),
    sl_cx decimal(28, 7),
    sl_cx_zsz decimal(28, 7),
    je_yh_cx_zsz decimal(28, 7),
    id_billcx varchar(40),
    rulename_cx varchar(200),
    id_billcx_zsz varchar(40),
    rulename_cx_zsz varchar(200),
    id_masteruser varchar(40),
    id varchar(40),
    id_bill varchar(40),
    sort_id int,
    id_shopsp varchar(40),
    id_sp varchar(40),
    zhl decimal(28, 7),
    sl decimal(28, 7),
    sl_total decimal(28, 7),
    mc_sp varchar(200),
    dw varchar(200),
    dj decimal(28, 7),
    je decimal(28, 7),
    je_yh_fp decimal(28, 7),
    je_yh_fp_wsc decimal(28, 7),
    bz varchar(200),
    id_billmx_origin varchar(40),
    sl_origin decimal(28, 7),
    dj_jl decimal(28, 7),
    dj_dabao decimal(28, 7),
    je_dabao decimal(28, 7),
    je_payyh_fp decimal(28, 7),
    taste varchar(200),
    taocan varchar(200),
    je_total decimal(28, 7),
    th_type int,
    je_ft decimal(28, 7)
);

create table selfstore_config (
    id varchar(40),
    id_masteruser varchar(40),
    id_shop varchar(40),
    flag_state int,
    flag_delete int
);

-- 下载登记：数据交换按此把服务器数据先写入 _tmp 表，再按 im_filter 并入正式表
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_shop', '门店', 'select @table.* from @DataBase..tb_shop as tb_shop where @table.nlast>@n_last', '*', 'tb_shop_tmp', 'tb_shop.id=tb_shop_tmp.id', 'tb_shop', 'tb_shop', '10');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_user', '用户', 'select @table.* from @DataBase..tb_user as tb_user where @table.nlast>@n_last', '*', 'tb_user_tmp', 'tb_user.id=tb_user_tmp.id', 'tb_user', 'tb_user', '20');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('ts_lszd', '收银终端', 'select @table.* from @DataBase..ts_lszd as ts_lszd where @table.nlast>@n_last', '*', 'ts_lszd_tmp', 'ts_lszd.id=ts_lszd_tmp.id', 'ts_lszd', 'ts_lszd', '30');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_pay', '付款方式', 'select @table.* from @DataBase..tb_pay as tb_pay where @table.nlast>@n_last', '*', 'tb_pay_tmp', 'tb_pay.id=tb_pay_tmp.id', 'tb_pay', 'tb_pay', '40');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_spfl', '商品分类', 'select @table.* from @DataBase..tb_spfl as tb_spfl where @table.nlast>@n_last', '*', 'tb_spfl_tmp', 'tb_spfl.id=tb_spfl_tmp.id', 'tb_spfl', 'tb_spfl', '50');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_shopsp', '门店商品', 'select @table.* from @DataBase..tb_shopsp as tb_shopsp where @table.nlast>@n_last', '*', 'tb_shopsp_tmp', 'tb_shopsp.id=tb_shopsp_tmp.id', 'tb_shopsp', 'tb_shopsp', '60');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_hyfl', '会员等级', 'select @table.* from @DataBase..tb_hyfl as tb_hyfl where @table.nlast>@n_last', '*', 'tb_hyfl_tmp', 'tb_hyfl.id=tb_hyfl_tmp.id', 'tb_hyfl', 'tb_hyfl', '70');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_hy', '会员', 'select @table.* from @DataBase..tb_hy as tb_hy where @table.nlast>@n_last', '*', 'tb_hy_tmp', 'tb_hy.id=tb_hy_tmp.id and tb_hy.id_shop=tb_hy_tmp.id_shop', 'tb_hy', 'tb_hy', '80');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_hy_jfrule', '会员积分规则', 'select @table.* from @DataBase..tb_hy_jfrule as tb_hy_jfrule where @table.nlast>@n_last', '*', 'tb_hy_jfrule_tmp', 'tb_hy_jfrule.id=tb_hy_jfrule_tmp.id', 'tb_hy_jfrule', 'tb_hy_jfrule', '90');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_hy_timecard', '次卡', 'select @table.* from @DataBase..tb_hy_timecard as tb_hy_timecard where @table.nlast>@n_last', '*', 'tb_hy_timecard_tmp', 'tb_hy_timecard.id=tb_hy_timecard_tmp.id', 'tb_hy_timecard', 'tb_hy_timecard', '100');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_promote', '促销', 'select @table.* from @DataBase..tb_promote as tb_promote where @table.nlast>@n_last', '*', 'tb_promote_tmp', 'tb_promote.id=tb_promote_tmp.id', 'tb_promote', 'tb_promote', '110');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('ts_parm_terrace', '平台参数', 'select @table.* from @DataBase..ts_parm_terrace as ts_parm_terrace where @table.nlast>@n_last', '*', 'ts_parm_terrace_tmp', 'ts_parm_terrace.id=ts_parm_terrace_tmp.id', 'ts_parm_terrace', 'ts_parm_terrace', '120');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_pay_config', '支付配置', 'select @table.* from @DataBase..tb_pay_config as tb_pay_config where @table.nlast>@n_last', '*', 'tb_pay_config_tmp', 'tb_pay_config.id=tb_pay_config_tmp.id', 'tb_pay_config', 'tb_pay_config', '130');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_gys', '供应商', 'select @table.* from @DataBase..tb_gys as tb_gys where @table.nlast>@n_last', '*', 'tb_gys_tmp', 'tb_gys.id=tb_gys_tmp.id', 'tb_gys', 'tb_gys', '140');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_advert', '广告', 'select @table.* from @DataBase..tb_advert as tb_advert where @table.nlast>@n_last', '*', 'tb_advert_tmp', 'tb_advert.id=tb_advert_tmp.id', 'tb_advert', 'tb_advert', '150');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_sp_pic', '商品图片', 'select @table.* from @DataBase..tb_sp_pic as tb_sp_pic where @table.nlast>@n_last', '*', 'tb_sp_pic_tmp', 'tb_sp_pic.id=tb_sp_pic_tmp.id', 'tb_sp_pic', 'tb_sp_pic', '160');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_pos_function', 'POS功能', 'select @table.* from @DataBase..tb_pos_function as tb_pos_function where @table.nlast>@n_last', '*', 'tb_pos_function_tmp', 'tb_pos_function.id=tb_pos_function_tmp.id', 'tb_pos_function', 'tb_pos_function', '21');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_user_role', '用户角色', 'select @table.* from @DataBase..tb_user_role as tb_user_role where @table.nlast>@n_last', '*', 'tb_user_role_tmp', 'tb_user_role.id_user=tb_user_role_tmp.id_user and tb_user_role.id_role=tb_user_role_tmp.id_role', 'tb_user_role', 'tb_user_role', '22');
insert into ts_project_receive (table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) values ('tb_role_pos_function', '角色POS功能', 'select @table.* from @DataBase..tb_role_pos_function as tb_role_pos_function where @table.nlast>@n_last', '*', 'tb_role_pos_function_tmp', 'tb_role_pos_function.id_role=tb_role_pos_function_tmp.id_role and tb_role_pos_function.id_pos_function=tb_role_pos_function_tmp.id_pos_function', 'tb_role_pos_function', 'tb_role_pos_function', '23');

-- 上传登记：数据交换按此上传小票库 _tmp 表中的单据
insert into ts_project_send (table_name) values ('td_ls_1');
insert into ts_project_send (table_name) values ('td_ls_2');
insert into ts_project_send (table_name) values ('td_ls_sk');
