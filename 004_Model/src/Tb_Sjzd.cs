/*
 * A serializable row in which every string member starts as string.Empty rather than null, so
 * readers get empty text for unset values. The int, byte and long members start at 0.
 */
using System;

namespace Model
{
    [Serializable]
    public class Tb_Sjzd
    {
        public string id { get; set; } = string.Empty;

        public string id_shop { get; set; } = string.Empty;

        public string code { get; set; } = string.Empty;

        public string mc { get; set; } = string.Empty;

        public string id_father { get; set; } = string.Empty;

        /// <summary>
        /// data and listdata are separate ints, both defaulting to 0.
        /// </summary>
        public int data { get; set; }

        public string rq_create { get; set; } = string.Empty;

        public string id_create { get; set; } = string.Empty;

        public string rq_edit { get; set; } = string.Empty;

        public string id_edit { get; set; } = string.Empty;

        public byte flag_delete { get; set; }

        public byte flag_stop { get; set; }

        public byte flag_edit { get; set; }

        public int sortid { get; set; }

        /// <summary>
        /// nlast is a long here, while several other classes hold nlast as a string.
        /// </summary>
        public long nlast { get; set; }

        public int listdata { get; set; }
    }
}
