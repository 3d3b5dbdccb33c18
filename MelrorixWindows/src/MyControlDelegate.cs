/*
 * Lets code on any thread change Windows Forms controls. Each helper checks InvokeRequired; when
 * called off the control's UI thread, it re-invokes itself on that thread through a private
 * delegate of matching signature and then returns. Most helpers use Invoke, which blocks the
 * caller until the change is done, while Control_Text, ProgressBar_Value and MyDelegateBeginEvent
 * use BeginInvoke and return at once. Every helper first casts its target and silently does
 * nothing when it is null or of the wrong type. MyDelegateEvent and MyDelegateBeginEvent apply the
 * same pattern to any callback, and MyMessageDialogShowDialog brings a dialog's result back across
 * threads.
 */
using log4net;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.DalSqlite;
using RENNOTIA.Model;
using Melrorix.MyControl;
using Melrorix.Windows.MyControl;
using System;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Melrorix.Windows
{
    public static class MyControlDelegate
    {

        /// <summary>
        /// Each delegate's signature matches one of the helpers below, so a helper can pass itself
        /// to Invoke or BeginInvoke. DisplayHandler is the callback type taken by MyDelegateEvent
        /// and MyDelegateBeginEvent.
        /// </summary>
        private delegate void DisplayHandlerControl(object sender);
        private delegate void DisplayHandlerControlValue(object sender, object value);
        public delegate void DisplayHandler();
        public delegate void DisplayHandlerEventCallBack(object sender, DisplayHandler EventCallBack);
        private delegate void Delegate_ProgressBar_Maximum(object sender, int value);
        private delegate DialogResult DisplayHandlerMyMessageDialogShowDialog(object owner, string title, string message, DialogType type, MessageBoxButtons aMessageBoxButtons);
        private delegate void DisplayHandlerMyTreeViewValue(object sender, MyTreeNode aMyTreeNode, string value, int count);
        private delegate void DisplayHandlerMyTreeViewSelectedNode(MyTreeView aaMyTreeView, MyTreeNode aMyTreeNode);

        public static void Control_Dispose(object sender)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                // Invoke blocks this thread until the re-entered call has disposed the control on
                // the UI thread. The early return then stops the same work from running again
                // here.
                aDisplay.Invoke(new DisplayHandlerControl(Control_Dispose), new object[] { sender });
                return;
            }
            aDisplay.Dispose();
        }

        public static void Control_Visible(object sender, object bl)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(Control_Visible), new object[] { sender, bl });
                return;
            }
            // Convert.ToBoolean accepts a bool, the string "True", or a nonzero number, and turns
            // null into false. CheckBox_Checked, by contrast, needs a boxed bool.
            aDisplay.Visible = Convert.ToBoolean(bl);
        }
        public static void Control_Text(object sender, object value)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once, so the caller never waits.
                // The UI thread applies the queued texts in the order they were posted.
                aDisplay.BeginInvoke(new DisplayHandlerControlValue(Control_Text), new object[] { sender, value });
                return;
            }
            // A null value clears the text instead of throwing.
            aDisplay.Text = value != null ? value.ToString() : "";
        }
        public static void Control_TextAdd(object sender, object value)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(Control_TextAdd), new object[] { sender, value });
                return;
            }
            // Appends rather than replaces the text. ToString is called on value directly, so
            // value must not be null.
            aDisplay.Text += value.ToString();
        }

        public static void Control_Enabled(object sender, object value)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(Control_Enabled), new object[] { sender, value });
                return;
            }
            aDisplay.Enabled = Convert.ToBoolean(value);
        }

        public static void TextBox_ReadOnly(object sender, object value)
        {
            TextBox aDisplay = sender as TextBox;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(TextBox_ReadOnly), new object[] { sender, value });
                return;
            }
            aDisplay.ReadOnly = Convert.ToBoolean(value);
        }

        public static void Control_Refresh(object sender)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControl(Control_Refresh), new object[] { sender });
                return;
            }
            aDisplay.Refresh();
        }
        public static void Control_Add(object sender, object value)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(Control_Add), new object[] { sender, value });
                return;
            }
            // value must be a Control; it is added as a child of the sender.
            aDisplay.Controls.Add((Control)value);
        }
        public static void Control_Focus(object sender)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControl(Control_Focus), new object[] { sender });
                return;
            }
            aDisplay.Focus();
        }
        public static void Control_Height(object sender, object value)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(Control_Height), new object[] { sender, value });
                return;
            }
            aDisplay.Height = Convert.ToInt32(value);
        }
        public static void Control_Clear(object sender)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControl(Control_Clear), new object[] { sender });
                return;
            }
            aDisplay.Controls.Clear();
        }

        public static void CheckBox_Checked(object sender, object value)
        {
            CheckBox aDisplay = sender as CheckBox;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(CheckBox_Checked), new object[] { sender, value });
                return;
            }
            // This is a direct unbox, so value must be a boxed bool. A string or an int here
            // throws InvalidCastException.
            aDisplay.Checked = ((bool)value);
        }

        public static void Lable_Text(object sender, object value)
        {
            Label aDisplay = sender as Label;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(Lable_Text), new object[] { sender, value });
                return;
            }
            // ToString is called on value directly, so a null value throws here, unlike
            // Control_Text.
            aDisplay.Text = value.ToString();
        }
        public static void DataGridView_DataSource(object sender, object value)
        {
            DataGridView aDisplay = sender as DataGridView;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerControlValue(DataGridView_DataSource), new object[] { sender, value });
                return;
            }
            aDisplay.DataSource = value;
        }
        public static void ProgressBar_Maximum(object sender, int value)
        {
            ProgressBar aDisplay = sender as ProgressBar;
            if (aDisplay == null)
            {
                return;
            }
            if (aDisplay.InvokeRequired)
            {
                Delegate_ProgressBar_Maximum aInvokeMethod = new Delegate_ProgressBar_Maximum(ProgressBar_Maximum);
                aDisplay.Invoke(aInvokeMethod, new object[] { sender, value });
                return;
            }
            aDisplay.Maximum = value;
            // Every new Maximum also puts the bar back at 0, so a new run starts empty even when
            // the previous run ended at its old maximum.
            aDisplay.Value = 0;
        }

        public static void ProgressBar_Value(object sender, int value)
        {
            // Any exception is discarded, so a progress update never reaches the caller as an
            // error.
            try
            {
                ProgressBar aDisplay = sender as ProgressBar;
                if (aDisplay == null) return;

                // Out-of-range values are dropped instead of reaching ProgressBar.Value, which
                // would throw. For example, with Minimum 0 and Maximum 100, a value of 150 leaves
                // the bar unchanged. The check runs before any marshalling.
                if (value < aDisplay.Minimum || value > aDisplay.Maximum) return;
                if (aDisplay.InvokeRequired)
                {
                    // Reuses the Maximum delegate because its (object, int) signature fits.
                    // BeginInvoke means a progress report never waits on the UI thread.
                    aDisplay.BeginInvoke(new Delegate_ProgressBar_Maximum(ProgressBar_Value), new object[] { sender, value });
                    return;
                }
                aDisplay.Value = value;
            }
            catch (Exception)
            {
            }
        }

        public static void MyTreeNode_Text(object sender, MyTreeNode aMyTreeNode, string value, int count)
        {
            Control aDisplay = sender as Control;
            if (aDisplay == null)
            {
                return;
            }
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerMyTreeViewValue(MyTreeNode_Text), new object[] { sender, aMyTreeNode, value, count });
                return;
            }
            // An empty text leaves MyText unchanged, and a count of zero or less leaves Count
            // unchanged, so a caller can update just one of them. Count can never be set back to 0
            // through this method.
            if (!string.IsNullOrEmpty(value))
            {
                aMyTreeNode.MyText = value.ToString();
            }
            if (count > 0)
            {
                aMyTreeNode.Count = count;
            }
        }

        public static void MyTreeNode_SelectedNode(MyTreeView aMyTreeView, MyTreeNode aMyTreeNode)
        {
            if (aMyTreeView == null) return;
            if (aMyTreeView.InvokeRequired)
            {
                aMyTreeView.Invoke(new DisplayHandlerMyTreeViewSelectedNode(MyTreeNode_SelectedNode), new object[] { aMyTreeView, aMyTreeNode });
                return;
            }
            // MyTreeNode is cast to TreeNode, so it must derive from it. Passing null clears the
            // selection.
            aMyTreeView.SelectedNode = (TreeNode)aMyTreeNode;
        }

        /// <summary>
        /// Extension method on any object. The sender only supplies the UI thread to run on, and
        /// EventCallBack runs there before this call returns. Nothing runs when the callback is
        /// null or the sender is not a Control.
        /// </summary>
        public static void MyDelegateEvent(this object sender, DisplayHandler EventCallBack)
        {
            if (EventCallBack == null) return;
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.Invoke(new DisplayHandlerEventCallBack(MyDelegateEvent), new object[] { sender, EventCallBack });
                return;
            }
            EventCallBack();
        }
        /// <summary>
        /// Works like MyDelegateEvent but queues the callback with BeginInvoke. Off the UI thread
        /// it returns before the callback has run; on the UI thread the callback still runs
        /// immediately.
        /// </summary>
        public static void MyDelegateBeginEvent(this object sender, DisplayHandler EventCallBack)
        {
            if (EventCallBack == null) return;
            Control aDisplay = sender as Control;
            if (aDisplay == null) return;
            if (aDisplay.InvokeRequired)
            {
                aDisplay.BeginInvoke(new DisplayHandlerEventCallBack(MyDelegateBeginEvent), new object[] { sender, EventCallBack });
                return;
            }
            EventCallBack();
        }

        public static DialogResult MyMessageDialogShowDialog(object owner, string title, string message, DialogType type, MessageBoxButtons aMessageBoxButtons)
        {
            Control aOwner = owner as Control;
            // Without a Control owner, no dialog is shown and DialogResult.None is returned.
            if (aOwner == null) return DialogResult.None;
            if (aOwner.InvokeRequired)
            {
                // Calling EndInvoke right after BeginInvoke waits until the dialog closes on the
                // UI thread and unboxes its result. The caller gets the same answer a direct call
                // would give.
                IAsyncResult aResult = aOwner.BeginInvoke(new DisplayHandlerMyMessageDialogShowDialog(MyMessageDialogShowDialog), new object[] { owner, title, message, type, aMessageBoxButtons });
                DialogResult aDialog = (DialogResult)aOwner.EndInvoke(aResult);
                return aDialog;
            }

            // The owner only picks the thread to run on; ShowDialog is called without an owner
            // argument.
            MyMessageDialog dialog = new MyMessageDialog(title, message, type, aMessageBoxButtons);
            return dialog.ShowDialog();
        }
    }
}
