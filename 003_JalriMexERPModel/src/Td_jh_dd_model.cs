/*
 * Pairs a Td_Jh_dd_1_QueryModel head with a list of Td_Jh_dd_2_QueryModel rows; neither is created
 * here.
 */
using System.Collections.Generic;
namespace JalriMex.ERP.Model
{
    /// <summary>，Td_Jh_dd
    /// </summary>
    public class Td_jh_dd_model
    {
        public Td_Jh_dd_1_QueryModel head { get; set; }

        public List<Td_Jh_dd_2_QueryModel> body { get; set; }
    }
}
