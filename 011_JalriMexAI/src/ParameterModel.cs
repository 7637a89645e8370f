/*
 * Settings holder whose initializers supply defaults such as ai_sim 0.65, ai_sim_diff 0.1,
 * ai_sim_qz 0.40, port COM1 and zl_digit 3. Properties without an initializer start at 0,
 * rectangle at Rectangle.Empty and camera at null.
 */
using System.Drawing;

namespace JalriMex.AI
{
    public class ParameterModel
    {
        public int unit { get; set; }

        public decimal identify_qz_weight { get; set; } = 0.005m;

        public decimal return_zero { get; set; } = 0.002m;

        public int identify_qz { get; set; } = 1;

        public int auto_identify { get; set; } = 1;

        public decimal ai_sim { get; set; } = 0.65m;

        public decimal ai_sim_diff { get; set; } = 0.1m;

        public decimal ai_sim_qz { get; set; } = 0.40m;

        public string dzc_port { get; set; } = "COM1";

        public string dzc_pp { get; set; } = "JSJASC";

        public int conver_units { get; set; } = 0;

        public int zl_digit { get; set; } = 3;

        public int weigh_to_zero { get; set; } = 0;

        public int enable_identify { get; set; }

        public int search_not_identify { get; set; }

        public Rectangle rectangle { get; set; }

        public int ai_wz_limit { get; set; }

        public int ai_qz_limit { get; set; }

        public string camera { get; set; }
    }
}
