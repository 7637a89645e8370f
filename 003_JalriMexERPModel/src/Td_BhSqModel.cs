/*
 * Groups a Td_BhSqHead, a list of Td_BhSqBody lines and three strings; the list starts null.
 */
using System.Collections.Generic;

namespace JalriMex.ERP.Model
{
    public class Td_BhSqModel
    {
        public Td_BhSqHead Pssq1 { get; set; }

        public List<Td_BhSqBody> Pssq2List { get; set; }

        public string zdr { get; set; }

        public string shr { get; set; }

        public string jbr_name { get; set; }
    }
}
