/*
 * Bundles one Td_Ls_1 record with its Td_Ls_2 lines and Td_Ls_Sk entries.
 */
using System.Collections.Generic;

namespace Model {
    public class Td_Ls_12Sk {
        public Td_Ls_1 ls_1_data { get; set; }
        public List<Td_Ls_2> ls_2_data { get; set; }
        public List<Td_Ls_Sk> ls_sk_data { get; set; }
    }
}
