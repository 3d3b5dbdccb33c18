/*
 * Converts between Excel workbooks and ADO.NET DataSets/DataTables in both directions. Reading
 * works in two ways: GetExcelDataNPOI queries sheets through an OleDb provider chosen by
 * MyExcelConnString, while GetExcelData parses the file with NPOI (HSSF for .xls, XSSF for .xlsx)
 * and turns each sheet's first row into column names. ExportExcelFile writes one DataTable as a
 * new sheet, reopening the target file first if it exists, so repeated calls build up a
 * multi-sheet workbook. The fields font1 and isfirst carry state between export calls on the same
 * instance. The private Sql* and type-mapping helpers build Jet/ACE SQL text and OleDb parameter
 * types from DataTable columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using ICSharpCode.SharpZipLib.Zip;


namespace RENNOTIA.Common
{
    /// <summary>
    /// excel帮助类（DataTable和excel互转）
    /// </summary>
    public class MyExcel
    {
        /// <summary>
        /// Font given to every data cell in .xlsx exports; it is created only on a call where
        /// isfirst was set, and later calls on this instance reuse it.
        /// </summary>
        private IFont font1 = null;
        /// <summary>
        /// Set by ExportExcelFile when the target file does not yet exist, and cleared only in the
        /// .xlsx branch after font1 is created.
        /// </summary>
        private bool isfirst = false;
        /// <summary>
        /// 读取excel
        /// </summary>
        /// <param name="fileName">路径</param>
        /// <param name="version">excel版本号</param>
        /// <returns></returns>
        public DataSet GetExcelDataNPOI(string fileName, MyExcelVersion version)
        {
            DataSet ds = new DataSet();
            // The connection string ends in "Data Source=", so the path is appended as is; Excel03
            // selects the Jet 4.0 provider and any other version selects ACE 12.0.
            string connString = (version.Equals(MyExcelVersion.Excel03) ? MyExcelConnString.Excel03 : MyExcelConnString.Excel07) + fileName;
            using (OleDbConnection conn = new OleDbConnection(connString))
            {
                conn.Open();
                // The fourth restriction is TABLE_TYPE, so only table entries are returned; each
                // row's TABLE_NAME is a sheet or range name as the provider reports it.
                DataTable sheetsName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });  //得到所有sheet的名字 
                string[] strTableNames = new string[sheetsName.Rows.Count];
                for (int k = 0, len1 = sheetsName.Rows.Count; k < len1; k++)
                {
                    DataTable dt = new DataTable(strTableNames[k]);
                    strTableNames[k] = sheetsName.Rows[k]["TABLE_NAME"].ToString();//得到第一个sheet的名字
                    // Only names containing "$" (worksheets as the provider names them) are kept,
                    // and sheets whose name contains "说明" or "Sheet1" are skipped, as are names
                    // already loaded.
                    if (!ds.Tables.Contains(strTableNames[k]) && !strTableNames[k].Contains("说明") && !strTableNames[k].Contains("Sheet1")
                        && strTableNames[k].Contains("$"))
                    {
                        // The "$" is stripped only for the DataTable name; the query below still
                        // uses the raw name with the "$".
                        dt.TableName = strTableNames[k].Replace("$", "");
                        // The column range depends on keywords in the sheet name, with "A:D" as
                        // the fallback. For example "关键词$" gives "A:G", and a "创意" sheet
                        // containing neither "添加" nor "修改" keeps "A:D".
                        string cellRangeAdress = "A:D";
                        if (strTableNames[k].Contains("创意"))
                        {
                            if (strTableNames[k].Contains("添加"))
                            {
                                cellRangeAdress = "A:G";
                            }
                            else if (strTableNames[k].Contains("修改"))
                            {
                                cellRangeAdress = "A:H";
                            }
                        }
                        else if (strTableNames[k].Contains("计划"))
                        {
                            cellRangeAdress = "A:D";
                        }
                        else if (strTableNames[k].Contains("推广组"))
                        {
                            cellRangeAdress = "A:C";
                        }
                        else if (strTableNames[k].Contains("关键词"))
                        {
                            cellRangeAdress = "A:G";
                        }
                        else if (strTableNames[k].Contains("账户"))
                        {
                            cellRangeAdress = "A:B";
                        }
                        // Appending the range to the raw name gives, for example, "select * from
                        // [关键词$A:G]"; because of HDR=YES the provider treats the range's first row
                        // as column names.
                        OleDbDataAdapter myCommand = new OleDbDataAdapter(String.Format("select * from [{0}{1}]", strTableNames[k], cellRangeAdress), conn);
                        myCommand.Fill(dt);
                        ds.Tables.Add(dt);
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// Reads every sheet into its own DataTable named after the sheet, with all cell values
        /// stored as strings from ICell.ToString(). Any failure is rethrown as a plain Exception
        /// that carries only a Chinese message.
        /// </summary>
        public DataSet GetExcelData(string fileName, MyExcelVersion version)
        {
            try
            {
                DataSet ds = new DataSet();
                if (version == MyExcelVersion.Excel03)
                {
                    HSSFWorkbook workbook;
                    // The stream is closed as soon as the workbook is built, so the file is held
                    // only while it is being parsed.
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        workbook = new HSSFWorkbook(stream);
                    }

                    {
                        int cellCount = 0;//当前行单元格个数（单元格不为空）
                        //依次读取sheet
                        for (int i = 0; i < workbook.NumberOfSheets; i++)
                        {
                            DataTable dttable = new DataTable();
                            ISheet sheet = workbook.GetSheetAt(i);
                            dttable.TableName = sheet.SheetName;
                            // The enumerator yields only rows that exist in the sheet, so blank
                            // rows between data rows are skipped rather than read as empty.
                            System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
                            //读取首行，判断数据表中添加多少列
                            if (rows.MoveNext())
                            {
                                HSSFRow headerRow = (HSSFRow)rows.Current;
                                dttable.NewRow();//添加行
                                // LastCellNum is the last cell index plus one, so a header row
                                // with cells in A–D gives 4. Data rows are read only up to this
                                // width, and cells to the right of it are dropped.
                                cellCount = headerRow.LastCellNum;//获得最后单元格的下标+1（相当于获得单元格个数）

                                //添加列
                                for (int j = 0; j < headerRow.LastCellNum; j++)
                                {
                                    ICell cell = headerRow.GetCell(j);
                                    if (cell != null)
                                    {
                                        dttable.Columns.Add(cell.ToString());
                                    }
                                    else
                                    {
                                        // Keeping a column for a missing header cell keeps column
                                        // index j in line with cell index j, which the data loop
                                        // below depends on when it writes dr[i_row].
                                        dttable.Columns.Add();//空表头也占一列，使列与单元格下标一致
                                    }
                                }
                            }

                            //最为行提取内容添加到数据表中
                            while (rows.MoveNext())
                            {
                                HSSFRow row = (HSSFRow)rows.Current;
                                DataRow dr = dttable.NewRow();
                                for (int i_row = 0; i_row < cellCount; i_row++)
                                {
                                    // A data row shorter than the header returns null for the
                                    // missing cells.
                                    ICell cell = row.GetCell(i_row);
                                    if (cell == null)
                                    {
                                        dr[i_row] = null;
                                    }
                                    else
                                    {
                                        dr[i_row] = cell.ToString();
                                    }
                                }
                                dttable.Rows.Add(dr);
                            }
                            DataTable dttable_New = new DataTable();
                            // The raw table is passed to MyTools.DataTableRemoveEmpty, which fills
                            // dttable_New; that second table, not dttable, is the one added to the
                            // DataSet.
                            MyTools.DataTableRemoveEmpty(dttable,ref dttable_New);
                            ds.Tables.Add(dttable_New);
                        }
                    }
                }
                else
                {
                    XSSFWorkbook workbook;
                    // Declared outside the sheet loop, so each sheet resets it only when that
                    // sheet has a first row.
                    int cellCount = 0;//当前行单元格个数（单元格不为空）
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        workbook = new XSSFWorkbook(stream);

                    }


                    //依次读取sheet
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                    {
                        DataTable dttable = new DataTable();
                        ISheet sheet = workbook.GetSheetAt(i);
                        dttable.TableName = sheet.SheetName;
                        System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
                        //读取首行，判断数据表中添加多少列
                        if (rows.MoveNext())
                        {
                            XSSFRow headerRow = (XSSFRow)rows.Current;
                            dttable.NewRow();//添加行
                            cellCount = headerRow.LastCellNum;//获得最后单元格的下标+1（相当于获得单元格个数）

                            //添加列
                            for (int j = 0; j < headerRow.LastCellNum; j++)
                            {
                                ICell cell = headerRow.GetCell(j);
                                if (cell != null)
                                {
                                    dttable.Columns.Add(cell.ToString());
                                }
                                else
                                {
                                    dttable.Columns.Add();//空表头也占一列，使列与单元格下标一致
                                }
                            }
                        }

                        //最为行提取内容添加到数据表中
                        while (rows.MoveNext())
                        {
                            XSSFRow row = (XSSFRow)rows.Current;
                            DataRow dr = dttable.NewRow();
                            for (int i_row = 0; i_row < cellCount; i_row++)
                            {
                                ICell cell = row.GetCell(i_row);
                                if (cell == null)
                                {
                                    dr[i_row] = null;
                                }
                                else
                                {
                                    dr[i_row] = cell.ToString();
                                }
                            }
                            dttable.Rows.Add(dr);
                        }
                        DataTable dttable_New = new DataTable();
                        MyTools.DataTableRemoveEmpty(dttable,ref dttable_New);
                        ds.Tables.Add(dttable_New);
                    }

                }

                return ds;
            }
            catch (ZipException)
            {
                throw new Exception("操作失败，文件格式错误或不是有效的excel文件！");
            }
            catch (Exception)
            {
                throw new Exception("操作失败，文件正在被使用或excel模板格式错误！");
            }
        }

        /// <summary>
        /// Template paths are resolved against the application's base directory when the instance
        /// is constructed.
        /// </summary>
        string _resultTemplatePath03 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB\Template\ExportTemplate.xls");
        string _resultTemplatePath07 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB\Template\ExportTemplate.xlsx");

        /// <summary>
        /// excel的导出
        /// </summary>
        /// <param name="dtSource"></param>
        /// <param name="fileName">保存结果文件路径</param>
        public void ExportExcelFile(DataTable dtSource,string fileName,MyExcelVersion version)
        {
            FileStream fileS = null;
            HSSFWorkbook workbookHssf = null;
            XSSFWorkbook workbookXssf = null;
            // When the file exists it is loaded so that the new sheet is added next to the sheets
            // already in it; the whole workbook is then rewritten at the end.
            if (!File.Exists(fileName))
            {
                isfirst = true;
            }
            else
            {
                fileS = new FileStream(fileName, FileMode.OpenOrCreate);
            }
            if (version.Equals(MyExcelVersion.Excel03))
            {
                if (fileS != null)
                {
                    workbookHssf = new HSSFWorkbook(fileS);
                    fileS.Close();
                }
                else
                {
                    workbookHssf = new HSSFWorkbook();
                }
                // The DataTable's TableName becomes the sheet name, so tables exported into the
                // same file need distinct names.
                ISheet sheet = workbookHssf.CreateSheet(dtSource.TableName);
                IRow headerRow = sheet.CreateRow(0);

                for (int i = 0; i < dtSource.Columns.Count; i++)
                {
                    headerRow.CreateCell(i).SetCellValue(dtSource.Columns[i].ColumnName);
                }

                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    // Data row i goes to sheet row i + 1, so the loop stops after row index 65533;
                    // the last sheet row written is 65534, below the 65536-row .xls limit.
                    if (i == 65534)
                        break;
                    IRow row = sheet.CreateRow(i + 1);
                    for (int j = 0; j < dtSource.Columns.Count; j++)
                        row.CreateCell(j).SetCellValue(dtSource.Rows[i][j].ToString());
                }
                // FileMode.Create truncates the file; the earlier stream was already closed after
                // loading, so only this stream writes.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    workbookHssf.Write(fs);
                    fs.Close();
                }
            }
            else
            {
                if (fileS != null)
                {
                    workbookXssf = new XSSFWorkbook(fileS);
                    fileS.Close();
                }
                else
                {
                    workbookXssf = new XSSFWorkbook();
                }
                // font1 is only created when isfirst is set; on later calls into an existing file
                // the font stored by the earlier call is used.
                if (isfirst == true)
                {
                    isfirst = false;
                    font1 = workbookXssf.CreateFont();
                }
                // One style is shared by all data cells in this sheet; the header row gets no
                // style.
                ICellStyle newstyle = workbookXssf.CreateCellStyle();
                newstyle.SetFont(font1);
                ISheet sheet = workbookXssf.CreateSheet(dtSource.TableName);

                IRow headerRow = sheet.CreateRow(0);

                for (int i = 0; i < dtSource.Columns.Count; i++)
                {
                    ICell newcell = headerRow.CreateCell(i);
                    newcell.SetCellValue(dtSource.Columns[i].ColumnName);
                }

                // Unlike the .xls branch, no row cap is applied here.
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(i + 1);
                    for (int j = 0; j < dtSource.Columns.Count; j++)
                    {
                        ICell newcell = row.CreateCell(j);
                        newcell.CellStyle = newstyle;
                        newcell.SetCellValue(dtSource.Rows[i][j].ToString());
                    }
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    workbookXssf.Write(fs);
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 添加DataTable至sheet，需要注意的是如果插入的sheet有列头则将DataTable的列名对应相应列头名称否则对应相应列
        /// </summary>
        /// <param name="sheetName">数据插入的Sheet</param>
        /// <param name="dt">插入数据的Table</param>
        /// <param name="conn">Excel连接</param>
        /// <returns></returns>
        private OleDbCommand SqlInsert(string sheetName, System.Data.DataTable dt, System.Data.OleDb.OleDbConnection conn)
        {
            OleDbCommand result;

            System.Text.StringBuilder insertstring = new System.Text.StringBuilder("INSERT INTO ");
            System.Text.StringBuilder parameters = new System.Text.StringBuilder();
            insertstring.Append("[" + sheetName + "$] (");
            foreach (DataColumn column in dt.Columns)
            {
                insertstring.Append("[" + column.ColumnName + "],");
                parameters.Append("?,");
            }
            // Removes the trailing comma left by the loop; with no columns there is nothing to
            // trim and the column list stays empty.
            if (insertstring.ToString().EndsWith(","))
                insertstring = insertstring.Remove(insertstring.Length - 1, 1);
            if (parameters.ToString().EndsWith(","))
                parameters = parameters.Remove(parameters.Length - 1, 1);
            insertstring.Append(") values (");
            insertstring.Append(parameters.ToString() + ")");
            result = new OleDbCommand(insertstring.ToString(), conn);
            foreach (DataColumn column in dt.Columns)
            {
                // Size 0 lets the provider infer the length, and the source column set to Caption
                // lets a data adapter take each value from the matching row column.
                result.Parameters.Add("@" + column.Caption, StringToOleDbType(column.DataType), 0, column.Caption);
            }
            return result;
        }

        /// <summary>
        /// Rows of dt_v hold column names in their "列名" field; rows naming a column that dt lacks
        /// are deleted.
        /// </summary>
        private void CheckColumn(DataTable dt, DataTable dt_v)
        {
            // Select() returns an array snapshot, so rows can be deleted while iterating;
            // AcceptChanges then removes them from the table for good.
            foreach (DataRow dr in dt_v.Select())
            {
                if (!dt.Columns.Contains(dr["列名"].ToString()))
                {
                    dr.Delete();
                }
            }
            dt_v.AcceptChanges();
        }

        #region 生成Excel的辅助方法
        /// <summary>
        /// 删除表
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        private string SqlDropTable(string tablename)
        {
            // Gives, for example, "Drop table [Data$]", addressing the worksheet form of the name.
            System.Text.StringBuilder drop = new System.Text.StringBuilder("Drop table [" + tablename + "$]");
            return drop.ToString();
        }

        /// <summary>
        /// 知道表名创建表
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        private string SqlCreate(DataTable dt, string sheetName)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder("Create Table ");
            result.Append(sheetName + " (");
            foreach (DataColumn column in dt.Columns)
            {
                result.Append("[" + column.ColumnName + "] " + GetDataType(column.DataType) + " ,");
            }
            // Drops the comma after the last column definition, leaving the space before the
            // closing parenthesis.
            if (result.ToString().EndsWith(","))
                result = result.Remove(result.Length - 1, 1);
            result.Append(")");
            return result.ToString();
        }

        /// <summary>
        /// 根据DataType返回相应OleDbType
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private System.Data.OleDb.OleDbType StringToOleDbType(Type i)
        {
            System.Data.OleDb.OleDbType result;
            switch (i.Name)
            {
                case "String":
                    result = System.Data.OleDb.OleDbType.Char;
                    break;
                case "Int32":
                    result = System.Data.OleDb.OleDbType.Integer;
                    break;
                case "Int64":
                    result = System.Data.OleDb.OleDbType.Integer;
                    break;
                case "Int16":
                    result = System.Data.OleDb.OleDbType.Integer;
                    break;
                case "Double":
                    result = System.Data.OleDb.OleDbType.Double;
                    break;
                case "Decimal":
                    result = System.Data.OleDb.OleDbType.Decimal;
                    break;
                default:
                    result = System.Data.OleDb.OleDbType.Char;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 根据DataType返回相应的Access数据类型
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private string GetDataType(Type i)
        {
            string result;
            switch (i.Name)
            {
                case "String":
                    result = "Text"; break;
                case "Int32":
                    result = "Int"; break;
                case "Int64":
                    result = "Int"; break;
                case "Int16":
                    result = "Int"; break;
                case "Double":
                    result = "Double"; break;
                case "Decimal":
                    result = "Double"; break;
                default: result = "Text"; break;
            }
            return result;
        }

        #endregion
    }

    /// <summary>
    /// OleDb connection-string prefixes: Jet 4.0 with "Excel 8.0" for .xls and ACE 12.0 with "Excel
    /// 12.0" for .xlsx. Both set HDR=YES and end in "Data Source=" so that a file path can be
    /// appended directly.
    /// </summary>
    public class MyExcelConnString
    {
        public const string Excel03 = "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties='Excel 8.0;HDR=YES';Data Source=";

        public const string Excel07 = "Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties='Excel 12.0;HDR=YES';Data Source=";
    }
}
