/*
 * Brings the schema and seed rows of the program's SQLite databases up to date, and is written to
 * be run again and again. Update makes four Transaction calls in a fixed order: Pos, then
 * BaseBLL.dbType, then Server, then All. Each call hands a connection to a lambda that issues DDL
 * and small inserts through conn.Execute and conn.ExecuteScalar. Tables and indexes use IF NOT
 * EXISTS. Most added columns sit behind a LIKE lookup on sqlite_master.sql, and seed rows behind a
 * count, so a second run skips work already done. Several lsqt-block steps pair a base table with
 * a _tmp twin and record that pairing in ts_project_receive.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Data;
using System.Diagnostics;

namespace BLL
{
    public partial class DbUpdateBLL : BaseBLL
    {
        /// <summary>
        /// 自动更新
        /// </summary>
        public void Update()
        {
            // The four blocks share this one try, so an exception that escapes the Pos block also
            // keeps the lsqt, Server and All blocks from starting. Steps inside a block run top to
            // bottom, and several rely on that order: a table is created before the ALTERs that
            // extend it.
            try
            {
                #region pos
                // Every statement in this lambda goes through the conn it receives, so all of them
                // act on the database that FlagDbType.Pos selects. The tran argument is part of
                // the callback's signature.
                Transaction((conn, tran) =>
                {
                    // CREATE TABLE IF NOT EXISTS leaves an existing td_ls_jb_1 untouched, so this
                    // column list only shapes a new database. Older copies gain columns solely
                    // through the guarded ALTERs below. Types such as decimal(28, 7) and
                    // varchar(40) give only SQLite type affinity, so neither precision nor length
                    // is enforced. rq_create defaults to datetime('now', 'localtime'), which
                    // stores local time as text in the form YYYY-MM-DD HH:MM:SS.
                    conn.Execute(@"create table if not exists td_ls_jb_1 (
                                id_shop  varchar(40) not null,
                                id       varchar(40) not null,
                                rq       varchar(40) not null,
                                id_lszd  varchar(40) not null,
                                id_user  varchar(40) not null,
                                rq_firstbill  varchar(40) null,
                                rq_lastbill   varchar(40) null,
                                je_xs         decimal(28, 7) null default 0,
                                je_xsth       decimal(28, 7) null default 0,
                                bs_xs         int null default 0,
                                bs_xsth       int null default 0,
                                je_backup     decimal(28, 7) null default 0,
                                flag_jb       int null,
                                je_cz         decimal(28, 7) null default 0,
                                bs_cz         int null default 0,
                                rq_create     varchar(40) null default (datetime('now', 'localtime')),
                                je_tiemcard     decimal(28, 7) null default 0,
                                bs_timecard     int null default 0,
                                constraint PK_TD_LS_JB_1 primary key (id)
                            )", null);

                    // td_ls_jb_2 is keyed on id alone. xh and id_pay are NOT NULL without
                    // defaults, so every insert must supply them. id_shop, id_bill, bs, je and
                    // flag_type may be left empty, and rq_create fills itself the same way as in
                    // td_ls_jb_1.
                    conn.Execute(@"create table if not exists td_ls_jb_2 (
                                id_shop varchar(40) null,
                                id      varchar(40) not null,
                                id_bill varchar(40) null,
                                xh      int not null,
                                bs      int null,
                                je      decimal(28, 7) null,
                                id_pay  varchar(40) not null,
                                flag_type    int null,
                                rq_create    varchar(40) null default (datetime('now', 'localtime')),
                                constraint PK_TD_LS_JB_2 primary key (id)
                            )", null);

                    // This is the column guard used throughout. sqlite_master.sql holds the
                    // table's CREATE text, and SQLite's ALTER TABLE ADD COLUMN rewrites that text
                    // to include the new column. Trace: on a fresh database, td_ls_jb_1 was just
                    // created without je_hyuplevel, so the LIKE finds nothing, count is 0 and the
                    // ALTER runs. On the next call the text contains the name, count is 1, and the
                    // step is skipped. LIKE is a substring test, case-insensitive for ASCII
                    // letters, and count(0) counts rows because the constant 0 is never NULL.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%je_hyuplevel%';", null, null, CommandType.Text)) == 0)
                    {
                        // Added with no default, so rows already in td_ls_jb_1 read NULL for
                        // je_hyuplevel until something writes it. Anything that adds these values
                        // up sees NULL, not 0, for old rows.
                        conn.Execute(@"alter table td_ls_jb_1 add  je_hyuplevel decimal(28, 7);", null);
                    }
                    // je_yhtotal has its own lookup, separate from je_hyuplevel's. On a database
                    // that already carries some of these columns, only the missing ones are added.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%je_yhtotal%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_jb_1 add  je_yhtotal decimal(28, 7);", null);//优惠金额
                    }
                    // je_tax_total never appears in the CREATE above. A brand-new database
                    // therefore also receives it through this ALTER, in the same run that creates
                    // the table.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%je_tax_total%';", null, null, CommandType.Text)) == 0)
                    {
                        // Like the other decimal(28, 7) additions in this group, it has no
                        // default, so pre-existing rows hold NULL.
                        conn.Execute(@"alter table td_ls_jb_1 add  je_tax_total decimal(28, 7);", null);
                    }
                    // bs_hyuplevel is declared int, which gives INTEGER affinity in SQLite.
                    // Without a default, old rows read NULL here too.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%bs_hyuplevel%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_jb_1 add  bs_hyuplevel int;", null);//升级笔数
                    }
                    // je_hx follows the same check-then-add pattern. The lookup is made against
                    // td_ls_jb_1 only, matched on the table's name in sqlite_master.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%je_hx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_jb_1 add  je_hx decimal(28, 7);", null); //核销金额
                    }
                    // bs_hx is the int counterpart to the je_hx decimal column just added. Each of
                    // the pair is checked on its own, so either can be added without the other.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%bs_hx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_jb_1 add  bs_hx int;", null); //核销笔数
                    }
                    // je_tk is added under the same rule: skipped when the CREATE text already
                    // contains the name, otherwise appended with no default.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%je_tk%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_jb_1 add  je_tk decimal(28, 7);", null);
                    }
                    // bs_tk closes the run of td_ls_jb_1 columns in this block. je_cl and sl_sum
                    // further down are also added to td_ls_jb_1, using <= 0 guards.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%bs_tk%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_jb_1 add  bs_tk int;", null);
                    }

                    // td_ls_gd_1 is only altered in this method, never created. The lookup reads
                    // sqlite_master alone, so this step expects the table to be present already in
                    // the Pos database.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_gd_1' and sql like '%je_dabao_total%';", null, null, CommandType.Text)) == 0)
                    {
                        // je_dabao_total is also added to td_pos_1, td_ls_1, td_ls_1_tmp and
                        // td_ls_1c later in this block. Each of those tables has its own lookup.
                        conn.Execute(@"alter table td_ls_gd_1 add je_dabao_total decimal(28, 7);", null); //打包费合计
                    }

                    // json_str, an nvarchar(2000) column, goes only onto td_ls_gd_2 in this
                    // method. By contrast, taste, dj_dabao and je_dabao, added just after, are
                    // also spread to the other detail tables later in the block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_gd_2' and sql like '%json_str%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_gd_2 add json_str nvarchar(2000);", null); //口味json&口味价
                    }

                    // The taste lookup targets td_ls_gd_2 alone. Any occurrence of the text taste
                    // inside that table's CREATE statement counts as present.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_gd_2' and sql like '%taste%';", null, null, CommandType.Text)) == 0)
                    {
                        // taste is varchar(200), which gives TEXT affinity in SQLite, with no
                        // default, so existing rows read NULL.
                        conn.Execute(@"alter table td_ls_gd_2 add taste varchar(200);", null); //口味json
                    }

                    // dj_dabao and je_dabao are checked and added separately. A database with only
                    // one of them receives the other on this run.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_gd_2' and sql like '%dj_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        // Added as decimal(28, 7) without a default. Rows written before the ALTER
                        // hold NULL in it.
                        conn.Execute(@"alter table td_ls_gd_2 add dj_dabao decimal(28, 7);", null);//打包费单价
                    }

                    // je_dabao is looked up after dj_dabao has been handled. Each lookup is
                    // independent, so that order changes nothing about which column gets added.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_gd_2' and sql like '%je_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_gd_2 add je_dabao decimal(28, 7);", null);//打包费金额
                    }

                    // td_ls_dd_update holds id and id_bill, plus an rq_create that fills itself
                    // from the local clock. It is keyed on id only, so the same id_bill may appear
                    // in many rows.
                    conn.Execute(@"create table  if not exists td_ls_dd_update (
                                                id varchar(40) not null,
                                                id_bill varchar(40) not null,
                                                rq_create varchar(40) null default (datetime('now', 'localtime')),
                                                constraint PK_TD_LS_DD_UPDATE primary key (id)
                                                );", null);
                    // Same shape as td_ls_dd_update but under its own table and primary-key name.
                    // Both are created only where absent.
                    conn.Execute(@"create table  if not exists td_ls_dd_updatec (
                                                id varchar(40) not null,
                                                id_bill varchar(40) not null,
                                                rq_create varchar(40) null default (datetime('now', 'localtime')),
                                                constraint PK_TD_LS_DD_UPDATEC primary key (id)
                                                );", null);
                    // flag_channel and id_table are each added to td_ls_1 and td_ls_1c. Every
                    // table-column pair has its own lookup, so a table that already has a column
                    // is left alone while its partner still gets it.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1' and sql like '%flag_channel%';", null, null, CommandType.Text)) == 0)
                    {
                        // flag_channel is varchar(40) with no default, so existing td_ls_1 rows
                        // read NULL.
                        conn.Execute(@"alter table td_ls_1 add flag_channel varchar(40);", null);
                    }
                    // Same column for td_ls_1c, checked against td_ls_1c's own CREATE text rather
                    // than td_ls_1's.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1c' and sql like '%flag_channel%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_1c add flag_channel varchar(40);", null);
                    }
                    // id_table follows the same pair pattern: first td_ls_1, then td_ls_1c just
                    // below.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1' and sql like '%id_table%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_1 add id_table varchar(40);", null);
                    }
                    // The td_ls_1c half of the id_table pair. After it, both header tables carry
                    // both new columns.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1c' and sql like '%id_table%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_1c add id_table varchar(40);", null);
                    }
                    // From here on many guards test <= 0 instead of == 0. count() never returns a
                    // negative number, so the two forms behave identically.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%je_cl%';", null, null, CommandType.Text)) <= 0)
                    {
                        // je_cl is declared plain decimal without precision. In SQLite that still
                        // gives NUMERIC affinity, the same as the decimal(28, 7) columns.
                        conn.Execute(@"
                                  alter table td_ls_jb_1 add je_cl  decimal;
                             ", null);
                    }
                    // sl_sum is the second td_ls_jb_1 column added under a <= 0 guard in this
                    // block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_jb_1' and sql like '%sl_sum%';", null, null, CommandType.Text)) <= 0)
                    {
                        // Like je_cl, it is plain decimal with no default, so rows from before the
                        // upgrade read NULL.
                        conn.Execute(@"
                                  alter table td_ls_jb_1 add sl_sum  decimal;
                             ", null);
                    }



                    // je_payyh_fp is added to four tables in turn: td_pos_2, td_ls_2, td_ls_2_tmp
                    // and td_ls_2c. Each has its own lookup by table name, so where only some
                    // already carry it, the ALTER runs for the rest only.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_2' and sql like '%je_payyh_fp%';", null, null, CommandType.Text)) <= 0)
                    {
                        // decimal(28, 7) with no default. Existing td_pos_2 rows read NULL for
                        // je_payyh_fp.
                        conn.Execute(@" alter table td_pos_2 add je_payyh_fp decimal(28, 7) ; ", null);
                    }
                    // Second of the four je_payyh_fp steps, this time for td_ls_2.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2' and sql like '%je_payyh_fp%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_2 add je_payyh_fp decimal(28, 7) ; ", null);
                    }
                    // td_ls_2_tmp gets the column here as well, so it keeps the same added columns
                    // as td_ls_2 where both pass through this block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2_tmp' and sql like '%je_payyh_fp%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_2_tmp add je_payyh_fp decimal(28, 7) ; ", null);
                    }
                    // Last of the four je_payyh_fp steps, for td_ls_2c.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2c' and sql like '%je_payyh_fp%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_2c add je_payyh_fp decimal(28, 7) ; ", null);
                    }

                    // CREATE INDEX IF NOT EXISTS checks only the index name td_ls_skc_id_bill.
                    // Once an index with that name exists, the statement does nothing, whatever
                    // columns that index covers. The index orders td_ls_skc by id_bill, so lookups
                    // on that column need not scan the table.
                    conn.Execute(@"CREATE INDEX  if not exists td_ls_skc_id_bill ON td_ls_skc('id_bill' ASC);", null);
                    //增加服务费合计

                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_1' and sql like '%je_fy_ps%';", null, null, CommandType.Text)) <= 0)
                    {
                        // DEFAULT 0 matters here. SQLite supplies the default to rows that existed
                        // before the ALTER, so every old td_pos_1 row reads je_fy_ps = 0 right
                        // after this statement instead of NULL.
                        conn.Execute(@" alter table td_pos_1 add  je_fy_ps decimal(28, 7) DEFAULT 0; ", null);
                    }
                    // Same column with DEFAULT 0 for td_ls_1, under its own <= 0 lookup.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_fy_ps%';", null, null, CommandType.Text)) <= 0)
                    {
                        // Existing td_ls_1 rows read 0 after this ALTER, for the same reason as
                        // td_pos_1 above.
                        conn.Execute(@" alter table td_ls_1 add  je_fy_ps decimal(28, 7) DEFAULT 0; ", null);
                    }
                    // td_ls_1c is the third of the four tables to receive je_fy_ps.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1c' and sql like '%je_fy_ps%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_1c add  je_fy_ps decimal(28, 7) DEFAULT 0; ", null);
                    }
                    // Unlike the other three je_fy_ps lookups, this pattern has a space before the
                    // name. It matches only where the stored CREATE text puts a space directly in
                    // front of je_fy_ps in td_ls_1_tmp.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1_tmp' and sql like '% je_fy_ps%';", null, null, CommandType.Text)) <= 0)
                    {
                        // The ALTER gives td_ls_1_tmp the same DEFAULT 0 column as the other
                        // header tables.
                        conn.Execute(@" alter table td_ls_1_tmp add  je_fy_ps decimal(28, 7) DEFAULT 0; ", null);
                    }

                    //增加是否是最新方案版本的字段
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_exception' and sql like '%is_new_version%';", null, null, CommandType.Text)) <= 0)
                    {
                        // is_new_version gets DEFAULT 0, so existing ts_exception rows read 0
                        // after the ALTER, and only rows written later can hold anything else.
                        conn.Execute(@" alter table ts_exception add is_new_version int DEFAULT 0; ", null);
                    }
                    // td_hx is keyed on id. No column is declared NOT NULL, so an insert may leave
                    // any of dh, rq, the amounts, the ids or flag_statue empty.
                    conn.Execute(@" create table if not exists td_hx
                                    (
                                     id varchar(40),
                                     dh varchar(40), 
                                     rq varchar(20),
                                     je_sm decimal(28, 7),
                                     je_hx decimal(28, 7), 
                                     id_lsjb varchar(40),
                                     rq_create varchar(20), 
                                     id_user varchar(40),
                                     flag_statue int,
                                     id_pay varchar(40),
                                     dh_pay varchar(40),
                                     constraint PK_td_hx primary key(id)
                                    ) ; ", null);
                    //不结帐流水表
                    conn.Execute(@" create table if not exists td_noload_ls
                                    (
                                     id varchar(40),
                                     dh varchar(40), 
                                     rq varchar(20),
									 bz varchar(100),
                                     constraint PK_td_noload_ls primary key(id)
                                    ) ; ", null);

                    // 添加新字段
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_sk' and sql like '%dh_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        // dh_msf and dh_pay_msf go onto td_pos_sk, td_ls_sk, td_ls_sk_tmp and
                        // td_ls_skc, two columns per table and eight guarded steps in all. Both
                        // are varchar(40) without a default.
                        conn.Execute(@" alter table td_pos_sk add dh_msf  varchar(40);", null);
                    }
                    // dh_pay_msf has its own lookup, separate from dh_msf's, even though the two
                    // are added to the same table one after the other.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_sk' and sql like '%dh_pay_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_pos_sk add dh_pay_msf  varchar(40);", null);
                    }
                    // The td_ls_sk pair follows the td_pos_sk pair. The Server block repeats these
                    // two td_ls_sk steps against its own database.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_sk' and sql like '%dh_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_sk add dh_msf  varchar(40);", null);
                    }
                    // Second column of the td_ls_sk pair.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_sk' and sql like '%dh_pay_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_sk add dh_pay_msf  varchar(40);", null);
                    }
                    // td_ls_sk_tmp gets the same two columns, checked against its own CREATE text.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_sk_tmp' and sql like '%dh_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_sk_tmp add dh_msf  varchar(40);", null);
                    }
                    // dh_pay_msf for td_ls_sk_tmp.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_sk_tmp' and sql like '%dh_pay_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_sk_tmp add dh_pay_msf  varchar(40);", null);
                    }
                    // td_ls_skc is the last table in this group. The index created above on
                    // td_ls_skc(id_bill) does not depend on these columns.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_skc' and sql like '%dh_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_skc add dh_msf  varchar(40);", null);
                    }
                    // Closes the eight dh_msf / dh_pay_msf steps.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_skc' and sql like '%dh_pay_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_skc add dh_pay_msf  varchar(40);", null);
                    }

                    // tax_rate_out and je_tax are added as a pair to each of td_pos_2, td_ls_2,
                    // td_ls_2_tmp and td_ls_2c. All eight steps use == 0, and both columns are
                    // decimal(28, 7) with no default.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_pos_2' and sql like '%tax_rate_out%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_pos_2 add tax_rate_out decimal(28, 7);", null);
                    }
                    // The je_tax lookup is a substring test like the others. Any occurrence of the
                    // text je_tax in td_pos_2's CREATE statement counts as present.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_pos_2' and sql like '%je_tax%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_pos_2 add je_tax decimal(28, 7);", null);
                    }
                    // td_ls_2 gets the same pair. The Server block repeats both of these checks
                    // for td_ls_2 in its own database.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_ls_2' and sql like '%tax_rate_out%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add tax_rate_out decimal(28, 7);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_ls_2' and sql like '%je_tax%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add je_tax decimal(28, 7);", null);
                    }
                    // td_ls_2_tmp gets both columns, checked one at a time against td_ls_2_tmp's
                    // stored CREATE text.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_ls_2_tmp' and sql like '%tax_rate_out%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2_tmp add tax_rate_out decimal(28, 7);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_ls_2_tmp' and sql like '%je_tax%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2_tmp add je_tax decimal(28, 7);", null);
                    }
                    // td_ls_2c completes the tax pair across the four detail tables.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_ls_2c' and sql like '%tax_rate_out%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2c add tax_rate_out decimal(28, 7);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_ls_2c' and sql like '%je_tax%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2c add je_tax decimal(28, 7);", null);
                    }
                    // je_dabao_total for the header tables td_pos_1, td_ls_1, td_ls_1_tmp and
                    // td_ls_1c. This matches the td_ls_gd_1 step near the top of this block and,
                    // like it, has no default.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_1' and sql like '%je_dabao_total%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_pos_1 add  je_dabao_total decimal(28, 7);", null);
                    }
                    // td_ls_1 gets the column here and again, if still missing, in the Server
                    // block's own database.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_dabao_total%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_1 add  je_dabao_total decimal(28, 7);", null);
                    }
                    // td_ls_1_tmp receives it under an exact-name lookup, unlike the spaced
                    // je_fy_ps pattern used for this table earlier.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1_tmp' and sql like '%je_dabao_total%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_1_tmp add  je_dabao_total decimal(28, 7);", null);
                    }
                    // Last of the four je_dabao_total header steps.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1c' and sql like '%je_dabao_total%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_1c add  je_dabao_total decimal(28, 7);", null);
                    }
                    // taste, dj_dabao and je_dabao are added as a group of three to each of
                    // td_pos_2, td_ls_2, td_ls_2_tmp and td_ls_2c, twelve guarded steps in all.
                    // taste is varchar(200); the other two are decimal(28, 7).
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_2' and sql like '%taste%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_pos_2 add  taste varchar(200);", null);
                    }
                    // dj_dabao on td_pos_2 is checked separately from taste, so a table that has
                    // one but not the other gets only the missing one.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_2' and sql like '%dj_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_pos_2 add  dj_dabao decimal(28, 7);", null);
                    }
                    // je_dabao completes the td_pos_2 trio.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_pos_2' and sql like '%je_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_pos_2 add  je_dabao decimal(28, 7);", null);
                    }
                    // The td_ls_2 trio starts here, and the Server block repeats it for td_ls_2 in
                    // its database.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2' and sql like '%taste%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add  taste varchar(200);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2' and sql like '%dj_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add  dj_dabao decimal(28, 7);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2' and sql like '%je_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add  je_dabao decimal(28, 7);", null);
                    }
                    // td_ls_2_tmp gets the same trio, each column under its own lookup.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2_tmp' and sql like '%taste%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2_tmp add  taste varchar(200);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2_tmp' and sql like '%dj_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2_tmp add  dj_dabao decimal(28, 7);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2_tmp' and sql like '%je_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2_tmp add  je_dabao decimal(28, 7);", null);
                    }
                    // td_ls_2c is the last table to receive the trio in this block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2c' and sql like '%taste%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2c add  taste varchar(200);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2c' and sql like '%dj_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2c add  dj_dabao decimal(28, 7);", null);
                    }
                    // Final step of the Pos block. Once it returns, the lambda ends and control
                    // passes back to Transaction with FlagDbType.Pos.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2c' and sql like '%je_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2c add  je_dabao decimal(28, 7);", null);
                    }
                }, FlagDbType.Pos);
                #endregion

                #region lsqt
                // This block targets the database named by BaseBLL.dbType at the moment of the
                // call, not a fixed FlagDbType value. It handles the tb_, ts_ and tz_ tables and
                // many of their _tmp twins.
                Transaction((conn, tran) =>
                {
                    // tb_pay receives five int flags: flag_notk, flag_cz, flag_system, flag_nojf
                    // and flag_tqx. tb_pay_tmp then receives the same five, so after this block
                    // both tables carry the added columns.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_notk%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_notk int;", null);
                    }
                    // The pattern %flag_cz% is a substring match. Any occurrence of flag_cz in
                    // tb_pay's CREATE text counts as present.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_cz%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_cz int;", null);
                    }
                    // flag_system is int with no default, so existing tb_pay rows read NULL.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_system%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_system int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_nojf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_nojf int;", null);
                    }

                    // flag_tqx is the last of the five tb_pay flags.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_tqx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_tqx int;", null);
                    }
                    // tb_pay_tmp gets the same five flags, in the same order, each checked against
                    // tb_pay_tmp's own CREATE text.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay_tmp' and sql like '%flag_notk%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay_tmp add flag_notk int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay_tmp' and sql like '%flag_cz%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay_tmp add flag_cz int;", null);
                    }
                    // flag_system for tb_pay_tmp. The same check appears again further down in
                    // this block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay_tmp' and sql like '%flag_system%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay_tmp add flag_system int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay_tmp' and sql like '%flag_nojf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay_tmp add flag_nojf int;", null);
                    }
                    // Last of the five tb_pay_tmp flags.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay_tmp' and sql like '%flag_tqx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay_tmp add flag_tqx int;", null);
                    }

                    // tb_special_log is created with seven NOT NULL columns. The nine columns
                    // added below are nullable without defaults, so rows written before those
                    // ALTERs read NULL in them. This CREATE must stay ahead of those ALTERs,
                    // because they assume the table exists.
                    conn.Execute(@"  create table if not exists  tb_special_log(
                                        id varchar(40) primary key not null,
	                                    id_shop varchar(40)  not null,
	                                    id_masteruser varchar(40)  not null,
	                                    id_user varchar(40)  not null,
	                                    flag_operate tinyint not null,
	                                    id_lszd varchar(40)  not null,
	                                    rq_create datetime not null
                                    )", null);
                    // id_bill is the first of nine columns appended to tb_special_log, each behind
                    // its own lookup.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%id_bill%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add id_bill varchar(40) ;", null);
                    }
                    // The dh lookup is a substring match, like every lookup on sqlite_master.sql
                    // here, so any text dh in the CREATE statement satisfies it.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%dh%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add dh varchar(40) ;", null);
                    }
                    // je_ys is decimal(28, 7) with no default.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%je_ys%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add je_ys decimal(28, 7) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%id_sp%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add id_sp varchar(40) ;", null);
                    }

                    // sp_info, before_operation_info and after_operation_info are all
                    // varchar(200). SQLite does not enforce that length.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%sp_info%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add sp_info varchar(200) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%before_operation_info%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add before_operation_info varchar(200) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%after_operation_info%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add after_operation_info varchar(200) ;", null);
                    }
                    // version_pos and source_pos are the last two tb_special_log columns, both
                    // varchar(40).
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%version_pos%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add version_pos varchar(40) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_special_log' and sql like '%source_pos%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_special_log add source_pos varchar(40) ;", null);
                    }

                    // ts_parm_pos is keyed on id. Only id_masteruser and id are NOT NULL; every
                    // other field may be left empty on insert.
                    conn.Execute(@"create table if not exists ts_parm_pos(id_masteruser VARCHAR(40) NOT NULL, id VARCHAR(40) NOT NULL, id_shop VARCHAR(40) ,version VARCHAR(60) ,parmcode VARCHAR(30) ,parmname NVARCHAR(60) ,parmvalue VARCHAR(200) ,
	                    parmdescribe VARCHAR(50) ,flag_editstyle TINYINT, flag_type TINYINT ,flag_allowedit TINYINT, sort_id INT ,regex VARCHAR(200) ,isvisible TINYINT, flag_updatetype TINYINT ,
	                    flag_control_edit TINYINT, nlast bigint , constraint pk_ts_parm_pos primary key(id) );", null);
                    // ts_print_config declares no primary key or unique constraint, so the table
                    // itself does not stop duplicate ids. The count checks before the seed inserts
                    // below are what keep repeated runs from adding the same rows again.
                    conn.Execute(@"create table if not exists ts_print_config( id varchar(40) NOT NULL, name nvarchar(40), printername nvarchar(40), printtype int, printstyle int,
		templatetype int, id_spfl nvarchar(400), id_template varchar(40), sort_id int, flag_delete tinyint, rq_create datetime,flag_stop int ,print_count int ,size int ,style varchar(40),port varchar(40),Param varchar(40),nalst bigint ); ", null);

                    // This repeats the earlier tb_pay_tmp flag_system check. Once that earlier
                    // step has added the column, the lookup returns 1 and nothing runs here.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay_tmp' and sql like '%flag_system%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"alter table tb_pay_tmp add flag_system int;", null);
                    }

                    //单据打印类型
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_print_config where id='100';", null, null, CommandType.Text)) <= 0)
                    {
                        // Seeds the row with id '100' when the count finds none. The unquoted 100
                        // goes into id_template, a varchar column with TEXT affinity in SQLite, so
                        // it is stored as the text '100'. rq_create is written as NULL explicitly.
                        conn.Execute(@"insert into ts_print_config (id,rq_create,id_template) VALUES('100',null,100);", null);
                    }
                    // Same seeding for id '500'. Each seed has its own lookup, so if one row is
                    // deleted, only that row comes back on the next run.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_print_config where id='500';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_print_config (id,rq_create,id_template) VALUES('500',null,500);", null);
                    }


                    //会员储值流水创建
                    conn.Execute(@"create table if not exists tz_hy_czflow ( rq varchar(40) not null, id_shop varchar(40) not null, id_lsjb varchar(40) not null, id_pay varchar(40) not null, flag_pay_type tinyint null, id_hy varchar(40) not null, je decimal(28, 7) null default 0, je_zs decimal(28, 7) null default 0, bz nvarchar(200) null, id_create varchar(40) not null, rq_create varchar(40) null, constraint PK_TZ_HY_CZFLOW primary key (rq) );", null);
                    // tz_hy_czflow is created just above with rq as its primary key, so two rows
                    // with the same rq text conflict. dh and id_jbr are not in that CREATE and
                    // always arrive through these guards, even on a new database.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tz_hy_czflow' and sql like '%dh%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tz_hy_czflow add dh varchar(40);", null);
                    }
                    // id_jbr is the second column added to tz_hy_czflow, varchar(40) with no
                    // default.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tz_hy_czflow' and sql like '%id_jbr%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tz_hy_czflow add id_jbr varchar(40);", null);
                    }

                    //添加打印模板
                    conn.Execute(@"create table if not exists [tb_print_template](
                         [id] [VARCHAR](40) NOT NULL,
                         [id_masteruser] [VARCHAR](40)  NULL,
                         [name] [NVARCHAR](40) NULL,
                         [size] [NVARCHAR](40) NULL,
                         [attribute] text NULL,
                         [design_component] text NULL,
                         [ref_id] [VARCHAR](40) NULL,
                         [style] [NVARCHAR](100) NULL,
                         [port] [NVARCHAR](100) NULL,
                         [param] [NVARCHAR](100) NULL,
                         [printname] [NVARCHAR](100) NULL,
                         [count] [INT] NULL,
                         [blank] [INT] NULL,
                         [sleep] [INT] NULL,
                         [width] [INT] NULL,
                         [height] [INT] NULL,
                         [type] [INT] NULL,
                         [rq_create] [DATETIME] NOT NULL DEFAULT (GETDATE()),
                         [flag_delete] [TINYINT] NULL DEFAULT ((0)),
                         [nlast] [bigint] NOT NULL,
                         [custom_component] [NVARCHAR](100) NULL,
                         CONSTRAINT [pk_tb_print_template] PRIMARY KEY (id));", null);
                    // tb_print_template_tmp repeats tb_print_template's columns and defaults under
                    // its own primary-key name. When both are created fresh, their column lists
                    // match.
                    conn.Execute(@"create table if not exists [tb_print_template_tmp](
                         [id] [VARCHAR](40) NOT NULL,
                         [id_masteruser] [VARCHAR](40)  NULL,
                         [name] [NVARCHAR](40) NULL,
                         [size] [NVARCHAR](40) NULL,
                         [attribute] text NULL,
                         [design_component] text NULL,
                         [ref_id] [VARCHAR](40) NULL,
                         [style] [NVARCHAR](100) NULL,
                         [port] [NVARCHAR](100) NULL,
                         [param] [NVARCHAR](100) NULL,
                         [printname] [NVARCHAR](100) NULL,
                         [count] [INT] NULL,
                         [blank] [INT] NULL,
                         [sleep] [INT] NULL,
                         [width] [INT] NULL,
                         [height] [INT] NULL,
                         [type] [INT] NULL,
                         [rq_create] [DATETIME] NOT NULL DEFAULT (GETDATE()),
                         [flag_delete] [TINYINT] NULL DEFAULT ((0)),
                         [nlast] [bigint] NOT NULL,
                         [custom_component] [NVARCHAR](100) NULL,
                         CONSTRAINT [pk_tb_print_template_tmp] PRIMARY KEY (id));", null);
                    // Registers tb_print_template in ts_project_receive when no row with that
                    // table_name exists. Later runs find the row and leave it as stored.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_print_template';", null, null, CommandType.Text)) <= 0)
                    {
                        // The row names tb_print_template_tmp as im_from and joins it to
                        // tb_print_template on id in im_filter. ex_sql keeps @table, @DataBase and
                        // @n_last as literal text, and its condition keeps rows whose nlast is
                        // greater than @n_last. sort_id is stored as '400'.
                        conn.Execute(@"INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) 
                    VALUES ( 'tb_print_template', '打印模板',
                     'select @table.* from @DataBase..tb_print_template as tb_print_template where @table.nlast>@n_last', 
                     '*', 'tb_print_template_tmp', 'tb_print_template.id=tb_print_template_tmp.id', 'tb_print_template', 'tb_print_template', '400' );", null);

                    }

                    // The lookup checks only tb_promote, but the statement below alters both
                    // tb_promote and tb_promote_tmp in one string. Once tb_promote has bm_djlx,
                    // neither ALTER is sent again.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote' and sql like '%bm_djlx%';", null, null, CommandType.Text)) == 0)
                    {
                        // Two ALTER statements joined by a semicolon in a single Execute call,
                        // both adding varchar(20) bm_djlx.
                        conn.Execute(@"alter table tb_promote add bm_djlx varchar(20);alter table tb_promote_tmp add bm_djlx varchar(20);", null);
                    }

                    //热销商品
                    conn.Execute(@"   create table if not exists  tb_hotshopsp (id_shop varchar(40) not null, id_shopsp varchar(40) not null, id varchar(40) not null,rq varchar(40) not null, id_user varchar(40) not null,  xh int  not null,constraint PK_TB_HOTSHOPSP primary key (id));", null);

                    //添加日志上传表信息
                    conn.Execute(@"create table if not exists tb_logupload(id	varchar(40)  NOT NULL,id_masteruser  varchar(40) NOT NULL,username varchar(20), id_shop varchar(40),shop_name varchar(40),computer varchar(40)	,id_computer varchar(40),rq_begin vachar(30),rq_end	varchar(30),flag_state int,rz_lx varchar(20),flag_delete int ,rq_upload  varchar(30),rq_create varchar(30),nlast bigint,file_path varchar(200),os varchar(30),mac varchar(30),constraint pk_tb_logupload primary key(id))", null);

                    //api ywservice open 增加appkey
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_local where  bm='apiywservice_appkey';", null, null, CommandType.Text)) <= 0)
                    {
                        // Inserts the ts_local row for bm 'apiywservice_appkey' only when none
                        // exists, so a value already stored under that bm is never overwritten by
                        // this step.
                        conn.Execute(@"INSERT into ts_local ('bm','value') VALUES('apiywservice_appkey','YOUR_APP_KEY');", null);
                    }
                    //电子秤参数表
                    conn.Execute(@"create table if not exists tb_dzc (
                id nvarchar(50),
                zh nvarchar(50),
                rj nvarchar(50),
                plu nvarchar(50),
                pz nvarchar(50),
                dw nvarchar(50),
                mc nvarchar(100),
                gg nvarchar(50),
                ccj decimal(18),
                dj_ls decimal(18),
                dj_tj decimal(18),
                mc_spfl nvarchar(50),
                bm_spfl nvarchar(50),
                yxq nvarchar(50),
                cd nvarchar(50),
                bz nvarchar(200),
                flag_czfs nvarchar(50)
                )    ", null);

                    // tb_dzc_address is created with nvarchar(200) columns and no key. select_c
                    // and pp are added to it further down, so those ALTERs depend on this CREATE
                    // having run first.
                    conn.Execute(@"create table if not exists tb_dzc_address (
                                id	nvarchar(50),
                                ch	nvarchar(200),
                                zh	nvarchar(200),
                                xingh	nvarchar(200),
                                cm	nvarchar(200),
                                ip	nvarchar(200),
                                port nvarchar(200),
                                xcrj nvarchar(200),
                                bz nvarchar(200),
                                flag_dj	nvarchar(200)
                                )", null);

                    //添加人脸库
                    conn.Execute(@"   
                 create table if not exists  tb_hy_feature (id_masteruser varchar(40) NOT NULL,
                 	id varchar(40)  NULL,
                 	id_hy varchar(40)  NULL,
                 	feature text  NULL,
                 	pic_path text NULL,
                 	flag_delete tinyint  NULL,
                 	rq_create datetime  NULL,
                 	id_create varchar(40) NOT NULL,
                 	rq_edit datetime NULL,
                 	id_edit varchar(40) NULL,
                 	nlast bigint  NULL,constraint PK_TB_HOTSHOPSP primary key (id))", null);
                    // tb_hy_feature_tmp mirrors tb_hy_feature column for column, with
                    // id_masteruser and id_create NOT NULL in both and nlast as a nullable bigint.
                    conn.Execute(@"   
                 create table if not exists  tb_hy_feature_tmp (id_masteruser varchar(40) NOT NULL,
                 	id varchar(40)  NULL,
                 	id_hy varchar(40)  NULL,
                 	feature text  NULL,
                 	pic_path text NULL,
                 	flag_delete tinyint  NULL,
                 	rq_create datetime  NULL,
                 	id_create varchar(40) NOT NULL,
                 	rq_edit datetime NULL,
                 	id_edit varchar(40) NULL,
                 	nlast bigint  NULL,constraint PK_TB_HOTSHOPSP primary key (id))", null);
                    // Registers tb_hy_feature once, keyed by table_name, in the same way as
                    // tb_print_template above.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_hy_feature';", null, null, CommandType.Text)) <= 0)
                    {
                        // Unlike the other registrations in this method, im_filter joins
                        // tb_hy_feature to its _tmp table on id_hy rather than id. sort_id is
                        // '300'.
                        conn.Execute(@" INSERT INTO ts_project_receive(table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id)
VALUES('tb_hy_feature', '人脸库', 'select @table.* from @DataBase..tb_hy_feature as tb_hy_feature where @table.nlast>@n_last', '*', 'tb_hy_feature_tmp', 'tb_hy_feature.id_hy=tb_hy_feature_tmp.id_hy', 'tb_hy_feature', 'tb_hy_feature', '300');", null);

                    }

                    //计次卡不售卖
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_timecard' and sql like '%flag_nosale%';", null, null, CommandType.Text)) == 0)
                    {
                        // flag_nosale and id_shop are added to tb_hy_timecard and
                        // tb_hy_timecard_tmp, with each twin checked on its own. These ALTERs
                        // expect both tables to exist in this database.
                        conn.Execute(@"alter table tb_hy_timecard add flag_nosale int;", null);
                    }
                    // tb_hy_timecard_tmp is checked separately from tb_hy_timecard, so the two can
                    // be brought level independently.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_timecard_tmp' and sql like '%flag_nosale%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_timecard_tmp add flag_nosale int;", null);
                    }
                    // id_shop is varchar(40), added after flag_nosale to both timecard tables.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_timecard' and sql like '%id_shop%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_timecard add id_shop varchar(40);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_timecard_tmp' and sql like '%id_shop%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_timecard_tmp add id_shop varchar(40);", null);
                    }
                    // 计次卡支付
                    conn.Execute(@" create table if not exists  tz_hy_timecardflow
                        (
                        id_hy varchar (40)  NULL,
                        dh varchar (30) NULL,
                        id_lsjb  varchar (40)  NULL,
                        id_pay  varchar (40)  NULL,
                        flag_pay_type varchar (40)  NULL,
                        je  decimal (28,7)  NULL,
                        bz varchar (100)  NULL,
                        bm_djlx varchar (20)  NULL, 
                        id_timecard varchar (40)  NULL,
                        times int  NULL,
                        id_create varchar (40)  NULL,
                        rq_create datetime NULL
                        )
                         ", null);

                    //添加支付按钮
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='scanpay';", null, null, CommandType.Text)) <= 0)
                    {
                        // Each key row is inserted with a fixed id and sort_id when its funcname
                        // is absent. The lookup is by funcname, not id, so a row already carrying
                        // this funcname under any id counts as present. key_name is '无' for every
                        // row in this group.
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('43','扫码支付','scanpay','无','400');", null);
                    }
                    // Across this group, sort_id = 400 + (id − 43) × 10. Here id 44 gives 410, and
                    // later id 47 gives 440 and id 53 gives 500.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='sk_ysfpay';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('44','云闪付支付','sk_ysfpay','无','410');", null);
                    }
                    // id '45', sort_id 420. The next insert jumps to id 47 with sort_id 440,
                    // keeping the same formula.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='sk_yhqpay';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('45','优惠券','sk_yhqpay','无','420');", null);
                    }
                    // id '47' pairs with sort_id 440, consistent with 400 + (47 − 43) × 10.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='sk_jdpay';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('47','京东支付','sk_jdpay','无','440');", null);
                    }
                    // id '48', sort_id 450.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='sk_szrmbpay';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('48','数字人民币支付','sk_szrmbpay','无','450');", null);
                    }
                    // id '49', sort_id 460.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='sk_dypay';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('49','抖音券支付','sk_dypay','无','460');", null);
                    }
                    // id '50', sort_id 470.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='sk_bestpay';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('50','翼支付','sk_bestpay','无','470');", null);
                    }

                    // id '51', sort_id 480. The guard is still by funcname, here hbz.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='hbz';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('51','换包装','hbz','无','480');", null);
                    }

                    // id '52', sort_id 490.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='return_ls';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('52','返回收银界面','return_ls','无','490');", null);
                    }
                    // id '53', sort_id 500, the last and highest in this group.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_key where funcname='quick_cc';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"insert into ts_key (id,	mc,	funcname,	key_name,	sort_id) VALUES('53','快速传秤','quick_cc','无','500');", null);
                    }

                    //增加商品最低限价
                    //增加提成参与开关
                    //增加会员储值权限码
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_shopsp' and sql like '%dj_ls_min%';", null, null, CommandType.Text)) == 0)
                    {
                        // dj_ls_min goes on tb_shopsp and its _tmp twin. Then
                        // flag_shop_notupdatedj, flag_noprintzl and flag_noczkpay go on tb_spfl
                        // and its _tmp twin, base table first and twin second each time.
                        conn.Execute(@"alter table tb_shopsp add dj_ls_min decimal(28, 7);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_shopsp_tmp' and sql like '%dj_ls_min%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp_tmp add dj_ls_min decimal(28, 7);", null);
                    }
                    // flag_shop_notupdatedj is int with no default, so existing tb_spfl rows read
                    // NULL.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl' and sql like '%flag_shop_notupdatedj%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl add flag_shop_notupdatedj int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl_tmp' and sql like '%flag_shop_notupdatedj%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl_tmp add flag_shop_notupdatedj int;", null);
                    }
                    // flag_noprintzl follows the same base-then-twin order.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl' and sql like '%flag_noprintzl%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl add flag_noprintzl int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl_tmp' and sql like '%flag_noprintzl%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl_tmp add flag_noprintzl int;", null);
                    }
                    // flag_noczkpay is the last tb_spfl flag in this block. The Server block adds
                    // it and flag_noprintzl to tb_spfl only.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl' and sql like '%flag_noczkpay%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl add flag_noczkpay  int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl_tmp' and sql like '%flag_noczkpay%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl_tmp add flag_noczkpay  int;", null);
                    }
                    // saleshopspai holds one row per id, plus an optional rq_sale text.
                    conn.Execute(@"create table if not exists saleshopspai (
                        id varchar(40) not null,  
                        rq_sale varchar(40) null, constraint PK_saleshopspai primary key (id) );", null);


                    //会员储值 / 会员支付 充值流水表信息保存
                    conn.Execute(@"create table if not exists tz_hy_cz_ck_info ( 
                        id varchar(40) not null, id_bill varchar(40) not null,   
                        hyinfo varchar(2000) not null, 
                        payinfo varchar(2000) not null,
                        ckinfo varchar(2000)  null,  
                        je_pay decimal(28, 7) null default 0,  
                        cz_je decimal(28, 7) null default 0,  
                        zs_je decimal(28, 7) null default 0,  
                        rq_create varchar(40) null default (datetime('now', 'localtime')),
                        constraint PK_TZ_HY_CZ_CK_INFO primary key (id) )", null);

                    //远程接口请求失败信息入库 tz_fail_request
                    conn.Execute(@"create table if not exists tz_fail_request ( 
                        id varchar(40) not null, 
						dh varchar(40)  null, 
						type varchar(40)  null, 
						apiname  varchar(40) null, 
                        jsonparm text  null,  
						id_hy   varchar(40)  null, 
						trycount int default 0, 
						id_user  varchar(40) null, 
                        rq_create varchar(40) null default (datetime('now', 'localtime')),
                        constraint PK_tz_fail_request primary key (id))", null);
                    // tz_hy_cz_ck_info is created just above without id_lsjb, so even a fresh
                    // database gets the column through this ALTER. Only after it runs does the
                    // stored CREATE text contain the name.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tz_hy_cz_ck_info' and sql like '%id_lsjb%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"ALTER TABLE tz_hy_cz_ck_info ADD id_lsjb varchar(40) NULL ;", null);
                    }
                    // je_cx is added with DEFAULT 0 to tb_hy_jfrule and tb_hy_jfrule_tmp, so their
                    // existing rows read 0 rather than NULL.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_hy_jfrule' and sql like '%je_cx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"ALTER TABLE tb_hy_jfrule ADD je_cx DECIMAL(28,7) NULL Default 0;", null);
                    }
                    // The _tmp twin gets the same DEFAULT 0 column under its own lookup.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_hy_jfrule_tmp' and sql like '%je_cx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"ALTER TABLE tb_hy_jfrule_tmp ADD je_cx DECIMAL(28,7) NULL Default 0;", null);
                    }

                    //小程序连接 添加关联信息
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_tmp' and sql like '%openid%';", null, null, CommandType.Text)) == 0)
                    {
                        // openid and nickname go to tb_hy_tmp and tb_hy, the _tmp twin first in
                        // each pair here, unlike most pairs in this block.
                        conn.Execute(@"alter table tb_hy_tmp add openid varchar(40);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy' and sql like '%openid%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy add openid varchar(40);", null);
                    }
                    // nickname is varchar(60), wider than the varchar(40) openid. SQLite enforces
                    // neither length.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_tmp' and sql like '%nickname%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_tmp add nickname varchar(60);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy' and sql like '%nickname%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy add nickname varchar(60);", null);
                    }
                    // ProcessName is the running executable's name without its extension, compared
                    // case-sensitively. Only under the name shyjpos are the extra tb_shopsp
                    // columns and the tb_promote index below applied, so the same database can end
                    // up with different columns depending on which program ran Update.
                    if (Process.GetCurrentProcess().ProcessName == "shyjpos")
                    {
                        // Nine tb_shopsp columns and nine tb_shopsp_tmp columns are gated on a
                        // single lookup for dh_tj in tb_shopsp, the last of the nine added. SQLite
                        // rejects ADD COLUMN for a name the table already has, so this group
                        // assumes all eighteen columns are absent together or present together.
                        if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%dh_tj%';", null, null, CommandType.Text)) == 0)
                        {
                            // dj_hy1, dj_tj, dj_tj_hy and flag_tj get DEFAULT 0, so existing rows
                            // read 0. The rq_ columns have no default and read NULL.
                            conn.Execute(@"alter table tb_shopsp add dj_hy1 decimal(28 , 7) DEFAULT 0;", null);
                            conn.Execute(@"alter table tb_shopsp add dj_tj decimal(28 , 7) DEFAULT 0;", null);
                            // rq_tj_b and rq_tj_e are varchar(30) text columns.
                            conn.Execute(@"alter table tb_shopsp add rq_tj_b varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp add rq_tj_e varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp add dj_tj_hy decimal(28 , 7) DEFAULT 0;", null);
                            conn.Execute(@"alter table tb_shopsp add rq_tj_hy_b varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp add rq_tj_hy_e varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp add flag_tj int DEFAULT 0;", null);
                            // dh_tj is added last to tb_shopsp, and it is the column the guard
                            // above looks for.
                            conn.Execute(@"alter table tb_shopsp add dh_tj varchar(30) DEFAULT '';", null);

                            // The same nine columns are repeated on tb_shopsp_tmp under the same
                            // single guard, so tb_shopsp_tmp gets them only in the run where
                            // tb_shopsp does.
                            conn.Execute(@"alter table tb_shopsp_tmp add dj_hy1 decimal(28 , 7) DEFAULT 0;", null);
                            conn.Execute(@"alter table tb_shopsp_tmp add dj_tj decimal(28 , 7) DEFAULT 0;", null);
                            conn.Execute(@"alter table tb_shopsp_tmp add rq_tj_b varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp_tmp add rq_tj_e varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp_tmp add dj_tj_hy decimal(28 , 7) DEFAULT 0;", null);
                            conn.Execute(@"alter table tb_shopsp_tmp add rq_tj_hy_b varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp_tmp add rq_tj_hy_e varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp_tmp add flag_tj int DEFAULT 0;", null);
                            // Last of the eighteen statements in this group.
                            conn.Execute(@"alter table tb_shopsp_tmp add dh_tj varchar(30) DEFAULT '';", null);
                        }
                        // This index sits outside the dh_tj guard, so any shyjpos run that lacks
                        // it creates it. It covers style then id_object in that order, which
                        // serves lookups that filter on style alone or on both.
                        conn.Execute(@"CREATE INDEX if not exists tb_promote_id_object ON tb_promote ('style'	ASC,'id_object'	ASC)", null);
                    }


                    // flag_jezf and year_jezf go to tb_hyfl and tb_hyfl_tmp with DEFAULT 0, so
                    // existing rows of both read 0 after the ALTER.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hyfl' and sql like '%flag_jezf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hyfl add flag_jezf int DEFAULT 0;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hyfl_tmp' and sql like '%flag_jezf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hyfl_tmp add flag_jezf int DEFAULT 0;", null);
                    }
                    // year_jezf is decimal(28, 7) DEFAULT 0, while flag_jezf is int DEFAULT 0.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hyfl' and sql like '%year_jezf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hyfl add year_jezf decimal(28, 7) DEFAULT 0;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hyfl_tmp' and sql like '%year_jezf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hyfl_tmp add year_jezf decimal(28, 7) DEFAULT 0;", null);
                    }


                    // qxm is added to tb_user_tmp before tb_user, each checked on its own.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_user_tmp' and sql like '%qxm%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_user_tmp add qxm varchar(40);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_user' and sql like '%qxm%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_user add qxm varchar(40);", null);
                    }
                    //tb_dzc_address添加分段连接字段
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_dzc_address' and sql like '%select_c%';", null, null, CommandType.Text)) == 0)
                    {
                        // select_c is varchar(10) and relies on tb_dzc_address having been created
                        // earlier in this block.
                        conn.Execute(@"alter table tb_dzc_address add select_c varchar(10);", null);
                    }
                    // dj_ls_zd is added with DEFAULT 0 to tb_shopsp_tmp and tb_shopsp, so old rows
                    // in both read 0.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_tmp' and sql like '%dj_ls_zd%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp_tmp add dj_ls_zd  decimal(28, 7) DEFAULT 0;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%dj_ls_zd%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp add dj_ls_zd  decimal(28, 7) DEFAULT 0;", null);
                    }
                    // Rewrites tb_hy's import filter only when exactly one row matches the old
                    // two-column text. Example: a row holding 'tb_hy.id=tb_hy_tmp.id and
                    // tb_hy.id_shop=tb_hy_tmp.id_shop' is changed to join on id alone. Afterwards
                    // the count is 0, so the update does not repeat.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from  ts_project_receive where table_name ='tb_hy' and  im_filter ='tb_hy.id=tb_hy_tmp.id and tb_hy.id_shop=tb_hy_tmp.id_shop';", null, null, CommandType.Text)) == 1)
                    {
                        // The UPDATE's WHERE clause names only table_name, so it rewrites
                        // im_filter on every tb_hy row in ts_project_receive, not only the one
                        // that matched.
                        conn.Execute(@"update ts_project_receive set im_filter ='tb_hy.id=tb_hy_tmp.id'  where table_name ='tb_hy';", null);
                    }

                    // flag_nogj is TINYINT DEFAULT 0 on both shopsp tables, so old rows read 0.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_tmp' and sql like '%flag_nogj%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp_tmp add flag_nogj  TINYINT DEFAULT 0;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%flag_nogj%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp add flag_nogj  TINYINT DEFAULT 0;", null);
                    }


                    //创建打印模板备份表
                    conn.Execute(@"create table if not exists tb_print_template_bak (
                            id varchar(40) not null,
                            attribute text ,
                            constraint PK_TD_LS_JB_2 primary key (id) 
                            )", null);
                    //创建商品图片映射表
                    conn.Execute(@"create table if not exists tb_sp_pic_name (
                            id varchar(40) not null,
                            picname varchar(40) not null,
                            constraint PK_tb_sp_pic_name_id primary key (id) 
                            )", null);
                    //图片名存储
                    conn.Execute(@"create table if not exists tb_sp_pic_init ( 
                            picname varchar(40) not null
                            )", null);
                    //商品图片备份表
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_sp_pic_bak';", null, null, CommandType.Text)) == 0)
                    {
                        // Both the sqlite_master name lookup and the IF NOT EXISTS guard this
                        // CREATE, and either one alone would make a second run skip it.
                        // tb_sp_pic_bak is keyed on id_sp.
                        conn.Execute(@"create table if not exists tb_sp_pic_bak ( 
						   id_sp varchar(40) not null,
                            pic_path varchar(500),
                            nlast bigint  ,
                            constraint PK_tb_sp_pic_bak_id primary key (id_sp) 
                            )", null);
                    }

                    //添加分段连接字段
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_dzc_address' and sql like '%pp%';", null, null, CommandType.Text)) == 0)
                    {
                        // pp is varchar(100) on tb_dzc_address. Its lookup is a substring test on
                        // the CREATE text, like the rest.
                        conn.Execute(@"alter table tb_dzc_address add pp  varchar(100);", null);
                    }
                    //添加自动删除定时器相关
                    if (Convert.ToInt32(conn.ExecuteScalar(@"SELECT count(1) FROM ts_local where bm ='exec_delete_fordays' ;", null, null, CommandType.Text)) == 0)
                    {
                        // Runs only when ts_local has no exec_delete_fordays row. It stores '1'
                        // there, then makes sure delete_fordays holds 7, inserting the row if
                        // absent or overwriting it if present. Once exec_delete_fordays exists,
                        // later runs skip the whole branch, so a delete_fordays value changed
                        // afterwards is kept.
                        conn.Execute(@"insert into ts_local (bm,value) values('exec_delete_fordays','1')", null);
                        // Looks up delete_fordays only inside this first-run branch.
                        if (Convert.ToInt32(conn.ExecuteScalar(@"SELECT count(1) FROM ts_local where bm ='delete_fordays' ;", null, null, CommandType.Text)) == 0)
                        {
                            // First-time insert of delete_fordays as the text '7'.
                            conn.Execute(@"insert into ts_local (bm,value) values('delete_fordays','7')", null);
                        }
                        else
                        {
                            // Overwrites an existing delete_fordays with 7, in this first pass
                            // only.
                            conn.Execute(@"update ts_local set value = 7 where bm ='delete_fordays'", null);
                        }
                    }

                    //会员增加教练 1.0
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy' and sql like '%id_jbr%';", null, null, CommandType.Text)) == 0)
                    {
                        // DEFAULT null has the same effect as no default: existing tb_hy rows read
                        // NULL for id_jbr.
                        conn.Execute(@"alter table tb_hy add id_jbr varchar(40) DEFAULT null;", null);
                    }
                    // The _tmp twin gets id_jbr under its own lookup.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_tmp' and sql like '%id_jbr%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_tmp add id_jbr varchar(40) DEFAULT null;", null);
                    }

                    //增加商品品牌
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%id_pp%';", null, null, CommandType.Text)) == 0)
                    {
                        // id_pp is varchar(40), added to tb_shopsp and then tb_shopsp_tmp.
                        conn.Execute(@"
                        alter table tb_shopsp add id_pp varchar(40);", null);
                    }

                    // tb_shopsp_tmp half of the id_pp pair.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_tmp' and sql like '%id_pp%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@" 
                        alter table tb_shopsp_tmp add id_pp varchar(40);", null);
                    }

                    // 增加商品序列号表
                    conn.Execute(@" create table if not exists ts_sp_key( 
                                	 id varchar(40) not null,
                                	 sort_id int not null,
                                	 id_sp varchar(40) not null,
                                	 barcode varchar(40)  null,
                                	 key_name varchar(30)  null,
                                     dw varchar(30)  null, 
                                	 rq_create varchar(30)  null,
                                     edit_create varchar(30)  null, 
                                	 constraint PK_TS_SP_KEY primary key(id)  
                                	 )", null);

                    // 增加优惠券的商品总额
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote' and sql like '%sl_shopxl%';", null, null, CommandType.Text)) == 0)
                    {
                        // sl_shopxl is decimal(28,7) on tb_promote and tb_promote_tmp, with no
                        // default.
                        conn.Execute(@" 
                        alter table tb_promote add sl_shopxl decimal (28,7) ;", null);
                    }

                    // The _tmp twin is checked separately here, unlike the bm_djlx step, which
                    // altered both under one lookup.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote_tmp' and sql like '%sl_shopxl%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@" 
                        alter table tb_promote_tmp add sl_shopxl decimal (28,7) ;", null);
                    }

                    // computer_alias is varchar(40) on ts_lszd and ts_lszd_tmp.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_lszd' and sql like '%computer_alias%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table ts_lszd add computer_alias varchar(40) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_lszd_tmp' and sql like '%computer_alias%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table ts_lszd_tmp add computer_alias varchar(40) ;", null);
                    }
                    // Creates a tb_shopsp index on barcode under the name tb_shopsp_barcode, only
                    // if no index with that name exists.
                    conn.Execute(@"CREATE INDEX  if not exists tb_shopsp_barcode ON tb_shopsp('barcode' ASC);", null);
                    // Same for flag_czfs, under the name tb_shopsp_flag_czfs.
                    conn.Execute(@"CREATE INDEX  if not exists tb_shopsp_flag_czfs ON tb_shopsp('flag_czfs' ASC);", null);
                    // bz is varchar(40) on tb_shop and tb_shop_tmp. Its lookup is a substring test
                    // on each table's CREATE text.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shop' and sql like '%bz%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shop add bz varchar(40) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shop_tmp' and sql like '%bz%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shop_tmp add bz varchar(40) ;", null);
                    }
                    // ts_print_template is only altered here, never created, so these two steps
                    // expect it to exist already. FontFamily and id_lang are both varchar(40).
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_print_template' and sql like '%FontFamily%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table ts_print_template add FontFamily varchar(40) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_print_template' and sql like '%id_lang%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table ts_print_template add id_lang varchar(40) ;", null);
                    }

                    //创建会员 储值 折扣码表
                    conn.Execute(@"create table if not exists tb_promote_zkm
( 
id varchar(40) not null primary key,
id_bill varchar(40) null,
id_billmx varchar(40)   null,
zkm varchar(20) null,
sort_id int  null,
day_b datetime null, 
day_e datetime null , 
time_b varchar(8) null, 
time_e varchar(8) null, 
weeks varchar(30)  null, 
days varchar(100) null, 
rule_name nvarchar(200) null,
dh varchar(30) null ,
bm_djlx varchar(20) null,
id_object varchar(40) null, 
style varchar(30) null, 
strategy varchar(30) null, 
result_1 decimal(28, 7) null, 
flag_zsz int null, 
flag_reuse int null, 
id_create varchar(40) null, 
rq_create datetime null , 
flag_delete int null, 
flag_state int null,
rq_lock  varchar(40) null,
id_shop_use varchar(40) null,
rq_use  varchar(40) null,
id_user_use varchar(40) null,
dh_ls varchar(30) null,
id_lszd varchar(40) null, 
nlast bigint null,
printcount int null
)
 ", null);
                    // tb_promote_zkm_tmp repeats tb_promote_zkm's columns, with id as primary key
                    // and every other column nullable.
                    conn.Execute(@"create table if not exists tb_promote_zkm_tmp
( 
id varchar(40) not null primary key,
id_bill varchar(40) null,
id_billmx varchar(40)   null,
zkm varchar(20) null,
sort_id int  null,
day_b datetime null, 
day_e datetime null , 
time_b varchar(8) null, 
time_e varchar(8) null, 
weeks varchar(30)  null, 
days varchar(100) null, 
rule_name nvarchar(200) null,
dh varchar(30) null ,
bm_djlx varchar(20) null,
id_object varchar(40) null, 
style varchar(30) null, 
strategy varchar(30) null, 
result_1 decimal(28, 7) null, 
flag_zsz int null, 
flag_reuse int null, 
id_create varchar(40) null, 
rq_create datetime null , 
flag_delete int null, 
flag_state int null,
rq_lock  varchar(40) null,
id_shop_use varchar(40) null,
rq_use  varchar(40) null,
id_user_use varchar(40) null,
dh_ls varchar(30) null,
id_lszd varchar(40) null, 
nlast bigint null,
printcount int null
)
 ", null);
                    // Registers tb_promote_zkm once, keyed by table_name.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_promote_zkm';", null, null, CommandType.Text)) <= 0)
                    {
                        // Joins the _tmp table on id, with sort_id '400', the same value stored
                        // for tb_print_template's registration.
                        conn.Execute(@"INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) 
                    VALUES ( 'tb_promote_zkm', '折扣码',
                     'select @table.* from @DataBase..tb_promote_zkm as tb_promote_zkm where @table.nlast>@n_last', 
                     '*', 'tb_promote_zkm_tmp', 'tb_promote_zkm.id=tb_promote_zkm_tmp.id', 'tb_promote_zkm', 'tb_promote_zkm', '400' );", null);

                    }

                    //增加采购状态位
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%flag_cgstate%';", null, null, CommandType.Text)) == 0)
                    {
                        // tb_shopsp gets flag_cgstate with DEFAULT 0, while tb_shopsp_tmp gets it
                        // with no default. After the upgrade, old tb_shopsp rows read 0 and old
                        // tb_shopsp_tmp rows read NULL.
                        conn.Execute(@"alter table tb_shopsp add flag_cgstate tinyint default 0;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_tmp' and sql like '%flag_cgstate%';", null, null, CommandType.Text)) == 0)
                    {
                        // The tb_shopsp_tmp half, with no default.
                        conn.Execute(@"alter table tb_shopsp_tmp add flag_cgstate tinyint ;", null);
                    }


                    //创建信息
                    conn.Execute(@"create table if not exists tb_pos_pay_config
                    (
                        id varchar(40) not null,
                            id_shop varchar(40) not null,
                            flag_type tinyint,
                            id_lszd varchar(40) not null,
                            mch_id varchar(100) not null,
                            flag_delete tinyint,
                            id_create varchar(40) not null,
                            rq_create datetime not null,
                            id_edit varchar(40),
                            rq_edit datetime,
                            nlast bigint,
                    	    primary key(id))", null);

                    // tb_pos_pay_config_tmp matches tb_pos_pay_config: id, id_shop, id_lszd,
                    // mch_id, id_create and rq_create are NOT NULL, and id is the primary key.
                    conn.Execute(@"create table if not exists tb_pos_pay_config_tmp
                    (
                        id varchar(40) not null,
                            id_shop varchar(40) not null,
                            flag_type tinyint,
                            id_lszd varchar(40) not null,
                            mch_id varchar(100) not null,
                            flag_delete tinyint,
                            id_create varchar(40) not null,
                            rq_create datetime not null,
                            id_edit varchar(40),
                            rq_edit datetime,
                            nlast bigint,
                    				 primary key(id))", null);
                    // Registers tb_pos_pay_config once, keyed by table_name.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_pos_pay_config';", null, null, CommandType.Text)) <= 0)
                    {
                        // Joins the _tmp table on id, with sort_id '500'.
                        conn.Execute(@" INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) 
                    VALUES ( 'tb_pos_pay_config', 'POS机支付配置',
                     'select @table.* from @DataBase..tb_pos_pay_config as tb_pos_pay_config where @table.nlast>@n_last', 
                     '*', 'tb_pos_pay_config_tmp', 'tb_pos_pay_config.id=tb_pos_pay_config_tmp.id', 'tb_pos_pay_config', 'tb_pos_pay_config', '500' );", null);

                    }

                    // ts_langpack is keyed on id. Its rq_create and rq_edit are VARCHAR(40) text,
                    // not datetime.
                    conn.Execute(@" create table if not exists ts_langpack( 
                                     id VARCHAR(40) NOT NULL, 
                                    language VARCHAR(40),
                                    name  VARCHAR(40),
                                    filename  VARCHAR(40),
                                    flag_type TINYINT,
                                    flag_state TINYINT, 
                                    flag_delete	TINYINT,
                                    id_create VARCHAR(40),
                                    rq_create VARCHAR(40),
                                    id_edit	 VARCHAR(40),
                                    rq_edit  VARCHAR(40),
                                    nlast bigint , 
                                    constraint pk_ts_langpack primary key(id) );", null);
                    // Runs on every call with no guard. It sets mc on every ts_key row whose
                    // funcname is lsqh, and repeating it writes the same value again.
                    conn.Execute(@" update ts_key set mc ='取货' where funcname ='lsqh'", null);

                    // 增加优惠券的会员卡类型
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote' and sql like '%hy_xllx%';", null, null, CommandType.Text)) == 0)
                    {
                        // hy_xllx is int on tb_promote and tb_promote_tmp, each with its own
                        // lookup.
                        conn.Execute(@" alter table tb_promote add hy_xllx int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote_tmp' and sql like '%hy_xllx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@" alter table tb_promote_tmp add hy_xllx int;", null);
                    }

                    //增加添加商品下载条件
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%rq_edit%';", null, null, CommandType.Text)) == 0)
                    {
                        // rq_edit is varchar(30) on tb_shopsp and tb_shopsp_tmp, with no default,
                        // so old rows read NULL.
                        conn.Execute(@"alter table tb_shopsp add rq_edit varchar(30) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp_tmp' and sql like '%rq_edit%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp_tmp add rq_edit varchar(30) ;", null);
                    }


                    //增加不干胶打印，增加以秤代码为条件打印,,相关表
                    conn.Execute(@" create table if not exists ts_autoprintlable_sp( 
                                     id VARCHAR(40) NOT NULL, 
                                     id_sp VARCHAR(40), 
                                    constraint pk_ts_autoprintlable_sp primary key(id));", null);

                    //删除模板打印，后续增加功能，暂时可能会误导用户
                    conn.Execute(@"delete from ts_print_template where id in ('1', '2', '3') and name like '%热敏不干胶标签%'; ", null);
                    //增加商品卡券币销项税、销售价
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_shopsp' and sql like '%tax_rate_out%';", null, null, CommandType.Text)) == 0)
                    {
                        // tax_rate_out is decimal(28, 7) on tb_shopsp and its _tmp twin, using the
                        // same column name as the detail tables in the Pos block.
                        conn.Execute(@"alter table tb_shopsp add tax_rate_out decimal(28, 7);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_shopsp_tmp' and sql like '%tax_rate_out%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp_tmp add tax_rate_out decimal(28, 7);", null);
                    }

                    //口味加料
                    conn.Execute(@"create table if not exists  tb_taste_v2 ( 
        id_shop         varchar(40)    null,
        id              varchar(40)    not null,
        id_taste_group  varchar(40)    not null,
        mc              nvarchar(30)   not null,
        flag_price_type tinyint        not null,
        price           decimal(27, 8) not null,
        sort_id         int            null,
        flag_type       tinyint        null,
        flag_stop       tinyint        not null,
        bz              nvarchar(200)  null,
        id_create       varchar(40)    not null,
        rq_create       datetime       nlastnull ,
        id_edit         varchar(40)    null,
        rq_edit         datetime       null,
        flag_delete     tinyint        not null default(0),
        nlast           bigint      null,
        primary key(id)
    );", null);
                    // price is decimal(27, 8) here, not the decimal(28, 7) used elsewhere; SQLite
                    // gives NUMERIC affinity either way. flag_delete is NOT NULL DEFAULT 0, so an
                    // insert that omits it still succeeds.
                    conn.Execute(@"create table if not exists  tb_taste_v2_tmp ( 
        id_shop         varchar(40)    null,
        id              varchar(40)    not null,
        id_taste_group  varchar(40)    not null,
        mc              nvarchar(30)   not null,
        flag_price_type tinyint        not null,
        price           decimal(27, 8) not null,
        sort_id         int            null,
        flag_type       tinyint        null,
        flag_stop       tinyint        not null,
        bz              nvarchar(200)  null,
        id_create       varchar(40)    not null,
        rq_create       datetime        null ,
        id_edit         varchar(40)    null,
        rq_edit         datetime       null,
        flag_delete     tinyint        not null default(0),
        nlast           bigint      null,
        primary key(id)
    );", null);

                    //口味组
                    conn.Execute(@"create table if not exists  tb_taste_group_v2 ( 
        id            varchar(40)   not null,
        mc            nvarchar(30)  not null,
        flag_multiple tinyint       not null,
        flag_discount tinyint       not null,
        id_shops varchar(40)   not null,
        sort_id       int           null,
        flag_type     tinyint       not null,
        flag_stop     tinyint       not null,
        bz            nvarchar(200) null,
        id_create     varchar(40)   not null,
        rq_create     datetime        null,
        id_edit       varchar(40)   null,
        rq_edit       datetime      null,
        flag_delete   tinyint       not null default(0),
        nlast         bigint     null,
        primary key(id)
    );", null);

                    // flag_multiple, flag_discount, flag_type and flag_stop are NOT NULL without
                    // defaults, so every insert must give them. id_shops is a single varchar(40).
                    conn.Execute(@"create table if not exists  tb_taste_group_v2_tmp ( 
        id            varchar(40)   not null,
        mc            nvarchar(30)  not null,
        flag_multiple tinyint       not null,
        flag_discount tinyint       not null,
     id_shops varchar(40)   not null,
        sort_id       int           null,
        flag_type     tinyint       not null,
        flag_stop     tinyint       not null,
        bz            nvarchar(200) null,
        id_create     varchar(40)   not null,
        rq_create     datetime        null,
        id_edit       varchar(40)   null,
        rq_edit       datetime      null,
        flag_delete   tinyint       not null default(0),
        nlast         bigint     null,
        primary key(id)
    );", null);

                    //商品口味
                    conn.Execute(@"create table if not exists  tb_sp_taste_group_v2 ( 
        id             varchar(40)    not null,
        id_taste_group varchar(40)    not null,
        id_shop        varchar(40)    not null,
        id_kcsp        varchar(40)    not null,
        id_taste       varchar(40)    not null,
        price          decimal(27, 8) not null,
        flag_must      tinyint        not null,
        sort_id        int            null,
        flag_type      tinyint        null,
        flag_stop      tinyint        not null,
        bz             nvarchar(200)  null,
        id_create      varchar(40)    not null,
        rq_create      datetime        null,
        id_edit        varchar(40)    null,
        rq_edit        datetime       null,
        flag_delete    tinyint        not null default(0),
        nlast          bigint      null,
        primary key(id)
    );", null);

                    // Links a taste group and a taste to id_kcsp for one id_shop. All five id
                    // columns are NOT NULL, as are price, flag_must and flag_stop.
                    conn.Execute(@"create table if not exists  tb_sp_taste_group_v2_tmp ( 
        id             varchar(40)    not null,
        id_taste_group varchar(40)    not null,
       id_shop        varchar(40)    not null,
        id_kcsp        varchar(40)    not null,
        id_taste       varchar(40)    not null,
        price          decimal(27, 8) not null,
        flag_must      tinyint        not null,
        sort_id        int            null,
        flag_type      tinyint        null,
        flag_stop      tinyint        not null,
        bz             nvarchar(200)  null,
        id_create      varchar(40)    not null,
        rq_create      datetime        null,
        id_edit        varchar(40)    null,
        rq_edit        datetime       null,
        flag_delete    tinyint        not null default(0),
        nlast          bigint      null,
        primary key(id)
    );", null);

                    //桌台
                    conn.Execute(@"create table if not exists  tb_dinnertable_v2 ( 
        id            varchar(40)   not null,
        sort_id       int           not null,
        mc            varchar(30)   not null,
        id_shop       varchar(40)   not null,
        id_area       varchar(40)   not null,
        rs            int           not null,
        minrs         int           not null,
        maxrs         int           not null,
        flag_stop     tinyint       not null,
        bz            nvarchar(200) null,
        id_create     varchar(40)   null,
        rq_create     datetime      null,
        id_edit       varchar(40)   null,
        rq_edit       datetime      null,
        flag_delete   tinyint       null,
        nlast         bigint     null,
        primary key(id)
    ); ", null);

                    // rs, minrs and maxrs are NOT NULL ints. The schema sets no ordering rule
                    // among them.
                    conn.Execute(@"create table if not exists  tb_dinnertable_v2_tmp ( 
        id            varchar(40)   not null,
        sort_id       int           not null,
        mc            varchar(30)   not null,
        id_shop       varchar(40)   not null,
        id_area       varchar(40)   not null,
        rs            int           not null,
        minrs         int           not null,
        maxrs         int           not null,
        flag_stop     tinyint       not null,
        bz            nvarchar(200) null,
        id_create     varchar(40)   null,
        rq_create     datetime      null,
        id_edit       varchar(40)   null,
        rq_edit       datetime      null,
        flag_delete   tinyint       null,
        nlast         bigint     null,
        primary key(id)
    ); ", null);

                    // dinnerrs, rq_dinner and je_dinner are NOT NULL, so a state row needs them at
                    // insert. flag_delete here is nullable with no default, unlike in the taste
                    // tables.
                    conn.Execute(@"create table if not exists  tb_dinnertable_state_v2 ( 
        id              varchar(40)    not null,
        dinnertable     varchar(40)    null,
        id_shop         varchar(40)    not null,
        dinnerrs        int            not null,
        rq_dinner       datetime       not null,
        je_dinner       decimal(28, 7) not null,
        dh_ls           varchar(30)    null,
        maindinnertable varchar(40)    null,
        flag_state      tinyint        null,
        id_create       varchar(40)    null,
        rq_create       datetime       null,
        id_edit         varchar(40)    null,
        rq_edit         datetime       null,
        nlast           bigint      null,
        flag_delete     tinyint        null,
        id_bill         varchar(40)    null,
        primary key(id)
    ); ", null);

                    // The _tmp twin has the same columns and keys as tb_dinnertable_state_v2.
                    conn.Execute(@"create table if not exists  tb_dinnertable_state_v2_tmp( 
        id              varchar(40)    not null,
        dinnertable     varchar(40)    null,
        id_shop         varchar(40)    not null,
        dinnerrs        int            not null,
        rq_dinner       datetime       not null,
        je_dinner       decimal(28, 7) not null,
        dh_ls           varchar(30)    null,
        maindinnertable varchar(40)    null,
        flag_state      tinyint        null,
        id_create       varchar(40)    null,
        rq_create       datetime       null,
        id_edit         varchar(40)    null,
        rq_edit         datetime       null,
        nlast           bigint      null,
        flag_delete     tinyint        null,
        id_bill         varchar(40)    null,
        primary key(id)
    ); ", null);

                    //桌台区域
                    conn.Execute(@"create table if not exists  tb_dinnerarea_v2 ( 
        id            varchar(40)    not null,
        sort_id       int            not null,
        id_shop       varchar(40)    not null,
        mc            varchar(30)    not null,
        area          decimal(28, 7) not null,
        flag_stop     tinyint        not null,
        bz            nvarchar(200)  null,
        id_create     varchar(40)    null,
        rq_create     datetime       null,
        id_edit       varchar(40)    null,
        rq_edit       datetime       null,
        flag_delete   tinyint        null,
        nlast         bigint      null,
        primary key(id)
    ); ", null);

                    // area is decimal(28, 7) NOT NULL, and id_shop, mc, sort_id and flag_stop are
                    // also required.
                    conn.Execute(@"create table if not exists  tb_dinnerarea_v2_tmp ( 
        id            varchar(40)    not null,
        sort_id       int            not null,
        id_shop       varchar(40)    not null,
        mc            varchar(30)    not null,
        area          decimal(28, 7) not null,
        flag_stop     tinyint        not null,
        bz            nvarchar(200)  null,
        id_create     varchar(40)    null,
        rq_create     datetime       null,
        id_edit       varchar(40)    null,
        rq_edit       datetime       null,
        flag_delete   tinyint        null,
        nlast         bigint      null,
        primary key(id)
    ); ", null);

                    //商品打包费
                    conn.Execute(@"create table if not exists  tb_sp_dabao ( 
        id             varchar(40)    not null,  
         id_shop        varchar(40)    not null,
        id_kcsp        varchar(40)    not null,
        dj_dabao       decimal(27, 8) not null,   
        id_create      varchar(40)    not null,
        rq_create      datetime      null,
        id_edit        varchar(40)    null,
        rq_edit        datetime       null,
        flag_delete    tinyint        not null default(0),
        nlast          bigint      null,
        primary key(id)
				);", null);

                    // dj_dabao is decimal(27, 8) NOT NULL, and flag_delete defaults to 0.
                    conn.Execute(@"create table if not exists  tb_sp_dabao_tmp ( 
        id             varchar(40)    not null,  
        id_shop        varchar(40)    not null,
        id_kcsp        varchar(40)    not null,
        dj_dabao       decimal(27, 8) not null,   
        id_create      varchar(40)    not null,
        rq_create      datetime      null,
        id_edit        varchar(40)    null,
        rq_edit        datetime       null,
        flag_delete    tinyint        not null default(0),
        nlast          bigint      null,
        primary key(id)
				);", null);

                    // The six registrations below each check table_name first and insert once.
                    // Their sort_id values climb from '600' to '1100' in steps of 100, in the
                    // order written.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_taste_v2';", null, null, CommandType.Text)) <= 0)
                    {
                        // tb_taste_v2 joins its _tmp table on id, with sort_id '600'.
                        conn.Execute(@"INSERT INTO ts_project_receive(table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES('tb_taste_v2', '口味加料', 'select @table.* from @DataBase..tb_taste_v2 as tb_taste_v2 where @table.nlast>@n_last', '*', 'tb_taste_v2_tmp', 'tb_taste_v2.id=tb_taste_v2_tmp.id', 'tb_taste_v2', 'tb_taste_v2', '600')", null);

                    }

                    // tb_taste_group_v2, with sort_id '700'.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_taste_group_v2';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"INSERT INTO ts_project_receive(table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES('tb_taste_group_v2', '口味组', 'select @table.* from @DataBase..tb_taste_group_v2 as tb_taste_group_v2 where @table.nlast>@n_last', '*', 'tb_taste_group_v2_tmp', 'tb_taste_group_v2.id=tb_taste_group_v2_tmp.id', 'tb_taste_group_v2', 'tb_taste_group_v2', '700')", null);

                    }
                    // tb_sp_taste_group_v2, with sort_id '800'.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_sp_taste_group_v2';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"INSERT INTO ts_project_receive(table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES('tb_sp_taste_group_v2', '商品口味', 'select @table.* from @DataBase..tb_sp_taste_group_v2 as tb_sp_taste_group_v2 where @table.nlast>@n_last', '*', 'tb_sp_taste_group_v2_tmp', 'tb_sp_taste_group_v2.id=tb_sp_taste_group_v2_tmp.id', 'tb_sp_taste_group_v2', 'tb_sp_taste_group_v2', '800')", null);

                    }

                    // tb_dinnertable_v2, with sort_id '900'.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_dinnertable_v2';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"INSERT INTO ts_project_receive(table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES('tb_dinnertable_v2', '桌台', 'select @table.* from @DataBase..tb_dinnertable_v2 as tb_dinnertable_v2 where @table.nlast>@n_last', '*', 'tb_dinnertable_v2_tmp', 'tb_dinnertable_v2.id=tb_dinnertable_v2_tmp.id', 'tb_dinnertable_v2', 'tb_dinnertable_v2', '900')", null);

                    }

                    // tb_dinnertable_state_v2, with sort_id '1000'.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_dinnertable_state_v2';", null, null, CommandType.Text)) <= 0)
                    {
                        // im_filter puts the _tmp side first. Equality is symmetric, so it joins
                        // the same rows as an id=id filter written the other way round.
                        conn.Execute(@"INSERT INTO ts_project_receive(table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES('tb_dinnertable_state_v2', '桌台状态', 'select @table.* from @DataBase..tb_dinnertable_state_v2 as tb_dinnertable_state_v2 where @table.nlast>@n_last', '*', 'tb_dinnertable_state_v2_tmp', 'tb_dinnertable_state_v2_tmp.id=tb_dinnertable_state_v2.id', 'tb_dinnertable_state_v2', 'tb_dinnertable_state_v2', '1000')", null);

                    }

                    // tb_sp_dabao, with sort_id '1100' and the same _tmp-first filter form.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from ts_project_receive where table_name='tb_sp_dabao';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@"INSERT INTO ts_project_receive(table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id) VALUES('tb_sp_dabao', '打包费', 'select @table.* from @DataBase..tb_sp_dabao as tb_sp_dabao where @table.nlast>@n_last', '*', 'tb_sp_dabao_tmp', 'tb_sp_dabao_tmp.id=tb_sp_dabao.id', 'tb_sp_dabao', 'tb_sp_dabao', '1100')", null);

                    }

                    #region 是否显示打印延时提示信息
                    // Stores the time of the first run that finds no printdelay_updateversiondate
                    // row. Later runs find the row and leave the stored time alone.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"SELECT count(1) FROM ts_local where bm ='printdelay_updateversiondate' ;", null, null, CommandType.Text)) == 0)
                    {
                        // DateTime.Now is local time, and the yyyy-MM-dd HH:mm:ss format gives the
                        // same text shape as SQLite's datetime('now', 'localtime') defaults used
                        // for rq_create elsewhere.
                        conn.Execute(@"insert into ts_local (bm,value) values('printdelay_updateversiondate','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')", null);
                    }
                    #endregion

                }, BaseBLL.dbType);
                #endregion

                #region Server
                // Runs against the database that FlagDbType.Server selects. It repeats many
                // lsqt-block steps, mostly on base tables without their _tmp twins. If this block
                // and an earlier one reach the same database, the guards make the second pass skip
                // what the first already did.
                Transaction((conn, tran) =>
                {
                    // The same five tb_pay flags as in the lsqt block, checked here against the
                    // Server database's tb_pay.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_notk%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_notk int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_cz%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_cz int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_system%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_system int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_nojf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_nojf int;", null);
                    }

                    // flag_tqx closes the tb_pay flags. No tb_pay_tmp steps appear in this block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_pay' and sql like '%flag_tqx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_pay add flag_tqx int;", null);
                    }
                    // flag_noprintzl and flag_noczkpay go onto tb_spfl only.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl' and sql like '%flag_noprintzl%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl add flag_noprintzl int;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl' and sql like '%flag_noczkpay%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl add flag_noczkpay int;", null);
                    }
                    //创建打印模板表
                    conn.Execute(@"create table if not exists [tb_print_template](
                         [id] [VARCHAR](40) NOT NULL,
                         [id_masteruser] [VARCHAR](40) NOT NULL,
                         [name] [NVARCHAR](40) NULL,
                         [size] [NVARCHAR](40) NULL,
                         [attribute] text NULL,
                         [design_component] text NULL,
                         [ref_id] [VARCHAR](40) NULL,
                         [style] [NVARCHAR](100) NULL,
                         [port] [NVARCHAR](100) NULL,
                         [param] [NVARCHAR](100) NULL,
                         [printname] [NVARCHAR](100) NULL,
                         [count] [INT] NULL,
                         [blank] [INT] NULL,
                         [sleep] [INT] NULL,
                         [width] [INT] NULL,
                         [height] [INT] NULL,
                         [type] [INT] NULL,
                         [rq_create] [DATETIME] NOT NULL DEFAULT (GETDATE()),
                         [flag_delete] [TINYINT] NULL DEFAULT ((0)),
                         [nlast] [bigint] NOT NULL,
                         [custom_component] [NVARCHAR](100) NULL,
                         CONSTRAINT [pk_tb_print_template] PRIMARY KEY (id));", null);

                    //tb_hy_feature已添加
                    conn.Execute(@"   
                 create table if not exists  tb_hy_feature (id_masteruser varchar(40) NOT NULL,
                 	id varchar(40) NOT NULL,
                 	id_hy varchar(40)  NULL,
                 	feature text  NULL,
                 	pic_path text NULL,
                 	flag_delete tinyint  NULL,
                 	rq_create datetime  NULL,
                 	id_create varchar(40) NOT NULL,
                 	rq_edit datetime NULL,
                 	id_edit varchar(40) NULL,
                 	nlast bigint  NULL,constraint PK_TB_HOTSHOPSP primary key (id))", null);
                    // Here id is NOT NULL in both feature tables, unlike the lsqt block's version.
                    // Because of IF NOT EXISTS, whichever CREATE runs first on a database sets the
                    // column rules.
                    conn.Execute(@"   
                 create table if not exists  tb_hy_feature_tmp (id_masteruser varchar(40) NOT NULL,
                 	id varchar(40) NOT NULL,
                 	id_hy varchar(40)  NULL,
                 	feature text  NULL,
                 	pic_path text NULL,
                 	flag_delete tinyint  NULL,
                 	rq_create datetime  NULL,
                 	id_create varchar(40) NOT NULL,
                 	rq_edit datetime NULL,
                 	id_edit varchar(40) NULL,
                 	nlast bigint  NULL,constraint PK_TB_HOTSHOPSP primary key (id))", null);
                    // tb_hy_timecard_tmp is created with flag_nosale already in its column list.
                    // On a fresh database the flag_nosale lookup for this table finds it and that
                    // ALTER is skipped; only id_shop still needs an ALTER.
                    conn.Execute(@"   
                 create table if not exists  tb_hy_timecard_tmp (  
								  id varchar(40) NOT NULL,	
									mc varchar(40)  NULL,
									sort_id	int NULL,
									id_sp	varchar(40)  NULL,
									dj_xs	decimal(28,7),
									times	int NULL,
									flag_use	tinyint NULL,
									use_ts	int NULL,
									day_b	varchar(30)  NULL,
									day_e	varchar(30)  NULL,
									rq_create	varchar(30)  NULL,
									flag_delete	tinyint null,
									nlast	bigint,
									flag_nosale int,
									constraint PK_TB_HOTSHOPSP primary key (id))", null);
                    // tb_hy_timecard itself is only altered, never created, in this block, so
                    // these steps expect it to exist.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_timecard' and sql like '%flag_nosale%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_timecard add flag_nosale int;", null);
                    }
                    // Trace: after the CREATE just above on a new database, the stored text
                    // contains flag_nosale, count is 1, and no ALTER runs.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_timecard_tmp' and sql like '%flag_nosale%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_timecard_tmp add flag_nosale int;", null);
                    }
                    // id_shop is absent from the CREATE above, so it is added here to both
                    // timecard tables when missing.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_timecard' and sql like '%id_shop%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_timecard add id_shop varchar(40);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy_timecard_tmp' and sql like '%id_shop%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy_timecard_tmp add id_shop varchar(40);", null);
                    }
                    // dj_ls_min on tb_shopsp, without the _tmp twin that the lsqt block also
                    // alters.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_shopsp' and sql like '%dj_ls_min%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp add dj_ls_min decimal(28, 7);", null);
                    }
                    // je_cx with DEFAULT 0, so existing tb_hy_jfrule rows read 0.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_hy_jfrule' and sql like '%je_cx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"ALTER TABLE tb_hy_jfrule ADD je_cx DECIMAL(28,7) NULL Default 0;", null);
                    }

                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_spfl' and sql like '%flag_shop_notupdatedj%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_spfl add flag_shop_notupdatedj int;", null);
                    }

                    // openid and nickname on tb_hy only, in this block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy' and sql like '%openid%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy add openid varchar(40);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy' and sql like '%nickname%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy add nickname varchar(60);", null);
                    }
                    // flag_jezf and year_jezf with DEFAULT 0 on tb_hyfl only.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hyfl' and sql like '%flag_jezf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hyfl add flag_jezf int DEFAULT 0;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hyfl' and sql like '%year_jezf%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hyfl add year_jezf decimal(28, 7) DEFAULT 0;", null);
                    }

                    // qxm on tb_user only.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_user' and sql like '%qxm%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_user add qxm varchar(40);", null);
                    }

                    // The same shyjpos check as in the lsqt block, but here only tb_shopsp is
                    // altered and no tb_promote index is made.
                    if (Process.GetCurrentProcess().ProcessName == "shyjpos")
                    {
                        // Gated on dh_tj exactly as before, so the nine columns are added together
                        // or not at all.
                        if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%dh_tj%';", null, null, CommandType.Text)) == 0)
                        {
                            // The defaults match the lsqt block: 0 for the price columns and
                            // flag_tj, none for the rq_ columns.
                            conn.Execute(@"alter table tb_shopsp add dj_hy1 decimal(28 , 7) DEFAULT 0;", null);
                            conn.Execute(@"alter table tb_shopsp add dj_tj decimal(28 , 7) DEFAULT 0;", null);
                            conn.Execute(@"alter table tb_shopsp add rq_tj_b varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp add rq_tj_e varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp add dj_tj_hy decimal(28 , 7) DEFAULT 0;", null);
                            conn.Execute(@"alter table tb_shopsp add rq_tj_hy_b varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp add rq_tj_hy_e varchar(30);", null);
                            conn.Execute(@"alter table tb_shopsp add flag_tj int DEFAULT 0;", null);
                            // dh_tj is again the last column added, and it is the one the guard
                            // looks for.
                            conn.Execute(@"alter table tb_shopsp add dh_tj varchar(30) DEFAULT '';", null);
                        }
                    }

                    // dj_ls_zd DEFAULT 0 on tb_shopsp.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%dj_ls_zd%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp add dj_ls_zd decimal(28, 7) DEFAULT 0;", null);
                    }

                    // flag_nogj TINYINT DEFAULT 0 on tb_shopsp.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%flag_nogj%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp add flag_nogj  TINYINT DEFAULT 0;", null);
                    }
                    // id_jbr on tb_hy, DEFAULT null.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_hy' and sql like '%id_jbr%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_hy add id_jbr varchar(40) DEFAULT null;", null);
                    }
                    #region pos
                    // je_fy_ps DEFAULT 0 on td_ls_1 in the Server database, so its old rows read
                    // 0.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_fy_ps%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_1 add  je_fy_ps decimal(28, 7) DEFAULT 0; ", null);
                    }
                    #endregion
                    //增加品牌管理(商品品牌表修改、营销信息sl_shopxl 会员卡类型增加hy_xllx) 
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%id_pp%';", null, null, CommandType.Text)) == 0)
                    {
                        // id_pp on tb_shopsp only.
                        conn.Execute(@"
                        alter table tb_shopsp add id_pp varchar(40); ", null);
                    }
                    // sl_shopxl on tb_promote only.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote' and sql like '%sl_shopxl%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@" 
                        alter table tb_promote add sl_shopxl decimal (28,7) ;", null);
                    }
                    // hy_xllx on tb_promote only.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_promote' and sql like '%hy_xllx%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@" alter table tb_promote add hy_xllx int;", null);
                    }
                    //改良电子秤 店铺设置安配置批量上传功能的支持电子秤设置上传基础数据
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='ts_lszd' and sql like '%computer_alias%';", null, null, CommandType.Text)) == 0)
                    {
                        // computer_alias on ts_lszd only.
                        conn.Execute(@"alter table ts_lszd add computer_alias varchar(40) ;", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shop' and sql like '%bz%';", null, null, CommandType.Text)) == 0)
                    {
                        // bz on tb_shop only.
                        conn.Execute(@"alter table tb_shop add bz varchar(40) ;", null);
                    }



                    //创建会员 储值 折扣码表
                    conn.Execute(@"create table if not exists tb_promote_zkm
( 
id varchar(40) not null primary key,
id_bill varchar(40) null,
id_billmx varchar(40)   null,
zkm varchar(20) null,
sort_id int  null,
day_b datetime null, 
day_e datetime null , 
time_b varchar(8) null, 
time_e varchar(8) null, 
weeks varchar(30)  null, 
days varchar(100) null, 
rule_name nvarchar(200) null,
dh varchar(30) null ,
bm_djlx varchar(20) null,
id_object varchar(40) null, 
style varchar(30) null, 
strategy varchar(30) null, 
result_1 decimal(28, 7) null, 
flag_zsz int null, 
flag_reuse int null, 
id_create varchar(40) null, 
rq_create datetime null , 
flag_delete int null, 
flag_state int null,
nlast bigint null,
printcount int null
)
 ", null);

                    //增加采购状态位
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%flag_cgstate%';", null, null, CommandType.Text)) == 0)
                    {
                        // Here flag_cgstate is added to tb_shopsp without a default, unlike the
                        // DEFAULT 0 version in the lsqt block. On a database reached by both
                        // blocks, whichever ALTER runs first decides the column's default.
                        conn.Execute(@"alter table tb_shopsp add flag_cgstate tinyint ;", null);
                    }


                    //创建信息
                    conn.Execute(@"create table if not exists tb_pos_pay_config
                    (
                        id varchar(40) not null,
                            id_shop varchar(40) not null,
                            flag_type tinyint,
                            id_lszd varchar(40) not null,
                            mch_id varchar(100) not null,
                            flag_delete tinyint,
                            id_create varchar(40) not null,
                            rq_create datetime not null,
                            id_edit varchar(40),
                            rq_edit datetime,
                            nlast bigint,
                    		primary key(id))", null);

                    // rq_edit on tb_shopsp, varchar(30).
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='tb_shopsp' and sql like '%rq_edit%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp add rq_edit varchar(30) ;", null);
                    }
                    // dh_msf and dh_pay_msf on td_ls_sk, as in the Pos block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_sk' and sql like '%dh_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_sk add dh_msf  varchar(40);", null);
                    }
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_sk' and sql like '%dh_pay_msf%';", null, null, CommandType.Text)) <= 0)
                    {
                        conn.Execute(@" alter table td_ls_sk add dh_pay_msf  varchar(40);", null);
                    }
                    // tax_rate_out on tb_shopsp, then the tax pair on td_ls_2.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'tb_shopsp' and sql like '%tax_rate_out%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table tb_shopsp add tax_rate_out decimal(28, 7);", null);
                    }
                    // tax_rate_out on td_ls_2, decimal(28, 7) with no default.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_ls_2' and sql like '%tax_rate_out%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add tax_rate_out decimal(28, 7);", null);
                    }
                    // je_tax on td_ls_2, completing the pair.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name = 'td_ls_2' and sql like '%je_tax%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add je_tax decimal(28, 7);", null);
                    }

                    //口味加料
                    conn.Execute(@"create table if not exists  tb_taste_v2 ( 
        id_shop         varchar(40)    null,
        id              varchar(40)    not null,
        id_taste_group  varchar(40)    not null,
        mc              nvarchar(30)   not null,
        flag_price_type tinyint        not null,
        price           decimal(27, 8) not null,
        sort_id         int            null,
        flag_type       tinyint        null,
        flag_stop       tinyint        not null,
        bz              nvarchar(200)  null,
        id_create       varchar(40)    not null,
        rq_create       datetime        null ,
        id_edit         varchar(40)    null,
        rq_edit         datetime       null,
        flag_delete     tinyint        not null default(0),
        nlast           bigint      null,
        primary key(id)
    );", null);

                    //口味组
                    conn.Execute(@"create table if not exists  tb_taste_group_v2 ( 
        id            varchar(40)   not null,
        mc            nvarchar(30)  not null,
        flag_multiple tinyint       not null,
        flag_discount tinyint       not null,
        id_shops varchar(40)   not null,
        sort_id       int           null,
        flag_type     tinyint       not null,
        flag_stop     tinyint       not null,
        bz            nvarchar(200) null,
        id_create     varchar(40)   not null,
        rq_create     datetime        null,
        id_edit       varchar(40)   null,
        rq_edit       datetime      null,
        flag_delete   tinyint       not null default(0),
        nlast         bigint     null,
        primary key(id)
    );", null);

                    //商品口味
                    conn.Execute(@"create table if not exists  tb_sp_taste_group_v2 ( 
        id             varchar(40)    not null,
        id_taste_group varchar(40)    not null,
        id_shop        varchar(40)    not null,
        id_kcsp        varchar(40)    not null,
        id_taste       varchar(40)    not null,
        price          decimal(27, 8) not null,
        flag_must      tinyint        not null,
        sort_id        int            null,
        flag_type      tinyint        null,
        flag_stop      tinyint        not null,
        bz             nvarchar(200)  null,
        id_create      varchar(40)    not null,
        rq_create      datetime        null,
        id_edit        varchar(40)    null,
        rq_edit        datetime       null,
        flag_delete    tinyint        not null default(0),
        nlast          bigint      null,
        primary key(id)
    );", null);

                    //桌台
                    conn.Execute(@"create table if not exists  tb_dinnertable_v2 ( 
        id            varchar(40)   not null,
        sort_id       int           not null,
        mc            varchar(30)   not null,
        id_shop       varchar(40)   not null,
        id_area       varchar(40)   not null,
        rs            int           not null,
        minrs         int           not null,
        maxrs         int           not null,
        flag_stop     tinyint       not null,
        bz            nvarchar(200) null,
        id_create     varchar(40)   null,
        rq_create     datetime      null,
        id_edit       varchar(40)   null,
        rq_edit       datetime      null,
        flag_delete   tinyint       null,
        nlast         bigint     null,
        primary key(id)
    ); ", null);

                    // Same columns and keys as tb_dinnertable_state_v2 in the lsqt block.
                    conn.Execute(@"create table if not exists  tb_dinnertable_state_v2 ( 
        id              varchar(40)    not null,
        dinnertable     varchar(40)    null,
        id_shop         varchar(40)    not null,
        dinnerrs        int            not null,
        rq_dinner       datetime       not null,
        je_dinner       decimal(28, 7) not null,
        dh_ls           varchar(30)    null,
        maindinnertable varchar(40)    null,
        flag_state      tinyint        null,
        id_create       varchar(40)    null,
        rq_create       datetime       null,
        id_edit         varchar(40)    null,
        rq_edit         datetime       null,
        nlast           bigint      null,
        flag_delete     tinyint        null,
        id_bill         varchar(40)    null,
        primary key(id)
    ); ", null);

                    //桌台区域
                    conn.Execute(@"create table if not exists  tb_dinnerarea_v2 ( 
        id            varchar(40)    not null,
        sort_id       int            not null,
        id_shop       varchar(40)    not null,
        mc            varchar(30)    not null,
        area          decimal(28, 7) not null,
        flag_stop     tinyint        not null,
        bz            nvarchar(200)  null,
        id_create     varchar(40)    null,
        rq_create     datetime       null,
        id_edit       varchar(40)    null,
        rq_edit       datetime       null,
        flag_delete   tinyint        null,
        nlast         bigint      null,
        primary key(id)
    ); ", null);

                    //商品打包费
                    conn.Execute(@"create table if not exists  tb_sp_dabao ( 
        id             varchar(40)    not null,  
        id_shop        varchar(40)    not null,
        id_kcsp        varchar(40)    not null,
        dj_dabao       decimal(27, 8) not null,   
        id_create      varchar(40)    not null,
        rq_create      datetime       null,
        id_edit        varchar(40)    null,
        rq_edit        datetime       null,
        flag_delete    tinyint        not null default(0),
        nlast          bigint         null,
        primary key(id)
				);", null);

                    // je_dabao_total on td_ls_1, then the taste, dj_dabao and je_dabao trio on
                    // td_ls_2, mirroring the Pos block for these two tables.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_1' and sql like '%je_dabao_total%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_1 add  je_dabao_total decimal(28, 7);", null);
                    }
                    // taste is varchar(200) with no default.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2' and sql like '%taste%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add  taste varchar(200);", null);
                    }
                    // dj_dabao is decimal(28, 7).
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2' and sql like '%dj_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add  dj_dabao decimal(28, 7);", null);
                    }
                    // je_dabao is the last step of the Server block.
                    if (Convert.ToInt32(conn.ExecuteScalar(@"select count(0) from sqlite_master where name='td_ls_2' and sql like '%je_dabao%';", null, null, CommandType.Text)) == 0)
                    {
                        conn.Execute(@"alter table td_ls_2 add  je_dabao decimal(28, 7);", null);
                    }
                }, FlagDbType.Server);

                #endregion

                #region All
                // The All block's lambda contains no statements, so it makes no schema change of
                // its own.
                Transaction((conn, tran) =>
                {
                }, FlagDbType.All);
                #endregion
            }
            catch (Exception ex)
            {
                // Only ex.Message is written to the log, not the stack trace. Update then returns
                // normally without rethrowing.
                BaseBLL.Log.Error("自动升级脚本出错" + ex.Message);
            }
        }
    }
}
