/*
 * Declares updating the service from a byte array and reports success as a bool.
 */
namespace JalriMex.CcTool.IBLL
{
    public interface ISvcUpdateBLL
    {
        bool Update(byte[] bytes);
    }
}
