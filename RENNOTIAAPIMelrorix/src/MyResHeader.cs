/*
 * Models the header of an API response and its list of failures. returnError turns a caught
 * exception into a failed header with one code-1 failure, and ToString on both types flattens the
 * failures into readable text.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Log;

namespace RENNOTIA.API.Melrorix
{
    public class MyResHeader
    {

        /// <summary>
        /// 请求是否失败过
        /// </summary>
        public bool IsFail { get; set; }

        /// <summary>
        /// 描述信息，对于错误的情况会给出相关的错误
        /// </summary>
        public string desc { get; set; }

        /// <summary>
        /// 错误信息对象
        /// </summary>
        public List<MyFailure> failures { get; set; }

        /// <summary>
        /// 此次操作产生的操作窜数---暂时不使用
        /// </summary>
        public int oprs { get; set; }

        /// <summary>
        /// 改对象计数
        /// </summary>
        public int oprtime { get; set; }

        /// <summary>
        /// 请求次数的上限---暂时不使用
        /// </summary>
        public int quota { get; set; }

        /// <summary>
        /// 请求次数的余额---暂时不使用
        /// </summary>
        public int rquota { get; set; }

        /// <summary>
        /// 0：请求成功意味着没有错误信息，1：请求成功但错误信息在header中返回，2：异常出错，此时error中返回的是异常信息
        /// </summary>
        public int status { get; set; }

        public override string ToString()
        {
            // Without a failures list, the default object text (the type's full name) is returned;
            // an empty list gives an empty string.
            if (this.failures == null)
            {
                return base.ToString();
            }
            string error = string.Empty;
            // Failures are joined with no separator, e.g. two entries give "[Code:1]
            // ...[Position:][Code:2] ...".
            foreach (MyFailure myFailure in this.failures)
            {
                error += myFailure.ToString();
            }
            return error;
        }

        /// <summary>
        /// 异常错误
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static MyResHeader returnError(Exception e)
        {
            // status is left at 0 here; only IsFail and the failure entry mark the error.
            MyLog.APIMelrorix.Print.Error(e);
            return new MyResHeader()
            {
                IsFail = true,
                failures = new List<MyFailure>() { 
                    new MyFailure(){
                        code=1,
                        message=e.Message
                    }
                }
            };
        }
    }

    public class MyFailure
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 错误消息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 错误的类型---开发模式时使用
        /// </summary>
        public string position { get; set; }

        /// <summary>
        /// 错误的内容---用于定位对象
        /// </summary>
        public string content { get; set; }

        public override string ToString()
        {
            // The argument order differs from the property order: code, content, message,
            // position. Example: code 1, message "timeout" and the others null gives "[Code:1]
            // [Content:] [Message:timeout] [Position:]".
            string template = "[Code:{0}] [Content:{1}] [Message:{2}] [Position:{3}]";
            return string.Format(template, code, content, message, position);
        }
    }
}
