/*
 * Create is empty, so this class performs no work.
 */
using DAL;
using Model;


using System.Windows.Forms;
using DAL;
using Utility;
namespace BLL
{
    public class LangBLL
    {
        public void Create()
        {
        }
    }
}
