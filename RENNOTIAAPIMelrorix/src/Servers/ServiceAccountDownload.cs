/*
 * Downloads a whole account's data files as a chain of asynchronous service calls. The chain gets
 * a file ID, polls until that file has been generated, gets the file's path, POSTs to that path,
 * saves the response as a zip, unzips it, and maps the extracted files into a DownFileNames. Each
 * step is started from the completion handler of the step before, on the same proxy. Every stage
 * reports Start, Updating, End, Failed or Cancel through the AsyncDownCallback event. The handlers
 * of a run share the instance fields aFileID, accountId, watcher and downloadErrorAppears. The
 * static StartCancel is checked at several points, and a value of 1 ends the chain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using RENNOTIA.API.Melrorix.AccountDownloadService;
using RENNOTIA.Common;
using RENNOTIA.Log;

namespace RENNOTIA.API.Melrorix.Servers
{
  public class ServiceAccountDownload : MyService
  {
    /// <summary>
    /// Number of attempts at creating the download request before the retry stage is reported as
    /// Failed.
    /// </summary>
    private const int maxRetryTimes = 5;
    /// <summary>
    /// Times one stage at a time for the timing log: it is reset and started when a stage begins,
    /// then stopped and logged when the stage ends.
    /// </summary>
    private Stopwatch watcher = new Stopwatch();
    private Stopwatch timeOut = new Stopwatch();
    /// <summary>
    /// Static, so a value set through StartCancel affects downloads on every instance. Only the
    /// value 1 is checked.
    /// </summary>
    private static int startCancel;
    /// <summary>
    /// Set to true by any failing step from request creation through file mapping. The retry loop
    /// and GetResponseAsyncCallBack read it to decide whether to go on.
    /// </summary>
    private bool downloadErrorAppears = false;
    public static int StartCancel
    {
      get { return startCancel; }
      set { startCancel = value; }
    }
    #region private function
    private AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
    {
      // Records AccountId before validation; GenerateHttpRequest later puts it into the POST body.
      this.accountId = aMyAuthHeader.AccountId;
      if (!ValidationAuthHeader(ref aMyAuthHeader))
        return null;

      AuthHeader aAuthHeader = new AuthHeader();
      aAuthHeader.agentusername = aMyAuthHeader.AgentName;
      aAuthHeader.agentpassword = aMyAuthHeader.AgentPassword;

      aAuthHeader.username = aMyAuthHeader.UserName;
      aAuthHeader.password = aMyAuthHeader.UserPassword;

      aAuthHeader.token = aMyAuthHeader.token;

      return aAuthHeader;
    }
    /// <summary>
    /// Same mapping as in the account service: returns null when the proxy has no header, and sets
    /// IsFail only when a failures array is present. Callers read IsFail straight away, so a null
    /// return throws inside their try, and their catch then reports Failed.
    /// </summary>
    private MyResHeader GetMyResHeader(AccountDownloadService.AccountDownloadService aService)
    {
      if (aService.ResHeaderValue == null)
      {
        MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
        return null;
      }

      MyResHeader myResHeader = new MyResHeader();
      myResHeader.desc = aService.ResHeaderValue.desc;
      myResHeader.oprs = aService.ResHeaderValue.oprs;
      myResHeader.oprtime = aService.ResHeaderValue.oprtime;
      myResHeader.quota = aService.ResHeaderValue.quota;
      myResHeader.rquota = aService.ResHeaderValue.rquota;
      myResHeader.status = aService.ResHeaderValue.status;
      if (aService.ResHeaderValue.failures == null)
      {
        MyLog.APIMelrorix.Print.Debug(string.Format("API 请求返回成功 {0}", myResHeader.status.ToString()));
        //请求返回成功
        return myResHeader;
      }

      myResHeader.failures = new List<MyFailure>();
      foreach (Failure aFailure in aService.ResHeaderValue.failures)
      {
        MyFailure aMyFailure = new MyFailure();
        aMyFailure.code = aFailure.code;
        aMyFailure.content = aFailure.content;
        aMyFailure.message = aFailure.message;
        aMyFailure.position = aFailure.position;
        myResHeader.failures.Add(aMyFailure);
        MyLog.APIMelrorix.Print.Debug(string.Format("请求返回的错误信息 {0}", aMyFailure.ToString()));
      }
      myResHeader.IsFail = myResHeader.failures.Count > 0;

      return myResHeader;
    }
    /// <summary>
    /// Every handler of a run is subscribed to this one proxy, so a new proxy starts with no
    /// handlers from an earlier run.
    /// </summary>
    private AccountDownloadService.AccountDownloadService GetAccountService(MyAuthHeader aMyAuthHeader)
    {
      AccountDownloadService.AccountDownloadService aAccountService = new AccountDownloadService.AccountDownloadService();
      aAccountService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
      return aAccountService;
    }
    #endregion

    #region public method
    public event AsyncDownCallbackMethod AsyncDownCallback;
    /// <summary>
    /// Overload for reports that carry no Data.
    /// </summary>
    private void AsyncDownCallbackMethod(MyResHeader ResHeader, Model.EnumState State, Model.EnumProgressType Type)
    {
      AsyncDownCallbackMethod(ResHeader, State, Type, null);
    }
    /// <summary>
    /// Throws when no subscriber is attached, so AsyncDownCallback must be subscribed before a
    /// download starts. Otherwise it wraps the stage, the state and the optional Data (a byte count
    /// or a DownFileNames) in AsyncDownEventArgs and invokes the subscribers on the current thread.
    /// </summary>
    private void AsyncDownCallbackMethod(MyResHeader ResHeader, Model.EnumState State, Model.EnumProgressType Type, Object Data)
    {
      if (AsyncDownCallback == null)
        throw new Exception("使用异步方法必须 实例 BeginFileDownLoadCompleted 事件");

      Model.AsyncDownEventArgs aArgs = new Model.AsyncDownEventArgs();
      aArgs.ProgressType = Type;
      aArgs.State = State;
      aArgs.Data = Data;
      AsyncDownCallback(ResHeader, aArgs);
    }

    public void BeginFileDownLoad(MyAuthHeader aMyAuthHeader, long[] aPlanIds, Model.DataDownLoadType dtType)
    {
      // Only forwards to BeginFileDownLoadBySelectType.
      BeginFileDownLoadBySelectType(aMyAuthHeader, aPlanIds, dtType);
    }
    /// <summary>
    /// Only starts the chain; results arrive through AsyncDownCallback. Exceptions here are logged
    /// and reported as Failed.
    /// </summary>
    public void BeginFileDownLoadBySelectType(MyAuthHeader aMyAuthHeader, long[] aPlanIds, Model.DataDownLoadType dtType)
    {
      try
      {
        MyLog.APIMelrorix.Print.Info("开始 下载整账户数据");
        AccountDownloadService.AccountDownloadService aService = GetAccountService(aMyAuthHeader);
        AccountFileType aAccountFileType = new AccountFileType();
        aAccountFileType.cpcPlanIds = aPlanIds;
        // Every request asks for quality data and leaves out temp data.
        aAccountFileType.includeQuality = true;
        aAccountFileType.includeTemp = false;
         // 文件下载类型的控制
        
        if (dtType != null)
        {
          // The downloadType option is a three-character flag string in keyword, idea, extra-idea
          // order. For example, keywords and extra ideas without ideas gives "101". When dtType is
          // null, no option is sent.
          StringMapItemType aStringMapItemType = new StringMapItemType();
          aStringMapItemType.key = "downloadType";

          string isKwdFlag = dtType.IsKwdDown ? "1" : "0";
          string isIdeaFlag = dtType.IsIdeaDown ? "1" : "0";
          string isExtraIdeaFlag = dtType.IsExtraideaDown ? "1" : "0";
          aStringMapItemType.value = isKwdFlag + isIdeaFlag + isExtraIdeaFlag;

          OptType aOptType = new OptType();
          aOptType.optString = new AccountDownloadService.StringMapItemType[] { aStringMapItemType };
          aAccountFileType.opt = aOptType;
        }

        // The handler is attached before the async call starts, so the completion event has a
        // subscriber when it is raised.
        aService.getAccountFileCompleted += new getAccountFileCompletedEventHandler(this.getAccountFileCompleted);
        MyLog.APIMelrorix.Print.Info("开始 获取文件ID");
        watcher.Reset();
        MyLog.TimeLog.Print.Debug(string.Format("----------------------------{0}:开始获取物料下载性能数据----------------------------", accountId));
        watcher.Start();
        // Start is reported before the request goes out, and the result arrives later in
        // getAccountFileCompleted.
        AsyncDownCallbackMethod(new MyResHeader() { IsFail = false }, Model.EnumState.Start, Model.EnumProgressType.获取文件ID尝试);
        aService.getAccountFileAsync(aAccountFileType);
        MyLog.Windows.Print.Info("end");
      }
      catch (Exception ex)
      {
        // Covers failures while building or sending the request. The file-ID stage is reported as
        // Failed with a null header.
        MyLog.Windows.Print.Error(ex.Message);
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.获取文件ID尝试);
      }
    }
    private void getAccountFileCompleted(object sender, getAccountFileCompletedEventArgs e)
    {
      try
      {
        // The sender is the proxy that started the call. Reusing it keeps the auth header for the
        // later calls.
        AccountDownloadService.AccountDownloadService aService = (AccountDownloadService.AccountDownloadService)sender;
        MyResHeader myResHeader = GetMyResHeader(aService);
        if (myResHeader.IsFail == true)
        {
          this.AsyncDownCallbackMethod(myResHeader, Model.EnumState.Failed, Model.EnumProgressType.获取文件ID尝试);
          return;
        }
        // Kept in a field because status polling, the path lookup, the POST body and the zip file
        // name all use it.
        aFileID = e.Result;
        this.AsyncDownCallbackMethod(myResHeader, Model.EnumState.End, Model.EnumProgressType.获取文件ID尝试);
        MyLog.APIMelrorix.Print.Info(string.Format("结束 获取文件ID {0}", aFileID));

        watcher.Stop();
        MyLog.TimeLog.Print.Debug(string.Format("1.获取文件ID：{0}毫秒", watcher.ElapsedMilliseconds));
        MyLog.APIMelrorix.Print.Info("开始 获取文件生成状态");
        watcher.Reset();
        watcher.Start();

        this.AsyncDownCallbackMethod(myResHeader, Model.EnumState.Start, Model.EnumProgressType.检查公共物料数据生成状态);
        // Subscribed once here. Each later poll reuses this proxy, so this handler fires again for
        // every poll without a new subscription.
        aService.getAccountFileStatusCompleted += new getAccountFileStatusCompletedEventHandler(this.getAccountFileStatusCompleted);
        aService.getAccountFileStatusAsync(aFileID);
      }
      catch (Exception ex)
      {
        MyLog.APIMelrorix.Print.Error("获取文件ID异常:", ex);
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.获取文件ID尝试);
      }
    }

    private void getAccountFileStatusCompleted(object sender, getAccountFileStatusCompletedEventArgs e)
    {
      try
      {
        // Cancellation is checked before the response is read. The timeout watch is reset on every
        // exit from polling.
        if (startCancel == 1)
        {
          this.AsyncDownCallbackMethod(null, Model.EnumState.Cancel, Model.EnumProgressType.UserCancel);
          timeOut.Reset();
          timeOut.Stop();
          return;
        }

        AccountDownloadService.AccountDownloadService aService = (AccountDownloadService.AccountDownloadService)sender;
        MyResHeader aResHeader = GetMyResHeader(aService);
        if (aResHeader.IsFail == true)
        {
          this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.Failed, Model.EnumProgressType.检查公共物料数据生成状态);
          timeOut.Reset();
          timeOut.Stop();
          return;
        }
        // A value of 0 means the file is not ready, so another poll is sent; any other value moves
        // on. For example, polls that return 0, 0 and then 1 give two Updating reports and two 200
        // ms waits before End.
        if (e.isGenerated == 0)
        {
          if (!timeOut.IsRunning)
            timeOut.Start();
          this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.Updating, Model.EnumProgressType.检查公共物料数据生成状态);
          // Checked again after the Updating report, so a cancel set during the report is seen
          // before the next poll.
          if (startCancel == 1)
          {
            this.AsyncDownCallbackMethod(null, Model.EnumState.Cancel, Model.EnumProgressType.UserCancel);
            timeOut.Reset();
            timeOut.Stop();
            return;
          }
          // Blocks the current thread for 200 ms before the next status request. This method sets
          // no limit on the number of polls.
          Thread.Sleep(200);
          if (aService != null)
            aService.getAccountFileStatusAsync(aFileID);
        }
        else
        {
          timeOut.Reset();
          timeOut.Stop();
          MyLog.APIMelrorix.Print.Info(string.Format("结束 获取文件生成状态isGenerated:{0} aFileID:{1}", e.isGenerated, aFileID));
          this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.End, Model.EnumProgressType.检查公共物料数据生成状态);
          watcher.Stop();
          MyLog.TimeLog.Print.Debug(string.Format("2.文件生成中：{0}毫秒", watcher.ElapsedMilliseconds));
          MyLog.APIMelrorix.Print.Info("开始 获取下载文件路径");
          watcher.Reset();
          watcher.Start();
          this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.Start, Model.EnumProgressType.获取下载文件);
          // The path handler is attached only once generation has finished.
          aService.getAccountFilePathCompleted += new getAccountFilePathCompletedEventHandler(this.getAccountFilePathCompleted);
          aService.getAccountFilePathAsync(aFileID);
        }
      }
      catch (Exception ex)
      {
        // The timeout watch is cleared here too, so a failed run does not leave it running.
        timeOut.Reset();
        timeOut.Stop();
        MyLog.APIMelrorix.Print.Error("获取下载文件路径异常:", ex);
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.检查公共物料数据生成状态);
      }
    }

    private void getAccountFilePathCompleted(object sender, getAccountFilePathCompletedEventArgs e)
    {
      try
      {
        // A cancel here ends the chain before the path result is used.
        if (startCancel == 1)
        {
          this.AsyncDownCallbackMethod(null, Model.EnumState.Cancel, Model.EnumProgressType.UserCancel);
          return;
        }
        AccountDownloadService.AccountDownloadService aService = (AccountDownloadService.AccountDownloadService)sender;
        MyResHeader aResHeader = GetMyResHeader(aService);
        if (aResHeader.IsFail == true)
        {
          this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.Failed, Model.EnumProgressType.获取下载文件);
          return;
        }

        string filePath = e.Result;
        // An empty path counts as a failure. IsFail is forced to true even though the service
        // reported no failures.
        if (string.IsNullOrEmpty(filePath))
        {
          aResHeader.IsFail = true;
          this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.Failed, Model.EnumProgressType.获取下载文件);
          return;
        }
        this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.End, Model.EnumProgressType.获取下载文件);
        watcher.Stop();
        MyLog.TimeLog.Print.Debug(string.Format("3.请求下载文件：{0}毫秒", watcher.ElapsedMilliseconds));
        MyLog.APIMelrorix.Print.Info(string.Format("开始 下载文件 路径:{0}", filePath));
        watcher.Reset();
        watcher.Start();
        this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.Start, Model.EnumProgressType.下载文件或更新公共物料数据);

        // Each pass clears the flag, sleeps 5 s from the second pass on, and tries to build the
        // request. GenerateHttpRequest sets the flag when it fails, which forces another pass.
        // When the request is built, the response is handled later in GetResponseAsyncCallBack.
        // For example, if building fails every time, the passes run with i from 0 to 4, i ends at
        // 5 with the flag still true, and the retry stage reports Failed after about 20 s of
        // sleeping.
        int i = 0;
        downloadErrorAppears = true;
        while (i < maxRetryTimes && downloadErrorAppears == true)
        {
          downloadErrorAppears = false;
          // A cancel here returns without sending any Cancel report.
          if (startCancel == 1)
            return;
          if (i > 0)
          {
            MyLog.APIMelrorix.Print.Error(string.Format("下载出错，开始重新下载{0}", i));
            Thread.Sleep(5000);
          }
          HttpWebRequest request = GenerateHttpRequest(aService, filePath);
          if (request != null)
            request.BeginGetResponse(new AsyncCallback(GetResponseAsyncCallBack), request);
          i++;
        }
        
        if (i >= maxRetryTimes && downloadErrorAppears == true)
        {
          i = 0;
          downloadErrorAppears = false;
          this.AsyncDownCallbackMethod(aResHeader, Model.EnumState.Failed, Model.EnumProgressType.下载文件重试);
          MyLog.APIMelrorix.Print.Error("重试无效，请检查网络状况");
          return;
        }
      }
      catch (Exception ex)
      {
        MyLog.APIMelrorix.Print.Error("下载文件异常:", ex);
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.获取下载文件);
      }
    }

    /// <summary>
    /// Set by getAccountFileCompleted and read by every later stage of the same run.
    /// </summary>
    private string aFileID;
    private string accountId;
    /// <summary>
    /// Filled in by GenerateHttpRequest just before they go into the POST body.
    /// </summary>
    private string token;
    private string fid;
    private HttpWebRequest GenerateHttpRequest(AccountDownloadService.AccountDownloadService aService, string aFilePath)
    {
      try
      {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(aFilePath);
        // fid is everything after the first "fid=". For example, a path ending in "?fid=ab&x=1"
        // gives "ab&x=1".
        fid = aFilePath.Substring(aFilePath.IndexOf("fid=") + "fid=".Length);
        // The token comes from the proxy's current auth header, which ConvertAuthHeader built.
        token = aService.AuthHeaderValue.token;

        ASCIIEncoding encoding = new ASCIIEncoding();
        string postData = "accountId=" + accountId;
        postData += "&token=" + token;
        postData += "&fid=" + fid;
        postData += "&accountFileId=" + aFileID;
        // The form body is turned into ASCII bytes so that ContentLength can be set from the byte
        // count.
        byte[] data = encoding.GetBytes(postData);

        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";
        // ContentLength has to be set before GetRequestStream opens the request body.
        request.ContentLength = data.Length;

        // Writing and closing the stream sends the body right away. The response is fetched
        // afterwards through BeginGetResponse.
        Stream newStream = request.GetRequestStream();
        newStream.Write(data, 0, data.Length);
        newStream.Close();
        return request;
      }
      catch (Exception e)
      {
        // Setting the flag makes the retry loop try again.
        this.downloadErrorAppears = true;
        MyLog.APIMelrorix.Print.Error(string.Format("无法连接服务器 {0}", e.Message));
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.下载文件或更新公共物料数据);
        return null;
      }
    }
    private string GetDownloadZipFileName()
    {
      string FilePath = string.Empty;
      string FileExtensTemp = string.Empty; ;
      string path = string.Empty;
      try
      {
        // Each download gets its own timestamped folder under local application data, so repeated
        // downloads land in separate folders. The zip inside it is named after aFileID.
        FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"MiredorEditor\downdata\" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fffff"));
        if (!Directory.Exists(FilePath))
          Directory.CreateDirectory(FilePath);
        path = Path.Combine(FilePath, aFileID);
        FileExtensTemp = path + ".zip";
        return FileExtensTemp;
      }
      catch (Exception e)
      {
        // The flag and the Failed report let GetResponseAsyncCallBack stop when null comes back.
        this.downloadErrorAppears = true;
        MyLog.APIMelrorix.Print.Error(string.Format("失败 获取下载压缩包 {0}", e.Message),e);
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.下载文件或更新公共物料数据);
        return null;
      }
    }
    /// <summary>
    /// Ends the asynchronous request begun in the retry loop and streams the response body into
    /// aFileName, which is created or overwritten.
    /// </summary>
    private void DownloadZipFile(IAsyncResult aResult, string aFileName)
    {
      HttpWebRequest request = (HttpWebRequest)aResult.AsyncState;
      try
      {
        long totalDownloadSize = 0;
        using (HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(aResult))
        {
          using (Stream streamResponse = response.GetResponseStream())
          {
            using (FileStream streamSave = new FileStream(aFileName, FileMode.Create))
            {
              // Reads in 1 MiB chunks and reports Updating after every eighth written chunk. For
              // example, a 20 MiB body read in full chunks gives progress reports at 8 and 16 MiB,
              // then End with 20 MiB.
              int packSize = 1024 * 1024;
              int intervalTimes = 0;
              byte[] buffer = new byte[packSize];
              int size = 0;
              size = streamResponse.Read(buffer, 0, packSize);
              while (size > 0)
              {
                streamSave.Write(buffer, 0, size);
                totalDownloadSize += size;
                size = streamResponse.Read(buffer, 0, packSize);
                if (++intervalTimes > 7)
                {
                  this.AsyncDownCallbackMethod(null, Model.EnumState.Updating, Model.EnumProgressType.下载文件或更新公共物料数据, totalDownloadSize);
                  intervalTimes = 0;
                }
              }
              totalDownloadSize += size;
            }
          }
        }
        // End carries the total number of bytes written as Data.
        this.AsyncDownCallbackMethod(null, Model.EnumState.End, Model.EnumProgressType.下载文件或更新公共物料数据, totalDownloadSize);
      }
      catch (WebException e)
      {
        // The log records both the WebExceptionStatus name and its numeric value.
        this.downloadErrorAppears = true;
        MyLog.APIMelrorix.Print.Error(string.Format("网络连接错误 错误状态:{0}({1})", e.Status, ((int)e.Status).ToString()));
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.下载文件或更新公共物料数据);
        return;
      }
      catch (Exception e)
      {
        this.downloadErrorAppears = true;
        MyLog.APIMelrorix.Print.Error(string.Format("下载文件错误 :{0}", e.Message));
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.下载文件或更新公共物料数据);
        return;
      }
      finally
      {
        request = null;
      }
      // Reached only on success, because every catch returns, so the timing is logged only for
      // completed downloads.
      MyLog.APIMelrorix.Print.Info(string.Format("结束 下载文件  filename：{0}", aFileName));
      watcher.Stop();
      MyLog.TimeLog.Print.Debug(string.Format("4.下载文件：{0}毫秒", watcher.ElapsedMilliseconds));
    }
    /// <summary>
    /// Extracts aFileName into aReadFolder, deletes the zip once extraction succeeds, and reports
    /// Start and End or Failed for the unzip stage.
    /// </summary>
    private void UnzipDownloadFile(string aReadFolder, string aFileName)
    {
      try
      {
        this.AsyncDownCallbackMethod(null, Model.EnumState.Start, Model.EnumProgressType.解压文件);
        if (MyFileCompress.UnMakeZipFile(aFileName, aReadFolder))
        {
          try
          {
            // A failure to delete the zip is only logged, and the unzip stage still ends as
            // successful.
            File.Delete(aFileName);
          }
          catch(Exception e)
          {
            MyLog.APIMelrorix.Print.Error(string.Format("删除解压文件失败 文件:{0} 异常:{1}",aFileName,e.Message) ,e);
          }
          this.AsyncDownCallbackMethod(null, Model.EnumState.End, Model.EnumProgressType.解压文件);
        }
        else
        {
          // UnMakeZipFile returning false counts as a failure, and the flag stops
          // GetResponseAsyncCallBack.
          this.downloadErrorAppears = true;
          MyLog.APIMelrorix.Print.Info("结束 下载文件  filename：" + aFileName);
          this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.解压文件);
          return;
        }
      }
      catch (Exception e)
      {
        this.downloadErrorAppears = true;
        MyLog.APIMelrorix.Print.Error("结束 下载文件  filename：" + aFileName, e);
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.解压文件);
        return;
      }
      watcher.Stop();
      MyLog.TimeLog.Print.Debug(string.Format("5.解压文件：{0}毫秒", watcher.ElapsedMilliseconds));
    }
    /// <summary>
    /// Maps the top-level files of aReadFolder to their roles by name. It reports End with the
    /// result as Data, or Failed and returns null when an exception occurs.
    /// </summary>
    private Common.DownFileNames GetDownloadFileNames(string aReadFolder)
    {
      Common.DownFileNames aDownFileNames = new Common.DownFileNames();
      try
      {
        MyLog.APIMelrorix.Print.Info("开始 解压文件获取文件路径");
        DirectoryInfo dir = new DirectoryInfo(aReadFolder);
        FileInfo[] fiArr = dir.GetFiles();
        aDownFileNames.FileFolderPath = aReadFolder;
        foreach (FileInfo aInfo in fiArr)
        {
          // The name part stops at the first underscore after "download_". For example,
          // "download_cpcgrp_1.csv" gives "cpcgrp", which sets GroupFilePath.
          Regex regName = new Regex("download_(?<name>[^_]*)_", RegexOptions.IgnoreCase);
          Match aMatch = regName.Match(aInfo.Name);
          if (aMatch.Success)
          {
            // Names that do not match are ignored. If two files map to the same role, the later
            // one in the listing overwrites the earlier one.
            switch (aMatch.Groups["name"].ToString().ToLower())
            {
              case "account":
                aDownFileNames.AccountFilePath = aInfo.FullName;
                break;
              case "cpcplan":
                aDownFileNames.PlanFilePath = aInfo.FullName;
                break;
              case "cpcgrp":
                aDownFileNames.GroupFilePath = aInfo.FullName;
                break;
              case "cpc":
                aDownFileNames.KeywordFilePath = aInfo.FullName;
                break;
              case "cpcidea":
                aDownFileNames.IdeaFilePath = aInfo.FullName;
                break;
              case "cpcexidea":
                aDownFileNames.PCExtraIdeaFilePath = aInfo.FullName;
                break;
              case "cpcmobiexidea":
                aDownFileNames.MobileExtraIdeaFilePath = aInfo.FullName;
                break;
              default:
                break;
            }
          }
        }

        MyLog.APIMelrorix.Print.Info(string.Format("结束 解压文件获取文件路径 {0}", aDownFileNames.ToString()));
        // This End report carries the DownFileNames as Data and is the final result of the whole
        // chain.
        this.AsyncDownCallbackMethod(null, Model.EnumState.End, Model.EnumProgressType.应用下载文件, aDownFileNames);
      }
      catch (Exception e)
      {
        this.downloadErrorAppears = true;
        MyLog.APIMelrorix.Print.Error("解压文件异常:", e);
        this.AsyncDownCallbackMethod(null, Model.EnumState.Failed, Model.EnumProgressType.应用下载文件);
        return null;
      }
      return aDownFileNames;
    }
    #endregion

    #region 异步处理
     /// <summary>
     /// Runs as the BeginGetResponse callback and performs the remaining stages in order. It checks
     /// for cancellation between stages and stops as soon as a stage sets downloadErrorAppears.
     /// </summary>
     private void GetResponseAsyncCallBack(IAsyncResult aResult)
    {
      if (startCancel == 1)
      {
        this.AsyncDownCallbackMethod(null, Model.EnumState.Cancel, Model.EnumProgressType.UserCancel);
        return;
      }
      // GetDownloadZipFileName returns null on failure, having already reported it, so the chain
      // stops here.
      string FileName = GetDownloadZipFileName();
      if (FileName == null)
        return;
      // The zip path with ".zip" removed names a folder after the file ID, which is used as the
      // unzip target.
      string outpath = FileName.Replace(".zip", "");
      DownloadZipFile(aResult, FileName);
      if(downloadErrorAppears == true)
        return;
      // Restarts the watch so that UnzipDownloadFile can log the unzip time.
      watcher.Reset();
      watcher.Start();

      if (startCancel == 1)
      {
        this.AsyncDownCallbackMethod(null, Model.EnumState.Cancel, Model.EnumProgressType.UserCancel);
        return;
      }
      UnzipDownloadFile(outpath, FileName);
      if(downloadErrorAppears == true)
        return;

      if (startCancel == 1) 
      {
        this.AsyncDownCallbackMethod(null, Model.EnumState.Cancel, Model.EnumProgressType.UserCancel);
        return;
      }
      this.AsyncDownCallbackMethod(null, Model.EnumState.Start, Model.EnumProgressType.应用下载文件);
      GetDownloadFileNames(outpath);
       // The flag is cleared after mapping, so the next run starts with no error left over.
       downloadErrorAppears = false;
    }
    #endregion
  }
}
