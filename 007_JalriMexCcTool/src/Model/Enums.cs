/*
 * Collects the program's enums as nested types of Enums, so code refers to them as
 * Enums.PriceFlow, Enums.ScaleModel and so on. Several carry a Description attribute holding
 * display text. Some members have explicit numeric values, and others take the previous value plus
 * one. Because the names DBType, DBTYPE and DbType differ only in case, each reference needs the
 * exact spelling.
 */
using System;
using System.ComponentModel;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// Enums is an ordinary class used only as a container, so the enums declared inside it are
    /// reached through its name.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// 价签流水类型
        /// </summary>
        public enum PriceFlow
        {
            /// <summary>
            /// Default is value 0, the value an unassigned PriceFlow field holds. Its Description
            /// is a single dash.
            /// </summary>
            [Description("-")]
            Default,
            /// <summary>
            /// 店内价签系统下发
            /// </summary>
            [Description("价签系统")]
            ESLSys,
            /// <summary>
            /// 盘存同步
            /// </summary>
            [Description("自动同步")]
            AutoAsync,
            /// <summary>
            /// 秤上捞商品
            /// </summary>
            [Description("秤上捞商品")]
            Scoop,
            /// <summary>
            /// 本机恢复价格
            /// </summary>
            [Description("本机恢复价格")]
            Recover,
            /// <summary>
            /// 传秤
            /// </summary>
            [Description("传秤")]
            Scale
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public enum BILLTYPE
        {
            /// <summary>
            /// 调价单
            /// </summary>
            [Description("调价单")]
            BTNTJD,
            /// <summary>
            /// 促销单
            /// </summary>
            [Description("特价单")]
            BTNCXD,
        }

        /// <summary>
        /// Flags with values 1, 2 and 4, so values can be joined; DLL|CYVIBEX is 5.
        /// </summary>
        [Flags]
        public enum PTYPE
        {
            /// <summary>
            /// 传秤
            /// </summary>
            [Description("星桥®传秤工具")]
            DLL = 1,
            /// <summary>
            /// 传秤
            /// </summary>
            [Description("远山®电子价签及传秤同步工具")]
            BSJ = 2,
            /// <summary>
            /// 传秤
            /// </summary>
            [Description("青禾®电子价签及传秤同步工具")]
            CYVIBEX = 4
        }

        /// <summary>
        /// CYVIBEX keeps the same value 4 as in PTYPE, so a cast between the two keeps its meaning.
        /// LHY is 8.
        /// </summary>
        [Flags]
        public enum PNAME
        {
            /// <summary>
            /// 未定，下次从配置文件读取
            /// </summary>
            NORMAL = 0,
            /// <summary>
            /// 传秤
            /// </summary>
            [Description("青禾®电子价签及传秤同步工具")]
            CYVIBEX = 4,

            /// <summary>
            /// LHY is 8, a bit that sits apart from CYVIBEX's 4, so LHY|CYVIBEX is 12. NORMAL is 0,
            /// so HasFlag(NORMAL) is true for every value.
            /// </summary>
            [Description("明川®电子价签及传秤同步工具")]
            LHY = 8
        }

        public enum Theme
        {
            /// <summary>
            /// Default is 0 and Green is 1.
            /// </summary>
            Default,
            Green
        }

        //枚举DBType
        public enum DBType
        {
            /// <summary>
            /// DBType (capital B and T) is a separate enum from DBTYPE and DbType further down.
            /// Default is 0, and SQLITE through ODBC are 1 to 4.
            /// </summary>
            Default,
            SQLITE,
            MYSQL,
            MSSQL,
            ODBC
        }

        /// <summary>
        /// 错误级别,值越大，错误越严重
        /// </summary>
        public enum ErrorLevel
        {
            /// <summary>
            /// The values run from NotLogin 0 to Setting 7 in declaration order, so NoCC is 6 and
            /// Setting is 7. Any numeric comparison between levels depends on this order, and
            /// inserting a member shifts every value after it.
            /// </summary>
            NotLogin,
            Alert,
            Question,
            Warning,
            Error,
            Drump,
            /// <summary>
            /// 未开通传秤
            /// </summary>
            NoCC,
            /// <summary>
            /// 需要设置
            /// </summary>
            Setting
        }

        /// <summary>
        /// 语言
        /// </summary>
        public enum MultiLang
        {
            /// <summary>
            /// 简体中文
            /// </summary>
            [Description("简体中文")]
            zh_cn = 1,
            /// <summary>
            /// 英语(美国)
            /// </summary>
            [Description("English")]
            en_us = 3,
        }

        /// <summary>
        /// 电子秤品牌
        /// </summary>
        public enum TldScaleType
        {
            /// <summary>
            /// Unknown is 0 with an empty Description. Only Unknown, tld8442 and tldUnknown carry a
            /// Description attribute.
            /// </summary>
            [Description("")]
            Unknown,
            /// <summary>
            /// 8442
            /// </summary>
            [Description("8442")]
            tld8442,
            /// <summary>
            /// The members from here down take implicit values, so tldBlackEagle is 2 and
            /// tldUnknown, the last, is 16.
            /// </summary>
            tldBlackEagle,
            tldbCom,
            tldbPro,
            tldApollo,
            tldbTwin,
            tldbHigh,
            tldi15,
            tldRL00,
            tldbMobile,
            tldbDrive,
            tldbPlus,
            tldFreshBase,
            tldEtica,
            [Description("未知")]
            tldUnknown
        }
        public enum ScaleModel
        {
            /// <summary>
            /// CY is 0 and DH is 1. Members after an explicit value continue from it, so YS follows
            /// SH = 8 and becomes 9. Value 3 is not used by any member.
            /// </summary>
            [Description("星桥AI秤")]
            CY,
            [Description("大华新版")]
            DH,
            /// <summary>
            /// DHEN is placed second but has the explicit value 12, so declaration order does not
            /// match numeric order in this enum.
            /// </summary>
            [Description("大华英文版")]
            DHEN = 12,
            [Description("顶尖")]
            DJ = 2,
            [Description("托利多新版")]
            TLDNew = 7,
            [Description("寺冈80/100/110")]
            SM110 = 4,
            [Description("寺冈110N")]
            SM110N = 5,
            [Description("寺冈120")]
            SM120 = 6,
            [Description("数衡")]
            SH = 8,
            [Description("友声")]
            YS,
            [Description("容大")]
            RD = 10,
            [Description("辉宏")]
            HH = 11,

        }
            /// <summary>
        /// 商品来源文件类型
        /// </summary>
        public enum DBTYPE
        {
            /// <summary>
            /// TEXT, FILE and EXCEL are 0, 1 and 2. This enum is distinct from DbType, which has
            /// its own TEXT, FILE and EXCEL at 10, 9 and 8.
            /// </summary>
            TEXT,
            FILE,
            EXCEL
        }

        /// <summary>
        /// 商品来源（电子秤导出文件、Excel、数据库），名称对应 Tb_Shopsp_[名称]BLL
        /// </summary>
        public enum ScaleType
        {
            /// <summary>
            /// Values run from Aclas 0 to InnerText 13 in declaration order.
            /// </summary>
            [Description("顶尖")]
            Aclas,
            [Description("顶尖新版")]
            AclasNew,
            [Description("碧彩")]
            Bizerba,
            [Description("大华")]
            Dh,
            [Description("寺冈80/90")]
            Digi8090,
            [Description("寺冈100/110")]
            Digi100110,
            [Description("寺冈120")]
            Digi120,
            [Description("石田")]
            Ishida,
            [Description("托利多")]
            MettlerToledo,
            [Description("托利多新版")]
            MettlerToledoNew,
            [Description("星桥")]
            CYVIBEX,
            [Description("数据库")]
            Database,
            [Description("Excel")]
            Excel,
            [Description("文本")]
            InnerText
        }

        /// <summary>
        /// 数据库类型
        /// </summary>
        public enum DbType
        {
            /// <summary>
            /// MSSQL is 0 here but 3 in DBType, so the two enums cannot be cast into each other and
            /// keep their meaning.
            /// </summary>
            MSSQL,
            MYSQL,
            ORACLE,
            SQLITE,
            FIREBIRD,
            ODBC,
            DSN,
            API,
            EXCEL,
            FILE,
            TEXT
        }

        /// <summary>
        /// 商品类型：普通、称重、计件
        /// </summary>
        public enum FunType
        {
            /// <summary>
            /// INT_PT, INT_CZ and INT_BJ are 0, 1 and 2.
            /// </summary>
            INT_PT,
            INT_CZ,
            INT_BJ
        }

        public enum DeletedFlag
        {
            /// <summary>
            /// No is 0 and Yes is 1, matching 0/1 int flags when cast.
            /// </summary>
            No,
            Yes
        }

        public enum ValidFlag
        {
            /// <summary>
            /// Invalid is 0, so an unassigned ValidFlag reads as Invalid.
            /// </summary>
            Invalid,
            Valid
        }
    }
}
