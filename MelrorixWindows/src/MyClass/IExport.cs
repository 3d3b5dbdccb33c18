using System.Collections.Generic;
using System.IO;
using System.Text;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// Writes one export (account, summary, recommended keywords) as CSV text.
    /// </summary>
    public interface IExport
    {
        void Export(StreamWriter sw);
    }

    /// <summary>
    /// Reads a downloaded report file and saves its rows.
    /// </summary>
    public interface IResolveReport
    {
        List<MReportDay> GetReportContent(string filename, Encoding encoding);
        void SaveReport(List<MReportDay> report);
    }

    /// <summary>
    /// One check of an edited item; on failure errMsg tells why.
    /// </summary>
    public interface IValidate
    {
        bool Validate(ref string errMsg);
    }
}
