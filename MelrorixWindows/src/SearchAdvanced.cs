/*
 * Advanced search dialog whose controls and layout all come from InitializeComponent, with no
 * behavior of its own.
 */
using System.Windows.Forms;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using RENNOTIA.DalSqlite;
using Melrorix.MyControl;


namespace Melrorix.Windows
{
    /// <summary>
    /// 高级搜素界面
    /// </summary>
    public partial class SearchAdvanced : MyDialogForm
    {
        public SearchAdvanced()
        {
            InitializeComponent();
        }
    }

}
