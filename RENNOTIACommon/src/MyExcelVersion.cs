/*
 * Enumerates two Excel format versions, with the explicit values 1 and 2.
 */
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Data.OleDb;
using System.Data.Common;
using NPOI.SS.UserModel;

namespace RENNOTIA.Common
{
    public enum MyExcelVersion
    {
        Excel03 = 1,
        Excel07 = 2
    }
}
