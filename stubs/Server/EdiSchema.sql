-- 后台服务器替身: 数据交换库(JalriMex.EDI)与 POS 运维所用的表(每次启动执行): member notices (EdiNotice.cs), adverts and
-- goods pictures (EdiPictures.cs), log requests and uploaded logs (EdiLogUpload.cs). tb_advert and tb_sp_pic carry
-- the POS's table and column names (they reach it through the data exchange), plus id_masteruser.

-- 会员微信通知: one row per notice of a member receipt (msg_type 1 points, 3 balance pay), as the POS sent it
CREATE TABLE IF NOT EXISTS pos_wx_message (
    id TEXT PRIMARY KEY, id_masteruser TEXT, appid TEXT, shopname TEXT, id_bill TEXT, id_hy TEXT, username TEXT,
    cardcode TEXT, msg_type TEXT, amount TEXT, bonus TEXT, totalamount TEXT, rq_create TEXT);

-- 广告 (filepath: the address of the picture on this server, rewritten at each start; flag_state 0 = withdrawn)
CREATE TABLE IF NOT EXISTS tb_advert (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, sort_id INTEGER, flag_type INTEGER, filepath TEXT,
    filename TEXT, rq_play_b TEXT, rq_play_e TEXT, sj_play_b TEXT, sj_play_e TEXT, play_cs INTEGER, play_sj INTEGER,
    flag_state INTEGER DEFAULT 1, id_create TEXT, rq_create TEXT, flag_delete INTEGER DEFAULT 0, id_edit TEXT,
    rq_edit TEXT, nlast INTEGER DEFAULT 0);

-- 商品图片 (pic_path: the address of the picture on this server)
CREATE TABLE IF NOT EXISTS tb_sp_pic (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_sp TEXT, pic_path TEXT, flag_delete INTEGER DEFAULT 0, nlast INTEGER DEFAULT 0);

-- 图片文件: the bytes served at /PicService/File/{name} (made at start for the names the two tables above hold)
CREATE TABLE IF NOT EXISTS pos_pic_file (name TEXT PRIMARY KEY, body BLOB);

-- 日志上传请求 (the POS's tb_logupload) and the uploaded log packages
CREATE TABLE IF NOT EXISTS tb_logupload (
    id TEXT PRIMARY KEY, id_masteruser TEXT, username TEXT, id_shop TEXT, shop_name TEXT, computer TEXT,
    id_computer TEXT, rq_begin TEXT, rq_end TEXT, flag_state INTEGER DEFAULT 1, rz_lx TEXT, flag_delete INTEGER DEFAULT 0,
    rq_upload TEXT, rq_create TEXT, nlast INTEGER DEFAULT 0, file_path TEXT DEFAULT '', os TEXT, mac TEXT);
CREATE TABLE IF NOT EXISTS pos_log_file (id TEXT PRIMARY KEY, filename TEXT, body BLOB, rq_upload TEXT);
