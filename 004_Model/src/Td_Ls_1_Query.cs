/*
 * Extends Td_Ls_1 with one extra string field, payinfo.
 */
namespace Model {
    public class Td_Ls_1_Query : Td_Ls_1 {
        public string payinfo { get; set; }
    }
}
