// The event data named by the delegates in SignalLabBasicVCL.1380.cs. Nothing reads their
// members, so they are declared in their plainest form.
using System;

namespace Ixvotix.SignalLab
{
	public class RealProcessDataEventArgs : EventArgs { }
	public class BlockProcessDataEventArgs : EventArgs { }
	public class RealMatrixProcessDataEventArgs : EventArgs { }
	public class RealBufferGenEventArgs : EventArgs { }
	public class BlockGenerateEventArgs : EventArgs { }
}
