/*
 * A flat, borderless button whose hover, pressed, checked and border colours are kept equal to its
 * BackColor, so it shows no colour change under the mouse, and which never draws focus cues.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public class ButtonEx :Button
    {
        public ButtonEx()
        {
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            // The colours are copied only when BackColor changes, so a button whose BackColor is
            // never changed keeps the default FlatAppearance colours.
            this.BackColorChanged += new EventHandler(ButtonEx_BackColorChanged);
        }
        /// <summary>
        /// 背景色发生改变的时候执行的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_BackColorChanged(object sender, EventArgs e)
        {
            this.FlatAppearance.MouseDownBackColor = this.BackColor;
            this.FlatAppearance.MouseOverBackColor = this.BackColor;
            this.FlatAppearance.CheckedBackColor =this.BackColor;
            this.FlatAppearance.BorderColor = this.BackColor;
        }

        /// <summary>
        /// 禁用按下是的文本变化
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
