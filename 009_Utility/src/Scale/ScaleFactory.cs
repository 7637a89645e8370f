/*
 * Maps a scale code string to a new driver instance on every call. Codes "7" and "8" both yield
 * JJC_TLD_PC, and any other code, null included, returns null.
 */
namespace Utility.Scale
{
    public class ScaleFactory
    {
        public IScale GetScale(string JJCCode)
        {
            switch(JJCCode)
            {
            case "3":
                return new JJC_DJ_PBX();
            case "4":
                return new JJC_DJ_PS1X();
            case "5":
                return new JJC_DJ_PS1X_New();
            case "7": //托利多M3
                return new JJC_TLD_PC();
            case "8": //托利多高速称
                return new JJC_TLD_PC();
            case "11": //龙飞
                return new JJC_LF_PC();
            default:
                return null;
            }
        }
    }
}
