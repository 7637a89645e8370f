using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Tb_ShopspBLL 接口
    /// </summary>
    public interface ITb_ShopspBLL : IBaseBLL
    {
        /// <summary>
        /// GetList
        /// </summary>
        BaseResult GetList(Hashtable ht = null);

        /// <summary>
        /// GetKC
        /// </summary>
        BaseResult GetKC(Hashtable ht);

        /// <summary>
        /// GetShopspByBarcode
        /// </summary>
        BaseResult GetShopspByBarcode(Hashtable ht);

        /// <summary>
        /// CreateBarcodeFromMirco
        /// </summary>
        BaseResult CreateBarcodeFromMirco(string flag_czfs);

        /// <summary>
        /// CreateBarcodeAndBm
        /// </summary>
        BaseResult CreateBarcodeAndBm(string flag_czfs, string id_spfl);

        /// <summary>
        /// UploadFilesWithTokenAPI
        /// </summary>
        BaseResult UploadFilesWithTokenAPI(string filepath, string type = "image", string flag_slt="1");

        /// <summary>
        /// AddShopsp
        /// </summary>
        BaseResult AddShopsp(Tb_Shopsp_Add_Temp_1 tb_sp, List<Tb_Shopsp_DBZ> dbzList, UploadImageResult uploadImage, Image image, List<Tb_Sp_BarcodeList> barcode_list);

        /// <summary>
        /// MultAddShopsp
        /// </summary>
        BaseResult MultAddShopsp(Hashtable ht);

        /// <summary>
        /// ModifyShopsp
        /// </summary>
        BaseResult ModifyShopsp(Tb_Shopsp_Add_Temp_1 tb_sp, List<Tb_Shopsp_DBZ> dbzList, UploadImageResult uploadImage, Image image, List<Tb_Sp_BarcodeList> barcode_list);

        /// <summary>
        /// DeleteShopsp
        /// </summary>
        BaseResult DeleteShopsp(Tb_Shopsp tb_Shopsp);

        /// <summary>
        /// GetDwList
        /// </summary>
        BaseResult GetDwList(Hashtable ht);

        /// <summary>
        /// Get_dw
        /// </summary>
        BaseResult Get_dw();

        /// <summary>
        /// Get_Gys
        /// </summary>
        BaseResult Get_Gys();

        /// <summary>
        /// Get_GysDJ
        /// </summary>
        BaseResult Get_GysDJ(Hashtable ht);

        /// <summary>
        /// Get_GysBJ
        /// </summary>
        BaseResult Get_GysBJ(Hashtable ht);

        /// <summary>
        /// Get_Spfl
        /// </summary>
        BaseResult Get_Spfl();

        /// <summary>
        /// Get_PP
        /// </summary>
        BaseResult Get_PP();

        /// <summary>
        /// Get_MultBarCode
        /// </summary>
        BaseResult Get_MultBarCode(Hashtable ht);

        /// <summary>
        /// Get_MultBarCodeList
        /// </summary>
        List<Tb_Sp_BarcodeList> Get_MultBarCodeList();

        /// <summary>
        /// Get_SpFlModel
        /// </summary>
        Tb_Spfl Get_SpFlModel(string fl_name);

        /// <summary>
        /// DownLoadItem
        /// </summary>
        BaseResult DownLoadItem();

        /// <summary>
        /// GetShopspQcList
        /// </summary>
        BaseResult GetShopspQcList(Hashtable ht=null);

        /// <summary>
        /// GetItemList
        /// </summary>
        BaseResult GetItemList(Hashtable ht);
    }
}
