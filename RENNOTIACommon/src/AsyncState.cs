/*
 * Bundles state for asynchronous stream work: two streams, a byte buffer with its size and read
 * count, and two auto-reset events.
 */
using System;
using System.IO;
using System.Threading;

namespace RENNOTIA.Common
{
    public class AsyncState
    {
        public Stream HttpStream { get; set; }
        public Stream FileStream { get; set; }
        public byte[] Buffer { get; set; }
        public int BufferSize { get; set; }
        public int ReadBuffer { get; set; }
        public AutoResetEvent CompleteHandle { get; set; }
        public AutoResetEvent ReadHandle { get; set; }

    }
}
