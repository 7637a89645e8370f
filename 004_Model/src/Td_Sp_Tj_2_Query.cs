/*
 * Extends Td_Sp_Tj_2 with two strings for a code and a name, gg, two nullable decimals, and a
 * System.Drawing Image kept in deleteimg.
 */
using System.Drawing;

namespace Model
{
    public class Td_Sp_Tj_2_Query : Td_Sp_Tj_2
    {
        public string shopspCode { get; set; }

        public string shopspName { get; set; }

        public string gg { get; set; }

        public decimal? dj_hyc { get; set; }

        public decimal? dj_lsc { get; set; }

        public Image deleteimg { get; set; }
    }
}
