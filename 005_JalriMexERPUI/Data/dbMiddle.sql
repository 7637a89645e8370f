-- 数据交换中间库（Data\dbMiddle.db）：上传请求包时记录各表 nlast。
create table if not exists tablelist (name varchar(100), field varchar(100), val bigint);
