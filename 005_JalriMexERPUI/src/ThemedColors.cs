/*
 * Holds a shared, mutable static border colour for tool areas, white by default.
 */
using System.Drawing;

namespace JalriMex.ERP.UI
{
  public class ThemedColors
  {
    public ThemedColors() { }
    public static Color ToolBorder = Color.White;
  }
}
