-- 后台服务器替身: POS 业务接口的表(每次启动执行). Tables the POS also holds carry its table and column names
-- (tb_hy, tb_hyfl, tb_hy_timecard, tb_gys, td_ls_*), plus id_masteruser to scope them to a tenant; the rest
-- are this server's own books (balances and points as flows, stock as a ledger, documents, orders, payments).

-- 会员系统应用: APPID and the APPKEY its requests are signed with (SignRequestForHySys), per tenant
CREATE TABLE IF NOT EXISTS pos_member_app (appid TEXT PRIMARY KEY, appkey TEXT, id_masteruser TEXT);

-- 会员等级 (dj_upgrade > 0: the level can be bought as a paid upgrade at that price)
CREATE TABLE IF NOT EXISTS tb_hyfl (
    id TEXT PRIMARY KEY, bm TEXT, mc TEXT, sort_id INTEGER DEFAULT 0, flag_yhlx INTEGER DEFAULT 1, zk REAL DEFAULT 1,
    rq_create TEXT, flag_delete INTEGER DEFAULT 0, flag_jf INTEGER DEFAULT 1, flag_cz INTEGER DEFAULT 1,
    flag_jezf INTEGER DEFAULT 0, year_jezf REAL DEFAULT 0, nlast INTEGER DEFAULT 0, id_masteruser TEXT,
    dj_upgrade REAL DEFAULT 0);

