/*
 * Downloads the update package and unpacks it over the application folder. It reports the outcome
 * through SuccessEvent and ErrorEvent and switches its own images and labels via updateFram.
 * DownloadInstall must run off the UI thread: DownLoadFile blocks on CompleteHandle while the
 * chained read callbacks push progress to the UI thread with Invoke. InstallFile then extracts the
 * cabinet in Temp, clears the application folder and moves each extracted file to the root, DB or
 * DB/Template folder by name. _success is shared between the downloading thread and the callbacks.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using RENNOTIA.Common;
using Line = Melrorix.Windows.MyClass;

namespace Melrorix.Update.Update
{
    public partial class Update : UserControl
    {
        /// <summary>
        /// Raised on the thread doing the work, after updateFram has switched the display, and only
        /// when a handler is attached.
        /// </summary>
        public event EventHandler SuccessEvent;
        public event EventHandler ErrorEvent;

        private string cabName = "melrorix.cab";
        /// <summary>
        /// Starts true and is set false by a failed or timed-out read. It is never reset, so a
        /// failure reported by a callback also makes DownLoadFile return false.
        /// </summary>
        private bool _success = true;
        /// <summary>
        /// Keeps the label's initial text as a prefix for the percentage appended in
        /// AsyncReadCallback.
        /// </summary>
        private string labelState = "";

        public Update()
        {
            InitializeComponent();
            labelState = label_State.Text;
            label_State.Text = labelState + "0%";
        }

        private TCabinetFile m_CabinetFile = new TCabinetFile();

        /// <summary>
        /// Reads the restart check box, which is made visible only after a successful install.
        /// </summary>
        public bool ReStar
        {
            get { return this.checkBox_Restart.Checked; }
        }

        /// <summary>
        /// The argument is ignored. With an empty or null UpdateUrl nothing happens and no event is
        /// raised. The success display and event also depend on a handler being attached.
        /// </summary>
        public void DownloadInstall(object obj)
        {
            if (Line.UpdateConfig.version.UpdateUrl != null && Line.UpdateConfig.version.UpdateUrl.Length > 0)
            {
                // Temp under the application folder serves as both the download target and the
                // extraction folder. clearFile spares it for that reason.
                string UpdatePath = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Temp");
                if (!Directory.Exists(UpdatePath)) Directory.CreateDirectory(UpdatePath);
                string fileName = Path.Combine(UpdatePath, cabName);


                bool r = DownLoadFile(Line.UpdateConfig.version.UpdateUrl, fileName);
                if (r)
                {
                    if (InstallFile(fileName, UpdatePath))
                    {
                        if (SuccessEvent != null)
                        {
                            updateFram(true);
                            SuccessEvent(this, new EventArgs());
                        }
                    }
                }
            }
        }

        private bool InstallFile(string fileName, string filePath)
        {
            bool res = true;
            DirectoryInfo temp = new DirectoryInfo(filePath);
            try
            {
                // The cabinet is deleted right after extraction, so the move loop below doesn't
                // carry it into the root folder.
                m_CabinetFile.ExtractAll(fileName, filePath);
                File.Delete(fileName);

                string rootPath = AppDomain.CurrentDomain.BaseDirectory;
                // clearFile deletes every subfolder except Temp, including DB, so DB and
                // DB/Template are recreated afterwards before files are moved into them.
                clearFile(rootPath);
                createDriectory();
                string dbPath =  Path.Combine( rootPath, "DB");
                var dbDir = new DirectoryInfo(dbPath);
                if (!dbDir.Exists) dbDir.Create();

                string templatePath = Path.Combine(dbPath, "Template");
                var templateDir = new DirectoryInfo(templatePath);
                if (!templateDir.Exists) templateDir.Create();

                foreach (var file in temp.GetFiles())
                {
                    // These two stay in Temp; they are the same names clearFile leaves in place,
                    // so the running updater and its SQLite library aren't replaced.
                    if (file.Name == "Update.exe" || file.Name == "System.Data.SQLite.dll") continue;
                    // The three data libraries go into the DB folder instead of the root.
                    if (file.Name == "LocalData.dll")
                    {
                        deleteFile(Path.Combine(dbPath, file.Name));
                        File.Move(file.FullName, Path.Combine(dbPath, file.Name));
                        continue;
                    }
                    if (file.Name == "MelrorixConfig.dll")
                    {
                        deleteFile(Path.Combine(dbPath, file.Name));
                        File.Move(file.FullName, Path.Combine(dbPath, file.Name));
                        continue;
                    }
                    if (file.Name == "MelrorixData.dll")
                    {
                        deleteFile(Path.Combine(dbPath, file.Name));
                        File.Move(file.FullName, Path.Combine(dbPath, file.Name));
                        continue;
                    }

                    // Export and batch templates go into DB/Template.
                    if (file.Name == "AccountInfoExport.html")
                    {
                        deleteFile(Path.Combine(templatePath, file.Name));
                        File.Move(file.FullName, Path.Combine(templatePath, file.Name));
                        continue;
                    }

                    if (file.Name == "ExportTemplate.xls")
                    {
                        deleteFile(Path.Combine(templatePath, file.Name));
                        File.Move(file.FullName, Path.Combine(templatePath, file.Name));
                        continue;
                    }

                    if (file.Name == "批量新增.xls")
                    {
                        deleteFile(Path.Combine(templatePath, file.Name));
                        File.Move(file.FullName, Path.Combine(templatePath, file.Name));
                        continue;
                    }

                    if (file.Name == "批量修改.xls")
                    {
                        deleteFile(Path.Combine(templatePath, file.Name));
                        File.Move(file.FullName, Path.Combine(templatePath, file.Name));
                        continue;
                    }
                    if (file.Name == "ExportTemplate.xlsx")
                    {
                        deleteFile(Path.Combine(templatePath, file.Name));
                        File.Move(file.FullName, Path.Combine(templatePath, file.Name));
                        continue;
                    }

                    // Everything else goes to the root. The old file is removed first because
                    // File.Move throws when the target exists.
                    deleteFile(Path.Combine(rootPath, file.Name));
                    File.Move(file.FullName, Path.Combine(rootPath, file.Name));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                if (ErrorEvent != null)
                {
                    updateFram(false);
                    ErrorEvent(this, new EventArgs());
                }
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Opens the response synchronously, sizes the progress bar from ContentLength, then starts
        /// the first 1024-byte asynchronous read and waits on CompleteHandle. The chain of
        /// AsyncReadCallback calls writes the file and signals the end.
        /// </summary>
        private bool DownLoadFile(string aWebFilePath, string filename)
        {
            try
            {
                HttpWebRequest request = HttpWebRequest.Create(aWebFilePath) as HttpWebRequest;
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;

                long totalBytes = response.ContentLength;
                this.Invoke(new Action<string>(x =>
                {
                    progressBar1.Maximum = Convert.ToInt32(totalBytes);
                    progressBar1.Value = 0;
                }), "");


                Stream responseStream = response.GetResponseStream();
                // FileMode.Create truncates a package left over from an earlier attempt.
                using (Stream stream = new System.IO.FileStream(filename, FileMode.Create))
                {
                    AsyncState state = new AsyncState();
                    state.FileStream = stream;
                    state.HttpStream = responseStream;

                    state.BufferSize = 1024;
                    state.Buffer = new byte[state.BufferSize];

                    // CompleteHandle is signalled at end of stream or on failure. ReadHandle is
                    // signalled by each callback as its read finishes, ending the previous
                    // callback's wait.
                    state.CompleteHandle = new AutoResetEvent(false);
                    state.ReadHandle = new AutoResetEvent(false);

                    state.HttpStream.BeginRead(
                        state.Buffer,
                        0,
                        state.BufferSize,
                        new AsyncCallback(AsyncReadCallback),
                        state);
                    
                    state.CompleteHandle.WaitOne();
                }
                responseStream.Dispose();
                request.Abort();

                // A stream that ends before the announced length (the server went away mid-download)
                // is a failed download, not a package to unpack.
                bool complete = File.Exists(filename) && (totalBytes < 0 || new FileInfo(filename).Length == totalBytes);
                if (_success && complete) return true;
                // Skipped when a callback has already failed, because that callback has already
                // raised ErrorEvent, so the error is reported once.
                if (_success && ErrorEvent != null)
                {
                    _success = false;
                    updateFram(false);
                    ErrorEvent(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (ErrorEvent != null)
                {
                    updateFram(false);
                    ErrorEvent(this, new EventArgs());
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Ends one read, signals ReadHandle, writes the chunk and updates the progress display
        /// through Invoke. It then either signals completion (zero bytes) or starts the next read
        /// and waits up to two minutes for that read's callback to signal ReadHandle.
        /// </summary>
        private void AsyncReadCallback(IAsyncResult result)
        {
            try
            {
                // Always null at this point, so a new delegate is made for each chunk.
                Action<string> str=null;
                AsyncState state = result.AsyncState as AsyncState;
                int readCn = state.HttpStream.EndRead(result);
                // Signalled before the write, so the callback waiting for this read stops waiting
                // as early as possible.
                state.ReadHandle.Set();
                if (readCn > 0)
                {
                    state.FileStream.Write(state.Buffer, 0, readCn);

                    if(str==null)
                        str=new Action<string>(x => {
                            progressBar1.Value += readCn;
                            // At 100% a second Set leaves ReadHandle signalled, so a callback
                            // still waiting returns without timing out.
                            if (progressBar1.Value == progressBar1.Maximum) state.ReadHandle.Set();
                            // The long multiply keeps large files from overflowing. For example,
                            // 2,500,000 of 5,000,000 bytes gives 250,000,000 / 5,000,000 = 50%.
                            label_State.Text = labelState + (progressBar1.Value * 100L) / progressBar1.Maximum + "%";
                        });
                    // Invoke blocks until the UI thread has applied the update.
                    this.Invoke(str, "");
                }

                // A zero-byte read marks the end of the response stream and releases DownLoadFile.
                if (readCn == 0) 
                {
                    state.CompleteHandle.Set();
                }
                else
                {
                    Array.Clear(state.Buffer, 0, state.BufferSize);
                    state.HttpStream.BeginRead(
                         state.Buffer,
                         0,
                         state.BufferSize,
                         new AsyncCallback(AsyncReadCallback),
                         state);

                    // A wait left over from reads that ended inline times out after the download has
                    // finished and its file is closed: that is no failure.
                    if (!state.ReadHandle.WaitOne(new TimeSpan(0, 2, 0), true) && state.FileStream.CanWrite)
                    {
                        _success = false;
                        state.CompleteHandle.Set();
                        if (ErrorEvent != null)
                        {
                            updateFram(false);
                            ErrorEvent(this, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception e) 
            {
                Console.WriteLine(e.Message);
                _success = false;
                AsyncState failedState = result.AsyncState as AsyncState;
                // Releases the waiting DownLoadFile so an exception in a callback cannot leave it
                // blocked.
                if (failedState != null && failedState.CompleteHandle != null) failedState.CompleteHandle.Set();
                if (ErrorEvent != null)
                {
                    updateFram(false);
                    ErrorEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Switches the display on the UI thread. Success shows the restart check box and the
        /// success image; failure shows the error label and the error image. Both controls share
        /// one position, so one call makes only one of them visible.
        /// </summary>
        private void updateFram(bool b)
        {
            this.Invoke(new Action<string>( x =>{
                if (b)
                {
                    this.checkBox_Restart.Visible = true;
                    label_Image.Image = global::Melrorix.Update.Properties.Resources.jpg_success;
                }
                else
                {
                    this.label_Error.Visible = true;
                    label_Image.Image = global::Melrorix.Update.Properties.Resources.jpg_error;
                }
            }),"");
        }

        /// <summary>
        /// Creates DB/Template, and DB along with it, under the application folder if they are
        /// missing.
        /// </summary>
        private void createDriectory()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            path = Path.Combine(Path.Combine(path, "DB"), "Template");

            DirectoryInfo dir = new DirectoryInfo(path);
            if (!dir.Exists)
            {
                dir.Create();
            }
        }

        /// <summary>
        /// A missing file is a no-op, so callers can clear a target before File.Move
        /// unconditionally.
        /// </summary>
        private void deleteFile(string path)
        {
            FileInfo info = new FileInfo(path);
            if (info.Exists)
            {
                info.Delete();
            }
        }

        /// <summary>
        /// Deletes the top-level files except settings and the updater's own files, ignoring files
        /// that fail to delete, such as ones in use. Then it deletes every subfolder except Temp. A
        /// failing folder delete is not caught here and ends InstallFile through its catch.
        /// </summary>
        private void clearFile(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            foreach (FileInfo f in dir.GetFiles())
            {
                if (f.Name != "Setting.xml" && f.Name != "Update.pdb" && f.Name != "Update.vshost.exe.manifest"
                    && f.Name != "Update.vshost.exe" && f.Name != "Update.exe" && f.Name != "System.Data.SQLite.dll" && f.Exists)
                {
                    try { f.Delete(); }
                    catch (Exception) { }
                }
            }
            foreach (DirectoryInfo d in dir.GetDirectories())
            {
                if (d.Name != "Temp" && d.Exists)
                    d.Delete(true);
            }
        }

        
    }
}
