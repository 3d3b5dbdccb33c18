/*
 * Collects up to 20 IP addresses, one per line, where the last octet may be a * wildcard. A caller
 * can set Ips before showing the form, and Load then copies the list into the text box for
 * editing. Submit checks every trimmed, non-empty line, drops duplicates, stores the result in Ips
 * and sets isSuccess. FormClosed turns isSuccess into OK or Cancel, so closing any other way
 * reports Cancel.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Melrorix.Language;
using RENNOTIA.Common;

namespace Melrorix.Windows
{
    public partial class ShowRemoveIP : Melrorix.MyControl.MyDialogForm
    {
        /// <summary>
        /// Last text that had 20 or fewer non-empty lines; TextChanged restores it when the limit
        /// is exceeded.
        /// </summary>
        private string temp_text = string.Empty;
        private bool isSuccess = false;
        private string AddIp = "";
        private string UpdateIp = "";

        /// <summary>
        /// Read in Load to pre-fill the box, and written on submit. It stays null when no valid
        /// line was entered.
        /// </summary>
        public string[] Ips { get; set; }

        public ShowRemoveIP()
        {
            InitializeComponent();
            LanguageUpdate();
        }
        //语言切换事件
        private void LanguageUpdate()
        {
            AddIp = AppLanguage.ShowRemove_AddIP;
            UpdateIp = AppLanguage.ShowRemove_UpdateIp;
            Lbl_Desc.Text = AppLanguage.ShowRemoveIP_Desc;
            label_Example.Text = AppLanguage.ShowRemoveIP_Label_Example;
            button_ok.Text = AppLanguage.System_Button_Submit;
            button_cancel.Text = AppLanguage.System_Button_Close;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBox_ips.Text.Trim()))
                Ips = null;
            string[] ipArray = this.textBox_ips.Lines;
            string pattern = @"^(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]{1}|0[1-9]{1}[0-9]{1}|00[1-9]{1})\.(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]{1}|0[1-9]{1}[0-9]{1}|00[1-9]{1}|0)\.(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]{1}|0[1-9]{1}[0-9]{1}|00[1-9]{1}|0)\.((25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]{1}|0[1-9]{1}[0-9]{1}|00[1-9]{1}|0)|\*)$";
            string errIp = null;
            Regex re = new Regex(pattern, RegexOptions.IgnoreCase);
            Match m = null;
            List<string> lstIps = new List<string>();
            foreach (string ip in ipArray)
            {
                string temp_ip = ip.Trim();
                if (!string.IsNullOrEmpty(temp_ip))
                {
                    m = re.Match(temp_ip);
                    if (!m.Success)//匹配只说明格式正确
                    {
                        // Collects every bad line so one message lists them all. The dialog then
                        // stays open.
                        errIp += temp_ip + "\n";//IP格式不正确地址
                    }
                    else
                    {
                        if (!lstIps.Contains(temp_ip))
                            lstIps.Add(temp_ip);
                    }
                }
            }
            if (!string.IsNullOrEmpty(errIp))
            {
                MessageBox.Show("IP地址格式不正确!\n" + errIp, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (lstIps != null && lstIps.Count > 0)
            {
                Ips =  lstIps.ToArray();
            }
            isSuccess = true;
            MyTools.FormClose(this);
        }
        private void button_cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        private void textBox_ips_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only lines count as non-empty here.
            int count = 0;
            foreach (string ip in this.textBox_ips.Lines)
            {
                if (!string.IsNullOrEmpty(ip))
                {
                    count += 1;
                }
            }
            if (count > 20)
            {
                // Setting Text raises TextChanged again. The restored text has at most 20 lines,
                // so the handler only re-saves temp_text.
                this.textBox_ips.Text = temp_text;
                this.textBox_ips.SelectionStart = Math.Max(0, this.textBox_ips.Text.Length - 1);
            }
            else
            {
                temp_text = this.textBox_ips.Text;
            }
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowRemoveIP_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isSuccess)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
        }

        private void ShowRemoveIP_Load(object sender, EventArgs e)
        {
            // The header depends only on whether Ips was assigned before the form was shown.
            if (Ips == null)
                this.HeaderText = "新增IP排除";
            else
            {
                this.HeaderText = "编辑IP排除";
                foreach (string str in Ips)
                {
                    // Each entry ends with CRLF, so after loading the caret sits on a fresh empty
                    // line.
                    this.textBox_ips.Text += str + "\r\n";
                }
            }

        }

        private void textBox_ips_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects the whole multiline box.
            if (e.Control && e.KeyCode == Keys.A)
            {
                TextBox tb = sender as TextBox;
                tb.SelectAll();
            }
        }
    }
}
