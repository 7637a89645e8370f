/*
 * An exception that carries a BaseResult describing the failure, which Result exposes. Each
 * constructor except the BaseResult one fills a fresh result with Success false, one message and a
 * level: Serious for the parameterless form, Error for the message forms, or the level given. The
 * Message override reads the result's first message, so Message and Result stay in agreement.
 */
using System;
using Model;

namespace BLL
{
    /// <summary>
    /// 异常类
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Level = {Result.Level}, Message = {Message}")]
    public class JalriMexException : Exception
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        private BaseResult _Result = new BaseResult();
        /// <summary>
        /// 异常类
        /// </summary>
        public JalriMexException()
        {
            // No message was passed here, so base.Message is the default Exception text, and that
            // text becomes the result's message.
            _Result.Message.Add(base.Message);
            _Result.Success = false;
            _Result.Level = Model.Enums.ErrorLevel.Serious;
            _Result.Data = null;
        }
        /// <summary>
        /// 异常类
        /// </summary>
        /// <param name="message"></param>
        public JalriMexException(string message)
            : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Model.Enums.ErrorLevel.Error;
            _Result.Data = null;
        }
        /// <summary>
        /// 异常类
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        public JalriMexException(string message, object data)
            : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Model.Enums.ErrorLevel.Error;
            _Result.Data = data;
        }

        /// <summary>
        /// 异常类
        /// </summary>
        /// <param name="br"></param>
        public JalriMexException(BaseResult br)
            : base(br.Message.Count > 0 ? br.Message[0].ToString() : "未知错误!")
        {
            // The given BaseResult is adopted as it is. Its Success, Level and Data are not
            // changed, and its first message, or "未知错误!" when it has none, becomes the base
            // message.
            _Result = br;
        }

        /// <summary>
        /// 异常类
        /// </summary>
        /// <param name="message"></param>
        /// <param name="level"></param>
        public JalriMexException(string message, Model.Enums.ErrorLevel level)
            : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = level;
            _Result.Data = null;
        }
        /// <summary>
        /// 异常信息
        /// </summary>
        public override string Message
        {
            get
            {
                // For example, a result with an empty message list falls back to base.Message,
                // which is "未知错误!" for the BaseResult constructor.
                if (_Result.Message.Count > 0)
                {
                    return _Result.Message[0].ToString();
                }
                return base.Message;
            }
        }
        /// <summary>
        /// 返回结果
        /// </summary>
        public BaseResult Result
        {
            get
            {
                return _Result;
            }
        }
    }
}
