/*
 * Empty marker interface with no members that implementers must supply.
 */
namespace JalriMex.CcTool.IBLL
{
    public interface IBaseBLL
    {
    }
}
