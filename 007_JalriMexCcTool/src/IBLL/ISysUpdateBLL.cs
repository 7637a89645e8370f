/*
 * Declares applying a system update from raw bytes and returns true or false.
 */
namespace JalriMex.CcTool.IBLL
{
    public interface ISysUpdateBLL
    {
        bool ExecUpdate(byte[] bytes);
    }
}
