/*
 * Declares fetching platform data through a filter table and initialising the NetPos data.
 */
using System.Collections;
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    public interface ISettingBLL
    {
        BaseResult GetPlatform(Hashtable ht);

        void SetNetPosInitData();
    }
}
