/*
 * Contract for reading price-change history as a list filtered by a Hashtable.
 */
using System.Collections;
using System.Collections.Generic;
using JalriMex.CcTool.Model;

namespace JalriMex.CcTool.IBLL
{
    public interface ITd_Price_Change_FlowBLL
    {
        List<PriceChangeHistory> GetList(Hashtable ht);
    }
}
