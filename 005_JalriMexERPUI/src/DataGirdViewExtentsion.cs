/*
 * Turns the protected DoubleBuffered property of a DataGridView on or off through reflection,
 * since the property is not public.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public static class DataGirdViewExtentsion
    {
        public static void DoubleBufferedDataGirdView(this DataGridView dgv, bool flag)
        {
            Type dgvType = dgv.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgv, flag, null);
        }
    }
}
