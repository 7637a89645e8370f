/*
 * Holds data classes for scale addresses, scale configuration, scale brand parameters and a
 * two-string local row. Ts_IpAddress and Ts_IpAddress_Fishing members carry Property attributes
 * with Chinese Name, Width, Alignment and flags such as IsPKey, ReadOnly and Visible. Several mc_
 * fields have bm_ companions that carry no attribute. ScaleConfig and ScaleBrand are
 * attribute-free property bags. Ts_Local is tied to the table name "ts_local" through
 * TableAttribute, declared in this document.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Model
{
    [Serializable]
    public class Ts_IpAddress
    {
        /// <summary>
        /// xh is the only member here with IsPKey = true.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter, IsPKey = true)]
        public int xh { get; set; }

        /// <summary>
        /// check is marked ReadOnly = true, like info below. The other attributed members do not
        /// set ReadOnly.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter,ReadOnly=true)]
        public bool check { get; set; }

        /// <summary>
        /// mc_zh, mc_dzc and mc_type set Visible = false. Their bm_ companions further down have no
        /// Property attribute at all.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "组号", Width = 90, Alignment = DataGridViewContentAlignment.MiddleCenter,Visible=false)]
        public string mc_zh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "电子秤品牌", Width = 120, Alignment = DataGridViewContentAlignment.MiddleLeft, Visible=false)]
        public string mc_dzc { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "电子秤型号", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, Visible = false)]
        public string mc_type { get; set; }


        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "名称", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string name { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "IP地址", Width = 150, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string ip { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "端口号", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string port { get; set; }

        /// <summary>
        /// xcrj is a bool, while xcrj_str below holds a string form of the same name. Nothing here
        /// keeps the two in step.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "下传热键", Width = 65, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool xcrj { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "信息", Width = 329, Alignment = DataGridViewContentAlignment.MiddleLeft,ReadOnly=true)]
        public string info { get; set; }

        /// <summary>
        /// The bm_ fields, id, xcrj_str, nlast and success carry no Property attribute.
        /// </summary>
        public string bm_zh { get; set; }
        public string bm_dzc { get; set; }
        public string bm_type { get; set; }

        public string id { get; set; }

        public string xcrj_str { get; set; }

        /// <summary>
        /// nlast is a long here but a string in TableNlast, so moving it between the two needs a
        /// conversion.
        /// </summary>
        public long nlast { get; set; }

        public bool success { get; set; }
    }

    /// <summary>
    /// Unlike Ts_IpAddress, this class is not marked Serializable.
    /// </summary>
    public class Ts_IpAddress_Fishing
    {
        /// <summary>
        /// Every attributed member here except xh sets ReadOnly = true.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public bool check { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "序号", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, IsPKey = true)]
        public int xh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "状态", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public string state { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "名称", Width = 150, Alignment = DataGridViewContentAlignment.MiddleLeft,ReadOnly = true)]
        public string mc_dzc { get; set; }
        /// <summary>
        /// bm_dzc has no attribute, unlike mc_dzc just above it.
        /// </summary>
        public string bm_dzc { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "IP地址", Width = 150, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string ip { get; set; }


        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "备注", Width = 399, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bz { get; set; }
    }

    public class ScaleConfig
    {
       /// <summary>
       /// rownumber, brand_val, plu_val, flag_state and flag_delete are ints. Dates such as
       /// rq_create are strings.
       /// </summary>
       public int rownumber { get; set; }
       public string mc_shop { get; set; }
       public string mc_brand { get; set; }
       public string mc_port { get; set; }
       /// <summary>
       /// mc_plu is a string, while plu_val is an int, so the two are not kept in step here.
       /// </summary>
       public string mc_plu { get; set; }
       public string id_masteruser { get; set; }
       public string id { get; set; }
       public string id_shop { get; set; }
       public int brand_val { get; set; }
       public string brand_type_val { get; set; }
       public string mc { get; set; }
       public string ip_address { get; set; }
       public string identity_code { get; set; }
       public string port_val { get; set; }
       public int plu_val { get; set; }
       public int flag_state { get; set; }
       public string id_create { get; set; }
       public string rq_create { get; set; }
       public string id_edit { get; set; }
       public string rq_edit { get; set; }
       public int flag_delete { get; set; }
    }

    public class ScaleBrand
    {
       public string flag_type{ get; set; }
       public int isvisible { get; set; }
       /// <summary>
       /// regex is stored as plain text. Nothing in this class compiles or validates it.
       /// </summary>
       public string regex { get; set; }
       public string id_masteruser { get; set; }
       public string id { get; set; }
       public string parmcode { get; set; }
       public string parmname { get; set; }
       public string parmvalue { get; set; }
       public string version { get; set; }
       public string parmdescribe { get; set; }
       public int sort_id { get; set; }
       public int flag_editstyle { get; set; }
       /// <summary>
       /// nlast_long is an int despite its name.
       /// </summary>
       public int nlast_long { get; set; }
    }



    /// <summary>
    /// Table("ts_local") uses the TableAttribute defined in this document and is read through its
    /// TableName property.
    /// </summary>
    [Table("ts_local")]
    [Serializable]
    public class Ts_Local
    {
        /// <summary>
        /// bm's Property is the only one in this file whose first positional argument is true.
        /// value has no attribute.
        /// </summary>
        [Property(true, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false)]
        public string bm { get; set; }
        public string value { get; set; }
        
    }
}
