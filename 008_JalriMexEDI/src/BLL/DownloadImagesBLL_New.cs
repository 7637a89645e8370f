/*
 * Download takes a product id and returns without doing anything.
 */
using JalriMex.EDI.Model;
using JalriMex.EDI.Utility;

namespace JalriMex.EDI.BLL
{
    public class DownloadImagesBLL_New : BaseBLL
    {
        public void Download(string _id_sp)
        {
        }
    }
}
