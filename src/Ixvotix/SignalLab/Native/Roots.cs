// The handler slots of the native callback records: the first field of a record holds the
// GCHandle of its managed handler (Module1's Assign*/Create*/Construct* and Free* methods).
internal struct om { int handle; }
internal struct oo { int handle; }
internal struct fg { int handle; }
internal struct pb { int handle; }
internal struct pc { int handle; }
internal struct pp { int handle; }
internal struct pq { int handle; }
internal struct qa { int handle; }
internal struct qb { int handle; }
internal struct qm { int handle; }
internal struct rg { int handle; }
internal struct rh { int handle; }
internal unsafe struct tq { void* handle; }
internal struct _KeyPressEventHandlerBase__ { int handle; }
internal struct _EventHandlerBase__ { int handle; }
internal struct _MouseEventHandlerBase__ { int handle; }
internal struct _MouseMoveEventHandlerBase__ { int handle; }

namespace Ixvotix.SignalLab.Native.SLBasicGenericComplex
{
	public struct _CALLBACK_EventHandler_ { }
	public struct _CALLBACK_StartNotify_ { }
}

namespace Ixvotix.SignalLab.Native.ULBasicControl
{
	public struct _CALLBACK_KeyEventHandler_ { }
	public struct _CALLBACK_KeyPressEventHandler_ { }
	public struct _CALLBACK_EventHandler_ { }
	public struct _CALLBACK_MouseEventHandler_ { }
	public struct _CALLBACK_MouseMoveEventHandler_ { }
}

// A bitmap's device context (TVLBasicBitmap.GetDC), seen only through a pointer.
public struct HDC__ { public int unused; }

namespace Vcl
{
	public enum MouseButton { Left, Right, Middle }
}
