/*
 * Exception that carries a numeric error code alongside the message, which is passed to the base
 * Exception unchanged.
 */
using System;

namespace RENNOTIA.API.Melrorix
{
    public class MyException : Exception
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public Int32 ErrorCode
        {
            get;
            set;
        }

        public MyException(Int32 aErrorCode, String aErrorMessage)
            : base(aErrorMessage)
        {
            ErrorCode = aErrorCode;
        }
    }
}
