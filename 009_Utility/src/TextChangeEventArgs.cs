/*
 * Carries a changed value as an object through an EventArgs. The value is fixed at construction
 * and is read-only for handlers.
 */
using System;

namespace Utility
{
    /// <summary>
    /// 文本/数值变化事件参数
    /// </summary>
    public class TextChangeEventArgs : EventArgs
    {
        public TextChangeEventArgs(object message)
        {
            this.Message = message;
        }

        /// <summary>
        /// 变化后的值
        /// </summary>
        public object Message
        {
            get;
            private set;
        }
    }
}
