/*
 * Tb_Pos_Function and Tb_Role_Dataauthority are string-only rows. Pos_Function_query groups a list
 * of Tb_Role_Pos_Function with a list of Tb_Role_Dataauthority.
 */
using System.Collections.Generic;

namespace Model
{
    public class Tb_Pos_Function
    {
        public string id { get; set; }
        public string bm { get; set; }
    }
    /// <summary>
    /// 角色权限方式: 1 : 可以访问 0:不可以访问
    /// </summary>
    public class Tb_Role_Dataauthority
    {
        public string id { get; set; }
        public string id_role { get; set; }
        public string flag_lx { get; set; }
        public string flag_delete { get; set; }
        /// <summary>
        /// flag_lx, flag_delete and nlast are all strings here.
        /// </summary>
        public string nlast { get; set; }
    }
    /// <summary>
    /// Both lists are public fields that start as empty lists, so a new instance never starts with
    /// null. A caller can still assign null later.
    /// </summary>
    public class Pos_Function_query
    {
        /// <summary>
        /// 权限
        /// </summary>
        public List<Tb_Role_Pos_Function> Functions = new List<Tb_Role_Pos_Function>();
        /// <summary>
        /// 权限dataauth
        /// </summary>
        public List<Tb_Role_Dataauthority> DataAuths = new List<Tb_Role_Dataauthority>();
    }
}
