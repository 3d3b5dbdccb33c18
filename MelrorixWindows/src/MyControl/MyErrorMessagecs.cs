/*
 * Collects distinct error codes and renders them as a count header followed by one numbered red
 * line per code. The panel also grows or shrinks ParentControl to fit. ParentControl and
 * ParentControlHeight, which is the height with no errors, must be set before RefreshErrorMessage
 * is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static RENNOTIA.Model.MelrorixEnum;

namespace Melrorix.Windows.MyControl
{
    public partial class MyErrorMessagecs : UserControl
    {
        List<ErrorCode> iListMessage = new List<ErrorCode>();

        private List<ErrorCode> ListMessage
        {
            get { return iListMessage; }
            set { iListMessage = value; }
        }

        List<ErrorCode> iListMessages = new List<ErrorCode>();
        /// <summary>
        /// This single value sets both each label's height and the height added per error in
        /// RefreshErrorMessage, so the two stay in step.
        /// </summary>
        int iLabMessageHeight = 16;
        /// <summary>
        /// {0} is replaced with the error count.
        /// </summary>
        string iStrErrorMess = "{0} 项错误";

        public MyErrorMessagecs()
        {
            InitializeComponent();
        }

        public Control ParentControl { get; set; }
        public int ParentControlHeight { get; set; }
        /// <summary>
        /// Succeed and duplicates are skipped. Insertion order is kept and sets the numbering.
        /// </summary>
        public void ErrorMessageAdd(ErrorCode aValidateMessage)
        {
            if (aValidateMessage == ErrorCode.Succeed)
                return;
            if (!ListMessage.Contains(aValidateMessage))
                ListMessage.Add(aValidateMessage);
        }
        public bool HasErrorMessage
        {
            get
            {
                if (ListMessage.Count>0) return true;
                else return false;
            }
        }
        /// <summary>
        /// This only resets the list. The labels already shown stay until RefreshErrorMessage runs.
        /// </summary>
        public void ListMessageClear()
        {
            ListMessage = new List<ErrorCode>();
        }
        /// <summary>
        /// Old labels are removed first. Example: 3 errors, a base height of 200 and
        /// label_top.Height of 16 give 200+5+3×16+16=269. With no errors, the parent returns to its
        /// base height.
        /// </summary>
        public void RefreshErrorMessage()
        {
            MyControlDelegate.Control_Clear(this.flowLayoutPanel_message);
            int count = ListMessage.Count;
            if (count <= 0)
            {
                MyControlDelegate.Control_Height(ParentControl, ParentControlHeight); ;
                return;//如果没有错误或警告，则不需要显示
            }
            MyControlDelegate.Control_Text(this.label_top, string.Format(iStrErrorMess, count));
            MyControlDelegate.Control_Height(ParentControl, ParentControlHeight + 5 + iLabMessageHeight * count + label_top.Height);
            for (int i = 0; i < count; i++)
            {
                string message = ErrorCodeMessage.GetMessage(ListMessage[i]);
                int j = i + 1;
                // An empty message still adds a blank line, which the height calculation counts,
                // but it gets no number prefix.
                if (!string.IsNullOrEmpty(message))
                    message = string.Format("{0}、" + message, j);
                MyControlDelegate.Control_Add(flowLayoutPanel_message, GetMessageLable(message));
            }
        }
        /// <summary>
        /// The width is set to the panel's width, so the flow panel places one label per row.
        /// </summary>
        private Label GetMessageLable(string aMessage)
        {
            return new Label
            {
                AutoSize = false,
                Width = flowLayoutPanel_message.Width,
                Height = iLabMessageHeight,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.Red,
                Text = aMessage
            };
        }
    }
}
