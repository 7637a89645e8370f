-- 传秤工具本地库 cache\data\dbmain.db 的模板（编译时由 sqlite3 生成，作为资源 dbmain 随程序发布）。
-- 商品、分类、供应商、价签、热键、变价记录等表由 DbUpdateBLL 在启动时创建并升级。
-- 本地参数表：bm 为参数编码，value 为参数值。
create table if not exists ts_local (
    bm varchar(40) not null,
    value varchar(200),
    primary key (bm)
);
