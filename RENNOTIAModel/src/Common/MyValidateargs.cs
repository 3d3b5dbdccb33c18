/*
 * Event arguments that carry one MelrorixEnum.ErrorCode value to handlers.
 */
using System;

namespace RENNOTIA.Model.Common
{
    public class MyValidateArgs : EventArgs
    {
        public MelrorixEnum.ErrorCode Errorcode { get; set; }
    }
}
