/*
 * Record mapped to table feature_list_tmp by TableAttribute; feature_id is marked with IsInc true,
 * and norm is a decimal.
 */
using System;

namespace JalriMex.AI
{
    [Serializable]
    [Table("feature_list_tmp")]
    public class JALDETECModel
    {
        public string id { get; set; }

        public string features { get; set; }

        public decimal norm { get; set; }

        [Property(false, true, DbIgnore.No)]
        public int feature_id { get; set; }

        public int recog_count { get; set; }

        public int confirm_count { get; set; }
    }
}
