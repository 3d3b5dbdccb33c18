/*
 * Dialog that imports material data into a chosen account, from an Excel workbook or, in the "其他"
 * mode, from a ZIP or CSV file. The import runs on a BackgroundWorker, and the dialog keeps a
 * paged list of past import records. The constructor sets captions and file filters from the
 * operation type string, and Load creates the DBKey, fills the account combo and loads the saved
 * history. The Import button reads the workbook on the UI thread and hands the DataSet to
 * _worker_DoWork, which runs the add or modify step for each recognised sheet and folds the
 * outcomes into one ImportResultDTO and an export DataSet. Its finally block marshals both to
 * ShowListView, and RunWorkerCompleted then re-enables the controls, refreshes the account trees
 * and shows the outcome, while isCancel, set by Cancel and OK, is polled between steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Present;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    /// <summary>
    /// 新增物料，修改物料，Excel导入界面
    /// </summary>
    public class MyImportFrame : MyDialogForm
    {
        #region 变量信息
        /// <summary>
        /// 取消导入
        /// </summary>
        private bool isCancel;

        /// <summary>
        /// 弹出消息
        /// </summary>
        MyMessageDialog m_Message = new MyMessageDialog(AppErrors.System_Title_Pompt, DialogType.MESSAGE);

        /// <summary>
        /// Excel文件路径
        /// </summary>
        private string excelFilePath = string.Empty;

        /// <summary>
        /// Excel文件选择框
        /// </summary>
        private OpenFileDialog openFileDialog = null;

        /// <summary>
        /// 结果保存框
        /// </summary>
        private SaveFileDialog saveFileDialog = null;

        /// <summary>
        /// 账户呈现层
        /// </summary>
        private AccountPresenter accountPresenter = null;

        /// <summary>
        /// 分页列表
        /// </summary>
        MyPagedListView<ImportResultDTO> _myPagedList;

        /// <summary>
        /// 操作类型
        /// </summary>
        string _opType;

        /// <summary>
        /// 记录运行时间
        /// </summary>
        Stopwatch watcher = new Stopwatch();

        /// <summary>
        /// 工作线程
        /// </summary>
        System.ComponentModel.BackgroundWorker _worker;

        /// <summary>
        /// 当前账户
        /// </summary>
        MAccount _currentAccount;

        /// <summary>
        /// 工作表集合
        /// </summary>
        Dictionary<string, DataSet> _dic;

        /// <summary>
        /// 是否打开选择账户
        /// </summary>
        bool _isOpen = false;

        /// <summary>
        /// 组织结果状态显示
        /// </summary>
        StateProgress stateProgress;

        /// <summary>
        /// 结果状态
        /// </summary>
        int _iResult;

        /// <summary>
        /// 导入服务
        /// </summary>
        MyImportService _impService;

        /// <summary>
        /// 数据库连接
        /// </summary>
        DBKey aDbkey = null;
        /// <summary>
        /// Passed as the last argument to most BPlan, BGroup, BIdea, BKeyWord and BExtraidea import
        /// and modify calls in _worker_DoWork. The keyword add step gets the worker itself instead,
        /// and the two extra idea add steps get null.
        /// </summary>
        AsyncCallback callback = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="opType"></param>
        public MyImportFrame(string opType)
        {
            // Builds the controls first, since every following statement writes to controls
            // created there.
            InitializeComponent();
            // Localized texts are loaded before the mode-specific captions below, so the mode
            // blocks win wherever both set the same control.
            LanguageUpdate();
            _opType = opType;
            this.isCancel = false;
            // The mode strings are compared exactly here and throughout: "添加" is add, "修改" is
            // modify and "其他" is import from another platform. Any other value keeps the designer
            // header and link text and leaves the description panel collapsed.
            if (this._opType == "添加")
            {
                this.HeaderText = AppLanguage.MyImportFrame_Head_AddMaterials;
                this.link_Download.Text = AppLanguage.System_Link_Import;
                this.link_Download.Visible = true;
            }
            else if (this._opType == "修改")
            {
                this.HeaderText = AppLanguage.MyImportFrame_Head_UpdateMaterials;
                this.link_Download.Text = AppLanguage.System_Link_Modify;
                this.link_Download.Visible = true;
            }
            else if (this._opType == "其他")
            {
                this.HeaderText = AppLanguage.MyImportFrame_Head_ImportFromOtherPlatForm;
                this.lbNotice.Visible = false;
                this._isOpen = true;
                this.link_Download.Visible = false; //屏蔽"下载模板"逻辑
            }
            // Panel1 of the outer splitter holds the description label and picture, and it is
            // shown only when the "其他" mode has set _isOpen.
            this.splitOutter.Panel1Collapsed = !this._isOpen;

            #region 文件操作
            // Both file dialogs are created once here and reused by Browse, the record export and
            // the template download.
            if (this.openFileDialog == null) this.openFileDialog = new OpenFileDialog();
            this.openFileDialog.AddExtension = true;

            // The "其他" mode accepts ZIP or CSV, matching the unzip branch in button_Import_Click
            // and the CSV reader in _worker_DoWork. The other modes accept .xls and .xlsx, and the
            // extension later picks the Excel reader version.
            if (this._opType == "其他")
            {
                this.openFileDialog.Filter = "ZIP(*.zip)|*.zip|CSV(*.csv)|*.csv";
                this.openFileDialog.Title = "Select ZIP|CSV File";
            }
            else
            {
                this.openFileDialog.Filter = "Excel File(*.xls)|*.xls|Excel File(*.xlsx)|*.xlsx";
                this.openFileDialog.Title = "Excel File";
            }

            if (this.saveFileDialog == null) this.saveFileDialog = new SaveFileDialog();            
            this.saveFileDialog.Filter = "Excel File(*.xls)|*.xls|Excel File(*.xlsx)|*.xlsx";
            this.saveFileDialog.Title = "Save Excel File";
            this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The default result name is a localized format string filled with the current time to
            // the minute; _myPagedList_OnExport rebuilds it before each save so the stamp is
            // current.
            this.saveFileDialog.FileName = string.Format(AppLanguage.MyImportFrame_File_ImportResult, DateTime.Now.ToString("yyyyMMddHHmm"));
            #endregion

            // accountPresenter fills the account combo in MyImportFrame_Load, and _impService
            // reads, adds and clears the import history shown in the paged list.
            if (this.accountPresenter == null) this.accountPresenter = new AccountPresenter();
            _dic = new Dictionary<string, DataSet>();
            _impService = new MyImportService();

            #region 后台线程
            // DoWork reads the DataSet given to RunWorkerAsync, ProgressChanged writes to the
            // status overlay, and RunWorkerCompleted re-enables the controls. All three handlers
            // are attached here, before button_Import_Click can start the worker.
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.WorkerSupportsCancellation = true;
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.ProgressChanged += new ProgressChangedEventHandler(_backWorker_ProgressChanged);
            #endregion
        }

        /// <summary>
        /// 进度报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _backWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. stateProgress is created in MyImportFrame_Load, so this
            // handler relies on Load having run before any progress arrives.
            stateProgress.ShowMessge("处理进度:" + Convert.ToString(e.ProgressPercentage) + "%");
        }
        #endregion
        /// <summary>
        /// Copies localized texts into the column caption properties and the control labels. The
        /// caption properties must be filled before ShowPagedListView builds the column headers in
        /// Load.
        /// </summary>
        void LanguageUpdate()
        {
            
            this.C_Num = AppLanguage.MyImportFrame_Cus_Num;
            this.C_FileName = AppLanguage.MyImportFrame_Cus_FileName;
            this.C_FileType = AppLanguage.MyImportFrame_Cus_FileType;
            this.C_ImportResult = AppLanguage.MyImportFrame_Cus_ImportResult;
            this.C_ImportTime = AppLanguage.MyImportFrame_Cus_ImportTime;
            this.C_Operate = AppLanguage.MyImportFrame_Cus_Operate;
            this.C_TargetAccount = AppLanguage.MyImportFrame_Cus_TargetAccount;

            this.label_SelImportAccount.Text = AppLanguage.MyImportFrame_Label_SelImportAccount;
            this.label_ImportFile.Text = AppLanguage.MyImportFrame_Label_ImportFile;

            this.Button_Ok.Text = AppLanguage.System_Button_Ok;
            this.button_Cancel.Text = AppLanguage.System_Button_Cancel;
            this.button_Browse.Text = AppLanguage.System_Button_Browse;
            this.button_Import.Text = AppLanguage.System_Button_Import;

            // The constructor calls this method while _opType is still null, so this test is false
            // there and the modify text is used until the constructor sets the link text for the
            // mode.
            if (this._opType == "添加")
            {
                this.link_Download.Text = AppLanguage.System_Link_Import;
            }
            else
            {
                this.link_Download.Text = AppLanguage.System_Link_Modify;
            }
        }     
        #region worker_RunWorkerCompleted
        /// <summary>
        /// 操作完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancel and OK both set isCancel before closing the form, so after a cancel this
            // handler touches none of the controls or dialogs of the closing form.
            if (this.isCancel)
            {
                return;
            }
            // Once CancelAsync has been called the pending flag stays set, so this block runs only
            // for a run that was not cancelled. It undoes the disabling done in
            // button_Import_Click and then shows the outcome.
            if (!_worker.CancellationPending)
            {
                this.cmbAccount.Enabled = true;
                this.button_Import.Enabled = true;
                this.Button_Ok.Enabled = true;
                stateProgress.HideMessage();
                ShowImportTip();
            }
        }
        /// <summary>
        /// 显示导入提示
        /// </summary>
        void ShowImportTip()
        {
            // _iResult was written by _worker_DoWork or is left over from an earlier run. A value
            // outside the three ImportSuccessType cases leaves the message text unset.
            MyMessageDialog message = new MyMessageDialog(AppErrors.System_Title_Pompt, DialogType.MESSAGE);
            switch (_iResult)
            {
                case (int)ImportSuccessType.Fail:
                    message.Message = "导入失败，请查看导入结果列表";
                    break;
                case (int)ImportSuccessType.PartFailure:
                    message.Message = "导入部分失败，请查看导入结果列表";
                    break;
                case (int)ImportSuccessType.Success:
                    message.Message = "导入成功，请查看导入结果列表";
                    break;
            }

            // Reloads the account selected in the combo to get its uuid, then refreshes the plan
            // status tree, the material tree and the account tree, in that order.
            MAccount acc = BAccount.GetAccountByAccountId(aDbkey, MyTools.MyToInt64(this.cmbAccount.SelectedValue));
            //更新状态树
            MyApplication.C_Account.NodesPlanUpdateAll(aDbkey, acc.Accountuuid);
            //初始物料树
            MyApplication.C_Account.Loading();
            //重新加载帐户树
            MyApplication.Loading();

            // The dialog is modal and opens only after the three refreshes above have returned.
            message.ShowDialog();
        }
        #endregion

        #region worker_DoWork
        /// <summary>
        /// 执行导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The row number is the current item count of the inner list view plus one. For
            // example, with 3 rows shown this record gets Index "4".
            ListView lv = _myPagedList.Controls["lv"] as ListView;
            ImportResultDTO result = new
            ImportResultDTO()
            {
                Account = _currentAccount.AccountName,
                AccountID = _currentAccount.AccountID.ToString(),
                Index = Convert.ToString(lv.Items.Count + 1),
                FailedReason = string.Empty,
                OpDateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                OpResult = string.Empty,
                FileName = this.textBox_filePath.Text,
                OpType = _opType
            };
            // The export DataSet is named after the chosen file path and collects one table per
            // result list below. ShowListView writes it out only if it ends up with at least one
            // table.
            DataSet dsExport = new DataSet(result.FileName);
            try
            {
                if (_myPagedList.DataSource == null)
                {
                    _myPagedList.DataSource = new List<ImportResultDTO>();
                }

                #region 业务实现
                // All result lists start empty, not null, so each still yields a table in the
                // export stage unless the step that filled it returned null.
                List<ModelImpPlanDTO> planList = new List<ModelImpPlanDTO>();
                List<ModelImpGroupDTO> groupList = new List<ModelImpGroupDTO>();
                List<ModelImpIdeaDTO> ideaList = new List<ModelImpIdeaDTO>();
                List<ModelImpKeywordDTO> kwList = new List<ModelImpKeywordDTO>();
                List<ModelImpAccountDTO> accountList = new List<ModelImpAccountDTO>();
                List<ModelImpPCExtraideaDTO> pcList = new List<ModelImpPCExtraideaDTO>();
                List<ModelImpMobileExtraideaDTO> mobileList = new List<ModelImpMobileExtraideaDTO>();
                // Holds the distinct OpResult strings from the add or modify steps; how many it
                // ends up with decides the overall status after the steps.
                List<string> listResultDTO = new List<string>();

                // The "其他" mode ignores e.Argument and reads the file at excelFilePath, which is
                // either the extracted ZIP content or the chosen file.
                if (this._opType == "其他")
                {
                    #region 其他操作
                    if (_worker.CancellationPending || this.isCancel)
                    {
                        return;
                    }

                    // ReadOtherCSV fills the plan, group, keyword and idea lists by ref and
                    // returns a summary string in message. The account and extra idea lists stay
                    // empty.
                    ReadOtherCSV readOhterCSV = new ReadOtherCSV(_currentAccount.AccountID, _currentAccount.AccountName);
                    string message = string.Empty;
                    readOhterCSV.GetOtherDTO(this.excelFilePath,
                        Encoding.Default, ref planList, ref groupList, ref kwList, ref ideaList, ref message);
                    result.OpResult = message;
                    // Only these three exact strings map to a status; any other message leaves
                    // _iResult unchanged. The summary stage further down is skipped for this mode,
                    // so the message is stored unchanged as OpResult.
                    switch (result.OpResult)
                    {
                        case "导入成功":
                            this._iResult = (int)ImportSuccessType.Success;
                            break;
                        case "导入失败":
                            this._iResult = (int)ImportSuccessType.Fail;
                            break;
                        case "部分失败":
                            this._iResult = (int)ImportSuccessType.PartFailure;
                            break;
                    }
                    #endregion
                }
                else
                {
                    if (_worker.CancellationPending || this.isCancel)
                    {
                        return;
                    }

                    // The argument is the DataSet read in button_Import_Click. If it is null or
                    // has no tables, no step runs, and the empty listResultDTO later marks the
                    // import as failed.
                    DataSet ds = e.Argument as DataSet;
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        // Points the shared DBKey at the target account before the import calls
                        // use it, and assumes success until the summary stage decides otherwise.
                        this.aDbkey.Key = this._currentAccount.AccountID.ToString();
                        this._iResult = (int)ImportSuccessType.Success;

                        #region 账户级别操作
                        // The account sheet is handled only in add mode. This call receives result
                        // by ref rather than the shared resultDto, so its outcome plays no part in
                        // the listResultDTO count, and it may replace _currentAccount through ref.
                        if (this._opType.Equals("添加") && ds.Tables.Contains("添加账户设置"))
                        {
                            accountList = BAccount.ImportAccountFromExcel(this.aDbkey
                                , ref _currentAccount
                                , BAccount.GetAccountImportDTO(ds.Tables["添加账户设置"])
                                , ref result
                                , callback);
                        }
                        #endregion

                        #region 物料操作（添加|修改）
                        // && binds tighter than ||, so the condition reads: (any add sheet and add
                        // mode) or (any modify sheet and modify mode). If neither holds, no
                        // material step runs and the summary sets the status to failed.
                        if ((ds.Tables.Contains("添加新计划")
                                || ds.Tables.Contains("添加新推广组")
                                || ds.Tables.Contains("添加新创意")
                                || ds.Tables.Contains("添加新关键词")
                                || ds.Tables.Contains("添加附加创意")
                                || ds.Tables.Contains("添加移动附加创意")
                            )
                            && (this._opType.Equals("添加")) //添加
                           ||
                            (ds.Tables.Contains("修改推广计划设置")
                                || ds.Tables.Contains("修改推广组设置")
                                || ds.Tables.Contains("修改创意设置")
                                || ds.Tables.Contains("修改关键词设置")
                                || ds.Tables.Contains("修改附加创意")
                                || ds.Tables.Contains("修改移动附加创意")
                            )
                            && (this._opType.Equals("修改"))) //修改操作
                        {
                            #region 添加物料批量操作
                            // One resultDto is shared by every step. Each call's OpResult is
                            // collected right after that call returns. The keyword step reads the
                            // account from its AccountID.
                            var resultDto = new ImportResultDTO() { AccountID = result.AccountID };

                            #region 添加计划|修改计划
                            // Steps run in a fixed order: plans, groups, ideas, keywords, PC extra
                            // ideas, then mobile extra ideas. Each step checks for cancellation
                            // before it starts, so a cancel takes effect between steps, not inside
                            // one.
                            if (ds.Tables.Contains("添加新计划") && this._opType.Equals("添加"))
                            {
                                #region 1.添加推广计划
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                var addPlanDto = BPlan.GetPlanImportDTO(ds.Tables["添加新计划"]);
                                planList = BPlan.ImportPlanFromExcel(this.aDbkey, addPlanDto, ref resultDto, callback);
                                // This is the earliest possible step, so listResultDTO is still
                                // empty here and the unconditional Add cannot create a duplicate.
                                listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                #endregion
                            }

                            if (ds.Tables.Contains("修改推广计划设置") && this._opType.Equals("修改"))
                            {
                                #region 修改推广计划
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                planList = BPlan.ModifyPlanFromExcel(this.aDbkey
                                , BPlan.GetPlanImportDTO(ds.Tables["修改推广计划设置"])
                                , ref resultDto
                                , callback);

                                // Only new strings are added, so identical outcomes count once.
                                // For example, "导入成功" from plans and again from groups leaves one
                                // entry, while a later "导入失败" makes two.
                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }
                            #endregion

                            #region 添加组|修改组
                            if (ds.Tables.Contains("添加新推广组") && this._opType.Equals("添加"))
                            {
                                #region 2.添加推广组
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                var addGroupDto = BGroup.GetGroupImportDTO(ds.Tables["添加新推广组"]);
                                groupList = BGroup.ImportGroupFromExcel(this.aDbkey, addGroupDto, ref resultDto, callback);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }

                            if (ds.Tables.Contains("修改推广组设置") && this._opType.Equals("修改"))
                            {
                                #region 修改推广组
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                groupList = BGroup.ModifyGroupFromExcel(this.aDbkey
                                , BGroup.GetGroupImportDTO(ds.Tables["修改推广组设置"])
                                , ref resultDto
                                , callback);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }
                            #endregion

                            #region 添加创意|修改创意
                            if (ds.Tables.Contains("添加新创意")
                                && this._opType.Equals("添加"))
                            {
                                #region 3.添加创意
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                var addIdeaDto = BIdea.GetIdeaImportDTO(ds.Tables["添加新创意"]);

                                //将DataTable转换成DTO结构
                                ideaList = BIdea.ImportIdeaFromExcel(
                                    this.aDbkey, addIdeaDto, ref resultDto, callback);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }

                            if (ds.Tables.Contains("修改创意设置")
                                && this._opType.Equals("修改"))
                            {
                                #region 修改创意
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                // The modify steps for ideas, PC extra ideas and mobile extra
                                // ideas use separate ImportUpdateDTO converters. Plans, groups and
                                // keywords use the same converter for add and modify.
                                ideaList = BIdea.ModifyIdeaFromExcel(this.aDbkey
                                , BIdea.GetIdeaImportUpdateDTO(ds.Tables["修改创意设置"])
                                , ref resultDto
                                , callback);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }
                            #endregion

                            #region 添加关键词|修改关键词
                            if (ds.Tables.Contains("添加新关键词")
                                && this._opType.Equals("添加"))
                            {
                                #region 5.添加关键词
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }

                                var addKeywordDto = BKeyWord.GetKeywordImportDTO(ds.Tables["添加新关键词"]);
                                // Unlike the other steps, the keyword add receives sender, which
                                // is the BackgroundWorker raising DoWork, in place of callback.
                                kwList = BKeyWord.ImportKeywordFromExcel(this.aDbkey, addKeywordDto, ref resultDto, sender);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }

                            if (ds.Tables.Contains("修改关键词设置")
                                && this._opType.Equals("修改"))
                            {
                                #region 修改关键词
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }

                                kwList = BKeyWord.ModifyKeywordFromExcel(this.aDbkey
                                , BKeyWord.GetKeywordImportDTO(
                                ds.Tables["修改关键词设置"])
                                , ref resultDto, callback);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }
                            #endregion

                            #region 添加PC附加创意|修改Pc附加创意
                            if (ds.Tables.Contains("添加附加创意")
                                && this._opType.Equals("添加"))
                            {
                                #region 添加PC附加创意
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                // The PC and mobile extra idea add steps pass null where the other
                                // steps pass callback.
                                var addExtraideaDto = BExtraidea.GetPCExtraideaImportDTO(
                                    ds.Tables["添加附加创意"]);

                                //将DataTable转换成DTO结构
                                pcList = BExtraidea.ImportPCExtraideaFromExcel(this.aDbkey, addExtraideaDto, ref resultDto, null);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }

                            if (ds.Tables.Contains("修改附加创意")
                                && this._opType.Equals("修改"))
                            {
                                #region 修改PC附加创意
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                pcList = BExtraidea.ModifyPCExtraideaFromExcel(this.aDbkey
                                , BExtraidea.GetPCExtraideaImportUpdateDTO(
                                ds.Tables["修改附加创意"])
                                , ref resultDto, callback);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }
                            #endregion

                            #region 添加移动附加创意|修改移动附加创意
                            if (ds.Tables.Contains("添加移动附加创意")
                                && this._opType.Equals("添加"))
                            {
                                #region 添加移动附加创意
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                var addExtraideaDto = BExtraidea.GetMobileExtraideaImportDTO(
                                    ds.Tables["添加移动附加创意"]);

                                //将DataTable转换成DTO结构
                                mobileList = BExtraidea.ImportMoblieExtraideaFromExcel(this.aDbkey, addExtraideaDto, ref resultDto, null);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }

                            if (ds.Tables.Contains("修改移动附加创意")
                                && this._opType.Equals("修改"))
                            {
                                #region 修改移动附加创意
                                if (_worker.CancellationPending || this.isCancel)
                                {
                                    return;
                                }
                                mobileList = BExtraidea.ModifyMobileExtraideaFromExcel(this.aDbkey
                                , BExtraidea.GetMobileExtraideaImportUpdateDTO(
                                ds.Tables["修改移动附加创意"])
                                , ref resultDto, callback);

                                if (!listResultDTO.Contains(resultDto.OpResult))
                                {
                                    listResultDTO.Add(resultDto.OpResult); //添加结果到集合
                                }
                                #endregion
                            }
                            #endregion
                            #endregion
                        }
                        #endregion
                    }
                }

                #region 结果集赋值给Table
                // Each list becomes one table of the export DataSet, in the order plans, groups,
                // ideas, PC extra ideas, mobile extra ideas, keywords, which differs from the
                // import order. A cancel here returns before more tables are added, but the
                // finally block still hands the partial DataSet to ShowListView.
                if (planList != null)
                {
                    if (_worker.CancellationPending || this.isCancel)
                    {
                        return;
                    }
                    dsExport.Tables.Add(BPlan.ConvertImpDTOToDataTable(planList));
                }

                if (groupList != null)
                {
                    if (_worker.CancellationPending || this.isCancel)
                    {
                        return;
                    }
                    dsExport.Tables.Add(BGroup.ConvertImpDTOToDataTable(groupList));
                }

                if (ideaList != null)
                {
                    if (_worker.CancellationPending || this.isCancel)
                    {
                        return;
                    }
                    dsExport.Tables.Add(BIdea.ConvertImpDTOToDataTable(ideaList));
                }

                if (pcList != null)
                {
                    if (_worker.CancellationPending || this.isCancel)
                    {
                        return;
                    }
                    dsExport.Tables.Add(BExtraidea.ConvertImpPcDTOToDataTable(pcList));
                }

                if (mobileList != null)
                {
                    if (_worker.CancellationPending || this.isCancel)
                    {
                        return;
                    }
                    dsExport.Tables.Add(BExtraidea.ConvertImpMobileDTOToDataTable(mobileList));
                }

                if (kwList != null)
                {
                    if (_worker.CancellationPending || this.isCancel)
                    {
                        return;
                    }
                    dsExport.Tables.Add(BKeyWord.ConvertImpDTOToDataTable(kwList));
                }


                if (_worker.CancellationPending || this.isCancel)
                {
                    return;
                }

                // The account table is added only in add mode, the only mode whose branch can fill
                // accountList.
                if (_opType.Equals("添加")) //只在添加操作存在此项
                {
                    if (accountList != null)
                    {
                        if (_worker.CancellationPending || this.isCancel)
                        {
                            return;
                        }
                        dsExport.Tables.Add(BAccount.ConvertDTOToDataTable(accountList));
                    }
                }

                if (_worker.CancellationPending || this.isCancel)
                {
                    return;
                }

                // Summarises the distinct step outcomes: none means failed, two or more different
                // strings mean partial failure, and exactly one becomes the overall result,
                // counting as success only if it equals "导入成功". For example, {"导入成功"} gives
                // Success, {"导入失败"} gives Fail, and {"导入成功","导入失败"} gives PartFailure.
                if (this._opType != "其他")
                {
                    if (listResultDTO.Count < 1)
                    {
                        _iResult = (int)ImportSuccessType.Fail;
                        result.OpResult = "导入失败";
                    }
                    else if (listResultDTO.Count > 1)
                    {
                        _iResult = (int)ImportSuccessType.PartFailure;
                        result.OpResult = "部分失败";
                    }
                    else
                    {
                        result.OpResult = listResultDTO[0];
                        _iResult = result.OpResult == "导入成功"
                            ? (int)ImportSuccessType.Success
                            : (int)ImportSuccessType.Fail;
                    }
                }
                #endregion
            }
                #endregion
            catch (Exception ex)
            {
                // An exception from reading, importing or building tables marks the record as
                // failed and keeps its message as FailedReason. Tables added before the exception
                // stay in dsExport.
                result.OpResult = "导入失败";
                _iResult = (int)ImportSuccessType.Fail;
                result.FailedReason = ex.Message;

                MyLog.Windows.Print.Error("导入文件异常信息:", ex);
            }
            finally
            {
                // finally runs on every return path, including each early return for cancellation.
                // Invoke runs ShowListView on the UI thread and blocks the worker until it
                // finishes, so it completes before RunWorkerCompleted is raised.
                this.Invoke(new MethodInvoker(() => ShowListView(result, dsExport)));
            }
        }

        /// <summary>
        /// 修改我的物料后 界面显示并存放到数据库
        /// </summary>
        /// <param name="result"></param>
        /// <param name="dsExport"></param>
        void ShowListView(ImportResultDTO result, DataSet dsExport)
        {
            // A run that produced tables is written to a temp workbook and stored as a record. A
            // run with no tables goes to ShowErrorListView, which appends the failure reason.
            if (dsExport != null && dsExport.Tables.Count > 0)
            {
                MyExcel o = new MyExcel();

                // Files go to an ImportRecordTemp folder under the application start-up directory,
                // which is created on first use.
                string path = Application.StartupPath + "\\ImportRecordTemp\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                // OpDateTime was written in the yyyy/MM/dd HH:mm:ss pattern in _worker_DoWork and
                // is parsed back here to build a name of the form
                // <AccountID>_<yyyyMMddHHmmss>.xls.
                var savaDate = Convert.ToDateTime(result.OpDateTime);
                var fullName = path + result.AccountID.ToString() + "_" + savaDate.ToString("yyyyMMddHHmmss") + ".xls";
                // Every table of the export DataSet is passed to the same file path, with one call
                // per table.
                foreach (DataTable table in dsExport.Tables)
                {
                    o.ExportExcelFile(table, fullName, MyExcelVersion.Excel03);
                }

                // The record is stored first and the list is then rebound from the service, so the
                // view shows the whole stored history rather than just this run.
                _impService.AddImportRecord(result);
                _myPagedList.DataSource = _impService.GetImportRecords();
                _myPagedList.DataBind();
            }
            else
            {
                ShowErrorListView(result);
            }
        }
        /// <summary>
        /// 失败情况，只显示列表信息
        /// </summary>
        /// <param name="result"></param>
        void ShowErrorListView(ImportResultDTO result)
        {
            // Appends the reason after a colon: OpResult "导入失败" with FailedReason "x" becomes
            // "导入失败:x", and with an empty reason the text ends in a bare colon.
            result.OpResult = result.OpResult + ":" + result.FailedReason;

            // Records built by the catch in button_Import_Click have an empty FileName and are not
            // passed to AddImportRecord. Records from _worker_DoWork carry the chosen path and are
            // stored. The list is rebound from the service in both cases.
            if (result.FileName != "") //点击确定按钮时
            {
                _impService.AddImportRecord(result);
            }
            _myPagedList.DataSource = _impService.GetImportRecords();
            _myPagedList.DataBind();
        }

        #region 自定义字段

        /// <summary>
        /// 序号
        /// </summary>
        private string C_Num { get; set; }
        /// <summary>
        /// 目标账户
        /// </summary>
        private string C_TargetAccount { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        private string C_FileName { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        private string C_FileType { get; set; }
        /// <summary>
        /// 导入时间
        /// </summary>
        private string C_ImportTime { get; set; }
        /// <summary>
        /// 导入结果
        /// </summary>
        private string C_ImportResult { get; set; }
        /// <summary>
        /// 操作
        /// </summary>
        private string C_Operate { get; set; }
        #endregion
        #endregion
        #region 界面初始化
        /// <summary>
        /// 构造列数据
        /// </summary>
        void ShowPagedListView() //列表初始化，首行显示类型
        {
            // Sets the column order and widths for the paged list; the AccountID column has width
            // 0.
            List<ColumnHeaderDTO> list = new List<ColumnHeaderDTO>();
            list.Add(new ColumnHeaderDTO(40, C_Num, true));
            list.Add(new ColumnHeaderDTO(120, C_TargetAccount, true));
            list.Add(new ColumnHeaderDTO(0, "AccountID", false)); //隐藏的列
            list.Add(new ColumnHeaderDTO(80, C_FileName, true));
            list.Add(new ColumnHeaderDTO(80, C_FileType, true));
            list.Add(new ColumnHeaderDTO(120, C_ImportTime, true));
            list.Add(new ColumnHeaderDTO(80, C_ImportResult, true));
            list.Add(new ColumnHeaderDTO(120, C_Operate, true));

            // The paged list exists only after this runs, so Load calls this before creating
            // stateProgress. _worker_DoWork and the import error path look up its inner control by
            // the name "lv".
            _myPagedList = new MyPagedListView<ImportResultDTO>(list);
            _myPagedList.OnExport += new EventHandler<ExportExcelArgs>(_myPagedList_OnExport);
            _myPagedList.Dock = DockStyle.Fill;
            panelMain.Controls.Add(_myPagedList);
        }

        /// <summary>
        /// 导出导入记录项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _myPagedList_OnExport(object sender, ExportExcelArgs e)
        {
            // The export request names a file; if that file no longer exists the user is told and
            // nothing is copied, otherwise it is copied, with overwrite, to the path chosen in the
            // save dialog.
            FileInfo info = new FileInfo(e.FileName);
            if (!info.Exists)
            {
                m_Message.Message = "文件不存在";
                m_Message.ShowDialog(this);
                return;
            }
            // Refreshes the suggested name with the current time on each export, because the
            // shared dialog otherwise keeps the last name used.
            this.saveFileDialog.FileName = string.Format(AppLanguage.MyImportFrame_File_ImportResult, DateTime.Now.ToString("yyyyMMddHHmm"));
            if (DialogResult.OK == this.saveFileDialog.ShowDialog())
            {
                info.CopyTo(this.saveFileDialog.FileName, true);
                m_Message.Message = "下载完成";
                m_Message.ShowDialog(this);
            }
        }

        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyImportFrame_Load(object sender, EventArgs e)
        {
            try
            {
                // The DBKey must exist before the combo is filled and selected, because selecting
                // raises cmbAccount_SelectedIndexChanged, which writes aDbkey.Key. It starts on
                // the logged-in user's account.
                this.aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };

                this.accountPresenter.ShowAccount(BUser.CurrentUsers).ShowDropdownlist(this.cmbAccount);
                this.cmbAccount.SelectedValue = BUser.CurrentUser.AccountID;

                ShowPagedListView();
                // stateProgress overlays status text on the paged list's inner list view, so it
                // can only be built after ShowPagedListView.
                stateProgress = new StateProgress(_myPagedList, _myPagedList.Controls["lv"]);

                List<ImportResultDTO> resultDTO = _impService.GetImportRecords();
                // A null or empty history leaves the list unbound; later runs bind it through
                // ShowListView or ShowErrorListView.
                if (resultDTO != null && resultDTO.Count > 0)
                {
                    _myPagedList.DataSource = resultDTO;
                    _myPagedList.DataBind();
                }
            }
            catch (Exception ex)
            {
                // Load failures are only logged, and the dialog still opens.
                MyLog.Windows.Print.Error("导入界面初始化错误:", ex);
            }
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Button_Ok is also wired to this handler. isCancel is set before CancelAsync so that
            // the checks in _worker_DoWork and the early return in RunWorkerCompleted see it. If a
            // cancel is already pending, the form is just closed.
            if (!_worker.CancellationPending)
            {
                this.isCancel = true;

                _worker.CancelAsync();
                _worker.Dispose();
            }

            MyTools.FormClose(this);
        }
        #endregion
        #region 消息框
        /// <summary>
        /// Excel文件浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Browse_Click(object sender, EventArgs e)
        {
            // Picking another file is refused while an import runs, because the worker reads
            // textBox_filePath when it builds the record.
            if (_worker.IsBusy)
            {
                MyMessageDialog dialog = new MyMessageDialog(
                    AppErrors.System_Title_Pompt
                    , AppErrors.MyAccountAdd_ImportBusy_Content
                    , DialogType.WARNING
                    , MessageBoxButtons.OK);
                dialog.ShowDialog();

                return;
            }
            if (DialogResult.OK == this.openFileDialog.ShowDialog())
            {
                this.textBox_filePath.Text = this.openFileDialog.FileName;
            }
        }
        #endregion

        #region 导入Excel操作
        /// <summary>
        /// 导入Excel操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Import_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path does nothing and shows no message; the path box is read-only, so
                // its text comes only from the browse dialog.
                if (string.IsNullOrEmpty(this.textBox_filePath.Text.Trim()))
                {
                    return;
                }
                // This check runs before any file is extracted or read, so a refused import
                // creates no temp files and no record.
                if (-1 == Convert.ToInt64(this.cmbAccount.SelectedValue)) //判断出现请选择时 拒绝导入
                {
                    MyMessageDialog messageBox = new MyMessageDialog(
                        AppErrors.System_Title_Pompt
                        , AppErrors.MyAccountAdd_PleaseSelAccount_Content
                        , DialogType.WARNING
                        , MessageBoxButtons.OK);
                    messageBox.ShowDialog();

                    return;
                }
                //监控哪里最费时
                #region 解压文件
                watcher.Reset();
                MyLog.TimeLog.Print.Debug(string.Format("----------------------------{0}:导入物料性能数据----------------------------", BAccount.CurrentAccount.AccountID));

                // Only a path ending in ".zip" is extracted, into the relative Downtemp folder.
                // The string returned by MyZipCode.UnMakeZipFileWithName is appended to the
                // Downtemp\ prefix to form excelFilePath. Any other path, including a CSV, is used
                // as chosen.
                if (this.textBox_filePath.Text.Trim().EndsWith(".zip"))
                {
                    watcher.Reset();
                    watcher.Start();
                    this.excelFilePath = "Downtemp\\" + MyZipCode.UnMakeZipFileWithName(this.textBox_filePath.Text.Trim(), "Downtemp\\",string.Empty, false);
                    watcher.Stop();
                    MyLog.TimeLog.Print.Debug(string.Format("解压文件：{0}毫秒", watcher.ElapsedMilliseconds));
                }
                else
                {
                    this.excelFilePath = this.textBox_filePath.Text.Trim();
                }

                #endregion
                // These controls stay disabled until _worker_RunWorkerCompleted or the catch below
                // enables them again.
                this.cmbAccount.Enabled = false;
                this.button_Import.Enabled = false;
                this.Button_Ok.Enabled = false;

                // Points the shared DBKey at the target account and loads that account;
                // _worker_DoWork reads the account name and id from _currentAccount.
                this.aDbkey.Key = MyTools.MyToInt64(this.cmbAccount.SelectedValue).ToString();
                this._currentAccount = BAccount.GetAccountByAccountId(this.aDbkey, Convert.ToInt64(this.cmbAccount.SelectedValue));

                var _ds = new DataSet();
                if (_opType != "其他")
                {
                    #region 从Excel中获取账户、物料数据
                    // The reader version follows the extension: "a.xls" uses Excel03, while
                    // "a.xlsx" does not end in ".xls" and so uses Excel07.
                    MyExcel o = new MyExcel();
                    if (this.textBox_filePath.Text.Length > 0)
                    {
                        _ds = o.GetExcelData(this.excelFilePath,
                            this.excelFilePath.EndsWith(".xls") ? MyExcelVersion.Excel03 : MyExcelVersion.Excel07);
                    }

                    //验证文件是否正确 如果原文件被破坏 此处则为小会等于0
                    if (this._opType.Equals("添加") && _ds.Tables.Count < 5)
                    {
                        // In add mode, a workbook with fewer than five sheets is rejected before
                        // the worker starts. The exception goes to the catch below, which reports
                        // it and re-enables the controls.
                        throw new Exception(AppErrors.MyAccountAdd_FormatError_Content);
                    }
                    #endregion
                }

                // In the "其他" mode the DataSet passed here is empty, and DoWork reads
                // excelFilePath instead.
                if (!_worker.IsBusy)
                {
                    _worker.RunWorkerAsync(_ds);
                    stateProgress.ShowMessge("正在导入...");
                }
            }
            catch (Exception ex)
            {
                MyMessageDialog messageBox
                    = new MyMessageDialog(AppErrors.System_Title_Warning,
                        "导入发生异常:" + ex.Message,
                        DialogType.WARNING,
                        MessageBoxButtons.OK);
                messageBox.ShowDialog();
                // Builds a failure record from what is known. The account fields fall back to the
                // combo value when _currentAccount is null, and Index is the shown row count when
                // nothing is bound, otherwise the bound count plus one.
                ListView lv = _myPagedList.Controls["lv"] as ListView;
                ImportResultDTO result = new
                ImportResultDTO()
                {
                    Account = _currentAccount == null ? string.Empty : _currentAccount.AccountName,
                    AccountID = _currentAccount == null ? Convert.ToString(this.cmbAccount.SelectedValue) : _currentAccount.AccountID.ToString(),
                    FailedReason = ex.Message,
                    FileName = string.Empty,
                    Index = Convert.ToString(_myPagedList.DataSource == null
                        ? lv.Items.Count
                        : _myPagedList.DataSource.Count + 1),
                    OpDateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                    OpResult = "导入失败",
                    OpType = _opType
                };
                ShowErrorListView(result);

                this.cmbAccount.Enabled = true;
                this.button_Import.Enabled = true;
                this.Button_Ok.Enabled = true;
            }
        }
        
        /// <summary>
        /// 模版下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void link_Download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //下载导入模板，模板固定为2003格式
            if (this.saveFileDialog == null)
                this.saveFileDialog = new SaveFileDialog();

            // Narrows the shared save dialog's filter to .xls. Since the constructor is the only
            // other place that sets the filter, later result exports keep this narrower filter.
            this.saveFileDialog.Filter = "Excel File(*.xls)|*.xls";
            this.saveFileDialog.Title = "Save Excel File";
            this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string filePath = string.Empty;
            // Add mode offers the add template, and every other mode offers the modify template.
            // Both are read from DB\Template under the application base directory.
            if (this._opType == "添加")
            {
                this.saveFileDialog.FileName = "导入文件模板.xls";
                filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB\\Template\\批量新增.xls");
            }
            else
            {
                this.saveFileDialog.FileName = "导入修改文件模板.xls";
                filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB\\Template\\批量修改.xls");
            }

            if (DialogResult.OK == this.saveFileDialog.ShowDialog())
            {
                // The copy overwrites an existing file; which message is shown then depends on
                // whether the target file exists afterwards.
                File.Copy(filePath, this.saveFileDialog.FileName, true);
                MyMessageDialog messageBox;
                if (File.Exists(this.saveFileDialog.FileName))
                {
                    messageBox = new MyMessageDialog(
                        AppErrors.System_Title_Pompt
                        , AppErrors.SaveTemplate_Success
                        , DialogType.MESSAGE
                        , MessageBoxButtons.OK);
                }
                else
                {
                    messageBox = new MyMessageDialog(
                        AppErrors.System_Title_Pompt
                        , AppErrors.SaveTemplate_Fail
                        , DialogType.MESSAGE
                        , MessageBoxButtons.OK);
                }
                messageBox.ShowDialog(this);
            }
        }

        /// <summary>
        /// 选中账户下拉列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected there is no account to switch to.
            if (this.cmbAccount.SelectedIndex == -1)
                return;

            // The combo items are MUser objects. Their AccountID is written both into the shared
            // DBKey and into the static BAccount.CurrentAccount, whose id button_Import_Click
            // later logs.
            var curAccount = this.cmbAccount.SelectedItem as MUser; //账户bll或DAL没有静态变量保存账户选择动作 此处只能复用该方式处理
            var intAccountID = MyTools.MyToInt64(curAccount.AccountID);
            this.aDbkey.Key = intAccountID.ToString();
            BAccount.CurrentAccount = BAccount.GetAccountByAccountId(this.aDbkey, intAccountID); //切换账户信息
        }
        #endregion

        #region 清空导入记录
        /// <summary>
        /// 清空导入记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkClearResults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With a null DataSource the link does nothing. Otherwise the history is cleared in
            // the service and the list is rebound from it.
            if (this._myPagedList.DataSource != null)
            {
                this._impService.ClearImportHistory();
                this._myPagedList.DataSource = _impService.GetImportRecords();
                this._myPagedList.DataBind();
            }
        }
        #endregion

        #region 界面布局
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null; button_Cancel_Click disposes the
            // worker separately.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyImportFrame));
            this.textBox_filePath = new MyBaseTextBox();
            this.label_ImportFile = new Label();
            this.button_Cancel = new MyButton();
            this.panelMain = new Panel();
            this.label_desc = new Label();
            this.splitOutter = new SplitContainer();
            this.pictureBox1 = new PictureBox();
            this.splitInner = new SplitContainer();
            this.lbNotice = new Label();
            this.linkClearResults = new LinkLabel();
            this.button_Import = new MyButton();
            this.button_Browse = new MyButton();
            this.link_Download = new LinkLabel();
            this.label13 = new Label();
            this.Button_Ok = new MyButton();
            this.label_SelImportAccount = new Label();
            this.cmbAccount = new MyComboBox();
            this.splitOutter.Panel1.SuspendLayout();
            this.splitOutter.Panel2.SuspendLayout();
            this.splitOutter.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.splitInner.Panel1.SuspendLayout();
            this.splitInner.Panel2.SuspendLayout();
            this.splitInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_filePath
            // 
            this.textBox_filePath.Location = new Point(104, 5);
            this.textBox_filePath.Name = "textBox_filePath";
            this.textBox_filePath.ReadOnly = true;
            this.textBox_filePath.Size = new Size(356, 21);
            this.textBox_filePath.TabIndex = 1;
            // 
            // label_ImportFile
            // 
            this.label_ImportFile.Font = new Font("SimSun", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_ImportFile.Location = new Point(3, 7);
            this.label_ImportFile.Name = "label_ImportFile";
            this.label_ImportFile.Size = new Size(101, 16);
            this.label_ImportFile.TabIndex = 0;
            this.label_ImportFile.Text = "选择导入文件：";
            this.label_ImportFile.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.button_Cancel.BorderColor = Color.FromArgb(172, 200, 221);
            this.button_Cancel.Cursor = Cursors.Hand;
            this.button_Cancel.Location = new Point(338, 568);
            this.button_Cancel.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(65, 23);
            this.button_Cancel.State = MyButtonState.Normal;
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // panelMain
            // 
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(630, 266);
            this.panelMain.TabIndex = 3;
            // 
            // label_desc
            // 
            this.label_desc.BackColor = Color.Transparent;
            this.label_desc.Dock = DockStyle.Fill;
            this.label_desc.Location = new Point(0, 0);
            this.label_desc.Name = "label_desc";
            this.label_desc.Size = new Size(630, 160);
            this.label_desc.TabIndex = 0;
            this.label_desc.Text = resources.GetString("label_desc.Text");
            // 
            // splitOutter
            // 
            this.splitOutter.Location = new Point(12, 73);
            this.splitOutter.Name = "splitOutter";
            this.splitOutter.Orientation = Orientation.Horizontal;
            this.splitOutter.Panel1.Controls.Add(this.pictureBox1);
            this.splitOutter.Panel1.Controls.Add(this.label_desc);
            this.splitOutter.Panel2.Controls.Add(this.splitInner);
            this.splitOutter.Size = new Size(630, 478);
            this.splitOutter.SplitterDistance = 160;
            this.splitOutter.SplitterWidth = 1;
            this.splitOutter.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(630, 170);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // splitInner
            // 
            this.splitInner.Dock = DockStyle.Fill;
            this.splitInner.Location = new Point(0, 0);
            this.splitInner.Name = "splitInner";
            this.splitInner.Orientation = Orientation.Horizontal;
            this.splitInner.Panel1.Controls.Add(this.lbNotice);
            this.splitInner.Panel1.Controls.Add(this.linkClearResults);
            this.splitInner.Panel1.Controls.Add(this.button_Import);
            this.splitInner.Panel1.Controls.Add(this.label_ImportFile);
            this.splitInner.Panel1.Controls.Add(this.textBox_filePath);
            this.splitInner.Panel1.Controls.Add(this.button_Browse);
            this.splitInner.Panel2.Controls.Add(this.panelMain);
            this.splitInner.Size = new Size(630, 317);
            this.splitInner.SplitterWidth = 1;
            this.splitInner.TabIndex = 4;
            // 
            // lbNotice
            // 
            this.lbNotice.ForeColor = SystemColors.AppWorkspace;
            this.lbNotice.Location = new Point(1, 30);
            this.lbNotice.Margin = new Padding(0);
            this.lbNotice.Name = "lbNotice";
            this.lbNotice.Size = new Size(545, 23);
            this.lbNotice.TabIndex = 3;
            this.lbNotice.Text = "注意：上传文件仅限.xls格式，并且必须小于30MB。上传文件中，请使用文本格式，否则会影响上传。";
            this.lbNotice.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // linkClearResults
            // 
            this.linkClearResults.Location = new Point(550, 35);
            this.linkClearResults.Margin = new Padding(0);
            this.linkClearResults.Name = "linkClearResults";
            this.linkClearResults.Size = new Size(77, 12);
            this.linkClearResults.TabIndex = 4;
            this.linkClearResults.TabStop = true;
            this.linkClearResults.Text = "清空导入记录";
            this.linkClearResults.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkClearResults_LinkClicked);
            // 
            // button_Import
            // 
            this.button_Import.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.button_Import.BorderColor = Color.FromArgb(172, 200, 221);
            this.button_Import.Cursor = Cursors.Hand;
            this.button_Import.Image = Properties.Resources.icon_import;
            this.button_Import.Location = new Point(542, 4);
            this.button_Import.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new Size(65, 23);
            this.button_Import.State = MyButtonState.Normal;
            this.button_Import.TabIndex = 2;
            this.button_Import.Text = "导入";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new EventHandler(this.button_Import_Click);
            // 
            // button_Browse
            // 
            this.button_Browse.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.button_Browse.BorderColor = Color.FromArgb(172, 200, 221);
            this.button_Browse.Cursor = Cursors.Hand;
            this.button_Browse.Image = Properties.Resources.icon_explorer;
            this.button_Browse.Location = new Point(471, 4);
            this.button_Browse.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new Size(65, 23);
            this.button_Browse.State = MyButtonState.Normal;
            this.button_Browse.TabIndex = 2;
            this.button_Browse.Text = "浏览";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new EventHandler(this.button_Browse_Click);
            // 
            // link_Download
            // 
            this.link_Download.AutoSize = true;
            this.link_Download.BackColor = Color.Transparent;
            this.link_Download.Location = new Point(514, 51);
            this.link_Download.Name = "link_Download";
            this.link_Download.Size = new Size(101, 12);
            this.link_Download.TabIndex = 7;
            this.link_Download.TabStop = true;
            this.link_Download.Text = "下载新增物料模版";
            this.link_Download.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_Download_LinkClicked);
            // 
            // label13
            // 
            this.label13.BackColor = Color.FromArgb(208, 219, 225);
            this.label13.Font = new Font("SimSun", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new Point(11, 559);
            this.label13.Name = "label13";
            this.label13.Size = new Size(614, 1);
            this.label13.TabIndex = 26;
            // 
            // Button_Ok
            // 
            this.Button_Ok.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.Button_Ok.BorderColor = Color.FromArgb(172, 200, 221);
            this.Button_Ok.Cursor = Cursors.Hand;
            this.Button_Ok.Location = new Point(233, 568);
            this.Button_Ok.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.Button_Ok.Name = "Button_Ok";
            this.Button_Ok.Size = new Size(65, 23);
            this.Button_Ok.State = MyButtonState.Normal;
            this.Button_Ok.TabIndex = 3;
            this.Button_Ok.Text = "确定";
            this.Button_Ok.UseVisualStyleBackColor = true;
            this.Button_Ok.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // label_SelImportAccount
            // 
            this.label_SelImportAccount.BackColor = Color.Transparent;
            this.label_SelImportAccount.Font = new Font("SimSun", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_SelImportAccount.Location = new Point(1, 51);
            this.label_SelImportAccount.Name = "label_SelImportAccount";
            this.label_SelImportAccount.Size = new Size(115, 12);
            this.label_SelImportAccount.TabIndex = 0;
            this.label_SelImportAccount.Text = "选择导入账户：";
            this.label_SelImportAccount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAccount.Enabled = false;
            this.cmbAccount.FlatStyle = FlatStyle.Flat;
            this.cmbAccount.FormattingEnabled = true;
            this.cmbAccount.Location = new Point(116, 47);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new Size(215, 20);
            this.cmbAccount.TabIndex = 1;
            this.cmbAccount.SelectedIndexChanged += new EventHandler(this.cmbAccount_SelectedIndexChanged);
            // 
            // MyImportFrame
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(650, 600);
            this.CloseButton = true;
            this.Controls.Add(this.Button_Ok);
            this.Controls.Add(this.link_Download);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label_SelImportAccount);
            this.Controls.Add(this.cmbAccount);
            this.Controls.Add(this.splitOutter);
            this.HeaderText = "新增物料";
            this.Icon = Properties.Resources.melrorix_ico;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(650, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(650, 600);
            this.Name = "MyImportFrame";
            this.Text = "新增物料";
            this.Load += new EventHandler(this.MyImportFrame_Load);
            this.Controls.SetChildIndex(this.splitOutter, 0);
            this.Controls.SetChildIndex(this.cmbAccount, 0);
            this.Controls.SetChildIndex(this.label_SelImportAccount, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.link_Download, 0);
            this.Controls.SetChildIndex(this.Button_Ok, 0);
            this.splitOutter.Panel1.ResumeLayout(false);
            this.splitOutter.Panel2.ResumeLayout(false);
            this.splitOutter.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitInner.Panel1.ResumeLayout(false);
            this.splitInner.Panel1.PerformLayout();
            this.splitInner.Panel2.ResumeLayout(false);
            this.splitInner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Disposed by Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read-only in the designer code. It is filled only from the browse dialog and read both
        /// as the import source and as the record's FileName.
        /// </summary>
        private MyBaseTextBox textBox_filePath;
        private Label label_ImportFile;
        private MyButton button_Cancel;
        private Panel panelMain;
        private SplitContainer splitOutter;
        private Label label_desc;
        private PictureBox pictureBox1;
        private Label label_SelImportAccount;
        /// <summary>
        /// Starts disabled in the designer code. Only _worker_RunWorkerCompleted and the import
        /// error path enable it, so the account can be changed only after an import finishes or
        /// fails.
        /// </summary>
        private MyComboBox cmbAccount;
        /// <summary>
        /// Its Click is bound to button_Cancel_Click, so OK closes the dialog the same way Cancel
        /// does and cancels any running import.
        /// </summary>
        private MyButton Button_Ok;
        /// <summary>
        /// Hidden in the "其他" mode; the constructor sets its text for each of the other modes.
        /// </summary>
        private LinkLabel link_Download;
        private SplitContainer splitInner;
        private MyButton button_Import;
        private MyButton button_Browse;
        /// <summary>
        /// Hidden by the constructor in the "其他" mode.
        /// </summary>
        private Label lbNotice;
        private LinkLabel linkClearResults;
        private Label label13;
    }
}
