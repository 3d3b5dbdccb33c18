/*
 * Lets the user pick the install folder and which shortcuts to create, storing each choice in
 * StepFactory's static fields as soon as it changes. The check boxes set the shortcut flags, while
 * the browse button and the load handler write the text box, whose TextChanged handler derives
 * StepFactory.SystemPath and refreshes the free-space label through setMemory. On load, a path
 * already recorded in the registry fixes the folder and disables both ways of changing it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Setup1
{
    public partial class SelectForm : Form
    {
        /// <summary>
        /// Holds label3's designer text, captured on load, as the prefix that setMemory appends the
        /// free-space figure to.
        /// </summary>
        string info = "";

        public SelectForm()
        {
            InitializeComponent();
        }

        private void Box_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = sender as CheckBox;
            // Matches the sender by control name; the flags start true, like the designer's
            // Checked values, so both agree until a box is toggled.
            if (box.Name == Box_DeskTop.Name)
            {
                StepFactory.DeskTop = box.Checked;
            }
            else if (box.Name == Box_StarMenu.Name)
            {
                StepFactory.StarMenu = box.Checked;
            }
            else if (box.Name == Box_TaskBar.Name)
            {
                StepFactory.TaskBar = box.Checked;
            }
        }

        private void myButton1_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, which derives SystemPath from the chosen
                // folder.
                myBaseTextBox1.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void setMemory()
        {
            // Skipped when the path has no drive letter, or the drive is not ready or has 44 MB or
            // less free; label3 then keeps its previous text.
            if (StepFactory.DriveAlive())
            {
                string path = StepFactory.SystemPath;
                DriveInfo info = new DriveInfo(path.Substring(0, 1));
                long size = info.AvailableFreeSpace;
                // Above 1024 MB the figure is shown in G with two decimals, so 5,368,709,120 bytes
                // gives 5242880 KB, then 5G; otherwise it is whole megabytes, so 524,288,000 bytes
                // gives 500M.
                if (size / 1024 / 1024 > 1024)
                {
                    label3.Text = this.info + Math.Round(((double)(size / 1024) / 1024 / 1024), 2) + "G";
                }
                else
                {
                    label3.Text = this.info + (size / 1024 / 1024) + "M";
                }
            }
        }

        private void myBaseTextBox1_TextChanged(object sender, EventArgs e)
        {
            // A folder that already ends in MelrorixEditor is used as is. Any other folder gets
            // that name appended, so C:\Apps becomes C:\Apps\MelrorixEditor.
            if (myBaseTextBox1.Text.EndsWith("MelrorixEditor") || myBaseTextBox1.Text.EndsWith("MelrorixEditor\\"))
            {
                StepFactory.SystemPath = myBaseTextBox1.Text;
            }
            else
            {
                StepFactory.SystemPath = Path.Combine(myBaseTextBox1.Text, @"MelrorixEditor");
            }

            setMemory();
        }

        private void SelectForm_Load(object sender, EventArgs e)
        {
            // Must be captured before Text is set below, since that raises TextChanged and
            // setMemory overwrites label3.
            info = label3.Text;
            myBaseTextBox1.Text = StepFactory.SystemPath;

            RegistryKey local = Registry.LocalMachine;
            // Opened with write access; when the key is absent the folder stays editable.
            RegistryKey key = local.OpenSubKey(@"SOFTWARE\MelrorixEditor", true);
            if (key == null)
            {
                return;
            }

            // A missing value yields the empty default, which leaves the choice open.
            String path = key.GetValue("MelrorixEditorPath", "").ToString();
            if (path != "")
            {
                // Keeps everything up to and including the last backslash. For example,
                // D:\X\MelrorixEditor\a.exe becomes D:\X\MelrorixEditor\, which TextChanged then
                // keeps unchanged. The folder choice is then locked.
                path = path.Substring(0, path.LastIndexOf('\\') + 1);
                myBaseTextBox1.Text = path;
                myBaseTextBox1.Enabled = false;
                myButton1.Enabled = false;
            }

        }
    }
}
