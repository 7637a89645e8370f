/*
 * Plain data types shared by the tool. There is a supplier row mapped to table tb_gys, small
 * name/code pairs for grids, rows and saved sets of filter conditions, and paging requests and
 * results. A family of SqlBaseCondition subclasses each fixes its SQL operator in the constructor
 * and keeps the operand values for whatever builds the WHERE clause. The PLU struct is laid out
 * for passing to native scale driver code, so its field order and sizes form part of that
 * interface.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// 供应商
    /// </summary>
    [Serializable]
    [Table("tb_gys")]
    public class Tb_Gys
    {
        /// <summary>
        /// The Property attribute with IsPrimary marks id as the key column of tb_gys.
        /// </summary>
        [Property(IsPrimary = true)]
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string id_gysfl { get; set; }
        public string companytel { get; set; }
        public string zjm { get; set; }
        public string tel { get; set; }
        public string lxr { get; set; }
        public string email { get; set; }
        public string zipcode { get; set; }
        public string address { get; set; }
        public int flag_state { get; set; }
        public string bz { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        public int flag_delete { get; set; }
        public long nlast { get; set; }
        public string id_shop { get; set; }
    }

    /// <summary>
    /// 发送日志的邮箱账号
    /// </summary>
    public class EmailModel
    {
        public string Name { get; set; }
        public string Pwd { get; set; }
    }

    /// <summary>
    /// 价签平台门店
    /// </summary>
    public class ThirdShop
    {
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public int flag_master { get; set; }
        public int flag_state { get; set; }
    }

    /// <summary>
    /// Generic two-string pair. FrmGroups and FrmLogs bind lists of it directly to grids, so the
    /// grid columns are named "bm" and "mc" after these properties.
    /// </summary>
    public class KeyValue
    {
        public string bm { get; set; }
        public string mc { get; set; }
    }

    /// <summary>
    /// 筛选条件的一行
    /// </summary>
    public class DataFilter
    {
        public string Id { get; set; }
        public string Left { get; set; }
        public string Name { get; set; }
        public string Condition { get; set; }
        /// <summary>
        /// This is the only property here whose Property attribute sets a Name.
        /// ReflectUtil.GetModelAttribute skips properties without a named attribute, so it returns
        /// just Value for this type.
        /// </summary>
        [Property(Name = "查询值", Width = 140, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string Value { get; set; }
        public string Right { get; set; }
        public string Between { get; set; }
    }

    /// <summary>
    /// 保存的筛选方案
    /// </summary>
    public class DataFilterList
    {
        public string Name { get; set; }
        /// <summary>
        /// Typed as object, so the saved filter rows can be stored in any shape the caller chooses.
        /// </summary>
        public object Data { get; set; }
    }

    #region 分页

    /// <summary>
    /// Request for one page of a query. Every field has a usable default except the table or SQL
    /// source.
    /// </summary>
    public class PageParameters
    {
        public int PageIndex { get; set; }
        /// <summary>
        /// Ten rows per page unless the caller sets another size.
        /// </summary>
        public int PageSize { get; set; } = 10;
        public string OrderBy { get; set; }
        /// <summary>
        /// The key column defaults to "id", which matches the primary key naming of the mapped
        /// tables such as Tb_Gys.
        /// </summary>
        public string KeyFiled { get; set; } = "id";
        public string ShowField { get; set; }
        public string TableName { get; set; }
        public string Sql { get; set; }
        public object Where { get; set; }
        public bool IsWhereTwo { get; set; }
    }

    /// <summary>
    /// Untyped page result. Data is left as object and its element type is up to the producer.
    /// </summary>
    public class PageData
    {
        public object Data { get; set; }
        public long DataCount { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; set; }
    }

    /// <summary>
    /// Typed page result. TotalCount is only another name for DataCount, so setting either one
    /// changes both.
    /// </summary>
    public class PageData<T>
    {
        public IEnumerable<T> Data { get; set; }
        public long DataCount { get; set; }
        /// <summary>
        /// 服务端分页返回的总条数（即 DataCount）
        /// </summary>
        public long TotalCount { get => DataCount; set => DataCount = value; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; set; }
    }

    #endregion

    #region 查询条件

    /// <summary>
    /// 按主键 id 查询
    /// </summary>
    public class SQLParam<T>
    {
        /// <summary>
        /// Wraps a single key value so it can be passed where an object with an id member is
        /// expected.
        /// </summary>
        public SQLParam(T id)
        {
            this.id = id;
        }

        public T id { get; set; }
    }

    /// <summary>
    /// Condition with a caller-chosen operator. For example, SCBuild.Equal(5) gives operator "="
    /// with Value 5.
    /// </summary>
    public class SqlBasicCondition : SqlBaseCondition
    {
        public SqlBasicCondition(string sqlOpt, object value) : base(sqlOpt)
        {
            this.Value = value;
        }

        public object Value { get; set; }
    }

    public class SqlInCondition : SqlBaseCondition
    {
        /// <summary>
        /// notIn chooses the operator: false gives "in" and true gives "not in". Value holds the
        /// set of candidates.
        /// </summary>
        public SqlInCondition(object value, bool notIn = false) : base(notIn ? "not in" : "in")
        {
            this.Value = value;
        }

        public object Value { get; set; }
    }

    /// <summary>
    /// The operator is always "like". Value is stored exactly as given, so any wildcards must
    /// already be in it.
    /// </summary>
    public class SqlLikeCondition : SqlBaseCondition
    {
        public SqlLikeCondition(object value) : base("like")
        {
            this.Value = value;
        }

        public object Value { get; set; }
    }

    /// <summary>
    /// The operator is always "between". Value1 and Value2 are the lower and upper operands, in
    /// that order.
    /// </summary>
    public class SqlBtCondition : SqlBaseCondition
    {
        public SqlBtCondition(object value1, object value2) : base("between")
        {
            this.Value1 = value1;
            this.Value2 = value2;
        }

        public object Value1 { get; set; }
        public object Value2 { get; set; }
    }

    public class SqlTextCondition : SqlBaseCondition
    {
        /// <summary>
        /// Passes an empty operator because the whole condition text is in SqlWhere. Parameters, if
        /// any, supply values for placeholders in that text.
        /// </summary>
        public SqlTextCondition(string sqlWhere, object parameters = null) : base("")
        {
            this.SqlWhere = sqlWhere;
            this.Parameters = parameters;
        }

        public string SqlWhere { get; set; }
        public object Parameters { get; set; }
    }

    #endregion

    /// <summary>
    /// 容大秤 rtscaledrv 的 PLU 记录
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PLU
    {
        /// <summary>
        /// Sequential layout with Ansi strings. ByValTStr with SizeConst 40 gives a fixed inline
        /// buffer of 40 single-byte chars that includes the terminating null, so a longer Name is
        /// cut short when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;
        public int LFCode;
        /// <summary>
        /// Fixed 20-char inline buffer, handled the same way as Name. The int fields around it must
        /// keep their order and types to match the native record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Code;
        public int BarCode;
        public int UnitPrice;
        public int WeightUnit;
        public int Deptment;
        public int Tare;
        public int ShlefTime;
        public int PackageType;
        public int PackageWeight;
        public int Tolerance;
        public int Message1;
        public int Reserved;
        public int Reserved1;
        public int Message2;
        public int Reserved2;
        public int MultiLabel;
        public int Rebate;
        public int Account;
    }
}
