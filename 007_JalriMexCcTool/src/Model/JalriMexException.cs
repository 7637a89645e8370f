/*
 * Carries the outcome of operations as result objects. BaseResult holds a success flag, a message
 * list, data and an ErrorLevel. JalriMexException wraps a BaseResult so that a caught exception
 * exposes the same shape through Result, and its Message property reads the first entry of that
 * list. ServiceResult is a separate shape with string state and message fields plus an error
 * column.
 */
using System;
using System.Collections.Generic;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// A new BaseResult has Success false, an empty message list, null Data and Level NotLogin,
    /// because NotLogin is the enum's 0 value.
    /// </summary>
    public class BaseResult
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();

        /// <summary>
        /// 返回数据
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        public Enums.ErrorLevel Level { get; set; }
    }

    /// <summary>
    /// CySoft自定义异常
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Level = {Result.Level}, Message = {Message}")]
    public class JalriMexException : Exception
    {
        /// <summary>
        /// The field is created here, but the BaseResult constructor replaces it with the caller's
        /// instance.
        /// </summary>
        private BaseResult _Result = new BaseResult();

        public JalriMexException()
            : base()
        {
            // base.Message calls Exception.Message directly, so the list receives the framework's
            // default text rather than this class's own override.
            _Result.Message.Add(base.Message);
            _Result.Success = false;
            // Only the parameterless constructor defaults to Error. The message-based constructors
            // use Warning unless a level is passed.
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

        public JalriMexException(string message, object data)
            : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Enums.ErrorLevel.Warning;
            _Result.Data = data;
        }

        /// <summary>
        /// The BaseResult is stored as given, keeping its Success, Level and Data. If br is null,
        /// reading br.Message throws before the base constructor runs. With an empty list, the base
        /// message becomes the fixed fallback text.
        /// </summary>
        public JalriMexException(BaseResult br)
            : base(br.Message.Count > 0 ? br.Message[0].ToString() : "未知错误!")
        {
            _Result = br;
        }

        public JalriMexException(string message, Enums.ErrorLevel level)
            : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = level;
            _Result.Data = null;
        }



        /// <summary>
        /// 获取代表当前异常消息字符串。
        /// </summary>
        public override string Message
        {
            get
            {
                // Only the first list entry is returned, so messages added later to Result.Message
                // change Message only while the list is still empty.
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
        /// Result returns the stored instance itself, so changes a caller makes to it are seen by
        /// Message.
        /// </summary>
        public BaseResult Result
        {
            get { return _Result; }
        }
    }

    public class ServiceResult
    {
        /// <summary>
        /// 执行状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 执行结果
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 单据代号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public Object Data { get; set; }

        /// <summary>
        /// Level and ErrorColumn give a ServiceResult a severity and a column name next to its
        /// string State.
        /// </summary>
        public Enums.ErrorLevel Level { get; set; }

        public string ErrorColumn { get; set; }
    }
}
