/*
 * Checks that MyShowInfo runs its work on a thread other than the caller's, returns Yes from
 * ShowDialog when the work finishes, and rethrows the work's own exception from ShowDialog when it
 * fails.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Melrorix.MyControl;
using Xunit;

namespace Tests.MelrorixMyControl
{
    public class MyShowInfoTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WaitDialogRunsTheWorkOffTheScreenThreadAndHandsBackItsFailure(bool fails)
        {
            int screenThread = Thread.CurrentThread.ManagedThreadId;
            // Starts equal to the caller's thread, so the final assertion also fails if the work
            // never ran.
            int workThread = screenThread;
            using (MyShowInfo dialog = new MyShowInfo(() =>
            {
                workThread = Thread.CurrentThread.ManagedThreadId;
                if (fails)
                    throw new InvalidOperationException("下载失败");
            }))
            {
                if (fails)
                    Assert.Equal("下载失败", Assert.Throws<InvalidOperationException>(() => dialog.ShowDialog()).Message);
                else
                    Assert.Equal(DialogResult.Yes, dialog.ShowDialog());
            }
            Assert.NotEqual(screenThread, workThread);
        }
    }
}
