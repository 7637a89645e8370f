/*
 * Declares item maintenance: bulk add with a price flow, building CyESLModel entries, listing and
 * deletion, item and category queries, importing items, categories and Tb_Gys records, bill
 * lookups, downloads and applying one PriceChangeHistory record.
 */
using System.Collections;
using System.Collections.Generic;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
namespace JalriMex.CcTool.IBLL
{
    public interface ITb_ShopspBLL
    {
        /// <summary>
        /// update_price defaults to true and only_update_fields to false, so a plain call passes
        /// only the list and a PriceFlow value.
        /// </summary>
        void AddRang(List<Tb_Shopsp> list, PriceFlow priceFlow, bool update_price = true, bool only_update_fields = false);

        List<CyESLModel> AddESL(List<Tb_Shopsp> listNeedUpdate);

        List<Tb_Shopsp> GetList(Hashtable ht = null);

        List<Tb_Spfl> GetCategoryIdList();

        void BatchDelete(List<Tb_Shopsp> list);

        void ClearDelete();

        BaseResult GetItemData(Hashtable ht);

        BaseResult GetCategoryData(Hashtable ht);

        BaseResult Async(string ip);

        void AddItems(List<Tb_Shopsp> list);

        void AddCategory(List<Tb_Spfl> list);

        void AddCategory_CY(List<Tb_Spfl> list);

        void AddGys(List<Tb_Gys> list);

        BaseResult GetBillTitle(Hashtable ht);

        BaseResult GetBillQuery(Hashtable ht);

        BaseResult GetItemBill(Hashtable ht);

        void Download(string url, string filename);

        BaseResult Update(PriceChangeHistory model);
    }
}
