/*
 * Exception that wraps a BaseResult, so a catch site can read Success, Level, Data and the
 * messages from Result. Every constructor except the BaseResult one fills a fresh result with one
 * message and Success false. The parameterless constructor sets Level to Error, and the string
 * constructors use Warning unless a level is passed. Message returns the result's first message
 * when there is one.
 */
using System;
using System.Diagnostics;

namespace JalriMex.AI
{
    [DebuggerDisplay("Level = {Result.Level}, Message = {Message}")]
    public class JalriMexException : Exception
    {
        private BaseResult _Result = new BaseResult();

        public JalriMexException() : base()
        {
            // Stores the framework's default exception text as the single message.
            this._Result.Message.Add(base.Message);
            this._Result.Success = false;
            this._Result.Level = Enums.ErrorLevel.Error;
            this._Result.Data = null;
        }

        public JalriMexException(string message) : base(message)
        {
            this._Result.Message.Add(message);
            this._Result.Success = false;
            this._Result.Level = Enums.ErrorLevel.Warning;
            this._Result.Data = null;
        }

        public JalriMexException(string message, object data) : base(message)
        {
            this._Result.Message.Add(message);
            this._Result.Success = false;
            this._Result.Level = Enums.ErrorLevel.Warning;
            this._Result.Data = data;
        }

        /// <summary>
        /// Adopts br as it is, keeping its Success, Level and Data. br and its Message list must be
        /// non-null here, and an empty list makes the base text 未知错误!.
        /// </summary>
        public JalriMexException(BaseResult br) : base(br.Message.Count > 0 ? br.Message[0].ToString() : "未知错误!")
        {
            this._Result = br;
        }

        public JalriMexException(string message, Enums.ErrorLevel level) : base(message)
        {
            this._Result.Message.Add(message);
            this._Result.Success = false;
            this._Result.Level = level;
            this._Result.Data = null;
        }

        public override string Message
        {
            get
            {
                // An adopted result with no messages falls through to the base text, for example
                // 未知错误!.
                if (this._Result.Message.Count > 0)
                {
                    return this._Result.Message[0].ToString();
                }
                return base.Message;
            }
        }

        public BaseResult Result
        {
            get
            {
                return this._Result;
            }
        }
    }
}
