/*
 * Exception that carries a BaseResult describing the failure, so callers can read a message list,
 * success flag, error level and data instead of only a string. Each constructor either fills its
 * own result with Success false plus a level and data, or adopts a caller's BaseResult whole;
 * Message then reports the first entry of that result's list.
 */
using System;
using System.Diagnostics;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 基础异常类
    /// </summary>
    [DebuggerDisplay("Level = {Result.Level}, Message = {Message}")]
    public class JalriMexException : Exception
    {
        /// <summary>
        /// Starts as a fresh result so the message-based constructors can append to its list; the
        /// BaseResult constructor replaces it.
        /// </summary>
        private BaseResult _Result = new BaseResult();

        /// <summary>
        /// Takes the base Exception's default message and, with no message given, classifies the
        /// failure as Error rather than Warning.
        /// </summary>
        public JalriMexException() : base()
        {
            _Result.Message.Add(base.Message);
            _Result.Success = false;
            _Result.Level = Enums.ErrorLevel.Error;
            _Result.Data = null;
        }

        public JalriMexException(string message)
            : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Enums.ErrorLevel.Warning;
            _Result.Data = null;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">错误消息</param>
        /// <param name="data">数据</param>
        public JalriMexException(string message, object data)
            : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Enums.ErrorLevel.Warning;
            _Result.Data = data;
        }

        /// <summary>
        /// 将BaseResult专程异常抛出
        /// </summary>
        /// <param name="br"></param>
        public JalriMexException(BaseResult br) : base(br.Message.Count>0 ? br.Message[0].ToString():"未知错误!")
        {
            // The caller's object is stored by reference, so later edits to br also change Result
            // and Message; a null br fails in the base call before this line.
            _Result = br;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <param name="level">异常等级</param>
        public JalriMexException(string message, Enums.ErrorLevel level)
            : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = level;
            _Result.Data = null;
        }

        /// <summary>
        /// Reports the first result message whenever one exists, so a result holding two messages
        /// shows only the first; with an empty list it falls back to the base text.
        /// </summary>
        public override string Message
        {
            get
            {
                if (_Result.Message.Count > 0)
                {
                    return _Result.Message[0].ToString();
                }
                else
                {
                    return base.Message;
                }
            }
        }

        /// <summary>
        /// 获得产生异常的方法结果
        /// </summary>
        public BaseResult Result
        {
            get { return _Result; }
        }
    }
}
