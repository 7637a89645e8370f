/*
 * Declares one database update step. flag_scale defaults to true when it is omitted.
 */
namespace JalriMex.CcTool.IBLL
{
    public interface IDbUpdateBLL
    {
        void Update(bool flag_scale = true);
    }
}
