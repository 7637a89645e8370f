/*
 * Declares a single parameterless method that starts listening on a socket.
 */
namespace JalriMex.CcTool.IBLL
{
    public interface ISocketBLL
    {
        void ListenSocket();
    }
}
