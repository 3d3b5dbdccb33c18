/*
 * Exception that carries an integer ErrorCode alongside the usual message and inner exception.
 * Every constructor sets the code, so a catch block can branch on it.
 */
using System;

namespace Melrorix.Windows.MyClass
{
    public class MyException : System.Exception
    {
        public MyException(int aErrorCode)
        {
            this.ErrorCode = aErrorCode;
        }
        public MyException(int aErrorCode, string message)
            : base(message)
        {
            this.ErrorCode = aErrorCode;
        }
        public MyException(int aErrorCode, string message, Exception e)
            : base(message, e)
        {
            this.ErrorCode = aErrorCode;
        }
        /// <summary>
        /// 处理方式CODE
        /// </summary>
        public int ErrorCode { get; set; }
    }
}
