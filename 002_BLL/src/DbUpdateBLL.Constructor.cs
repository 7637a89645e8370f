/*
 * Declares only an empty public constructor, so building the object adds no setup.
 */
using DAL;
using Utility;

namespace BLL
{
    public partial class DbUpdateBLL : BaseBLL
    {
        public DbUpdateBLL()
        {
        }
    }
}
