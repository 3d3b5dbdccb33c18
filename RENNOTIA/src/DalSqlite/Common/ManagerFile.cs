using System;
using System.IO;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Model;
using RENNOTIA.Common;
using RENNOTIA.Log;
using System.Data.SQLite;

namespace RENNOTIA.DalSqlite.Common
{
    public class ManagerFile
    {
        /// <summary>
        /// 获取本地数据库文件
        /// </summary>
        private static string aLocalDataFilePath =Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB\\MelrorixConfig.dll");

        /// <summary>
        /// 获取百度推广数据库文件
        /// </summary>
        private static string aBaiduDataFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB\\BaiduData.dll");

        /// <summary>
        /// 获取搜狗推广数据库文件
        /// </summary>
        private static string aMelrorixDataFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB\\MelrorixData.dll");

        #region InitDataBase

        /// <summary>
        /// Installs with overwrite off, so an existing database file is kept.
        /// </summary>
        public static bool InitDataBase(DBKey key)
        {
            return InitDataBase(key, false);
        }

        /// <summary>
        /// Copies the bundled template for the key's type to the per-user database path. A type
        /// with no template, or a template missing from the install folder, gets an empty database
        /// there instead, whose tables ManagerConnection's schema check then creates. An existing
        /// target is kept unless overwrite is true.
        /// </summary>
        public static bool InitDataBase(DBKey key, bool overwrite)
        {
            if (key == null)
            {
                throw new SQLiteException(SQLiteErrorCode.Error, "DBKey 不能为空");
            }
            string aSourcePath = string.Empty;
            switch (key.Type)
            {
                case DBType.Local:
                    aSourcePath = aLocalDataFilePath;
                    break;
                case DBType.Baidu:
                    aSourcePath = aBaiduDataFilePath;
                    break;
                case DBType.Melrorix:
                    aSourcePath = aMelrorixDataFilePath;
                    break;
            }

            string aTargetPath = ManagerFile.GetDataBasePath(key);
            FileInfo aTargetFileInfo = new FileInfo(aTargetPath);
            // An existing file is only replaced when overwrite is true; otherwise a warning is
            // logged and true is still returned.
            if (!aTargetFileInfo.Exists || overwrite)
            {
                if (!Directory.Exists(aTargetFileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(aTargetFileInfo.DirectoryName);
                }
                if (File.Exists(aSourcePath))
                {
                    // The last argument lets Copy replace a file already at the target.
                    File.Copy(aSourcePath, aTargetPath, true);
                }
                else
                {
                    MyLog.DalSqlite.Print.Warn("数据库文件源文件不存在,新建数据库");
                    SQLiteConnection.CreateFile(aTargetPath);
                }
            }
            else
            {
                MyLog.DalSqlite.Print.Warn("数据库文件已经存在");
            }
            return true;
        }

        #endregion

        #region GetDataBasePath
        /// <summary>
        /// 获取数据库文件全路径
        /// </summary>
        /// <param name="key">数据库键</param>
        /// <returns></returns>
        public static string GetDataBasePath(DBKey key)
        {
            // The file sits under LocalApplicationData in MelrorixEditor\DB and is named from
            // key.ToString() plus ".dll", so two keys with the same string share one file.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"MelrorixEditor\DB\" + key.ToString() + ".dll");
        }
        #endregion

        #region DeletaDataBase

        /// <summary>
        /// 删除指定数据库文件
        /// </summary>
        /// <param name="key">数据库键</param>
        /// <returns></returns>
        public static bool DeletaDataBase(DBKey key)
        {
            try
            {
                string fileName = ManagerFile.GetDataBasePath(key);
                // A file that is already gone counts as success; only an exception from Delete
                // returns false.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return true;
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("删除数据库文件失败:" + ex.Message, ex);
                return false;
            }
        }

        #endregion
    }
}
