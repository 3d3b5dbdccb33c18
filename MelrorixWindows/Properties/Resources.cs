/*
 * Serves the program's pictures and its icon from images embedded in the assembly, looked up by
 * name. Every property reads through Open, which builds the manifest resource name, and the bitmap
 * properties go through Png, which adds the .png extension and copies the decoded picture. Nothing
 * is cached: each read of a property opens the resource again and returns a new object that the
 * caller owns.
 */
using System.Drawing;
using System.IO;

namespace Melrorix.Windows.Properties
{
    /// <summary>
    /// 程序用到的图片。原图缺失，Images/ 下是空白占位图，按名字作为嵌入资源读出。
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The manifest name is the fixed prefix plus the file name, e.g. "add.png" gives
        /// "Melrorix.Windows.Properties.Images.add.png"; GetManifestResourceStream returns null
        /// when no embedded resource has that name.
        /// </summary>
        private static Stream Open(string file)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream("Melrorix.Windows.Properties.Images." + file);
        }

        private static Bitmap Png(string name)
        {
            using (Stream s = Open(name + ".png"))
            {
                // A Bitmap built straight from a stream needs that stream open for as long as it
                // lives; copying it into a second Bitmap gives one that no longer depends on the
                // stream, so the using block can close it on return.
                return new Bitmap(new Bitmap(s));
            }
        }

        /// <summary>
        /// Each get opens melrorix_ico.ico again and returns a new Icon built from it before the
        /// stream is disposed.
        /// </summary>
        internal static Icon melrorix_ico
        {
            get { using (Stream s = Open("melrorix_ico.ico")) { return new Icon(s); } }
        }

        /// <summary>
        /// Each property name is the resource name without its extension: AuditFailed reads
        /// Images.AuditFailed.png. Reading one in a loop or paint handler decodes it every time, so
        /// callers that reuse a picture should keep the returned Bitmap.
        /// </summary>
        internal static Bitmap AuditFailed => Png("AuditFailed");
        internal static Bitmap Second_page => Png("Second_page");
        internal static Bitmap Second_page2 => Png("Second_page2");
        internal static Bitmap ShadowIdeaEdit => Png("ShadowIdeaEdit");
        internal static Bitmap VersionIsNew => Png("VersionIsNew");
        /// <summary>
        /// The leading underscore belongs to the resource name, so this reads Images._new.png.
        /// </summary>
        internal static Bitmap _new => Png("_new");
        internal static Bitmap acc_ascending => Png("acc_ascending");
        internal static Bitmap acc_desascending => Png("acc_desascending");
        internal static Bitmap account_download => Png("account_download");
        internal static Bitmap account_export => Png("account_export");
        internal static Bitmap account_import => Png("account_import");
        internal static Bitmap account_manage => Png("account_manage");
        internal static Bitmap account_sync => Png("account_sync");
        internal static Bitmap account_upload => Png("account_upload");
        internal static Bitmap add => Png("add");
        internal static Bitmap arrow => Png("arrow");
        internal static Bitmap delete => Png("delete");
        internal static Bitmap editable => Png("editable");
        internal static Bitmap file => Png("file");
        internal static Bitmap first_page => Png("first_page");
        internal static Bitmap first_page2 => Png("first_page2");
        internal static Bitmap fuhao_jia => Png("fuhao_jia");
        internal static Bitmap fuhao_jian => Png("fuhao_jian");
        internal static Bitmap gridview_add => Png("gridview_add");
        internal static Bitmap gridview_delete => Png("gridview_delete");
        internal static Bitmap gridview_down => Png("gridview_down");
        internal static Bitmap gridview_error => Png("gridview_error");
        internal static Bitmap gridview_none => Png("gridview_none");
        internal static Bitmap gridview_update => Png("gridview_update");
        internal static Bitmap icon_add => Png("icon_add");
        internal static Bitmap icon_add_two => Png("icon_add_two");
        internal static Bitmap icon_adds => Png("icon_adds");
        internal static Bitmap icon_delete => Png("icon_delete");
        internal static Bitmap icon_delete_two => Png("icon_delete_two");
        internal static Bitmap icon_down => Png("icon_down");
        internal static Bitmap icon_explorer => Png("icon_explorer");
        internal static Bitmap icon_export_all => Png("icon_export_all");
        internal static Bitmap icon_filter => Png("icon_filter");
        internal static Bitmap icon_import => Png("icon_import");
        internal static Bitmap icon_restore => Png("icon_restore");
        internal static Bitmap icon_save_all => Png("icon_save_all");
        internal static Bitmap icon_search => Png("icon_search");
        internal static Bitmap icon_warning => Png("icon_warning");
        internal static Bitmap import => Png("import");
        internal static Bitmap jpg_update => Png("jpg_update");
        internal static Bitmap mytrue => Png("mytrue");
        /// <summary>
        /// The five star ratings and quality_stars_m1 are separate files; nothing here maps a
        /// rating number to one of them.
        /// </summary>
        internal static Bitmap quality_stars_1 => Png("quality_stars_1");
        internal static Bitmap quality_stars_2 => Png("quality_stars_2");
        internal static Bitmap quality_stars_3 => Png("quality_stars_3");
        internal static Bitmap quality_stars_4 => Png("quality_stars_4");
        internal static Bitmap quality_stars_5 => Png("quality_stars_5");
        internal static Bitmap quality_stars_m1 => Png("quality_stars_m1");
        internal static Bitmap report_summary => Png("report_summary");
        internal static Bitmap search_del => Png("search_del");
        internal static Bitmap selecttemp => Png("selecttemp");
        internal static Bitmap selecttempadd => Png("selecttempadd");
        internal static Bitmap starting3 => Png("starting3");
        internal static Bitmap tab_splitter => Png("tab_splitter");
        internal static Bitmap tool_keyword_group => Png("tool_keyword_group");
        internal static Bitmap tool_keyword_recommand => Png("tool_keyword_recommand");
        internal static Bitmap tool_keyword_repeat => Png("tool_keyword_repeat");
        internal static Bitmap tool_publish_status => Png("tool_publish_status");
        internal static Bitmap wenhao => Png("wenhao");
    }
}
