/*
 * Declares product operations: lookup by name, saving pictures, paged and full lists of
 * not-to-study products with add, check, clear and delete, product paging, saving sales,
 * web-picture lookup and an HTTP listener.
 */
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.AI
{
    /// <summary>
    /// 商品业务接口
    /// </summary>
    public interface ISPBLL : IBaseBLL
    {
        AIResult GetListByName(AIModel param);

        void SavePicture(AIResult model);

        PageNavigate GetPageByNotStudy(PageParameters pcp, Hashtable ht);

        List<NotStudyModel> GetNotStudyList();

        bool GetNotStudy(string barcode);

        void AddNotStudy(NotStudyModel model);

        void ClearNotStudy();

        void DeleteNotStudy(List<NotStudyModel> model);

        PageNavigate GetPage(PageParameters pcp, Hashtable ht);

        void SaveSale(string name);

        /// <summary>
        /// FrmPictures reads Data as text and treats it as an image URL only when it starts with
        /// http.
        /// </summary>
        BaseResult GetWebPicture(string name);

        void HttpListener();
    }
}
