/*
 * Declares the sending contract: checks of the configuration, the shop and the service, async and
 * send operations, getting, setting and saving the config, deleting async data, and checking what
 * has not been uploaded.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    public interface ISendBLL
    {
        BaseResult Async();

        BaseResult Check();

        BaseResult CheckShop(AppIdModel obj);

        BaseResult CheckService();

        /// <summary>
        /// Every argument is optional; by default there are no items, no addresses, no grouping and
        /// an empty group number.
        /// </summary>
        BaseResult Send(List<Tb_Shopsp> items = null, List<Ts_IpAddress> ips = null, bool flag_group = false, string group_no = "", DataGridView dgv = null);

        BaseResult GetConfig();

        BaseResult SetConfig();

        BaseResult DeleteAsyncData(bool temp = false);

        void CheckNotUpload();

        BaseResult SaveConfig();
    }
}
