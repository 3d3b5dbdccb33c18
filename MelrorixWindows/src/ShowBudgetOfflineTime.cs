/*
 * Dialog form with no controls of its own; the constructor only runs the designer setup, giving a
 * 468 by 200 window.
 */
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Language;
using RENNOTIA.Common;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    public partial class ShowBudgetOfflineTime : MyDialogForm
    {
        public ShowBudgetOfflineTime()
        {
            InitializeComponent();
        }
    }
}
