/*
 * Adds a read-only switch for the inner text box and a NumericClick event raised on every button
 * press.
 */
using System;
using System.ComponentModel;

namespace Utility
{
    /// <summary>
    /// 数值输入框（可设只读）：点击“-”“+”按钮后另外触发 NumericClick
    /// </summary>
    public class NumericUpDown1 : NumericUpDownEx
    {
        /// <summary>
        /// 点击增减按钮事件
        /// </summary>
        [Description("点击增减按钮事件"), Category("自定义")]
        public event EventHandler NumericClick;

        /// <summary>
        /// 输入框只读，只能用按钮增减
        /// </summary>
        [Description("输入框只读"), Category("自定义")]
        public bool _ReadOnly
        {
            get => txtValue.ReadOnly;
            set => txtValue.ReadOnly = value;
        }

        /// <summary>
        /// Runs after the base has already set Value, so any NumericValueChanged comes first, and
        /// NumericClick still fires when the step was clamped and nothing changed.
        /// </summary>
        protected override void OnStep()
        {
            NumericClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
