-- 后台服务器替身: 后台客户端(ERP)的表(每次启动执行). Columns carry the names of the client's local tables (dbMain)
-- and entities, so a data download hands the rows over as they are. The purchase bills (td_jh_1 / td_jh_2), the
-- stock ledger (tz_kc_flow) and the suppliers (tb_gys) are shared with the POS; ErpCommon.cs adds the columns the
-- back-office client needs to them at start.

-- 商品单位, 品牌, 客户, 多条码(flag_master 1 = 主条码), 供应商分类, 供应商报价, 期初库存, 用户可管门店
CREATE TABLE IF NOT EXISTS tb_dw (
    id TEXT PRIMARY KEY, id_masteruser TEXT, dw TEXT, id_create TEXT, rq_create TEXT, id_edit TEXT, rq_edit TEXT,
    flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0, sort_id INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_pp (
    id TEXT PRIMARY KEY, id_masteruser TEXT, bm TEXT, mc TEXT, bz TEXT, id_create TEXT, rq_create TEXT, id_edit TEXT,
    rq_edit TEXT, flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0, id_pp_ext TEXT);
CREATE TABLE IF NOT EXISTS tb_kh (
    id TEXT PRIMARY KEY, id_masteruser TEXT, bm TEXT, mc TEXT, lxr TEXT, tel TEXT, address TEXT,
    flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_sp_barcode (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_sp TEXT, barcode TEXT, flag_delete INTEGER DEFAULT 0,
    flag_master INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0, rq_create TEXT, id_shop_ext TEXT, id_sp_barcode TEXT);
CREATE TABLE IF NOT EXISTS tb_gysfl (
    id TEXT PRIMARY KEY, id_masteruser TEXT, bm TEXT, mc TEXT, path TEXT, id_farther TEXT, sort_id INTEGER DEFAULT 0,
    id_create TEXT, rq_create TEXT, id_edit TEXT, rq_edit TEXT, flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_gys_dj (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_gys TEXT, id_sp TEXT, dj_jh REAL DEFAULT 0,
    zk REAL DEFAULT 1, bz TEXT, id_create TEXT, rq_create TEXT, id_edit TEXT, rq_edit TEXT,
    flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS td_sp_qc (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_shopsp TEXT, id_kcsp TEXT, sl_qc REAL DEFAULT 0,
    dj_cb REAL DEFAULT 0, je_qc REAL DEFAULT 0, id_ck TEXT, bz TEXT, id_create TEXT, rq_create TEXT,
    nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_user_shop (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_user TEXT, id_shop TEXT, nlast INTEGER DEFAULT 0);

-- 配送申请(补货申请, PS010): 单头与明细
CREATE TABLE IF NOT EXISTS td_ps_sq_1 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, dh TEXT, rq TEXT, bm_djlx TEXT, id_gys TEXT, id_jbr TEXT, id_user TEXT,
    je_mxtotal REAL DEFAULT 0, je_sf REAL DEFAULT 0, bz TEXT, dh_origin TEXT, id_bill_origin TEXT, bm_djlx_origin TEXT,
    flag_sh INTEGER DEFAULT 0, rq_sh TEXT, id_user_sh TEXT, flag_cancel INTEGER DEFAULT 0, flag_finish INTEGER DEFAULT 0,
    flag_delete INTEGER DEFAULT 0, id_create TEXT, rq_create TEXT, id_edit TEXT, rq_edit TEXT);
CREATE TABLE IF NOT EXISTS td_ps_sq_2 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_bill TEXT, sort_id INTEGER DEFAULT 0, id_sp TEXT, id_kcsp TEXT,
    id_shopsp TEXT, barcode TEXT, dw TEXT, zhl REAL DEFAULT 1, sl REAL DEFAULT 0, sl_total REAL DEFAULT 0,
    dj REAL DEFAULT 0, je REAL DEFAULT 0, zk REAL DEFAULT 1, flag_zs INTEGER DEFAULT 0, scrq TEXT, bz TEXT);

-- 销售订单(XS010): 单头与明细
CREATE TABLE IF NOT EXISTS td_xs_1 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, dh TEXT, rq TEXT, bm_djlx TEXT, id_kh TEXT, id_jbr TEXT,
    je_mxtotal REAL DEFAULT 0, je_pay REAL DEFAULT 0, je_yh REAL DEFAULT 0, je_ys REAL DEFAULT 0, pay_type TEXT,
    sh_id_shop TEXT, shr TEXT, shr_phone TEXT, shr_address TEXT, bz TEXT, flag_sh INTEGER DEFAULT 0, rq_sh TEXT,
    id_user_sh TEXT, flag_cancel INTEGER DEFAULT 0, flag_delete INTEGER DEFAULT 0, id_create TEXT, rq_create TEXT,
    id_edit TEXT, rq_edit TEXT);
CREATE TABLE IF NOT EXISTS td_xs_2 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_bill TEXT, sort_id INTEGER DEFAULT 0, id_sp TEXT, id_kcsp TEXT,
    id_shopsp TEXT, barcode TEXT, dw TEXT, zhl REAL DEFAULT 1, sl REAL DEFAULT 0, sl_total REAL DEFAULT 0,
    dj REAL DEFAULT 0, je REAL DEFAULT 0, zk REAL DEFAULT 1, flag_zs INTEGER DEFAULT 0, scrq TEXT, bz TEXT);

-- 调价单(TJ): 单头与明细(新旧价); 生效后(flag_sh 1)新价写入各门店的商品
CREATE TABLE IF NOT EXISTS td_sp_tj_1 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, dh TEXT, rq TEXT, flag_tjlx INTEGER DEFAULT 0,
    auto_updatedwdj INTEGER DEFAULT 0, flag_rqxs INTEGER DEFAULT 0, rq_xs TEXT, id_shops TEXT, bz TEXT,
    flag_sh INTEGER DEFAULT 0, id_create TEXT, rq_create TEXT);
CREATE TABLE IF NOT EXISTS td_sp_tj_2 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_bill TEXT, sort_id INTEGER DEFAULT 0, id_shopsp TEXT, id_sp TEXT,
    id_kcsp TEXT, barcode TEXT, dj_ls_old REAL, dj_ls REAL, dj_hy_old REAL, dj_hy REAL, dj_jh_old REAL, dj_jh REAL,
    dj_ps_old REAL, dj_ps REAL, dj_pf_old REAL, dj_pf REAL, bz TEXT);
