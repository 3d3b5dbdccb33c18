/*
 * Provides helpers shared by the WinForms screens: a three-state check mark for TreeView nodes
 * stored in image indexes, lookups that turn flags, codes and enum values into display text, a
 * list of time-range choices, and one flat button style. The tree logic starts at DoTreeView. It
 * flips the clicked node, then ChangeStatus pushes the new state down to every descendant and up
 * through each ancestor. Image 0 means unchecked, 2 means checked, and 1 marks a parent whose
 * children differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    public class CommonMethod
    {
        /// <summary>
        /// Any index other than 0 counts as checked here. A mixed node (1) or a checked node (2)
        /// becomes 0 when clicked, and only 0 turns into 2. A null node is ignored.
        /// </summary>
        public static void DoTreeView(TreeNode node)
        {
            if (node != null)
            {
                if (node.ImageIndex == 0)
                {
                    node.ImageIndex = 2;
                    node.SelectedImageIndex = 2;
                }
                else
                {
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 0;
                }
                ChangeStatus(node);
            }
        }

        public static void ChangeStatus(TreeNode node)
        {
            ChangeChildNode(node);
            ChangeParentNode(node);
        }

        /// <summary>
        /// Copies the node's index to every descendant, depth first, but only when that index is 0
        /// or 2. A node at 1 leaves its children's indexes as they are, though the recursion still
        /// walks them.
        /// </summary>
        public static void ChangeChildNode(TreeNode node)
        {
            if (node.Nodes.Count > 0)
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    if (node.ImageIndex == 2)
                    {
                        node.Nodes[i].ImageIndex = 2;
                    }
                    else if (node.ImageIndex == 0)
                    {
                        node.Nodes[i].ImageIndex = 0;
                    }
                    ChangeChildNode(node.Nodes[i]); //依次查找自节点的子节点
                }
            }
        }

        /// <summary>
        /// Sets the parent to the node's state when every sibling, the node included, matches it,
        /// and to 1 otherwise. It then repeats one level up using the parent's new index. Example:
        /// siblings [0, 2, 0] after the first is unchecked. The scan stops at index 1, so the
        /// parent becomes 1. One level up, that 1 takes the else branch, which finds a value other
        /// than 2 and sets the grandparent to 1 as well.
        /// </summary>
        public static void ChangeParentNode(TreeNode node)
        {
            if (node.Parent != null)
            {
                if (node.ImageIndex == 0)//子节点未选中
                {
                    int count;
                    for (count = 0; count < node.Parent.Nodes.Count; count++)
                    {
                        if (node.Parent.Nodes[count].ImageIndex != 0)
                        {
                            node.Parent.ImageIndex = 1;
                            break;
                        }
                    }
                    if (count >= node.Parent.Nodes.Count)
                    {
                        node.Parent.ImageIndex = 0;
                    }
                }
                else//子节点选中
                {
                    int count;
                    for (count = 0; count < node.Parent.Nodes.Count; count++)
                    {
                        if (node.Parent.Nodes[count].ImageIndex != 2)
                        {
                            node.Parent.ImageIndex = 1;
                            break;
                        }
                    }
                    if (count >= node.Parent.Nodes.Count)
                    {
                        node.Parent.ImageIndex = 2;
                    }
                }
                ChangeParentNode(node.Parent);//依次向上查找父节点
            }
        }

        /// <summary>
        /// false gives the text for enabled, and true the text for paused.
        /// </summary>
        public static string GetPauseValue(bool bl)
        {
            if (!bl)
            {
                return "启用";
            }
            return "暂停";
        }

        /// <summary>
        /// Uses the same mapping as GetPauseValue, but the strings come from the language settings.
        /// </summary>
        public static string GetKeywordPauseValue(bool aPause)
        {
            if (!aPause)
            {
                return Melrorix.Language.AppSetting.KeywordPauseFalseString;
            }
            else
            {
                return Melrorix.Language.AppSetting.KeywordPauseTrueString;
            }
        }

        public static string GetKeywordMatchMethodValue(int aMethod)
        {
            switch (aMethod)
            {
                case 0:
                    return Melrorix.Language.AppSetting.KeywordMatchTypeString0;
                case 1:
                    return Melrorix.Language.AppSetting.KeywordMatchTypeString1;
                case 2:
                    return Melrorix.Language.AppSetting.KeywordMatchTypeString2;
                // Unknown values fall back to the text for 0.
                default:
                    return Melrorix.Language.AppSetting.KeywordMatchTypeString0;
            }

        }

        public static string GetLanguage(Melrorix.Language.LanguageType type)
        {
            switch (type)
            {
                case Language.LanguageType.SimpleChinese:
                    return "简体中文";
                case Language.LanguageType.English:
                    return "English";
                default:
                    return "简体中文";
            }
        }

        public static string GetStatusPlanToString(int status)
        {
            switch (status)
            {
                case 11:
                    return "正常";
                case 12:
                    return "暂停";
                // Only 11 (normal) and 12 (paused) have text; any other status shows as an empty
                // string.
                default:
                    return string.Empty;
            }
        }

        public static List<MyItem> GetTime()
        {
            // Builds a new list on each call, so callers may change it. Items keep this order
            // (yesterday, last 7 days, last week, this month, last month, custom), which is not
            // the order of their Value codes.
            List<MyItem> list = new List<MyItem>() { 
                new MyItem{Value=2,Text="昨日"},
                new MyItem{Value=3,Text="最近7天"},
                new MyItem{Value=7,Text="上周"},
                new MyItem{Value=4,Text="本月"},
                new MyItem{Value=5,Text="上月"},
                new MyItem{Value=6,Text="自定义"}};
    
            return list;
        }

        public static void SetButtonStyle(Button but)
        {
            but.BackColor = System.Drawing.Color.Transparent;
            but.FlatAppearance.BorderSize = 0;
            but.FlatStyle = FlatStyle.Flat;
            but.TextImageRelation = TextImageRelation.TextBeforeImage;
            // GraphicsUnit.Pixel makes the 12 a size in pixels rather than points.
            but.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        }
    }
}
