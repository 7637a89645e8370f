-- 后台服务器替身的表(每次启动执行). Tables and columns carry the names the programs use for the same data, so a
-- reply or a data download can hand rows over as they are; id_masteruser / id_shop scope them to a tenant and a
-- shop, nlast is the change number that incremental downloads compare.

-- 用户(flag_master=1: 商户主账号, its id is the tenant's id_masteruser); password is the MD5 hex of the password.
CREATE TABLE IF NOT EXISTS tb_user (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, username TEXT, password TEXT, name TEXT,
    companyname TEXT, flag_sex INTEGER DEFAULT 0, job TEXT, qq TEXT, email TEXT, phone TEXT, tel TEXT, fax TEXT,
    flag_state INTEGER DEFAULT 1, flag_master INTEGER DEFAULT 0, bz TEXT, rq_create TEXT, nlast INTEGER DEFAULT 0,
    version TEXT, flag_industry INTEGER DEFAULT 1, bm TEXT);

-- 门店: ticket is the shop's signing secret (given out on registration and login), rq_service_end the end of the
-- bought service, lszd_max the number of terminals bought, flag_msf the merchant state of the unified pay mode.
CREATE TABLE IF NOT EXISTS tb_shop (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop_master TEXT, bm TEXT, mc TEXT, address TEXT,
    flag_type INTEGER DEFAULT 1, init_date TEXT, flag_state INTEGER DEFAULT 1, flag_delete INTEGER DEFAULT 0,
    discern_no INTEGER DEFAULT 0, rq_create TEXT, nlast INTEGER DEFAULT 0, version INTEGER DEFAULT 1,
    ticket TEXT, rq_service_end TEXT, lszd_max INTEGER DEFAULT 1, flag_msf INTEGER DEFAULT 0);

-- 零售终端
CREATE TABLE IF NOT EXISTS ts_lszd (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, computer TEXT, ip TEXT, os TEXT, mac TEXT,
    osversion TEXT, screen TEXT, hardware TEXT, flag_stop INTEGER DEFAULT 0, rq_create TEXT, nlast INTEGER DEFAULT 0,
    code TEXT, version_pos TEXT, source_pos TEXT, app_type TEXT, flag_type TEXT, discern_no INTEGER DEFAULT 0,
    id_user TEXT, rq_active TEXT);

-- 终端配售接口(UpdateLszdForApi 的回传; 没有行 = 无配售模式)
CREATE TABLE IF NOT EXISTS ts_lszd_api (
    id_shop TEXT PRIMARY KEY, url TEXT, appid TEXT, appkey TEXT, id_masteruser_ext TEXT, id_shop_ext TEXT);

-- 参数: 商户参数, 门店参数, POS参数, 平台参数 (flag_self: 1 = the value is this server's address, 2 = host:port)
CREATE TABLE IF NOT EXISTS ts_parm (
    id TEXT PRIMARY KEY, id_masteruser TEXT, version TEXT, parmcode TEXT, parmname TEXT, parmvalue TEXT,
    nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS ts_parm_shop (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, version TEXT, parmcode TEXT, parmname TEXT,
    parmvalue TEXT, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS ts_parm_pos (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, version TEXT, parmcode TEXT, parmname TEXT,
    parmvalue TEXT, parmdescribe TEXT, flag_editstyle TEXT, flag_type TEXT, flag_allowedit TEXT, sort_id TEXT,
    regex TEXT, isvisible TEXT, flag_updatetype TEXT, flag_control_edit TEXT, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS ts_parm_terrace (
    id TEXT PRIMARY KEY, parmcode TEXT, parmname TEXT, parmvalue TEXT, flag_self INTEGER DEFAULT 0,
    nlast INTEGER DEFAULT 0);

-- 商品分类, 门店商品, 支付方式
CREATE TABLE IF NOT EXISTS tb_spfl (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_father TEXT, mc TEXT, bm TEXT, path TEXT, sort_id INTEGER DEFAULT 0,
    flag_kitchen INTEGER DEFAULT 0, flag_noprintzl INTEGER DEFAULT 0, flag_noczkpay INTEGER DEFAULT 0,
    flag_shop_notupdatedj INTEGER, flag_notouch INTEGER DEFAULT 0, xh INTEGER DEFAULT 0,
    flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_shopsp (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_sp TEXT, id_kcsp TEXT, id_xtsp TEXT, id_spfl TEXT,
    id_gys TEXT, id_shop_create TEXT, barcode TEXT, bm TEXT, mc TEXT, zjm TEXT, gg TEXT, dw TEXT, cd TEXT,
    color TEXT, size TEXT, yxq INTEGER DEFAULT 0, zhl REAL DEFAULT 1, dj_ls REAL DEFAULT 0, dj_ls_min REAL DEFAULT 0,
    dj_hy REAL DEFAULT 0, dj_hy2 REAL DEFAULT 0, dj_hy3 REAL DEFAULT 0, dj_jh REAL DEFAULT 0, dj_ps REAL DEFAULT 0,
    dj_pf REAL DEFAULT 0, dj_pf2 REAL DEFAULT 0, dj_pf3 REAL DEFAULT 0, dj_pf4 REAL DEFAULT 0,
    dj_tj REAL DEFAULT 0, dj_tj_hy REAL DEFAULT 0, flag_tj INTEGER DEFAULT 0, flag_gq INTEGER DEFAULT 0, dj_ls_zd REAL DEFAULT 0,
    flag_nogj INTEGER DEFAULT 0,
    dj_dabao REAL DEFAULT 0, tax_rate_out REAL DEFAULT 0, flag_czfs INTEGER DEFAULT 0, flag_state INTEGER DEFAULT 1,
    flag_delete INTEGER DEFAULT 0, flag_type INTEGER DEFAULT 1, flag_nozk INTEGER DEFAULT 0,
    flag_nojf INTEGER DEFAULT 0, flag_cgstate INTEGER DEFAULT 0, sort_id INTEGER DEFAULT 0, bz TEXT,
    rq_create TEXT, rq_edit TEXT, nlast INTEGER DEFAULT 0, ai_sim TEXT, is_pic INTEGER DEFAULT 0, zkm TEXT,
    dzc_type TEXT, plucode TEXT, id_pp TEXT);
CREATE TABLE IF NOT EXISTS tb_pay (
    id TEXT PRIMARY KEY, id_masteruser TEXT, mc TEXT, flag_type INTEGER DEFAULT 0, flag_stop INTEGER DEFAULT 0,
    flag_default TEXT, sort_id INTEGER DEFAULT 0, flag_cz INTEGER DEFAULT 0, flag_notk INTEGER DEFAULT 0,
    flag_system INTEGER DEFAULT 1, name TEXT, flag_nojf INTEGER DEFAULT 0, flag_tqx INTEGER, dm TEXT, pay_kind INTEGER DEFAULT 0,
    nlast INTEGER DEFAULT 0);

-- 权限: POS 功能目录, 角色, 用户角色, 角色功能, 数据权限
CREATE TABLE IF NOT EXISTS tb_pos_function (
    id TEXT PRIMARY KEY, bm TEXT, mc TEXT, flag_type INTEGER DEFAULT 0, version TEXT, flag_stop INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_role (
    id TEXT PRIMARY KEY, id_masteruser TEXT, mc TEXT, flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_user_role (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_user TEXT, id_role TEXT, flag_delete INTEGER DEFAULT 0,
    nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_role_pos_function (
    id TEXT PRIMARY KEY, id_role TEXT, id_pos_function TEXT, flag_use INTEGER DEFAULT 1, maxvalue TEXT,
    minvalue TEXT, version TEXT, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_role_dataauthority (
    id TEXT PRIMARY KEY, id_role TEXT, flag_lx TEXT, flag_delete TEXT DEFAULT '0', nlast INTEGER DEFAULT 0);

-- 签名密钥: the fixed secrets the clients sign registration and single sign-on with (purpose: shop, lszd, sso)
CREATE TABLE IF NOT EXISTS ts_signkey (id TEXT PRIMARY KEY, purpose TEXT, signkey TEXT);

-- 软件版本: the newest published version of each program (update check)
CREATE TABLE IF NOT EXISTS ts_soft (
    bm_soft TEXT PRIMARY KEY, version TEXT, md5 TEXT, path TEXT, fname TEXT, src TEXT, ptdsc TEXT);

-- 变更序号
CREATE TABLE IF NOT EXISTS ts_sequence (name TEXT PRIMARY KEY, value INTEGER);
