/*
 * Contract for separate insert-time and update-time checks, each returning a bool and filling a
 * caller-supplied message list.
 */
using System.Collections.Generic;

namespace RENNOTIA.Model
{
    public interface IFormatValidate
    {
        bool InsertValidate(ref List<string> errMsg);

        bool UpdateValidate(ref List<string> errMsg);
    }
}
