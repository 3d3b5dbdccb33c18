/*
 * Runs a dialog that exports a chosen local account's selected plans and groups to a file. Load
 * fills the account combo box and loads the export tree, and SelectLoading points aDbkey at the
 * selected account. The OK click reads the tree's selection, asks for a target path, stores the
 * path, Excel version and temp path in fields, and hands one of four workers to MyShowInfo. Three
 * workers write UTF-16 text through an IExport; the importable mode queries the business layer
 * into six DataTables, writes them with MyExcel to a temp workbook and copies it to the target.
 * The workers report back only through exportSucceeded and fInfo, which the click handler reads
 * after the dialog returns.
 */
using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Present;
using Melrorix.Windows.MyClass;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Melrorix.Windows
{
    public class MyExportAccount : MyDialogForm
    {
        /// <summary>
        /// One warning dialog is reused for every notice; its Message is overwritten before each
        /// ShowDialog, so each call shows whatever was set last.
        /// </summary>
        private MyMessageDialog m_Warning;
        private System.Text.StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Target chosen in the save dialog; the workers read it, so the click handler must set it
        /// before MyShowInfo runs them.
        /// </summary>
        private string expFilePath;
        /// <summary>
        /// Workbook path under the application's DownTemp folder; only the importable mode sets and
        /// uses it.
        /// </summary>
        private string expTempFilePath;
        /// <summary>
        /// Selection snapshot (plan ids and, per plan, group ids) taken from the tree on OK and
        /// passed to the text exporters.
        /// </summary>
        private Melrorix.Windows.MyControl.MyExportTreeView.Model expModel;
        private IExport export;
        /// <summary>
        /// Derived from the target extension on OK; decides the row caps in GetDataContent and the
        /// temp file's extension.
        /// </summary>
        private MyExcelVersion excelVersion;
        /// <summary>
        /// Set only by DowrkImp to the temp workbook, so the click handler can delete it once the
        /// progress dialog returns.
        /// </summary>
        private FileInfo fInfo;
        /// <summary>
        /// Built in Load from the current user's account id, then retargeted by SelectLoading;
        /// every business-layer query in GetDataContent uses it.
        /// </summary>
        private DBKey aDbkey;
        /// <summary>
        /// Cleared before a worker runs and set true only by a finished write or copy; it alone
        /// decides whether the completion notice appears.
        /// </summary>
        private bool exportSucceeded;

        private Melrorix.Present.AccountPresenter _accPresenter;
        public MyExportAccount()
        {
            // Controls must exist before LanguageUpdate sets their texts and before the tree view
            // is configured.
            InitializeComponent();
            this.LanguageUpdate();
            this._accPresenter = new Melrorix.Present.AccountPresenter();
            this.U_ExportTreeView.IsCollapse = false;
            this.expFilePath = string.Empty;
            this.expTempFilePath = string.Empty;
            this.expModel = new Melrorix.Windows.MyControl.MyExportTreeView.Model();
            m_Warning = new MyMessageDialog(AppErrors.System_Title_Pompt, DialogType.WARNING);
        }

        /// <summary>
        /// Replaces designer texts with localized strings; radioButton_ExportImport and
        /// label_SelectAccount keep their designer text.
        /// </summary>
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyExportAccount;
            this.label_mess.Text = AppLanguage.MyExportAccount_Des;
            this.RadioButton_ExportBasic.Text = AppLanguage.MyExportAccount_RadioButton_ExportBasic;
            this.RadioButton_ExportStruct.Text = AppLanguage.MyExportAccount_Simple;
            this.RadioButton_ExportInfo.Text = AppLanguage.MyExportAccount_All;
            this.button_okay.Text = AppLanguage.System_Button_Ok;
            this.button_cancel.Text = AppLanguage.System_Button_Cancel;

        }

        private void SaveFile(string path)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.Unicode))
                {
                    sw.Write(sb.ToString());
                    MyMessageDialog dialog = new MyMessageDialog(AppErrors.System_Title_Pompt, AppErrors.MyExportAccount_ExportSuccess_Content, DialogType.WARNING, MessageBoxButtons.OK);

                    dialog.ShowDialog();
                    sb = null;
                }
            }
            catch (Exception ex)
            {
                if (MessageBox.Show(ex.Message + "\r\n请关闭打开文件重试", "提示信息", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                {
                    SaveFile(path);
                }
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Picking the structure-only mode unchecks and disables the full-info option; leaving it
        /// re-enables that option without checking it again.
        /// </summary>
        private void checkBox_simple_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RadioButton_ExportStruct.Checked)
            {
                this.RadioButton_ExportInfo.Checked = false;
                this.RadioButton_ExportInfo.Enabled = false;
            }
            else
            {
                this.RadioButton_ExportInfo.Enabled = true;
            }
        }

        /// <summary>
        /// With no plan selected, the warning is shown and the form stays open; otherwise the save
        /// dialog decides the rest, and cancelling it also leaves the form open.
        /// </summary>
        private void button_okay_Click(object sender, EventArgs e)
        {
            expModel = this.U_ExportTreeView.GetModel();
            if (expModel.Planuuids.Count <= 0)
            {
                MyMessageDialog dialog = new MyMessageDialog(AppErrors.System_Title_Pompt, AppErrors.MyExportAccount_SelPlanGroup_Content, DialogType.WARNING, MessageBoxButtons.OK);
                dialog.ShowDialog();
            }
            else
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                // The suggested name is the account combo text, an underscore and the current date
                // as eight digits.
                saveFileDialog1.FileName = this.myComboBox_account.Text + "_" + DateTime.Now.ToString("yyyyMMdd");

                saveFileDialog1.FileName = saveFileDialog1.FileName.Replace(".", "．"); // 将字符翻译成全角，防止在保存的时候带后缀
                // Text modes offer csv or txt; the importable mode below replaces this filter with
                // the two Excel formats after warning about the older format's row limit.
                saveFileDialog1.Filter = "csv file(*.csv)|*.csv|A text file(*.txt)|*.txt";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.Title = "Save  file";

                if (this.radioButton_ExportImport.Checked)
                {
                    m_Warning.Message = "提示：选择03格式保存时，由于Excel文件容量限制，将只能保存至多65534条记录。";
                    m_Warning.ShowDialog();
                    saveFileDialog1.Filter = "Excel03 File|*.xls|Excel07 File|*.xlsx";
                    saveFileDialog1.Title = "Save  file";
                }
                saveFileDialog1.AddExtension = true;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.expFilePath = saveFileDialog1.FileName;
                    // Only a path ending in ".xls" counts as the older format, so ".xlsx", ".csv"
                    // and ".txt" all give Excel07; the text modes never read this value.
                    excelVersion = expFilePath.EndsWith(".xls") ? MyExcelVersion.Excel03 : MyExcelVersion.Excel07;
                    // The basic export is the default worker; the checks below override it. All
                    // radio buttons sit in the form's own control collection, so at most one is
                    // checked and at most one override applies.
                    var showInfo = new MyShowInfo(Dowork);

                    if (this.RadioButton_ExportStruct.Checked)
                    {
                        showInfo = new MyShowInfo(DoworkSimple);
                    }

                    if (this.RadioButton_ExportInfo.Checked)
                    {
                        showInfo = new MyShowInfo(DowrkAll);
                    }

                    if (this.radioButton_ExportImport.Checked)
                    {
                        string dirTempOnline = System.AppDomain.CurrentDomain.BaseDirectory + "DownTemp";
                        if (!Directory.Exists(dirTempOnline))
                        {
                            Directory.CreateDirectory(dirTempOnline);
                        }
                        // For example, an .xlsx target gives the temp path BaseDirectory +
                        // DownTemp\ExportTemplate.xlsx; the extension follows the chosen version
                        // so MyExcel writes the matching format.
                        this.expTempFilePath = dirTempOnline + "\\" + "ExportTemplate" + (excelVersion.Equals(MyExcelVersion.Excel03) ? ".xls" : ".xlsx");
                        showInfo = new MyShowInfo(DowrkImp);
                    }

                    // Reset here so a flag left true by an earlier run cannot produce a false
                    // completion notice.
                    exportSucceeded = false;
                    showInfo.ShowDialog(this);
                    if (exportSucceeded)
                    {
                        m_Warning.Message = "导出完成";
                        m_Warning.ShowDialog();
                    }

                    //如果临时文件还存在的话进行删除
                    if (fInfo != null && fInfo.Exists)
                    {
                        fInfo.Delete();
                    }
                    // The form closes after every attempt that got past the save dialog, whether
                    // or not the export finished.
                    MyTools.FormClose(this);
                }
            }
        }

        //简单导出
        private void DoworkSimple()
        {
            // Each of the three text workers differs only in the IExport it builds from expModel;
            // WriteExport does the file handling for all of them.
            export = new Melrorix.Windows.MyClass.SimpleExport(expModel);
            WriteExport();
        }

        // 基础导出
        private void Dowork()
        {
            export = new Melrorix.Windows.MyClass.BasicExport(expModel);
            WriteExport();
        }

        //全部导出
        private void DowrkAll()
        {
            export = new Melrorix.Windows.MyClass.AllExport(expModel);
            WriteExport();
        }

        /// <summary>
        /// Writes the chosen export as UTF-16 with a byte-order mark, overwriting any existing
        /// file. A write that fails is offered again (Retry reopens the file and writes it from the
        /// start) until it succeeds or the user picks Cancel; only a write that succeeded counts
        /// as a finished export.
        /// </summary>
        private void WriteExport()
        {
            while (true)
            {
                try
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(expFilePath, false, System.Text.Encoding.Unicode))
                    {
                        // The writer is disposed before the flag is set, so an error raised while
                        // flushing on close also counts as a failed attempt and is offered for
                        // retry.
                        export.Export(sw);
                    }
                    exportSucceeded = true;
                    return;
                }
                catch (System.Exception e)
                {
                    if (System.Windows.Forms.MessageBox.Show(e.Message + "\r\n请关闭打开文件重试", "提示信息", System.Windows.Forms.MessageBoxButtons.RetryCancel) != System.Windows.Forms.DialogResult.Retry)
                    {
                        return;
                    }
                }
            }
        }

        //可导入格式导出
        private void DowrkImp()
        {
            // The order matters: the schema must exist before rows are added, and the workbook
            // must be written before its existence is checked and it is copied.
            MyExcel myexcel = new MyExcel();

            DataTable dtPlan, dtGroup, dtIdea, dtKey, dtPcExtraidea, dtMobileExtraidea;

            GetDataSchema(out dtPlan, out dtGroup, out dtIdea, out dtKey, out dtPcExtraidea, out dtMobileExtraidea);
            // 现在开始写入数据
            GetDataContent(dtPlan, dtGroup, dtIdea, dtKey, dtPcExtraidea, dtMobileExtraidea);
            GetExcelFile(myexcel, dtPlan, dtGroup, dtIdea, dtKey, dtPcExtraidea, dtMobileExtraidea);

            // Stored in the field even when the file is missing, so the click handler's cleanup
            // check always has the path to test.
            fInfo = new FileInfo(this.expTempFilePath);
            //如果临时文件不存在，直接提示导出失败
            if (!fInfo.Exists)
            {
                // Returning here leaves exportSucceeded false, so no completion notice follows
                // this message.
                m_Warning.Message = "文件未正确生成，请重试";
                m_Warning.ShowDialog();

                return;
            }

            // The workbook is built under DownTemp and only then copied over the chosen path,
            // replacing any existing file there. A copy that fails is offered again, as the other
            // exports offer their write, until it succeeds or the user picks Cancel; only a copy
            // that succeeded counts as a finished export.
            while (true)
            {
                try
                {
                    fInfo.CopyTo(this.expFilePath, true);
                    exportSucceeded = true;
                    return;
                }
                catch (System.Exception e)
                {
                    if (System.Windows.Forms.MessageBox.Show(e.Message + "\r\n请关闭打开文件重试", "提示信息", System.Windows.Forms.MessageBoxButtons.RetryCancel) != System.Windows.Forms.DialogResult.Retry)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// All six tables go to the same temp path with the same version, in the order plan, group,
        /// idea, PC extension, mobile extension, keyword.
        /// </summary>
        private void GetExcelFile(MyExcel myexcel, DataTable dtPlan, DataTable dtGroup, DataTable dtIdea, DataTable dtKey, DataTable dtPcExtraidea, DataTable dtMobileExtraidea)
        {
            // Deleting first means the existence check in DowrkImp cannot be satisfied by a
            // workbook left over from an earlier run if this run writes nothing.
            if (System.IO.File.Exists(expTempFilePath))
            {
                System.IO.File.Delete(expTempFilePath);
            }
            myexcel.ExportExcelFile(dtPlan, expTempFilePath, excelVersion);
            myexcel.ExportExcelFile(dtGroup, expTempFilePath, excelVersion);
            myexcel.ExportExcelFile(dtIdea, expTempFilePath, excelVersion);
            myexcel.ExportExcelFile(dtPcExtraidea, expTempFilePath, excelVersion);
            myexcel.ExportExcelFile(dtMobileExtraidea, expTempFilePath, excelVersion);
            myexcel.ExportExcelFile(dtKey, expTempFilePath, excelVersion);
        }

        /// <summary>
        /// Fills the tables plan by plan: each selected group contributes its idea, PC and mobile
        /// extension and keyword rows, then one group row, and each plan ends with one plan row
        /// after its groups.
        /// </summary>
        private void GetDataContent(DataTable dtPlan, DataTable dtGroup, DataTable dtIdea, DataTable dtKey
            , DataTable dtPcExtraidea, DataTable dtMobileExtraidea)
        {
            // Reads the selection from the tree again instead of using expModel; both come from
            // GetModel.
            var model = U_ExportTreeView.GetModel();

            // The four caps are shared by every plan and group, not reset per group. For example,
            // with the Excel03 cap of 65534, a first group with 65000 ideas leaves 534, so a
            // second group adds 534 idea rows and stops.
            long keyMaxRows, ideaMaxRows, pcextraMaxRows, mobileextraMaxRows;

            if (excelVersion.Equals(MyExcelVersion.Excel03))
            {
                // Group and plan rows are never capped; only the four detail tables are.
                keyMaxRows = ideaMaxRows = pcextraMaxRows = mobileextraMaxRows = 65534L;
            }
            else
            {
                keyMaxRows = ideaMaxRows = pcextraMaxRows = mobileextraMaxRows = long.MaxValue;
            }
            // 先查询全部选中的推广计划出来。
            var plans = BPlan.GetPlanByUuids(this.aDbkey, model.Planuuids);

            foreach (var plan in plans)
            {
                // 查出来的推广组只显示当前选中的推广计划下的推广组。不是当前推广计划下的推广组不会显示。
                var groups = BGroup.GetGroupByIDs(this.aDbkey, model.Groupuuids[plan.Planuuid]);

                // Once a cap reaches zero, later plans skip that query and use an empty
                // dictionary, so no further rows of that kind are fetched.
                var dicKeys = keyMaxRows == 0 ? new Dictionary<string, List<MKeyWord>>() : BKeyWord.GetKeywordsByPlanUuid(this.aDbkey, plan.Planuuid, model.Groupuuids[plan.Planuuid].ToArray());
                var dicIdeas = ideaMaxRows == 0 ? new Dictionary<string, List<MIdea>>() : BIdea.GetIdeasByPlanUuid(this.aDbkey, plan.Planuuid, model.Groupuuids[plan.Planuuid].ToArray());
                var pcextraideas = pcextraMaxRows == 0 ? new Dictionary<string, List<MExtraidea>>() : BExtraidea.GetExtraideasByPlanUuid(this.aDbkey, plan.Planuuid, model.Groupuuids[plan.Planuuid].ToArray(), MelrorixEnum.DeviceType.Pc);
                var mobileextraideas = mobileextraMaxRows == 0 ? new Dictionary<string, List<MExtraidea>>() : BExtraidea.GetExtraideasByPlanUuid(this.aDbkey, plan.Planuuid, model.Groupuuids[plan.Planuuid].ToArray(), MelrorixEnum.DeviceType.Mobile);

                // Each dictionary is keyed by group uuid; a group absent from one gets an empty
                // list, so it still gets its group row.
                foreach (var group in groups)
                {
                    List<MKeyWord> keys = null;
                    if (!dicKeys.TryGetValue(group.Groupuuid, out keys))
                    {
                        keys = new List<MKeyWord>();
                    }

                    List<MIdea> ideas = null;
                    if (!dicIdeas.TryGetValue(group.Groupuuid, out ideas))
                    {
                        ideas = new List<MIdea>();
                    }

                    List<MExtraidea> pcextraidea = null;
                    if (!pcextraideas.TryGetValue(group.Groupuuid, out pcextraidea))
                    {
                        pcextraidea = new List<MExtraidea>();
                    }

                    List<MExtraidea> mobileextraidea = null;
                    if (!mobileextraideas.TryGetValue(group.Groupuuid, out mobileextraidea))
                    {
                        mobileextraidea = new List<MExtraidea>();
                    }
                    foreach (var idea in ideas)
                    {
                        // Checked before each row, so the loop stops exactly when the shared cap
                        // is used up.
                        if (ideaMaxRows == 0)
                        {
                            break;
                        }
                        DataRow ideaRow = dtIdea.NewRow();
                        ideaRow["创意ID（必填）"] = idea.IdeaID.ToString();
                        ideaRow["推广计划名称（必填）"] = plan.CpcPlanName;
                        ideaRow["推广组（必填）"] = group.GroupName;
                        ideaRow["标题（必填）"] = idea.Title;
                        ideaRow["描述1（必填）"] = idea.Description1;
                        ideaRow["描述2（选填）"] = idea.Description2;
                        ideaRow["默认访问url（必填）"] = idea.VisitUrl;
                        ideaRow["默认显示url（选填）"] = idea.ShowUrl;
                        ideaRow["移动访问url（选填）"] = idea.MobileVisitUrl;
                        ideaRow["移动显示url（选填）"] = idea.MobileShowUrl;
                        dtIdea.Rows.Add(ideaRow);
                        ideaMaxRows--;
                    }
                    foreach (var extraidea in pcextraidea)
                    {
                        if (pcextraMaxRows == 0)
                        {
                            break;
                        }
                        DataRow dataRow = dtPcExtraidea.NewRow();
                        dataRow["附加创意加密ID（必填）"] = extraidea.ExtraideaId.ToString();
                        dataRow["推广计划名称（必填）"] = plan.CpcPlanName;
                        dataRow["推广组（必填）"] = group.GroupName;
                        // A subchain's Rank is used directly in the column name; the PC table
                        // defines columns for ranks 1 to 5.
                        foreach (var subchain in extraidea.SubchainList)
                        {
                            dataRow["子链" + subchain.Rank + "名称（选填）"] = subchain.Name;
                            dataRow["子链" + subchain.Rank + "访问URL（选填）"] = subchain.Url;
                        }

                        // Only the first picture is exported; an extension with none leaves its picture cells empty.
                        if (extraidea.PicList.Count > 0)
                        {
                            dataRow["当前图片预览URL（选填）"] = extraidea.PicList[0].PicCdnUrl;
                            dataRow["修改后的图片（选填）"] = string.IsNullOrEmpty(extraidea.PicList[0].Pic) ? "" : BAccount.getLocalPath(extraidea.PicList[0].Pic);
                            dataRow["图片访问URL（选填）"] = extraidea.PicList[0].PicUrl;
                        }

                        dtPcExtraidea.Rows.Add(dataRow);

                        pcextraMaxRows--;
                    }
                    foreach (var extraidea in mobileextraidea)
                    {
                        if (mobileextraMaxRows == 0)
                        {
                            break;
                        }
                        DataRow dataRow = dtMobileExtraidea.NewRow();
                        dataRow["移动附加创意加密ID（必填）"] = extraidea.ExtraideaId.ToString();
                        dataRow["推广计划名称（必填）"] = plan.CpcPlanName;
                        dataRow["推广组（必填）"] = group.GroupName;
                        foreach (var subchain in extraidea.SubchainList)
                        {
                            // The mobile table defines subchain columns only for ranks 1 to 4, so
                            // ranks of 5 or more are skipped.
                            if (subchain.Rank < 5)
                            {
                                dataRow["子链" + subchain.Rank + "移动名称（选填）"] = subchain.Name;
                                dataRow["子链" + subchain.Rank + "移动访问URL（选填）"] = subchain.Url;
                            }
                        }
                        if (extraidea.PicList.Count > 0)
                        {
                            dataRow["当前移动图片预览URL（选填）"] = extraidea.PicList[0].PicCdnUrl;
                            // An empty or null Pic leaves the cell as an empty string; otherwise
                            // BAccount.getLocalPath turns it into the cell value.
                            dataRow["修改后的移动图片（选填）"] = string.IsNullOrEmpty(extraidea.PicList[0].Pic) ? "" : BAccount.getLocalPath(extraidea.PicList[0].Pic);
                            dataRow["图片移动访问URL（选填）"] = extraidea.PicList[0].PicUrl;
                        }

                        dtMobileExtraidea.Rows.Add(dataRow);

                        mobileextraMaxRows--;
                    }
                    foreach (var key in keys)
                    {
                        if (keyMaxRows == 0)
                        {
                            break;
                        }
                        DataRow keyRow = dtKey.NewRow();
                        keyRow["推广计划名称（必填）"] = plan.CpcPlanName;
                        keyRow["推广组（必填）"] = group.GroupName;
                        keyRow["关键词（必填）"] = key.Cpc;
                        keyRow["匹配方式（必填）"] = KeywordValue.MatchTypeValue(key.MatchType);
                        keyRow["默认访问url（选填）"] = key.VisitUrl;
                        keyRow["移动访问url（选填）"] = key.MobileVisitUrl;
                        // A keyword that uses its group price shows the group price in angle
                        // brackets, e.g. a group MaxPrice of 1.5 gives "<1.50>"; otherwise its own
                        // price, e.g. 2 gives "2.00".
                        keyRow["出价（选填）"] = (key.IsGroupPrice ? "<" + group.MaxPrice.ToString("0.00") + ">" : key.Price.ToString("0.00"));
                        keyRow["是否使用组出价（必填）"] = (key.IsGroupPrice ? "是" : "否");

                        dtKey.Rows.Add(keyRow);

                        keyMaxRows--;
                    }
                    DataRow groupRow = dtGroup.NewRow();
                    groupRow["推广计划名称（必填）"] = plan.CpcPlanName;
                    groupRow["推广组（必填）"] = group.GroupName;
                    groupRow["推广组出价（必填）"] = GroupValue.MaxPriceStr(group.MaxPrice);

                    dtGroup.Rows.Add(groupRow);
                }

                DataRow planRow = dtPlan.NewRow();
                // Small accounts, as MySmallAccount reports for "region_city", use the
                // city-to-province conversion; others use the plain area text.
                string regions = ((!MelrorixEnum.MySmallAccount.isSmallAccount(plan.AccountID, "region_city")) ? RegionService.GetAreaToString(plan.Regions) : RegionService.SmallAccountCitiesToProvince(plan.Regions));
                planRow["推广计划名称（必填）"] = plan.CpcPlanName;
                planRow["推广计划每日预算（选填）"] = PlanValue.BudgetValue(plan.Budget.MyToInt64());
                // When the plan follows the account's regions, AppSetting.UseAccountRegions
                // replaces the text computed above.
                planRow["推广计划投放地区（选填）"] = Convert.ToBoolean(plan.IsAccountRegions) ? AppSetting.UseAccountRegions : regions;
                planRow["是否内容关联（选填）"] = PlanValue.JoinUnionStr(plan.JoinUnion);
                planRow["移动出价比例（选填）"] = plan.MobilePriceRate;
                dtPlan.Rows.Add(planRow);
            }
        }

        /// <summary>
        /// Every column is a string column, and its name must match the name GetDataContent writes
        /// exactly, since DataRow rejects an unknown column name with an exception.
        /// </summary>
        private void GetDataSchema(out DataTable dtPlan, out DataTable dtGroup, out DataTable dtIdea, out DataTable dtKey, out DataTable dtPcExtraidea, out DataTable dtMobileExtraidea)
        {
            dtPlan = new DataTable("修改推广计划设置");
            dtPlan.Columns.Add("推广计划名称（必填）", typeof(string));
            dtPlan.Columns.Add("推广计划每日预算（选填）", typeof(string));
            dtPlan.Columns.Add("推广计划投放地区（选填）", typeof(string));
            dtPlan.Columns.Add("是否内容关联（选填）", typeof(string));
            dtPlan.Columns.Add("移动出价比例（选填）", typeof(string));

            dtGroup = new DataTable("修改推广组设置");
            dtGroup.Columns.Add("推广计划名称（必填）", typeof(string));
            dtGroup.Columns.Add("推广组（必填）", typeof(string));
            dtGroup.Columns.Add("推广组出价（必填）", typeof(string));

            dtIdea = new DataTable("修改创意设置");
            dtIdea.Columns.Add("创意ID（必填）", typeof(string));
            dtIdea.Columns.Add("推广计划名称（必填）", typeof(string));
            dtIdea.Columns.Add("推广组（必填）", typeof(string));
            dtIdea.Columns.Add("标题（必填）", typeof(string));
            dtIdea.Columns.Add("描述1（必填）", typeof(string));
            dtIdea.Columns.Add("描述2（选填）", typeof(string));
            dtIdea.Columns.Add("默认访问url（必填）", typeof(string));
            dtIdea.Columns.Add("默认显示url（选填）", typeof(string));
            dtIdea.Columns.Add("移动访问url（选填）", typeof(string));
            dtIdea.Columns.Add("移动显示url（选填）", typeof(string));

            dtPcExtraidea = new DataTable("修改附加创意");
            dtPcExtraidea.Columns.Add("附加创意加密ID（必填）", typeof(string));
            dtPcExtraidea.Columns.Add("推广计划名称（必填）", typeof(string));
            dtPcExtraidea.Columns.Add("推广组（必填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链1名称（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链1访问URL（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链2名称（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链2访问URL（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链3名称（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链3访问URL（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链4名称（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链4访问URL（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链5名称（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("子链5访问URL（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("当前图片预览URL（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("修改后的图片（选填）", typeof(string));
            dtPcExtraidea.Columns.Add("图片访问URL（选填）", typeof(string));

            dtMobileExtraidea = new DataTable("修改移动附加创意");
            dtMobileExtraidea.Columns.Add("移动附加创意加密ID（必填）", typeof(string));
            dtMobileExtraidea.Columns.Add("推广计划名称（必填）", typeof(string));
            dtMobileExtraidea.Columns.Add("推广组（必填）", typeof(string));
            dtMobileExtraidea.Columns.Add("子链1移动名称（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("子链1移动访问URL（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("子链2移动名称（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("子链2移动访问URL（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("子链3移动名称（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("子链3移动访问URL（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("子链4移动名称（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("子链4移动访问URL（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("当前移动图片预览URL（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("修改后的移动图片（选填）", typeof(string));
            dtMobileExtraidea.Columns.Add("图片移动访问URL（选填）", typeof(string));

            dtKey = new DataTable("修改关键词设置");
            dtKey.Columns.Add("推广计划名称（必填）", typeof(string));
            dtKey.Columns.Add("推广组（必填）", typeof(string));
            dtKey.Columns.Add("关键词（必填）", typeof(string));
            dtKey.Columns.Add("匹配方式（必填）", typeof(string));
            dtKey.Columns.Add("默认访问url（选填）", typeof(string));
            dtKey.Columns.Add("移动访问url（选填）", typeof(string));
            dtKey.Columns.Add("出价（选填）", typeof(string));
            dtKey.Columns.Add("是否使用组出价（必填）", typeof(string));
        }

        /// <summary>
        /// Draws a one-pixel border around the tree view; the minus one keeps the right and bottom
        /// edges inside its bounds.
        /// </summary>
        private void U_ExportTreeView_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(161, 190, 206)), 0, 0, U_ExportTreeView.Width - 1, U_ExportTreeView.Height - 1);
        }

        /// <summary>
        /// Without a current user list the form loads nothing, and aDbkey stays unset.
        /// </summary>
        private void MyExportAccount_Load(object sender, EventArgs e)
        {
            if (BUser.CurrentUsers == null)
            {
                return;
            }

            // aDbkey is created here before the handler below is attached, so SelectLoading, which
            // assigns its Key, runs only after it exists.
            this.aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            //初始化帐户
            this._accPresenter.ShowAccount(BUser.CurrentUsers).ShowDropdownlist(myComboBox_account);
            // Attached after the combo is filled, so selection changes raised while filling do not
            // reach SelectLoading.
            this.myComboBox_account.SelectedIndexChanged += new EventHandler(myComboBox_account_SelectedIndexChanged);
            myComboBox_account.SelectedValue = BUser.CurrentUser.AccountID;

            // Called directly as well, so the tree loads even when assigning SelectedValue raises
            // no change event.
            this.SelectLoading();
        }

        /// <summary>
        /// Each change of account reloads the tree for the newly selected account.
        /// </summary>
        private void myComboBox_account_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectLoading();
        }

        /// <summary>
        /// 加载方法
        /// </summary>
        private void SelectLoading()
        {
            //如果是空的话，直接返回。直接等下一次选中状态修改执行
            if (this.myComboBox_account.SelectedItem == null)
            {
                return;
            }
            //选中项如果是-1的话不加载了。
            if (-1 == Convert.ToInt32(this.myComboBox_account.SelectedValue))
            {
                return;
            }
            //赋值查询
            this.aDbkey.Key = this.myComboBox_account.SelectedValue.ToString();
            U_ExportTreeView.AccountId = myComboBox_account.SelectedValue.MyToInt64();
            U_ExportTreeView.Loading();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_mess = new System.Windows.Forms.Label();
            this.RadioButton_ExportStruct = new System.Windows.Forms.RadioButton();
            this.RadioButton_ExportInfo = new System.Windows.Forms.RadioButton();
            this.button_okay = new Melrorix.MyControl.MyButton();
            this.button_cancel = new Melrorix.MyControl.MyButton();
            this.label2 = new System.Windows.Forms.Label();
            this.RadioButton_ExportBasic = new System.Windows.Forms.RadioButton();
            this.myComboBox_account = new Melrorix.MyControl.MyComboBox();
            this.label_SelectAccount = new System.Windows.Forms.Label();
            this.U_ExportTreeView = new Melrorix.Windows.MyControl.MyExportTreeView();
            this.label_line = new System.Windows.Forms.Label();
            this.radioButton_ExportImport = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label_mess
            // 
            this.label_mess.AutoSize = true;
            this.label_mess.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_mess.Location = new System.Drawing.Point(13, 99);
            this.label_mess.Name = "label_mess";
            this.label_mess.Size = new System.Drawing.Size(215, 15);
            this.label_mess.TabIndex = 1;
            this.label_mess.Text = "选择需导出推广计划和推广组";
            // 
            // RadioButton_ExportStruct
            // 
            this.RadioButton_ExportStruct.AutoSize = true;
            this.RadioButton_ExportStruct.Location = new System.Drawing.Point(15, 426);
            this.RadioButton_ExportStruct.Name = "RadioButton_ExportStruct";
            this.RadioButton_ExportStruct.Size = new System.Drawing.Size(392, 17);
            this.RadioButton_ExportStruct.TabIndex = 2;
            this.RadioButton_ExportStruct.Text = "仅导出账户结构（包含“账号、推广计划名称、推广组名称”）";
            this.RadioButton_ExportStruct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadioButton_ExportStruct.UseVisualStyleBackColor = true;
            // 
            // RadioButton_ExportInfo
            // 
            this.RadioButton_ExportInfo.AutoSize = true;
            this.RadioButton_ExportInfo.Location = new System.Drawing.Point(15, 450);
            this.RadioButton_ExportInfo.Name = "RadioButton_ExportInfo";
            this.RadioButton_ExportInfo.Size = new System.Drawing.Size(419, 30);
            this.RadioButton_ExportInfo.TabIndex = 2;
            this.RadioButton_ExportInfo.Text = "导出基本信息且包含“投放地区、投放时段、否定关键词、IP排除、\r\n到达预算下线时间、移动出价比" +
    "例”";
            this.RadioButton_ExportInfo.UseVisualStyleBackColor = true;
            // 
            // button_okay
            // 
            this.button_okay.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_okay.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_okay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_okay.Location = new System.Drawing.Point(132, 532);
            this.button_okay.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new System.Drawing.Size(75, 23);
            this.button_okay.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_okay.TabIndex = 4;
            this.button_okay.Text = "确定";
            this.button_okay.UseVisualStyleBackColor = true;
            this.button_okay.Click += new System.EventHandler(this.button_okay_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Location = new System.Drawing.Point(231, 532);
            this.button_cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(15, 382);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "选择导出内容：";
            // 
            // RadioButton_ExportBasic
            // 
            this.RadioButton_ExportBasic.AutoSize = true;
            this.RadioButton_ExportBasic.Checked = true;
            this.RadioButton_ExportBasic.Location = new System.Drawing.Point(15, 402);
            this.RadioButton_ExportBasic.Name = "RadioButton_ExportBasic";
            this.RadioButton_ExportBasic.Size = new System.Drawing.Size(106, 17);
            this.RadioButton_ExportBasic.TabIndex = 8;
            this.RadioButton_ExportBasic.TabStop = true;
            this.RadioButton_ExportBasic.Text = "导出基本信息";
            this.RadioButton_ExportBasic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadioButton_ExportBasic.UseVisualStyleBackColor = true;
            // 
            // myComboBox_account
            // 
            this.myComboBox_account.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComboBox_account.Enabled = false;
            this.myComboBox_account.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myComboBox_account.FormattingEnabled = true;
            this.myComboBox_account.Location = new System.Drawing.Point(12, 69);
            this.myComboBox_account.Name = "myComboBox_account";
            this.myComboBox_account.Size = new System.Drawing.Size(217, 20);
            this.myComboBox_account.TabIndex = 7;
            // 
            // label_SelectAccount
            // 
            this.label_SelectAccount.AutoSize = true;
            this.label_SelectAccount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SelectAccount.Location = new System.Drawing.Point(14, 44);
            this.label_SelectAccount.Name = "label_SelectAccount";
            this.label_SelectAccount.Size = new System.Drawing.Size(183, 15);
            this.label_SelectAccount.TabIndex = 6;
            this.label_SelectAccount.Text = "选择需导出的本地账户：";
            // 
            // U_ExportTreeView
            // 
            this.U_ExportTreeView.AccountId = ((long)(0));
            this.U_ExportTreeView.IsCollapse = false;
            this.U_ExportTreeView.Location = new System.Drawing.Point(14, 116);
            this.U_ExportTreeView.Margin = new System.Windows.Forms.Padding(4);
            this.U_ExportTreeView.MyUser = null;
            this.U_ExportTreeView.Name = "U_ExportTreeView";
            this.U_ExportTreeView.Size = new System.Drawing.Size(413, 254);
            this.U_ExportTreeView.TabIndex = 5;
            this.U_ExportTreeView.Paint += new System.Windows.Forms.PaintEventHandler(this.U_ExportTreeView_Paint);
            // 
            // label_line
            // 
            this.label_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.label_line.Location = new System.Drawing.Point(15, 513);
            this.label_line.Name = "label_line";
            this.label_line.Size = new System.Drawing.Size(407, 1);
            this.label_line.TabIndex = 13;
            // 
            // radioButton_ExportImport
            // 
            this.radioButton_ExportImport.AutoSize = true;
            this.radioButton_ExportImport.Location = new System.Drawing.Point(15, 486);
            this.radioButton_ExportImport.Name = "radioButton_ExportImport";
            this.radioButton_ExportImport.Size = new System.Drawing.Size(159, 17);
            this.radioButton_ExportImport.TabIndex = 14;
            this.radioButton_ExportImport.Text = "导出账户信息(可导入)";
            this.radioButton_ExportImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_ExportImport.UseVisualStyleBackColor = true;
            // 
            // MyExportAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 567);
            this.CloseButton = true;
            this.Controls.Add(this.radioButton_ExportImport);
            this.Controls.Add(this.label_line);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.RadioButton_ExportBasic);
            this.Controls.Add(this.button_okay);
            this.Controls.Add(this.RadioButton_ExportInfo);
            this.Controls.Add(this.label_SelectAccount);
            this.Controls.Add(this.RadioButton_ExportStruct);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.myComboBox_account);
            this.Controls.Add(this.U_ExportTreeView);
            this.Controls.Add(this.label_mess);
            this.HeaderText = "导出本地账户信息";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyExportAccount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出账户信息";
            this.Load += new System.EventHandler(this.MyExportAccount_Load);
            this.Controls.SetChildIndex(this.label_mess, 0);
            this.Controls.SetChildIndex(this.U_ExportTreeView, 0);
            this.Controls.SetChildIndex(this.myComboBox_account, 0);
            this.Controls.SetChildIndex(this.button_cancel, 0);
            this.Controls.SetChildIndex(this.RadioButton_ExportStruct, 0);
            this.Controls.SetChildIndex(this.label_SelectAccount, 0);
            this.Controls.SetChildIndex(this.RadioButton_ExportInfo, 0);
            this.Controls.SetChildIndex(this.button_okay, 0);
            this.Controls.SetChildIndex(this.RadioButton_ExportBasic, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label_line, 0);
            this.Controls.SetChildIndex(this.radioButton_ExportImport, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Label label_mess;
        private RadioButton RadioButton_ExportStruct;
        private RadioButton RadioButton_ExportInfo;
        private MyButton button_okay;
        private MyButton button_cancel;
        /// <summary>
        /// Supplies the plan and group selection through GetModel and loads the tree for AccountId
        /// when Loading is called.
        /// </summary>
        private Melrorix.Windows.MyControl.MyExportTreeView U_ExportTreeView;
        /// <summary>
        /// The designer leaves it disabled; its selection is set from Load, and it supplies the
        /// account id and the default file name.
        /// </summary>
        private MyComboBox myComboBox_account;
        private Label label_SelectAccount;
        private Label label2;
        private RadioButton RadioButton_ExportBasic;
        private Label label_line;
        /// <summary>
        /// Selects the importable Excel export, which switches the save filter and builds the temp
        /// workbook.
        /// </summary>
        private RadioButton radioButton_ExportImport;
    }
}
