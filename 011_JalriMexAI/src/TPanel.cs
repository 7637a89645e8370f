/*
 * Control set up to show what lies behind it. User painting with the Opaque style turns off
 * background erasing, and CreateParams ORs 32 into the extended window style.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace JalriMex.AI
{
  public class TPanel : Control
  {
    private IContainer components = null;

    public TPanel()
    {
      this.InitializeComponent();
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
      this.BackColor = System.Drawing.Color.Transparent;
    }

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams createParams = base.CreateParams;
        // CreateParams is read when the window handle is created, so the style applies again on
        // each re-creation.
        createParams.ExStyle |= 32;
        return createParams;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
    }
  }
}
