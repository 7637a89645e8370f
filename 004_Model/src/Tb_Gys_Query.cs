/*
 * Extends Tb_Gys with a selection flag and an Image, and wraps a list of those rows together with
 * paging values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Model
{
    [Serializable]
    public  class Tb_Gys_Query : Tb_Gys
    {
        public bool select_check { get; set; }

        public Image flag_select_checkImg { get; set; }
    }

    public class Tb_GysList
    {
        public System.Collections.Generic.List<Tb_Gys_Query> Data { get; set; }
        /// <summary>
        /// All paging values are strings, and Total and TotalCount are separate members. Callers
        /// must parse them before any arithmetic.
        /// </summary>
        public string Total { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string PageCount { get; set; }

        public string TotalCount { get; set; }
    }
}
