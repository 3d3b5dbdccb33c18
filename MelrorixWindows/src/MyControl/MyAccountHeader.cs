/*
 * Header bar with two sort buttons, default and by name, each paired with an arrow picture. A
 * click writes the sort mode and direction into the shared MyApplication.C_Account and then calls
 * NodesAccountLoading to reload. Clicking the mode that is already active flips the direction.
 * Switching to the other mode keeps the current direction. The active button is highlighted, and
 * only its arrow is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.Windows.MyClass;
using RENNOTIA.Common;
using static RENNOTIA.Common.MyTools;
using Melrorix.Windows.Properties;

namespace Melrorix.Windows.MyControl
{
    public partial class MyAccountHeader : UserControl
    {
        public delegate void DisplayHandler();

        /// <summary>
        /// One flag serves both buttons, and only a repeat click on the active mode toggles it.
        /// </summary>
        private bool isAscending = true;

        /// <summary>
        /// These colors replace the designer colors. MouseOverColor equals the background, so
        /// hovering shows no change. The start state (default highlighted, ascending arrow) matches
        /// isAscending being true.
        /// </summary>
        public MyAccountHeader()
        {
            this.InitializeComponent();
            this.btDefaultSort.ForeColor = MyColor.TreeViewHeaderHighLight;
            this.btDefaultSort.BackGroundColor = MyColor.TreeViewHeaderBackground;
            this.btDefaultSort.MouseOverColor = MyColor.TreeViewHeaderBackground;
            this.btDefaultSort.BorderColor = MyColor.TreeViewHeaderBackground;

            this.btNameSort.ForeColor = MyColor.TreeViewHeaderNormal;
            this.btNameSort.BackGroundColor = MyColor.TreeViewHeaderBackground;
            this.btNameSort.MouseOverColor = MyColor.TreeViewHeaderBackground;
            this.btNameSort.BorderColor = MyColor.TreeViewHeaderBackground;

            this.pbAscending1.BackColor = this.pbAscending2.BackColor = MyColor.TreeViewHeaderBackground;
            this.pbAscending1.Image = Properties.Resources.acc_ascending;
        }

        /// <summary>
        /// Example: mode is Default and ascending, so a click flips to descending and swaps in the
        /// descending arrow. The reload runs last, after both SortMode and SortAscending are set.
        /// </summary>
        private void btDefaultSort_Click(object sender, EventArgs e)
        {
            this.btDefaultSort.ForeColor = MyColor.TreeViewHeaderHighLight;
            this.btNameSort.ForeColor = MyColor.TreeViewHeaderNormal;

            if (MyApplication.C_Account.SortMode == SortMode.Default)
            {
                this.isAscending = !this.isAscending;
            }
            MyApplication.C_Account.SortMode = SortMode.Default;
            // Both pictures get the same image, so whichever one is visible shows the current
            // direction.
            this.pbAscending2.Image = this.pbAscending1.Image = this.isAscending ? Resources.acc_ascending : Resources.acc_desascending;
            this.pbAscending1.Visible = true;
            this.pbAscending2.Visible = false;
            MyApplication.C_Account.SortAscending = this.isAscending ? SortAscending.Positive : SortAscending.Negative;
            MyApplication.C_Account.NodesAccountLoading();
        }

        /// <summary>
        /// Mirrors btDefaultSort_Click, with the highlight, the visible arrow and the mode swapped.
        /// </summary>
        private void btNameSort_Click(object sender, EventArgs e)
        {
            this.btDefaultSort.ForeColor = MyColor.TreeViewHeaderNormal;
            this.btNameSort.ForeColor = MyColor.TreeViewHeaderHighLight;

            if (MyApplication.C_Account.SortMode == SortMode.ByName)
            {
                this.isAscending = !this.isAscending;
            }
            MyApplication.C_Account.SortMode = SortMode.ByName;
            this.pbAscending2.Image = this.pbAscending1.Image = this.isAscending ? Resources.acc_ascending : Resources.acc_desascending;
            this.pbAscending1.Visible = false;
            this.pbAscending2.Visible = true;
            MyApplication.C_Account.SortAscending = this.isAscending ? SortAscending.Positive : SortAscending.Negative;
            MyApplication.C_Account.NodesAccountLoading();
        }

        private void btDefaultSort_MouseHover(object sender, EventArgs e)
        {

        }
    }
}
