/*
 * Internal competition scale numbered 1 to 3; default value 0 names no member.
 */
using System.Xml.Serialization;

namespace RENNOTIA.Model.Common
{
    internal enum CompeteLevel
    {
        low = 1,
        mid = 2,
        high = 3
    }
}
