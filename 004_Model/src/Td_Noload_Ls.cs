/*
 * Maps the td_noload_ls table: an id marked Property(false, true), as the other tables' ids are,
 * plus string dh, rq and bz.
 */
using System;
using System.Diagnostics;

namespace Model
{
    /// <summary>
    /// Object representation of the <c>td_noload_ls</c> table.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("id = {id}")]
    [Table("td_noload_ls")]
    public class Td_Noload_Ls
    {
        [Property(false, true)]
        public string id { get; set; }
        public string dh { get; set; }
        public string rq { get; set; }
        public string bz { get; set; }
    }
}
