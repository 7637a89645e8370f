/*
 * Pairs a column name with its old and new values, both kept as untyped Object.
 */
using System;

namespace JalriMex.ERP.Model
{
    /// <summary>，ShopspMultEdit
    /// </summary>
    public class ShopspMultEdit
    {
        public string ColName { get; set; }

        public Object Org_value { get; set; }

        public Object New_value { get; set; }

    }
}
