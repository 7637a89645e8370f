/*
 * Gives the data-access classes one shared base that derives from BaseUtil and adds no members of
 * its own.
 */
using JalriMex.EDI.Utility;

namespace JalriMex.EDI.DAL
{
    public class BaseDAL:BaseUtil
    {
    }
}
