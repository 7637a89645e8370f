namespace JalriMex.ERP.UI
{
    // The ERP's forms name these controls in their own namespace (JalriMex.ERP.UI.LabelEx, ...);
    // they are the control family of 010_SystemWindowsForms.

    public class LabelEx : System.Windows.Forms.LabelEx { }

    public class NumericEx : System.Windows.Forms.NumericEx
    {
        private bool setting;

        /// <summary>
        /// 数值：取值时先提交输入框里键入的文字（Mono 的 NumericUpDown 取值时不提交，离开焦点也不提交）；
        /// 代码赋值期间不提交（Mono 先触发 ValueChanged 再刷新文字，框里还是旧文字）
        /// </summary>
        public new decimal Value
        {
            get
            {
                if (!setting && decimal.TryParse(txtText.Text, out decimal v) && v != base.Value) base.Value = v;
                return base.Value;
            }
            set
            {
                setting = true;
                try { base.Value = value; }
                finally { setting = false; }
            }
        }
    }

    public class DateTimeEx : System.Windows.Forms.DateTimeEx { }

    public class DateTimeExEx : System.Windows.Forms.DateTimeExEx { }

    public class PanelEx : System.Windows.Forms.PanelEx { }

    public class RadioButtonEx : System.Windows.Forms.RadioButtonEx { }

    public class RadioButtonGroup : System.Windows.Forms.RadioButtonGroup { }

    /// <summary>
    /// 商品编辑页的选项卡（普通 TabControl）
    /// </summary>
    public class TabControlEx : System.Windows.Forms.TabControl { }
}
