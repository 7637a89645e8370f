/*
 * Handles clicks in the category area: pressing a category label moves the selection color from
 * the currently selected category panel to the panel that holds the pressed label.
 */
using Utility;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 分类选项卡
    /// </summary>
    public class Cate : ParamController
    {
        /// <summary>
        /// 大厅分类列表
        /// </summary>
        public XFlowLayoutPanel _panel_cate_area { get; set; }


        /// <summary>
        /// 事件绑定
        /// </summary>
        /// <param name="iSize">列表长度</param>
        public void BindEvent(int iSize)
        {
        }


        private void Category_MouseDown(object sender, MouseEventArgs e)
        {
            // The green (39, 180, 152) marks the selected category; the first panel found with it
            // anywhere under _panel_cate_area is set back to the normal color (83, 87, 105).
            this._panel_cate_area.Controls.Find<XFlowLayoutPanel>(true).Where(t => t._BackColor == Color.FromArgb(39, 180, 152)).FirstOrDefault()._BackColor = Color.FromArgb(83, 87, 105);
            Label label = (Label)sender;
            ((XFlowLayoutPanel)label.Parent)._BackColor = Color.FromArgb(39, 180, 152);
            if (label.Tag != null) 
            {
            }
        }


    }

}
