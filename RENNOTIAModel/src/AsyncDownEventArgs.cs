using System;


namespace RENNOTIA.Model
{
    /// <summary>
    /// Carries the outcome of one asynchronous download step; Data is untyped, so each receiver
    /// must know what State and ProgressType imply it holds.
    /// </summary>
    public class AsyncDownEventArgs
    {
        /// <summary>
        /// Gets and sets state
        /// </summary>
        public EnumState State { get; set; }


        /// <summary>
        /// Gets and sets errorcode
        /// </summary>
        public long ErrorCode { get; set; }
        /// <summary>
        /// Gets and sets message
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Gets and sets ProgressType
        /// </summary>
        public EnumProgressType ProgressType { get; set; }
        /// <summary>
        /// Gets and sets data
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Gets and sets exception
        /// </summary>
        public Exception MyException { get; set; }


    }
}