-- 会员 (password: MD5 hex of the member's password)
CREATE TABLE IF NOT EXISTS tb_hy (
    id TEXT PRIMARY KEY, id_shop TEXT, id_shop_create TEXT, membercard TEXT, phone TEXT, name TEXT, id_hyfl TEXT,
    flag_nl INTEGER DEFAULT 0, flag_sex INTEGER DEFAULT 1, birthday TEXT, hysr TEXT, rq_b TEXT, rq_e TEXT,
    credentialno TEXT, address TEXT, zk REAL DEFAULT 1, flag_yhlx INTEGER DEFAULT 1, flag_jf INTEGER DEFAULT 1,
    flag_cz INTEGER DEFAULT 1, flag_stop INTEGER DEFAULT 0, flag_delete INTEGER DEFAULT 0, rq_create TEXT,
    nlast INTEGER DEFAULT 0, email TEXT, id_jbr TEXT, mmno TEXT, nickname TEXT, openid TEXT, phoneverify TEXT,
    qq TEXT, tel TEXT, wxmembercard TEXT, zipcode TEXT, id_masteruser TEXT, password TEXT);

-- 会员积分规则 (the POS computes the points of a sale from these)
CREATE TABLE IF NOT EXISTS tb_hy_jfrule (
    id TEXT PRIMARY KEY, id_shop TEXT, sort_id INTEGER DEFAULT 0, day_b TEXT, day_e TEXT, id_object TEXT, style TEXT,
    id_hyfl TEXT, weeks TEXT, je_min REAL DEFAULT 0, je REAL DEFAULT 1, jf REAL DEFAULT 1, flag_digitlx INTEGER DEFAULT 0,
    flag_jf INTEGER DEFAULT 1, flag_cxjf INTEGER DEFAULT 1, flag_hyjjf INTEGER DEFAULT 1, flag_delete INTEGER DEFAULT 0,
    id_create TEXT, rq_create TEXT, je_cx REAL DEFAULT 0, nlast INTEGER DEFAULT 0, id_masteruser TEXT);

-- 余额流水 (balance = sum of je / je_zs), 积分流水 (points = sum of jf + the points of the member's uploaded bills)
CREATE TABLE IF NOT EXISTS tz_hy_je (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_hy TEXT, rq TEXT, dh TEXT, id_bill TEXT, bm_djlx TEXT,
    flag_type TEXT, je REAL DEFAULT 0, je_zs REAL DEFAULT 0, id_pay TEXT, bz TEXT, id_create TEXT, id_jbr TEXT);
CREATE TABLE IF NOT EXISTS tz_hy_jf (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_hy TEXT, rq TEXT, dh TEXT, id_bill TEXT, bm_djlx TEXT,
    flag_type TEXT, jf REAL DEFAULT 0, je REAL DEFAULT 0, bz TEXT, id_create TEXT);

-- 充值赠送规则, 会员参数 (hy_czje_select ...), 积分抵现规则 are tenant parameters in ts_parm
CREATE TABLE IF NOT EXISTS tb_hy_czrule (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_hyfl TEXT, je_cz REAL DEFAULT 0, je_cz_zs REAL DEFAULT 0,
    jf_zs REAL DEFAULT 0, day_b TEXT, day_e TEXT, sort_id INTEGER DEFAULT 0, flag_stop INTEGER DEFAULT 0, bz TEXT, czrule_zssp TEXT);

-- 次卡类型 (id_sp: the goods the card pays for, comma separated), 会员次卡, 次卡购买单
CREATE TABLE IF NOT EXISTS tb_hy_timecard (
    id TEXT PRIMARY KEY, mc TEXT, sort_id TEXT, id_sp TEXT, dj_xs REAL DEFAULT 0, times TEXT, flag_use TEXT, use_ts TEXT,
    day_b TEXT, day_e TEXT, rq_create TEXT, flag_delete TEXT DEFAULT '0', flag_nosale TEXT DEFAULT '0', sl REAL DEFAULT 1,
    id_shop TEXT, id_masteruser TEXT, nlast INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tz_hy_timecard (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_hy TEXT, id_timecard TEXT, id_shop_xs TEXT, id_sp TEXT,
    times_in REAL DEFAULT 0, times_out REAL DEFAULT 0, dj_xs REAL DEFAULT 0, je REAL DEFAULT 0, day_b TEXT, day_e TEXT,
    id_buy TEXT, flag_th INTEGER DEFAULT 0, rq_create TEXT);
CREATE TABLE IF NOT EXISTS td_hy_timecard_buy (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_hy TEXT, dh TEXT, rq TEXT, je_pay REAL DEFAULT 0,
    id_pay TEXT, flag_paytype TEXT, dh_pay TEXT, sk_data TEXT, data TEXT, id_create TEXT, id_jbr TEXT);
CREATE TABLE IF NOT EXISTS tz_hy_timecard_flow (
    id TEXT PRIMARY KEY, id_card TEXT, id_hy TEXT, id_timecard TEXT, id_sp TEXT, times REAL DEFAULT 0, dh TEXT, xh TEXT,
    id_billmx TEXT, bm_djlx TEXT, rq TEXT, id_shop TEXT);

-- 付费升级记录, 寄存/取货流水, 短信网关替身发出的短信
CREATE TABLE IF NOT EXISTS td_hy_upgrade (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_hy TEXT, id_hyfl_old TEXT, id_hyfl_new TEXT, id_bill TEXT,
    dh TEXT, je REAL DEFAULT 0, id_pay TEXT, bz TEXT, rq TEXT, id_create TEXT);
CREATE TABLE IF NOT EXISTS tz_hy_jc (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_hy TEXT, id_bill TEXT, dh TEXT, bm_djlx TEXT,
    id_shopsp TEXT, id_kcsp TEXT, id_sp TEXT, barcode TEXT, dw TEXT, zhl REAL DEFAULT 1, sl REAL DEFAULT 0,
    dj_ls REAL DEFAULT 0, bz TEXT, rq TEXT, id_jbr TEXT);
CREATE TABLE IF NOT EXISTS pos_sms (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, phone TEXT, content TEXT, code TEXT, rq TEXT);

-- 积分兑换商品, 积分换券活动, 积分兑换记录
CREATE TABLE IF NOT EXISTS tb_jfconvertsp (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_sp TEXT, je REAL DEFAULT 0, jf REAL DEFAULT 0, dj_ls REAL DEFAULT 0,
    day_b TEXT, day_e TEXT, id_hyfl TEXT, weeks TEXT, sl_limit REAL DEFAULT 0, id_create TEXT, rq_create TEXT);
CREATE TABLE IF NOT EXISTS tb_jfconvert_coupon (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_coupon TEXT, jf_use REAL DEFAULT 0, sl_limit REAL DEFAULT 0,
    sl_stock REAL DEFAULT 0, rq_begin TEXT, rq_end TEXT, id_hyfllist TEXT, id_shoplist TEXT, flag_stop INTEGER DEFAULT 0,
    flag_delete INTEGER DEFAULT 0, description TEXT, rq_create TEXT);
CREATE TABLE IF NOT EXISTS tz_hy_jfdh (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_hy TEXT, id_object TEXT, flag_object TEXT, sl REAL DEFAULT 0,
    jf REAL DEFAULT 0, dh TEXT, id_bill TEXT, rq TEXT);

-- 人脸服务(门店开通与剩余次数), 会员人脸特征
CREATE TABLE IF NOT EXISTS pos_face_service (
    id_shop TEXT PRIMARY KEY, id_masteruser TEXT, flag_open INTEGER DEFAULT 0, times_left INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS pos_face_log (
    id TEXT PRIMARY KEY, id_shop TEXT, id_lszd TEXT, id_user TEXT, id_hy TEXT, flag_status TEXT, code TEXT, rq TEXT);
CREATE TABLE IF NOT EXISTS tb_hy_feature (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_hy TEXT, feature TEXT, pic_path TEXT, flag_delete INTEGER DEFAULT 0,
    rq_create TEXT, id_create TEXT, rq_edit TEXT, id_edit TEXT, nlast TEXT);

-- 优惠券(定义: flag_type 1 满减券 je, 2 折扣券 zk (几折: 9 为九折); use_je 最低消费; give_je > 0: 消费满额赠送此券), 会员的券
CREATE TABLE IF NOT EXISTS tb_coupon (
    id TEXT PRIMARY KEY, id_masteruser TEXT, name TEXT, flag_type INTEGER DEFAULT 1, je REAL DEFAULT 0, zk REAL DEFAULT 1,
    use_je REAL DEFAULT 0, rq_b TEXT, rq_e TEXT, use_shop TEXT, use_sp TEXT, description TEXT, give_je REAL DEFAULT 0,
    flag_stop INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_coupon_user (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_coupon TEXT, id_hy TEXT, state TEXT DEFAULT 'unused', rq_b TEXT, rq_e TEXT,
    dh_lock TEXT, je_lock REAL DEFAULT 0, dh_use TEXT, rq_use TEXT, je_use REAL DEFAULT 0, id_shop_use TEXT,
    id_user_use TEXT, dh_send TEXT, id_shop_send TEXT, rq_create TEXT);

-- 抖音团购券 (groupon_object: JSON list of the packages bound to goods), 核销记录
CREATE TABLE IF NOT EXISTS tb_douyin_coupon (
    object_id TEXT PRIMARY KEY, id_masteruser TEXT, certificate_id TEXT, title TEXT, sku_id TEXT,
    groupon_type INTEGER DEFAULT 1, market_price REAL DEFAULT 0, original_amount REAL DEFAULT 0, pay_amount REAL DEFAULT 0,
    list_market_amount REAL DEFAULT 0, merchant_ticket_amount REAL DEFAULT 0, start_time TEXT, expire_time TEXT,
    times_count INTEGER DEFAULT 1, verify_type INTEGER DEFAULT 1, groupon_object TEXT);
CREATE TABLE IF NOT EXISTS tb_douyin_verify (
    verify_id TEXT PRIMARY KEY, object_id TEXT, id_masteruser TEXT, id_shop TEXT, audit_orderid TEXT, audit_orderdh TEXT,
    audit_userid TEXT, verify_amount REAL DEFAULT 0, flag_confirm INTEGER DEFAULT 0, flag_cancel INTEGER DEFAULT 0, rq TEXT);

-- 供应商, 仓库, 库存台账 (stock = sum of sl of the shop's stock goods, less the uploaded sales), 进货/退货/订货单, 盘点
CREATE TABLE IF NOT EXISTS tb_gys (
    id TEXT PRIMARY KEY, bm TEXT, mc TEXT, flag_delete INTEGER DEFAULT 0, id_masteruser TEXT, lxr TEXT, tel TEXT,
    flag_state INTEGER DEFAULT 1);
CREATE TABLE IF NOT EXISTS tb_ck (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, mc TEXT, flag_state TEXT DEFAULT '1', flag_default TEXT DEFAULT '0');
CREATE TABLE IF NOT EXISTS tz_kc_flow (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_ck TEXT, id_kcsp TEXT, id_sp TEXT, id_shopsp TEXT,
    id_bill TEXT, dh TEXT, bm_djlx TEXT, sl REAL DEFAULT 0, dj REAL DEFAULT 0, je REAL DEFAULT 0, id_gys TEXT, rq TEXT);
CREATE TABLE IF NOT EXISTS td_jh_1 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, dh TEXT, rq TEXT, bm_djlx TEXT, id_gys TEXT, id_ck TEXT,
    je_mxtotal REAL DEFAULT 0, je_sf REAL DEFAULT 0, bz TEXT, flag_cancel INTEGER DEFAULT 0, flag_finish INTEGER DEFAULT 0,
    bm_djlx_origin TEXT, dh_origin TEXT, id_bill_origin TEXT, id_user TEXT, id_jbr TEXT, rq_create TEXT);
CREATE TABLE IF NOT EXISTS td_jh_2 (
    id TEXT PRIMARY KEY, id_bill TEXT, sort_id INTEGER DEFAULT 0, id_shopsp TEXT, id_kcsp TEXT, id_sp TEXT, barcode TEXT,
    dw TEXT, zhl REAL DEFAULT 1, sl REAL DEFAULT 0, sl_total REAL DEFAULT 0, dj REAL DEFAULT 0, je REAL DEFAULT 0,
    scrq TEXT, bz TEXT);
CREATE TABLE IF NOT EXISTS td_pd_1 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, dh TEXT, rq TEXT, bm_djlx TEXT, id_ck TEXT, bz TEXT,
    bm_djlx_origin TEXT, dh_origin TEXT, id_bill_origin TEXT, pdcs TEXT, flag_state INTEGER DEFAULT 0, id_user TEXT,
    rq_create TEXT);
CREATE TABLE IF NOT EXISTS td_pd_2 (
    id TEXT PRIMARY KEY, id_bill TEXT, sort_id INTEGER DEFAULT 0, id_shopsp TEXT, id_kcsp TEXT, id_sp TEXT, barcode TEXT,
    dw TEXT, zhl REAL DEFAULT 1, sl REAL DEFAULT 0, sl_total REAL DEFAULT 0, sl_kc REAL DEFAULT 0, sl_yk REAL DEFAULT 0,
    dj REAL DEFAULT 0, je_yk REAL DEFAULT 0);

-- 超值兑减现金: 规则与核销记录
CREATE TABLE IF NOT EXISTS tb_sp_cashrule (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_sp_cap TEXT, id_sp_cash TEXT, sl REAL DEFAULT 1,
    dj REAL DEFAULT 0, bz TEXT, rq_b TEXT, rq_e TEXT, rq_create TEXT, sort_id INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS td_capcash (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, dh TEXT, id_bill_origin TEXT, rq TEXT, id_user TEXT,
    id_jbr TEXT, bz TEXT, id_sp_cap TEXT, id_shopsp_cap TEXT, id_kcsp_cap TEXT, sl_cap REAL DEFAULT 0, id_shopsp TEXT,
    id_sp TEXT, id_kcsp TEXT, sl REAL DEFAULT 0, dj REAL DEFAULT 0, je REAL DEFAULT 0, dj_jh REAL DEFAULT 0, sort_id INTEGER);

-- 网上订单 (dd_state 0 未接单, 1 已接单; refund_status 60 退款申请, 70 退货申请, 75 退货中, 80 已退款, 90 已拒绝)
CREATE TABLE IF NOT EXISTS td_ls_dd_1 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, dh TEXT, rq TEXT, rq_qh TEXT, bm_djlx TEXT, bm_djlx_origin TEXT,
    id_bill_origin TEXT, dh_origin TEXT, id_hy TEXT, id_jbr TEXT, je_fy_ps REAL DEFAULT 0, je_mxtotal REAL DEFAULT 0,
    je_yh REAL DEFAULT 0, je_ys REAL DEFAULT 0, pay_type TEXT, je_pay REAL DEFAULT 0, rq_create TEXT,
    datasource INTEGER DEFAULT 0, shr TEXT, shr_phone TEXT, shr_address TEXT, shr_xxaddress TEXT, shr_zip TEXT, bz TEXT,
    flag_type INTEGER DEFAULT 0, paihao TEXT, id_shdz TEXT, id_table TEXT, rs_table INTEGER DEFAULT 0,
    flag_channel INTEGER DEFAULT 0, fs_wl_mc TEXT, fs_wl TEXT, candao_bz TEXT, taste TEXT, mc_hy TEXT, phone_hy TEXT,
    flag_zd INTEGER DEFAULT 0, je_dabao_total REAL DEFAULT 0, je_coupon REAL DEFAULT 0, je_jf REAL DEFAULT 0,
    dd_state INTEGER DEFAULT 0, order_state TEXT, id_user_jiedan TEXT, rq_jiedan TEXT, refund_status INTEGER DEFAULT 0,
    je_refund_applied REAL DEFAULT 0, th_type INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS td_ls_dd_2 (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_bill TEXT, sort_id INTEGER DEFAULT 0, id_shopsp TEXT, id_sp TEXT,
    id_kcsp TEXT, zhl REAL DEFAULT 1, sl REAL DEFAULT 0, sl_total REAL DEFAULT 0, mc_sp TEXT, dw TEXT, dj REAL DEFAULT 0,
    je REAL DEFAULT 0, je_yh_fp REAL DEFAULT 0, je_yh_fp_wsc REAL DEFAULT 0, bz TEXT, zk REAL DEFAULT 1,
    dj_dabao REAL DEFAULT 0, je_dabao REAL DEFAULT 0, je_payyh_fp REAL DEFAULT 0, taste TEXT, taocan TEXT,
    je_total REAL DEFAULT 0, th_type INTEGER DEFAULT 0, je_yh_cx REAL DEFAULT 0, je_yh_cx_zsz REAL DEFAULT 0, sl_cx REAL DEFAULT 0,
    sl_cx_zsz REAL DEFAULT 0, id_billcx TEXT, id_billcx_zsz TEXT, rulename_cx TEXT, rulename_cx_zsz TEXT);

-- 零售单(数据交换上传的小票存入同名表; the columns the reports read are made here)
CREATE TABLE IF NOT EXISTS td_ls_1 (
    id TEXT PRIMARY KEY, id_shop TEXT, dh TEXT, rq TEXT, id_bill_origin TEXT, id_lszd TEXT, id_lsjb TEXT, id_hy TEXT,
    zk REAL, je_yhzd REAL, je_yh_mxtotal REAL, je_yh_total REAL, je_ys_mxtotal REAL, je_mxtotal REAL, je_ys REAL,
    je_ss REAL, je_zh REAL, jf_sp_mxtotal REAL, jf_yd_mxtotal REAL, id_user TEXT, bz TEXT, rq_create TEXT, bm_djlx TEXT,
    bm_djlx_origin TEXT, flag_type INTEGER, paihao TEXT, je_cl REAL, id_jbr TEXT);
CREATE TABLE IF NOT EXISTS td_ls_2 (
    id TEXT PRIMARY KEY, id_shop TEXT, id_bill TEXT, xh INTEGER, id_shopsp TEXT, id_sp TEXT, dw TEXT, sl REAL, dj REAL,
    dj_hy REAL, dj_ls REAL, je REAL, zk REAL, je_zk REAL, je_yh REAL, je_yh_total REAL, je_yh_fp REAL, je_ys REAL,
    id_billcx TEXT, je_yh_cx REAL, jf_sp REAL, jf_yd REAL, rq_create TEXT, je_payyh_fp REAL);
CREATE TABLE IF NOT EXISTS td_ls_sk (
    id TEXT PRIMARY KEY, id_shop TEXT, id_bill TEXT, xh INTEGER, id_pay TEXT, je REAL, flag_sk INTEGER, dh_pay TEXT,
    id_hy TEXT, membercard TEXT, je_ye REAL, rq_create TEXT, id_yhq TEXT, bm_yhq TEXT);

-- 支付网关替身的订单 (trade_state NOTPAY until a test's own call sets it SUCCESS), 退款
CREATE TABLE IF NOT EXISTS pos_pay_order (
    out_trade_no TEXT PRIMARY KEY, mch_id TEXT, paytype TEXT, total_fee INTEGER DEFAULT 0, auth_code TEXT, body TEXT,
    op_shop_id TEXT, op_device_id TEXT, op_user_id TEXT, trade_state TEXT DEFAULT 'NOTPAY', transaction_id TEXT,
    refund_fee INTEGER DEFAULT 0, rq_create TEXT, rq_paid TEXT);
CREATE TABLE IF NOT EXISTS pos_pay_refund (
    out_refund_no TEXT PRIMARY KEY, out_trade_no TEXT, refund_fee INTEGER DEFAULT 0, state TEXT, rq TEXT);

-- 公告通知与已读, 交班缴款单与交班数据, 异常单核销上传, 云打印模板
CREATE TABLE IF NOT EXISTS tb_notification (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, flag_notification INTEGER DEFAULT 0, bm_djlx TEXT, id_bill TEXT,
    content TEXT, title TEXT, mc_type TEXT, pos_look_url TEXT, rq_create TEXT);
CREATE TABLE IF NOT EXISTS tb_notification_read (id_notification TEXT, id_shop TEXT, fromby TEXT, rq TEXT,
    PRIMARY KEY (id_notification, id_shop));
CREATE TABLE IF NOT EXISTS td_jk (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_lsjb TEXT, rq TEXT, id_user TEXT, id_jbr TEXT, bz TEXT,
    payList TEXT, je REAL DEFAULT 0, rq_create TEXT);
CREATE TABLE IF NOT EXISTS td_ls_jb_upload (id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, jb_data TEXT, rq TEXT);
CREATE TABLE IF NOT EXISTS td_hx_upload (id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, dh TEXT, json TEXT, rq TEXT);
CREATE TABLE IF NOT EXISTS tb_print_template_cloud (
    id TEXT PRIMARY KEY, id_masteruser TEXT, name TEXT, flag_style TEXT, flag_industry TEXT, filepath TEXT, rq_create TEXT,
    bz TEXT, flag_delete TEXT DEFAULT '0', body BLOB);

-- 扫码支付的商户参数(门店, 付款方式种类 flag_type, parmcode 如 pay_alipay_partner)
CREATE TABLE IF NOT EXISTS tb_pay_config (
    id TEXT PRIMARY KEY, id_shop TEXT, flag_type INTEGER, parmcode TEXT, parmvalue TEXT, id_masteruser TEXT,
    nlast INTEGER DEFAULT 0);

-- 打印模板 (designed in the back office, fetched by the POS through /PrintTplService/GetList): type 3 厨打小票,
-- 4 厨打标签; style 1 驱动打印; attribute: the template's components as JSON; nlast: the POS keeps the newer ones
CREATE TABLE IF NOT EXISTS tb_print_template (
    id TEXT PRIMARY KEY, id_masteruser TEXT, name TEXT, type INTEGER, size INTEGER DEFAULT 0, style INTEGER DEFAULT 1,
    width INTEGER DEFAULT 0, height INTEGER DEFAULT 0, attribute TEXT, port TEXT, param TEXT, printname TEXT,
    count INTEGER DEFAULT 1, blank INTEGER DEFAULT 0, sleep INTEGER DEFAULT 0, rq_create TEXT,
    flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0);
