using System.Collections.Generic;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 控件集合扩展方法
    /// </summary>
    public static class FormControlExtensions
    {
        /// <summary>
        /// Finds a child of the collection using the type defined in the argument.
        /// </summary>
        /// <typeparam name="TChild">Type (inherited from Control) used for the Child.</typeparam>
        /// <param name="controlCollection">Control collection</param>
        /// <param name="searchAllChildren">Flag to recursivle search for child controls</param>
        /// <returns>The children of the type defined</returns>
        public static List<TChild> Find<TChild>(this Control.ControlCollection controlCollection, bool searchAllChildren = false)
            where TChild : Control
        {
            List<TChild> children = new List<TChild>();
            _Find<TChild>(controlCollection, ref children, searchAllChildren);
            return children;
        }

        /// <summary>
        /// Private method to recursively go through all the children of the form
        /// </summary>
        private static void _Find<TChild>(Control.ControlCollection controlCollection, ref List<TChild> children, bool searchAllChildren = false)
            where TChild : Control
        {
            //search in child controls
            foreach (Control c in controlCollection)
            {
                if (c is TChild) children.Add((TChild)c);
                if (c.Controls.Count > 0 & searchAllChildren) _Find<TChild>(c.Controls, ref children, searchAllChildren);
            }
        }
    }
}
