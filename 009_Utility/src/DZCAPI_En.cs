/*
 * Exposes one native function from DhScalePluNet.dll, loaded by the relative path Ref\DH_en.
 */
using System.Runtime.InteropServices;

namespace Utility
{
    public class DZCAPI_En
    {

        [DllImport(@"Ref\DH_en\DhScalePluNet.dll")]
        public static extern int dhSendPluDefault();

    }
}
