/*
 * Keeps a history of import results in ImportRecord.xml in the application's base directory, using
 * MyRecordXml to read, append and clear importResult nodes. GetImportRecords returns the records
 * in the reverse of the order they are read from the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Model;
using RENNOTIA.Common;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// 导入记录服务
    /// </summary>
    class MyImportService
    {
        private MyRecordXml<ImportResultDTO> _myXml;
        public string path = AppDomain.CurrentDomain.BaseDirectory + "ImportRecord.xml";
        /// <summary>
        /// 导入记录服务
        /// </summary>
        public MyImportService()
        {
            _myXml = new MyRecordXml<ImportResultDTO>(path);        
        }

        /// <summary>
        /// 获得导入记录列表
        /// </summary>
        /// <returns></returns>
        public List<ImportResultDTO> GetImportRecords()
        {
            List<ImportResultDTO> result = _myXml.GetValue("Import/importResult");
            //排序
            result.Reverse();
            return result;
        }

        /// <summary>
        /// 添加导入记录
        /// </summary>
        /// <param name="model"></param>
        public void AddImportRecord(ImportResultDTO model)
        {
            // An Index of "0" is stored as "1"; other values pass through unchanged.
            if (model.Index == "0")
            {
                model.Index = "1";
            }
            // The path field is public, so changing it redirects writes here but not the reader
            // created in the constructor.
            _myXml.AddXmlNode("importResult", model, path);
        }
        
        /// <summary>
        /// 清空导入记录
        /// </summary>
        public void ClearImportHistory()
        {
            _myXml.RemoveAllXmlNode(path);               
        }
    }
}
