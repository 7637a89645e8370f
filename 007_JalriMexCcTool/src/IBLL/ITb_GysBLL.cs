/*
 * Declares listing Tb_Gys records filtered by the entries of a Hashtable.
 */
using System.Collections;
using System.Collections.Generic;
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    public interface ITb_GysBLL
    {
        List<Tb_Gys> GetList(Hashtable ht);
    }
}
