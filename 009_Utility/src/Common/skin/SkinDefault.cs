/*
 * Declares an empty skin class that has no members or behavior.
 */
using System.Windows.Forms;

namespace Utility.Common.skin
{
    public class SkinDefault
    {
    }
}
