using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace RENNOTIA.Common
{
    /// <summary>
    /// 定义UI中所有用到的颜色
    /// </summary>
    public class MyColor
    {
        /// <summary>
        /// 将格式为#aabbcc的颜色字符串转换为color
        /// </summary>
        /// <param name="hex">格式如：aabbcc</param>
        /// <returns></returns>
        private static Color FromHex(string hex)
        {
            // A leading '#' is optional, so "#3278AC" and "3278AC" parse alike. A null argument
            // throws here, before the length check.
            if (hex.StartsWith("#"))
            {
                hex = hex.Substring(1);
            }
            // Only the six-digit form is accepted; three-digit shorthand and eight-digit forms
            // with alpha throw. Every field below is built through this method during type
            // initialization, so one bad literal makes the first use of MyColor fail with a
            // TypeInitializationException.
            if (hex.Length != 6)
            {
                throw new Exception("Color not valid");
            }
            // Each pair is read as hexadecimal and alpha is always 255, so "3278AC" gives R=50,
            // G=120, B=172. Non-hex characters make int.Parse throw a FormatException.
            return Color.FromArgb(int.Parse(hex.Substring(0, 2), NumberStyles.HexNumber), int.Parse(hex.Substring(2, 2), NumberStyles.HexNumber), int.Parse(hex.Substring(4, 2), NumberStyles.HexNumber));
        }
        /// <summary>
        /// 默认企业色
        /// </summary>
        public static Color HighLight = FromHex("#aadaff");
        /// <summary>
        /// 表头北面颜色
        /// </summary>
        public static Color FormHeaderNorth = FromHex("#3278AC");
        /// <summary>
        /// 表头南面颜色
        /// </summary>
        public static Color FormHeaderSouth = FromHex("#3278AC");
        /// <summary>
        /// 表头文字颜色
        /// </summary>
        public static Color FormHeaderForeColor=FromHex("#FFFFFF");
        /// <summary>
        /// 按钮栏边框
        /// </summary>
        public static Color FormHeaderButtonBarBorder = FromHex("#ffffff");
        /// <summary>
        /// 表头分割线颜色
        /// </summary>
        public static Color FormHeaderSplitter = FromHex("#9ab1c0");
        /// <summary>
        /// 窗体边框颜色
        /// </summary>
        public static Color FormBorder = FromHex("#323232");
        /// <summary>
        /// 字体颜色
        /// </summary>
        public static Color Text = Color.Black;
        /// <summary>
        /// 白色
        /// </summary>
        public static Color DefaltBackground = Color.White;
        /// <summary>
        /// 主菜单字体颜色
        /// </summary>
        public static Color RibbonText = FromHex("#ffffff");
        /// <summary>
        /// 主菜单背景颜色
        /// </summary>
        public static Color RibbonMenuBackground = FromHex("#44a6f1");
        /// <summary>
        /// 主菜单边框颜色
        /// </summary>
        public static Color RibbonMenuBorder = FromHex("#53b1fb");

        /// <summary>
        /// 主菜单Tab选中时北面颜色
        /// </summary>
        public static Color RibbonTabNorth = FromHex("#60bdff");
        /// <summary>
        /// 主菜单Tab选中时南面颜色
        /// </summary>
        public static Color RibbonTabSouth = FromHex("#60bdff");
        /// <summary>
        /// 主菜单内容北面颜色
        /// </summary>
        public static Color RibbonContentNorth = FromHex("#44a6f1");
        /// <summary>
        /// 主菜单内容南面颜色
        /// </summary>
        public static Color RibbonContentSouth = FromHex("#44a6f1");
        /// <summary>
        /// 主菜单文字面板颜色
        /// </summary>
        public static Color RibbonPanelTextBackground = FromHex("#45a0e6");
        /// <summary>
        /// 主菜单选中按钮背景边框颜色
        /// </summary>
        public static Color RibbonButtonSelectedBgOut = FromHex("#338bd2");
        /// <summary>
        /// 主菜单选中按钮背景中间颜色
        /// </summary>
        public static Color RibbonButtonSelectedBgCenter = FromHex("#3797e1");
        /// <summary>
        /// 主菜单右下角按钮选中时颜色
        /// </summary>
        public static Color RibbonButtonListArrow = FromHex("#FFFFFF");
        /// <summary>
        /// 主菜单右下角按钮未选中时颜色
        /// </summary>
        public static Color RibbonButtonListArrowDisabled = FromHex("#d6d6d6");

        public static Color TabAccountSummaryInfoGrey = FromHex("#dee6eb");
        public static Color TabAccountSummaryContentGrey = FromHex("#f4f9fa");
        /// <summary>
        /// TreeView表头背景颜色
        /// </summary>
        public static Color TreeViewHeaderBackground = FromHex("#fefde1");
        /// <summary>
        /// TreeView表头边框颜色
        /// </summary>
        public static Color TreeViewHeaderBorder = FromHex("#fff1a6");
        /// <summary>
        /// TreeView表头字体颜色
        /// </summary>
        public static Color TreeViewHeaderHighLight = FromHex("#fc9631");
        /// <summary>
        /// TreeView表头文字颜色
        /// </summary>
        public static Color TreeViewHeaderNormal = FromHex("#837f86");
        /// <summary>
        /// TreeViewNode选中后北面颜色
        /// </summary>
        public static Color TreeViewNodeSelectedNorth = FromHex("#aadaff");
        /// <summary>
        /// TreeViewNode选中后南面颜色
        /// </summary>
        public static Color TreeViewNodeSelectedSouth = FromHex("#9dd5ff");
        /// <summary>
        /// TreeView背景颜色
        /// </summary>
        public static Color TreeViewBackground = FromHex("#f4f7fc");
        /// <summary>
        /// CombolBox颜色
        /// </summary>
        public static Color CombolBoxBaseColor = FromHex("#7bb0d0");
        /// <summary>
        /// CombolBox鼠标指向颜色
        /// </summary>
        public static Color CombolBoxHoverColor = FromHex("#4995c3");
        /// <summary>
        /// CombolBox箭头颜色
        /// </summary>
        public static Color CombolBoxArrowColor = FromHex("#ffffff");
        /// <summary>
        /// Same value as CombolBoxBaseColor, so the border matches the box body.
        /// </summary>
        public static Color CombolBoxBorderColor = FromHex("#7bb0d0");
        /// <summary>
        /// 搜索按钮背景颜色
        /// </summary>
        public static Color SearchBackground = FromHex("#dff2ff");
        /// <summary>
        /// AccountSelect未选中时背景颜色
        /// </summary>
        public static Color AccountSelectNormal = FromHex("#ffffff");
        /// <summary>
        /// AccountSelect鼠标指向颜色
        /// </summary>
        public static Color AccountSelectHover = FromHex("#def4ff");
        /// <summary>
        /// AccountSelect边框颜色
        /// </summary>
        public static Color AccountSelectBorder = FromHex("#d5e8e6");
        /// <summary>
        /// SlidingPanel背景颜色
        /// </summary>
        public static Color SplitterBackground = FromHex("#dff2ff");
        /// <summary>
        /// SlidingPanel边线颜色
        /// </summary>
        public static Color SplitterBorder = FromHex("#b8dded");
        /// <summary>
        /// DataEditingPanel背景颜色
        /// </summary>
        public static Color DataEditingPanelBackground = FromHex("#f6f7fb");
        /// <summary>
        /// DataGridView边线颜色
        /// </summary>
        public static Color DataGridViewBorder = FromHex("#dadfe2");
        /// <summary>
        /// DataGridView选中高亮颜色
        /// </summary>
        public static Color DataGridViewSelectedHighlight = FromHex("#aadaff");
        /// <summary>
        /// Text colour paired with DataGridViewSelectedHighlight. That highlight repeats "#aadaff"
        /// from HighLight and TreeViewNodeSelectedNorth as a separate field, so changing one leaves
        /// the others as they are.
        /// </summary>
        public static Color DataGridViewSelectedHighlightText = FromHex("#000000");
        /// <summary>
        /// DropDown背景颜色
        /// </summary>
        public static Color DropDownBackground = FromHex("#4aa4e9");
        /// <summary>
        /// DropDown分割线颜色
        /// </summary>
        public static Color DropDownSplitter = FromHex("#55b6ed");
    }
}
