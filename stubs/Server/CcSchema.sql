-- 后台服务器替身: 电子价签服务的表(每次启动执行), used by the scale tool's shelf-label sync (CcEsl.cs).

-- 价签应用: one per tenant, given out by /ThirdService/GetAppSetting; appid is id_masteruser + "_" + a code, and the
-- tool signs its label calls with appsecret
CREATE TABLE IF NOT EXISTS cc_esl_app (
    appid TEXT PRIMARY KEY, appsecret TEXT, id_masteruser TEXT, id_user TEXT, rq_create TEXT);

-- 价签门店(/ThirdService/SyncShop): bm is the shop's code in the label system (the tool's STORESCODE, or the
-- tenant's head shop code for a master registration); flag_localsvc 1 = the shop runs the local label service
CREATE TABLE IF NOT EXISTS cc_esl_shop (
    appid TEXT, bm TEXT, id TEXT, mc TEXT, flag_master INTEGER DEFAULT 0, flag_state INTEGER DEFAULT 1,
    flag_localsvc INTEGER DEFAULT 0, rq_create TEXT, rq_edit TEXT, PRIMARY KEY (appid, bm));

-- 价签商品(/ThirdService/SyncShopSp, SyncShopSpV2): one row per shop code and barcode, data is the item as sent
CREATE TABLE IF NOT EXISTS cc_esl_sp (
    appid TEXT, id_shop TEXT, barcode TEXT, bm TEXT, mc TEXT, dw TEXT, gg TEXT, cd TEXT, dj_ls REAL, dj_hy REAL,
    dj_cx REAL, dj_xj REAL, cx_start TEXT, cx_end TEXT, cx_time_b TEXT, cx_time_e TEXT, flag_state INTEGER DEFAULT 1,
    flag_czfs INTEGER DEFAULT 0, flag_delete INTEGER DEFAULT 0, flag_nosyncprice INTEGER DEFAULT 0,
    flag_source INTEGER DEFAULT 0, data TEXT, rq_edit TEXT, PRIMARY KEY (appid, id_shop, barcode));

-- 价签设备: the machines that registered for MQTT price pushes or checked the label service (kind mqtt / local)
CREATE TABLE IF NOT EXISTS cc_esl_device (
    devicesn TEXT PRIMARY KEY, appid TEXT, id_shop TEXT, kind TEXT, rq_register TEXT);
