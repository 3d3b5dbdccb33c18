using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Language;
using Melrorix.Present;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.SearchAPI;
using RENNOTIA.API.Melrorix.Services.AdInfoService;
using RENNOTIA.API.Melrorix.Services.AdStructService;
using RENNOTIA.API.Melrorix.Services.StatService;
using RENNOTIA.API.Melrorix.Services.KeywordService;
using RENNOTIA.API.Melrorix.Services.AccountService;
using RENNOTIA.API.Melrorix.Services.BasicService;
using SG.BizConstants;

namespace Melrorix.Windows
{
    public partial class ShowBudgetOfflineTime : MyDialogForm
    {
        /// <summary>
        /// The designer adds no controls here, so the dialog shows only a 468x200 client area with
        /// the base dialog header.
        /// </summary>
        public ShowBudgetOfflineTime()
        {
            InitializeComponent();
        }
    }
}
