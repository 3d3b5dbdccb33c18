using System;
using System.Threading;

namespace RENNOTIA.Model.Common
{
    /// <summary>
    /// Hands a progress or result object (a MyAsyncCallbackModel) to an AsyncCallback: the
    /// receiver reads it back from AsyncState. The call it reports on has already run, so it
    /// counts as completed, synchronously.
    /// </summary>
    public class MyAsyncResult : IAsyncResult
    {
        private readonly object _state;
        private ManualResetEvent _waitHandle;

        public MyAsyncResult(object state)
        {
            _state = state;
        }

        public object AsyncState
        {
            get { return _state; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                if (_waitHandle == null)
                {
                    _waitHandle = new ManualResetEvent(true);
                }
                return _waitHandle;
            }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }
    }
}
