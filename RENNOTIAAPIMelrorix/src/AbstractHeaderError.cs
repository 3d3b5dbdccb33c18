/*
 * Maps numeric error codes to message text: subclasses fill the table in Loading, GetMessage calls
 * Loading the first time the table is null, and unknown codes get the default message.
 */
using System.Collections.Generic;

namespace RENNOTIA.API.Melrorix
{
    public abstract class AbstractHeaderError
    {
        protected Dictionary<long, string> errors;
        protected string defaultMessage = "异常信息";

        protected abstract void Loading();

        protected void ErrorsAdd(long key, string value)
        {
            // A duplicate code is ignored, so the first text added wins.
            if (this.errors.ContainsKey(key))
            {
                return;
            }
            this.errors.Add(key, value);
        }
        public string GetMessage(long code)
        {
            if (this.errors == null)
            {
                this.Loading();
            }
            if (this.errors.ContainsKey(code))
            {
                return this.errors[code];
            }
            return this.defaultMessage;
        }
    }
}
