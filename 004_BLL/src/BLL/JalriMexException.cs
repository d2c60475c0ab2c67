/*
 * An exception that carries a BaseResult, so code that catches it can return the failure the same
 * way as a normal result. Every constructor except the BaseResult one builds a failed result with
 * the message, an error level and optional data. The Message property reads the first message of
 * that result and falls back to the base exception message when the list is empty.
 */
using Model;
using Model.Enums;
using System;
namespace BLL
{

    [System.Diagnostics.DebuggerDisplay("Level = {Result.Level}, Message = {Message}")]
    public class JalriMexException : Exception
    {
        private BaseResult _Result = new BaseResult();
        public JalriMexException() : base()
        {
            // With no message given, the framework's default exception text is stored, at level
            // Log rather than Error.
            _Result.Message.Add(base.Message);
            _Result.Success = false;
            _Result.Level = Model.Enums.ErrorLevel.Log;
            _Result.Data = null;
        }
        public JalriMexException(string message) : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Model.Enums.ErrorLevel.Error;
            _Result.Data = null;
        }
        public JalriMexException(string message, object data) : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Model.Enums.ErrorLevel.Error;
            _Result.Data = data;
        }
        /// <summary>
        /// The given result is kept as the same instance, not copied; its first message becomes the
        /// base message, or "未知错误!" when the list is empty.
        /// </summary>
        public JalriMexException(BaseResult br) : base(br.Message.Count>0? br.Message[0].ToString(): "未知错误!")
        {
            _Result = br;
        }
        public JalriMexException(string message, ErrorLevel level) : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = level;
            _Result.Data = null;
        }
        public override string Message
        {
            get
            {
                // Prefers the result's first message, so messages added to the result after
                // construction are not shown when the result already had one.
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
        public BaseResult Result
        {
            get
            {
                return _Result;
            }
        }
    }
}
