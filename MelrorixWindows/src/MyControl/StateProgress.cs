/*
 * Shows a busy indicator, a message label above a marquee progress bar, floating over another
 * control. The two-argument constructor adds the panel to the given parent at the front of the
 * z-order and hides it. ShowMessge then sets the label text, centres the panel over the target
 * control and shows it; HideMessage hides it again. Both public methods move the placement and
 * visibility changes onto the control's UI thread when they are called from another thread.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Melrorix.MyControl;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 状态进度控件
    /// </summary>
    public class StateProgress : System.Windows.Forms.Panel
    {
        #region privateMember
        private Control iParentControl;
        private Control iControl;
        private IContainer components = null;
        private ProgressBar progressBar_state;
        private Label label_message;
        #endregion
        #region Construction
        public StateProgress()
        {
            InitializeComponent();
        }

        /// <param name="aParentControl">父节点</param>
        /// <param name="aControl">要显示的控件</param>
        public StateProgress(Control aParentControl, Control aControl)
            : this()
        {
            Location = aControl.Location;
            iControl = aControl;
            iParentControl = aParentControl;
            iParentControl.Controls.Add(this);
            // Index 0 is the top of the z-order, so the panel draws over aControl and its
            // siblings.
            iParentControl.Controls.SetChildIndex(this, 0);
            Hide();
        }
        #endregion

        #region Property
        public string MessageText { set; get; }
        #endregion

        #region Public

        /// <summary>
        /// 在该控件上显示消息
        /// </summary>
        /// <param name="aMessage">消息</param>
        public void ShowMessge(string aMessage)
        {
            // The placement below reads iControl, so this needs the two-argument constructor;
            // MessageText only records the text.
            MessageText = aMessage;
            MyControlDelegate.Control_Text(label_message, aMessage);
            if (InvokeRequired)
            {
                // Invoke blocks until the delegate has run on the UI thread, so the panel is
                // placed and shown before the refresh below.
                Invoke(new MyControlDelegate.DisplayHandler(delegate()
                {
                    // Centred horizontally over iControl, with its top at half iControl's height.
                    // For example, a 600x400 control at (0, 0) and this 293-wide panel give (153, 200).
                    Location = new Point(iControl.Left + (iControl.Width - this.Width) / 2, iControl.Top + iControl.Height / 2);
                    Show();
                }));
                
            }
            else
            {
                Location = new Point(iControl.Left + (iControl.Width - this.Width) / 2, iControl.Top + iControl.Height / 2);
                Show();
            }
            MyControlDelegate.Control_Refresh(this);
            
        }
        public void HideMessage()
        {
            if (InvokeRequired)
            {
                Invoke(new MyControlDelegate.DisplayHandler(delegate()
                {
                    Hide();
                }));
            }
            else
            {
                Hide();
            }
        }
        
        #endregion

        #region Designer
        /// <summary>
        /// InitializeComponent never assigns components, so only the base disposal does any work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar_state = new System.Windows.Forms.ProgressBar();
            this.label_message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar_state
            // 
            this.progressBar_state.Location = new System.Drawing.Point(0, 16);
            this.progressBar_state.Name = "progressBar_state";
            this.progressBar_state.Size = new System.Drawing.Size(288, 13);
            this.progressBar_state.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_state.TabIndex = 0;
            // 
            // label_message
            // 
            this.label_message.AutoSize = true;
            this.label_message.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_message.Location = new System.Drawing.Point(0, 0);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(53, 12);
            this.label_message.TabIndex = 1;
            this.label_message.Text = "状态信息";
            // 
            // StateProgress
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.progressBar_state);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Size = new System.Drawing.Size(293, 32);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
