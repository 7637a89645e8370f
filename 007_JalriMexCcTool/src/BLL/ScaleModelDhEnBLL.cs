/*
 * Sends the same way as ScaleModelDhBLL, but marks the request as English.
 */
using System.Collections;
using System.Net.Http;
using JalriMex.CcTool.BLL;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.IDAL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Model.RequestModel;
using JalriMex.CcTool.Model.ResponseModel;
using JalriMex.CcTool.Utility;
using Newtonsoft.Json;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelDhEnBLL : ScaleModelDhBLL
    {
        public override BaseResult Send(Hashtable ht)
        {
            // Hashtable.Add throws if the caller already put a Lang entry in ht.
            ht.Add("Lang", "en-US");
            return base.Send(ht);
        }
    }
}
