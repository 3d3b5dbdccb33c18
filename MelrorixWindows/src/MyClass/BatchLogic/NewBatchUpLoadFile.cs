using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyClass.BatchLogic
{
    /// <summary>
    /// Uploads a batch of added and changed plans, groups, keywords and ideas as files through
    /// the batch service. ExportCSV writes the add file and the update file (ETempateColumn rows,
    /// see ComData) and packs each into its zip; UpLoadMethod sends one zip, waits for the task,
    /// downloads its result archive and raises OnDownLoadFinished with the archive's path as
    /// Source.
    /// </summary>
    public class NewBatchUpLoadFile
    {
        /// <summary>Seconds between two task status queries, and how many queries are made.</summary>
        private const int PollSeconds = 2;
        private const int PollCount = 300;

        private readonly List<MPlan> plans;
        private readonly List<MGroup> groups;
        private readonly List<MKeyWord> keys;
        private readonly List<MIdea> ideas;
        private readonly MAccount account;

        public event EventHandler<BatchUploadEventArgs> OnDownLoadFinished;

        public NewBatchUpLoadFile(List<MPlan> plans, List<MGroup> groups, List<MKeyWord> keys, List<MIdea> ideas, MAccount account)
        {
            this.plans = plans ?? new List<MPlan>();
            this.groups = groups ?? new List<MGroup>();
            this.keys = keys ?? new List<MKeyWord>();
            this.ideas = ideas ?? new List<MIdea>();
            this.account = account;
        }

        /// <summary>
        /// Writes the rows and zips the files. A path comes back empty when no row went into that
        /// file.
        /// </summary>
        public void ExportCSV(out string addFilePath, out string updateFilePath)
        {
            addFilePath = updateFilePath = string.Empty;
            Directory.CreateDirectory(ComData._pubPath);
            CommonState.ClearTag();
            Dictionary<string, MPlan> planByUuid = new Dictionary<string, MPlan>();
            foreach (MPlan plan in plans)
                planByUuid[plan.Planuuid] = plan;
            Dictionary<string, MGroup> groupByUuid = new Dictionary<string, MGroup>();
            foreach (MGroup group in groups)
                groupByUuid[group.Groupuuid] = group;
            try
            {
                foreach (MPlan plan in plans)
                    new PlanState(plan).WriteFile();
                foreach (MGroup group in groups)
                    new GroupState(group, Find(planByUuid, group.Planuuid)).WriteFile();
                foreach (MKeyWord key in keys)
                    new KeyWordState(key, Find(groupByUuid, key.Groupuuid), Find(planByUuid, key.Planuuid)).WriteFile();
                foreach (MIdea idea in ideas)
                    new IdeaState(idea, Find(groupByUuid, idea.Groupuuid), Find(planByUuid, idea.Planuuid)).WriteFile();
            }
            finally
            {
                CommonState.Dispose();
            }
            if (CommonState.boolAddTag)
                addFilePath = Zip(ComData.fileAddPath, ComData.ZipFilePath);
            if (CommonState.boolUpTag)
                updateFilePath = Zip(ComData.fileUpdatePath, ComData.upFilePath);
        }

        /// <summary>
        /// Sends one file (mode 0: the add file, 1: the update file) and hands on the result.
        /// Throws when the service refuses the file or the task fails.
        /// </summary>
        public void UpLoadMethod(string filePath, int mode)
        {
            MyAuthHeader auth = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            ServiceBatch service = new ServiceBatch();
            long taskId = 0;
            bool taskIdSpecified = false;
            CheckHeader(service.UploadFile(auth, mode, true, File.ReadAllBytes(filePath), ref taskId, ref taskIdSpecified));

            // Status 3 (task unavailable) and 4 (account in arrears) end the wait; otherwise the
            // result is fetched as soon as the service gives its address.
            string downloadUrl = null;
            for (int i = 0; i < PollCount && string.IsNullOrEmpty(downloadUrl); i++)
            {
                int status = 0;
                bool statusSpecified = false;
                CheckHeader(service.QueryTaskStatus(auth, taskId, ref status, ref statusSpecified));
                if (status == 3 || status == 4)
                    throw new Exception(status == 3 ? "批量上传任务不可用" : "账户欠费，批量上传已暂停");
                string path = null;
                MyResHeader header = service.GetDownloadFilePath(auth, taskId, ref path);
                if ((header == null || !header.IsFail) && !string.IsNullOrEmpty(path))
                    downloadUrl = path;
                else
                    Thread.Sleep(PollSeconds * 1000);
            }
            if (string.IsNullOrEmpty(downloadUrl))
                throw new Exception("批量上传超时，未取得处理结果");

            string resultPath = mode == 0 ? ComData.addResultPath : ComData.upResultPath;
            using (WebClient client = new WebClient())
                client.DownloadFile(downloadUrl, resultPath);
            if (OnDownLoadFinished != null)
                OnDownLoadFinished(this, new BatchUploadEventArgs { ObjId = taskId.ToString(), Source = resultPath });
        }

        private static T Find<T>(Dictionary<string, T> items, string uuid) where T : class
        {
            T item;
            return uuid != null && items.TryGetValue(uuid, out item) ? item : null;
        }

        private static void CheckHeader(MyResHeader header)
        {
            if (header == null || !header.IsFail)
                return;
            string message = header.ToString();
            if (header.failures != null && header.failures.Count > 0)
                message = MyExceptionErrorCode.GetErrorMessage(header.failures[0].code);
            throw new Exception(message);
        }

        /// <summary>Packs one file into a new zip, removes the file and returns the zip's path.</summary>
        private static string Zip(string file, string zipPath)
        {
            if (File.Exists(zipPath))
                File.Delete(zipPath);
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipPath)))
            {
                zip.PutNextEntry(new ZipEntry(Path.GetFileName(file)));
                byte[] data = File.ReadAllBytes(file);
                zip.Write(data, 0, data.Length);
                zip.CloseEntry();
            }
            File.Delete(file);
            return zipPath;
        }
    }
}
