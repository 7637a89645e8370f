using System;

namespace JalriMex.AI
{
    /// <summary>
    /// 文本值改变事件参数
    /// </summary>
    public class TextChangeEventArgs : EventArgs
    {
        public TextChangeEventArgs(object message)
        {
            this.Message = message;
        }

        public object Message { get; private set; }
    }
}
