/*
 * Brings the local database schema up to date and, optionally, fetches a scale package in the
 * background. Update runs a fixed sequence through the inherited DAL. It first creates every table
 * with 'create table if not exists', then adds each later column only when DAL.GetColumnExist
 * reports it missing, so running it again on an up-to-date database changes nothing. The
 * tb_shopsp_cc/tb_shopsp_cc_tmp and tb_shopsp_esl/tb_shopsp_esl_tmp pairs keep the same shape
 * because every column change is applied to both members. Only after the whole sequence succeeds
 * does Update start InstallFont, which runs on its own task and is not awaited.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Utility;
using System;
using System.IO;
using System.Threading.Tasks;

namespace JalriMex.CcTool.BLL
{
    /// <summary>
    /// Holds no state of its own and works only through DAL and Log from BaseBLL. Any instance can
    /// run the upgrade, and repeating it has no effect on a database that is already current,
    /// because each step checks before it changes anything.
    /// </summary>
    public class DbUpdateBLL : BaseBLL, IDbUpdateBLL
    {
        /// <summary>
        /// 升级数据库
        /// </summary>
        public void Update(bool flag_scale = true)
        {
            // A statement that throws stops the sequence at that point. The steps already run stay
            // applied, since nothing here undoes them, and the remaining creates and column adds
            // are skipped. The next call picks up where this one stopped, because every step is
            // guarded.
            try
            {
                // The start and end log lines bracket the schema work. The end line appears only
                // when every statement succeeded, so an interrupted upgrade shows in the log as a
                // start with no matching end.
                Log.Info("升级数据库开始");

                // Main table for the rows this tool keeps. With 'if not exists', an existing table
                // is left untouched, including any columns it lacks, which is why the column
                // checks further down are needed. Identifiers in the cc and esl statements are
                // written in single quotes.
                string ssql = @"create table if not exists 'tb_shopsp_cc' ( 
                                'id' varchar(40) not null, 
                                'id_sp' varchar(40), 
                                'bm' varchar(30), 
                                'mc' nvarchar(200), 
                                'gg' nvarchar(100), 
                                'cd' nvarchar(40), 
                                'zjm' varchar(30), 
                                'yxq' int default 0, 
                                'barcode' varchar(30), 
                                'zhl' decimal(28, 7) not null default 1, 
                                'dw' nvarchar(20) not null, 
                                'dj_ls' decimal(28, 7), 
                                'dj_hy' decimal(28, 7), 
                                'dj_jh' decimal(28, 7), 
                                'dj_ps' decimal(28, 7) default 0, 
                                'dj_pf' decimal(28, 7) default 0, 
                                'flag_czfs' tinyint not null, 
                                'flag_state' tinyint not null, 
                                'rq_create' varchar(30), 
                                'flag_delete' tinyint not null default 0, 
                                'bz' varchar(200), 
                                'nlast' bigint, 
                                'id_gys' varchar(40), 
                                'flag_sdzk' tinyint default 0, 
                                'sdzk_b1' tinyint default 0, 
                                'sdzk_e1' tinyint default 0, 
                                'sdzk_1' tinyint default 0, 
                                'sdzk_b2' tinyint default 0, 
                                'sdzk_e2' tinyint default 0, 
                                'sdzk_2' tinyint default 0, 
                                'sdzk_b3' tinyint default 0, 
                                'sdzk_e3' tinyint default 0, 
                                'sdzk_3' tinyint default 0, 
                                'sdzk_b4' tinyint default 0, 
                                'sdzk_e4' tinyint default 0, 
                                'sdzk_4' tinyint default 0, 
                                'lablecode' varchar(20) default '', 
                                'plu' varchar(40), 
                                'rq_tj_b' varchar(30), 
                                'path_spfl' varchar(40), 
                                'rq_tj_e' varchar(30), 
                                'dj_tj' decimal(28, 7), 
                                'nlast_dj' bigint, 
                                'rq_create_dj' varchar(30), 
                                primary key('id') 
                                );";
                // No later create depends on this table. The order that matters is that all four
                // cc and esl tables exist before the first alter below.
                DAL.Execute(ssql);

                // Label table. rq_create is not null and has no default, so every insert into
                // tb_shopsp_esl must supply it. Unlike what its columns might suggest, the key is
                // id alone, even though id_shop is also not null.
                string ssql_esl = @"create table if not exists 'tb_shopsp_esl' ( 
                                    id varchar(40) not null, 
                                    id_shop varchar(40) not null, 
                                    mc varchar(100) null, 
                                    bm varchar(40) null, 
                                    barcode varchar(40) null, 
                                    qrcode varchar(40) null, 
                                    dj_xj decimal(28, 7) default 0, 
                                    dj_ls decimal(28, 7) default 0, 
                                    dj_cx decimal(28, 7) default 0, 
                                    dj_hy decimal(28, 7) default 0, 
                                    dw varchar(40) null, 
                                    gg varchar(40) null, 
                                    cd varchar(40) null, 
                                    brand varchar(40) null, 
                                    level varchar(40) null, 
                                    cx_start varchar(40) null, 
                                    cx_end varchar(40) null, 
                                    hy_start varchar(40) null, 
                                    hy_end varchar(40) null, 
                                    wjy varchar(40) null, 
                                    kc varchar(40) null, 
                                    bzq varchar(40) null, 
                                    pic_path varchar(40) null, 
                                    flag_state varchar(40) null, 
                                    rq_create datetime not null, 
                                    'flag_czfs' int, 
                                    primary key (id) 
                                    );";
                DAL.Execute(ssql_esl);

                // Column-for-column copy of the tb_shopsp_cc definition. The two must stay
                // identical because every later column added to tb_shopsp_cc is also added here.
                // When changing either create statement, change both the same way.
                string ssql_tmp = @"create table if not exists 'tb_shopsp_cc_tmp' ( 
                                'id' varchar(40) not null, 
                                'id_sp' varchar(40), 
                                'bm' varchar(30), 
                                'mc' nvarchar(200), 
                                'gg' nvarchar(100), 
                                'cd' nvarchar(40), 
                                'zjm' varchar(30), 
                                'yxq' int default 0, 
                                'barcode' varchar(30), 
                                'zhl' decimal(28, 7) not null default 1, 
                                'dw' nvarchar(20) not null, 
                                'dj_ls' decimal(28, 7), 
                                'dj_hy' decimal(28, 7), 
                                'dj_jh' decimal(28, 7), 
                                'dj_ps' decimal(28, 7) default 0, 
                                'dj_pf' decimal(28, 7) default 0, 
                                'flag_czfs' tinyint not null, 
                                'flag_state' tinyint not null, 
                                'rq_create' varchar(30), 
                                'flag_delete' tinyint not null default 0, 
                                'bz' varchar(200), 
                                'nlast' bigint, 
                                'id_gys' varchar(40), 
                                'flag_sdzk' tinyint default 0, 
                                'sdzk_b1' tinyint default 0, 
                                'sdzk_e1' tinyint default 0, 
                                'sdzk_1' tinyint default 0, 
                                'sdzk_b2' tinyint default 0, 
                                'sdzk_e2' tinyint default 0, 
                                'sdzk_2' tinyint default 0, 
                                'sdzk_b3' tinyint default 0, 
                                'sdzk_e3' tinyint default 0, 
                                'sdzk_3' tinyint default 0, 
                                'sdzk_b4' tinyint default 0, 
                                'sdzk_e4' tinyint default 0, 
                                'sdzk_4' tinyint default 0, 
                                'lablecode' varchar(20) default '', 
                                'plu' varchar(40), 
                                'rq_tj_b' varchar(30), 
                                'path_spfl' varchar(40), 
                                'rq_tj_e' varchar(30), 
                                'dj_tj' decimal(28, 7), 
                                'nlast_dj' bigint, 
                                'rq_create_dj' varchar(30), 
                                primary key('id') 
                                );";
                DAL.Execute(ssql_tmp);

                // Copy of the tb_shopsp_esl definition, with the same not-null rq_create rule.
                // Later esl column additions are applied to both tables.
                string ssql_esl_tmp = @"create table if not exists 'tb_shopsp_esl_tmp' ( 
                                    id varchar(40) not null, 
                                    id_shop varchar(40) not null, 
                                    mc varchar(100) null, 
                                    bm varchar(40) null, 
                                    barcode varchar(40) null, 
                                    qrcode varchar(40) null, 
                                    dj_xj decimal(28, 7) default 0, 
                                    dj_ls decimal(28, 7) default 0, 
                                    dj_cx decimal(28, 7) default 0, 
                                    dj_hy decimal(28, 7) default 0, 
                                    dw varchar(40) null, 
                                    gg varchar(40) null, 
                                    cd varchar(40) null, 
                                    brand varchar(40) null, 
                                    level varchar(40) null, 
                                    cx_start varchar(40) null, 
                                    cx_end varchar(40) null, 
                                    hy_start varchar(40) null, 
                                    hy_end varchar(40) null, 
                                    wjy varchar(40) null, 
                                    kc varchar(40) null, 
                                    bzq varchar(40) null, 
                                    pic_path varchar(40) null, 
                                    flag_state varchar(40) null, 
                                    rq_create datetime not null, 
                                    'flag_czfs' int, 
                                    primary key (id) 
                                    );";
                // After this call all four cc and esl tables exist, which the GetColumnExist
                // checks and alters below rely on. Altering a missing table would throw and end
                // the upgrade in the catch block.
                DAL.Execute(ssql_esl_tmp);

                // Each guard runs a single alter only when the column is absent. Example: if
                // tb_shopsp_cc already has bm_gys but tb_shopsp_cc_tmp does not, the first alter
                // is skipped and only the third check's alter runs. A table that fell behind
                // catches up without disturbing the other.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "bm_gys"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'bm_gys' varchar(40);";
                    DAL.Execute(ssql);
                }
                // Checked separately from bm_gys, so either column can be missing on its own and
                // is added on its own.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "bm_gz"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'bm_gz' varchar(40);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "bm_gys"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'bm_gys' varchar(40);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "bm_gz"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'bm_gz' varchar(40);";
                    DAL.Execute(ssql);
                }

                // qrcode is varchar(200) on the cc tables, wider than the varchar(40) qrcode
                // declared in the esl create statements.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "qrcode"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'qrcode' varchar(200);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "qrcode"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'qrcode' varchar(200);";
                    DAL.Execute(ssql);
                }

                // tare is decimal(18,7), a smaller precision than the decimal(28,7) used for the
                // price columns in the create statements. The tmp table gets the same type just
                // below.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "tare"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'tare' decimal(18,7);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "tare"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'tare' decimal(18,7);";
                    DAL.Execute(ssql);
                }

                // brand gets the same varchar(40) type as the brand column the esl tables are
                // created with.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "brand"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'brand' varchar(40);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "brand"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'brand' varchar(40);";
                    DAL.Execute(ssql);
                }
                // bz is already in both cc create statements, so on freshly created tables these
                // two checks find it and do nothing. They act only on a table that exists without
                // it.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "bz"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'bz' varchar(200);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "bz"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'bz' varchar(200);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc", "rj"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'rj' varchar(40);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "rj"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'rj' varchar(40);";
                    DAL.Execute(ssql);
                }
                // The esl create statements have no bz column, so this pair is where it first
                // appears. It is varchar(400), twice the width of bz on the cc tables.
                if (!DAL.GetColumnExist("tb_shopsp_esl", "bz"))
                {
                    ssql = "alter table 'tb_shopsp_esl' add 'bz' varchar(400);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_esl_tmp", "bz"))
                {
                    ssql = "alter table 'tb_shopsp_esl_tmp' add 'bz' varchar(400);";
                    DAL.Execute(ssql);
                }

                // spzh, dj_yj and mc_spfl follow the same paired pattern, main table first and tmp
                // second. The order within a pair does not matter because each check is
                // independent.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "spzh"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'spzh' varchar(40);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "spzh"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'spzh' varchar(40);";
                    DAL.Execute(ssql);
                }

                if (!DAL.GetColumnExist("tb_shopsp_cc", "dj_yj"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'dj_yj' decimal(18,7);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "dj_yj"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'dj_yj' decimal(18,7);";
                    DAL.Execute(ssql);
                }

                if (!DAL.GetColumnExist("tb_shopsp_cc", "mc_spfl"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'mc_spfl' varchar(200);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "mc_spfl"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'mc_spfl' varchar(200)";
                    DAL.Execute(ssql);
                }

                //供应商
                string ssql_gys = @"create table if not exists tb_gys ( 
                                id varchar (40) NOT NULL, 
                                bm varchar (16) NOT NULL, 
                                mc varchar (100), 
                                id_gysfl varchar (40), 
                                companytel varchar (30), 
                                zjm varchar (30), 
                                tel varchar (80), 
                                lxr varchar (30), 
                                email varchar (100), 
                                zipcode varchar (8), 
                                address varchar (300), 
                                flag_state tinyint, 
                                bz varchar (200), 
                                id_create varchar (40), 
                                rq_create datetime(30), 
                                id_edit varchar (40), 
                                rq_edit datetime(30), 
                                flag_delete tinyint DEFAULT 0, 
                                nlast bigint, 
                                id_shop VARCHAR (40), 
                                CONSTRAINT PK_TB_GYS PRIMARY KEY (id) 
                                )";
                // tb_gys, tb_shopsp, tb_spfl, tb_shop, tb_promote and tb_promote_shop are created
                // only when absent and have no column checks afterwards. A column added to one of
                // these create statements therefore reaches new databases only; an existing table
                // keeps its old shape.
                DAL.Execute(ssql_gys);

                // tb_shopsp is keyed on id alone. id_shop, id_kcsp, dw, flag_czfs and flag_state
                // are not null. Several price columns default to 0, so a row inserted without them
                // gets zero rather than null.
                string ssql_shopsp = @"create table if not exists tb_shopsp ( 
                                    id_shop varchar (40) NOT NULL, 
                                    id varchar (40) NOT NULL, 
                                    id_spfl varchar (40) NULL, 
                                    id_sp varchar (40), 
                                    id_kcsp varchar (40) NOT NULL, 
                                    bm varchar (30), 
                                    mc nvarchar (200), 
                                    gg nvarchar (100), 
                                    cd nvarchar (40), 
                                    zjm varchar (30), 
                                    yxq int DEFAULT 0, 
                                    barcode varchar (30), 
                                    zhl decimal (28, 7) NOT NULL DEFAULT 1, 
                                    dw nvarchar (20) NOT NULL, 
                                    dj_ls decimal (28, 7), 
                                    dj_hy decimal (28, 7), 
                                    dj_jh decimal (28, 7), 
                                    dj_ps decimal (28, 7) DEFAULT 0, 
                                    dj_pf decimal (28, 7) DEFAULT 0, 
                                    flag_czfs tinyint NOT NULL, 
                                    flag_state tinyint NOT NULL, 
                                    rq_create varchar (30), 
                                    flag_delete tinyint NOT NULL DEFAULT 0, 
                                    bz varchar (200), 
                                    nlast bigint, 
                                    color nvarchar (20), 
                                    size nvarchar (20), 
                                    id_xtsp VARCHAR (40), 
                                    flag_nozk tinyint, 
                                    flag_nojf tinyint, 
                                    id_shop_create VARCHAR (40), 
                                    flag_type tinyint, 
                                    dj_ls_min DECIMAL (28, 7) DEFAULT (0), 
                                    dj_hy2 DECIMAL (28, 7), 
                                    dj_hy3 DECIMAL (28, 7), 
                                    dj_pf2 DECIMAL (28, 7), 
                                    dj_pf3 DECIMAL (28, 7), 
                                    dj_pf4 DECIMAL (28, 7), 
                                    id_gys VARCHAR (40), 
                                    dj_hy1 decimal(28, 7) default 0, 
                                    dj_tj decimal(28, 7) default 0, 
                                    rq_tj_b varchar(30) default '', 
                                    rq_tj_e varchar(30) default '', 
                                    dj_tj_hy decimal(28, 7) default 0, 
                                    rq_tj_hy_b varchar(30) default '', 
                                    rq_tj_hy_e varchar(30) default '', 
                                    flag_tj int default 0, 
                                    dh_tj varchar(30) default '', 
                                    dj_ls_zd decimal(28, 7) DEFAULT 0, 
                                    flag_nogj TINYINT DEFAULT 0, 
                                    id_pp varchar(40), 
                                    CONSTRAINT PK_TB_SHOPSP PRIMARY KEY (id) 
                                    )";
                DAL.Execute(ssql_shopsp);

                // id is not null but has a constant default. A row inserted without an id still
                // gets a key value, and a second such row would collide on the primary key.
                string ssql_spfl = @"create table if not exists tb_spfl ( 
                                    id varchar (40) NOT NULL DEFAULT '', 
                                    bm varchar (16) DEFAULT '', 
                                    mc varchar (60) DEFAULT '', 
                                    path varchar (500) DEFAULT '', 
                                    id_father varchar (40), 
                                    sort_id int, 
                                    flag_delete tinyint DEFAULT 0, 
                                    bz varchar (200), 
                                    rq_create datetime(30), 
                                    nlast bigint, 
                                    flag_kitchen tinyint, 
                                    flag_notouch tinyint, 
                                    flag_taste tinyint, 
                                    flag_noprintzl int, 
                                    flag_noczkpay int, 
                                    flag_shop_notupdatedj int, 
                                    PRIMARY KEY (id) 
                                    )"; 
                DAL.Execute(ssql_spfl);

                // tb_shop holds only id, bm and mc, with the same constant-default key as tb_spfl.
                string ssql_shop = @"create table if not exists tb_shop ( 
                                    id varchar (40) NOT NULL DEFAULT '', 
                                    bm varchar (16) DEFAULT '', 
                                    mc varchar (60) DEFAULT '' , 
                                    CONSTRAINT PK_TB_SPFL PRIMARY KEY (id) 
                                    )";
                DAL.Execute(ssql_shop);

                //促销方案
                string ssql_promote = @"create table if not exists tb_promote( 
                                        id varchar(40) NOT NULL, 
                                        id_bill varchar(40), 
                                        id_billmx varchar(40), 
                                        sort_id int, 
                                        day_b datetime(30), 
                                        day_e datetime(30), 
                                        time_b varchar(8), 
                                        time_e varchar(8), 
                                        yxj tinyint, 
                                        weeks varchar(30), 
                                        days varchar(100), 
                                        rule_name nvarchar(200), 
                                        id_object varchar(40), 
                                        style varchar(30), 
                                        examine varchar(30), 
                                        preferential varchar(30), 
                                        strategy varchar(30), 
                                        sl_largess_1 decimal(28 , 7), 
                                        sl_largess_2 decimal(28 , 7), 
                                        sl_largess_3 decimal(28 , 7), 
                                        condition_1 varchar(30), 
                                        condition_2 varchar(30), 
                                        condition_3 varchar(30), 
                                        result_1 varchar(30), 
                                        result_2 varchar(30), 
                                        result_3 varchar(30), 
                                        zh_group varchar(20), 
                                        sl_billxl decimal(28 , 7), 
                                        flag_zsz tinyint DEFAULT 0, 
                                        flag_moling tinyint DEFAULT 0, 
                                        flag_stop tinyint DEFAULT 0, 
                                        id_hyfl_list varchar(2000), 
                                        id_create varchar(40), 
                                        rq_create datetime(30), 
                                        flag_delete tinyint DEFAULT 0, 
                                        nlast bigint, 
                                        dh VARCHAR(30), 
                                        bm_djlx varchar(20), 
                                        PRIMARY KEY(id) 
                                        );";

                // tb_promote and tb_promote_shop share id_bill, but no foreign key is declared.
                // Nothing in the schema ties a tb_promote_shop row to an existing tb_promote row.
                DAL.Execute(ssql_promote);

                string ssql_promote_shop = @"create table if not exists tb_promote_shop ( 
                                        id varchar(40) NOT NULL, 
                                        id_bill varchar(40), 
                                        id_shop varchar(40), 
                                        id_create varchar(40), 
                                        rq_create VARCHAR(30), 
                                        nlast bigint, 
                                        flag_delete tinyint DEFAULT 0, 
                                        PRIMARY KEY(id) 
                                        );";
                DAL.Execute(ssql_promote_shop);


                // One check on tb_shopsp_cc.cx_time_b decides all eight alters. When that column
                // is missing, cx_time_b and cx_time_e are added to all four cc and esl tables
                // together. The block relies on those tables gaining these columns at the same
                // time; a table that already had one of them would make its alter throw, stopping
                // the upgrade in the catch block.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "cx_time_b"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'cx_time_b' varchar(40);";
                    DAL.Execute(ssql);

                    ssql = "alter table 'tb_shopsp_cc' add 'cx_time_e' varchar(40);";
                    DAL.Execute(ssql);

                    // The tmp and esl tables get their columns here without checks of their own.
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'cx_time_b' varchar(40);";
                    DAL.Execute(ssql);

                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'cx_time_e' varchar(40);";
                    DAL.Execute(ssql);

                    ssql = "alter table 'tb_shopsp_esl' add 'cx_time_b' varchar(40);";
                    DAL.Execute(ssql);

                    ssql = "alter table 'tb_shopsp_esl' add 'cx_time_e' varchar(40);";
                    DAL.Execute(ssql);

                    ssql = "alter table 'tb_shopsp_esl_tmp' add 'cx_time_b' varchar(40);";
                    DAL.Execute(ssql);

                    ssql = "alter table 'tb_shopsp_esl_tmp' add 'cx_time_e' varchar(40);";
                    DAL.Execute(ssql);
                }

                // id_spfl is checked per table, tmp first. The order has no effect because the two
                // guards are independent.
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "id_spfl"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'id_spfl' varchar(40)";
                    DAL.Execute(ssql);
                }

                if (!DAL.GetColumnExist("tb_shopsp_cc", "id_spfl"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'id_spfl' varchar(40)";
                    DAL.Execute(ssql);
                }

                // tb_upload_sptj is a standalone, create-only table keyed on id. flag_state is an
                // int with no default.
                string ssql_upload_sptj = @"create table if not exists tb_upload_sptj ( 
                                        id varchar(40) not null, 
                                        id_sp varchar(40), 
                                        rq_tj_b varchar(40), 
                                        rq_tj_e varchar(40), 
                                        flag_state int, 
                                        primary key(id) 
                                        );";
                DAL.Execute(ssql_upload_sptj);

                // dj_tj_column uses decimal(28,7), the same precision as the price columns in the
                // create statements, unlike tare and dj_yj above.
                if (!DAL.GetColumnExist("tb_shopsp_cc", "dj_tj_column"))
                {
                    ssql = "alter table 'tb_shopsp_cc' add 'dj_tj_column' decimal (28, 7);";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_cc_tmp", "dj_tj_column"))
                {
                    ssql = "alter table 'tb_shopsp_cc_tmp' add 'dj_tj_column' decimal (28, 7);";
                    DAL.Execute(ssql);
                }

                // As with the cx_time block, one check on tb_shopsp_esl covers both esl tables.
                // tb_shopsp_esl_tmp gets nlast_client only when tb_shopsp_esl lacks it.
                if (!DAL.GetColumnExist("tb_shopsp_esl", "nlast_client"))
                {
                    ssql = "alter table 'tb_shopsp_esl' add 'nlast_client' bigint;";
                    DAL.Execute(ssql);

                    ssql = "alter table 'tb_shopsp_esl_tmp' add 'nlast_client' bigint;";
                    DAL.Execute(ssql);
                }

                // The verbatim string is joined to a second literal holding the primary key
                // clause, forming one statement. id_shopsp and barcode are not null, so every
                // hotkey row must name both.
                string ssql_scale_hotkey = @"create table if not exists tb_scale_hotkey ( 
                                            id varchar(40) not null,
                                            id_shopsp varchar(40)   not null,
                                            barcode varchar(40)   not null,
                                            hotkey  varchar(20) null  ,
                                            rq_create varchar(30),
                                            rq_edit varchar(30),
"                                           + "primary key(id) );";
                DAL.Execute(ssql_scale_hotkey);

                // On the esl tables, flag_delete is a nullable int with no default, unlike the cc
                // tables where it is tinyint not null default 0. Rows already in the table get
                // null in the new column.
                if (!DAL.GetColumnExist("tb_shopsp_esl", "flag_delete"))
                {
                    ssql = "alter table 'tb_shopsp_esl' add 'flag_delete' int;";
                    DAL.Execute(ssql);
                }
                if (!DAL.GetColumnExist("tb_shopsp_esl_tmp", "flag_delete"))
                {
                    ssql = "alter table 'tb_shopsp_esl_tmp' add 'flag_delete' int;";
                    DAL.Execute(ssql);
                }

                //批量修改价格记录表
                string ssql_price_change_flow = @"create table if not exists td_price_change_flow ( 
                                        id varchar(40) not null, 
                                        id_sp varchar(40) not null, 
                                        bm varchar(40) null, 
                                        barcode varchar(40), 
                                        mc nvarchar(200) null, 
                                        flag_type int not null, 
                                        dw varchar(40) null, 
                                        dj_ls_old decimal(28, 7), 
                                        dj_ls decimal(28, 7), 
                                        dj_cx_old decimal(28, 7), 
                                        dj_cx decimal(28, 7), 
                                        dj_hy_old decimal(28, 7), 
                                        dj_hy decimal(28, 7),                         
                                        flag_czfs int not null, 
                                        rq_create varchar(30), 
                                        primary key(id) );";
                // td_price_change_flow stores old and new values side by side: dj_ls_old/dj_ls,
                // dj_cx_old/dj_cx and dj_hy_old/dj_hy. id_sp, flag_type and flag_czfs are not
                // null, so each row must supply them.
                DAL.Execute(ssql_price_change_flow);

                Log.Info("升级数据库结束");

                // The scale package step runs only when flag_scale is true (its default) and only
                // after all schema work finished. A failed schema step skips it, because the
                // exception leaves the try block first.
                if (flag_scale)
                {
                    InstallFont();
                }
            }
            catch (Exception ex)
            {
                // Logs only the stack trace, not the message, then rethrows so the caller sees the
                // failure. Schema changes made before the failure stay in place.
                Log.Info("升级数据库执行脚本失败=>Exception=>" + ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Fetches and unpacks ScaleDLL.zip into DirUtil.ScaleDir. The zip file's presence is the
        /// only marker: when it already exists nothing is downloaded or extracted, even if the
        /// extracted files are gone.
        /// </summary>
        private void InstallFont()
        {
            // Runs on the thread pool and is not awaited, so Update returns before the download
            // finishes. An exception thrown inside is not seen by Update's catch block.
            Task.Run(() =>
            {
                string ZIP_FONT = Path.Combine(DirUtil.ScaleDir, "ScaleDLL.zip");
                if (!File.Exists(ZIP_FONT))
                {
                    string TEMP_INSTALL = DirUtil.ScaleDir;
                    // The directory is created only when missing, so the download has a place to
                    // write the zip.
                    if (!Directory.Exists(TEMP_INSTALL))
                    {
                        Directory.CreateDirectory(TEMP_INSTALL);
                    }
                    // The download source is fixed in code.
                    string SPEED_URL = "http://down.app.example/ScaleDLL.zip";
                    // The outcome of DoDownload is judged only by whether the zip file exists
                    // afterwards.
                    DoDownload(SPEED_URL, ZIP_FONT);

                    if (!File.Exists(ZIP_FONT))
                    {
                        // A failed download leaves no zip, so the next call with flag_scale true
                        // tries again from the start.
                        return;
                    }
                    // Extraction happens only right after a download in this same call, never for
                    // a zip that was already in place.
                    ZipUtil.ExeAllDeComp(ZIP_FONT, TEMP_INSTALL, false, false);
                }
            });
        }
    }
}
