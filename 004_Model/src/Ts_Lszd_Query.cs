/*
 * Extends Ts_Lszd with an integer xh and a status string.
 */
namespace Model {
    public class Ts_Lszd_Query : Ts_Lszd {
        public int xh { get; set; }
        public string status { get; set; }
    }
}
