/*
 * Event arguments carrying an object id and an arbitrary source object.
 */
using System;

namespace Melrorix.Windows.MyClass.BatchLogic
{
	public class BatchUploadEventArgs : EventArgs
	{
		public BatchUploadEventArgs()
		{
		}

		public string ObjId { get; set; }

		public object Source { get; set; }
	}

}
