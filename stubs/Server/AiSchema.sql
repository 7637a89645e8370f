-- 后台服务器替身: AI 秤云端服务的表(每次启动执行), used by AiFeatureService.cs.

-- AI 云端备份: one row per uploaded backup (the zipped engine folder in data); same shop + filename replaces
CREATE TABLE IF NOT EXISTS ai_backup (
    id TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, id_cyuser TEXT, phone TEXT, mc TEXT, filename TEXT,
    version TEXT, records INTEGER DEFAULT 0, data BLOB, rq_create TEXT);

-- AI 算法版本: the versions of the recognition algorithm per type (1 = the scale's algorithm), newest by rq_create
CREATE TABLE IF NOT EXISTS ai_version (
    id TEXT PRIMARY KEY, type INTEGER, version TEXT, bz TEXT, rq_create TEXT);
