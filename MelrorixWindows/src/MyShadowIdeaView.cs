/*
 * Builds a fixed, read-only dialog at construction: the eight captions and the eight passed values
 * are paired by index into label and text-box rows 30 px apart. A close button goes below the last
 * row, and the client height is taken from that button so the window fits its content.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;

namespace Melrorix.Windows
{
    /// <summary>
    /// Read-only view of an idea's shadow (the changed copy waiting for review): its status,
    /// title, two descriptions and the four URLs, as the idea list holds them.
    /// </summary>
    public class MyShadowIdeaView : MyDialogForm
    {
        public MyShadowIdeaView(string status, string title, string description1, string description2,
            string visitUrl, string showUrl, string mobileVisitUrl, string mobileShowUrl)
        {
            HeaderText = "影子创意";
            CloseButton = true;
            // Captions and values are paired by position, so both arrays must keep the same order
            // and length; the loop runs over names, and a shorter values array would throw.
            string[] names = { "影子创意状态：", "标题：", "描述1：", "描述2：", "访问URL：", "显示URL：", "移动访问URL：", "移动显示URL：" };
            string[] values = { status, title, description1, description2, visitUrl, showUrl, mobileVisitUrl, mobileShowUrl };
            int top = HeaderHeight + 12;
            for (int i = 0; i < names.Length; i++)
            {
                Label name = new Label();
                name.Text = names[i];
                name.Font = new Font("SimSun", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
                name.TextAlign = ContentAlignment.MiddleRight;
                name.Bounds = new Rectangle(12, top, 110, 22);
                TextBox value = new TextBox();
                value.ReadOnly = true;
                value.BorderStyle = BorderStyle.None;
                value.BackColor = Color.White;
                value.Text = values[i];
                value.Bounds = new Rectangle(128, top + 4, 370, 18);
                Controls.Add(name);
                Controls.Add(value);
                top += 30;
            }
            MyButton close = new MyButton();
            close.Text = "关闭";
            close.Bounds = new Rectangle(220, top + 10, 75, 23);
            close.Click += new EventHandler((s, e) => Close());
            Controls.Add(close);
            // Height example: the rows end at HeaderHeight + 252 and the button's bottom is
            // HeaderHeight + 285, so the client is HeaderHeight + 297 high.
            ClientSize = new Size(516, close.Bottom + 12);
        }
    }
}
