// The native records the pin calls and Module1.2.cs name, in their plainest form: the
// synchronizers that carry a notifier id (and a pin list's root) to the engine's notices, the
// notice kinds, the slots that keep a managed object alive for the engine (a GCHandle in an
// int), and the standard-library records Module1.2.cs walks, which it only addresses by offset.
namespace OpenWire.Native
{
	public struct VCLPinSynchronizer { public int Notifier; }
	public struct VCLDispatcherSynchronizer { public int Notifier; }
	/// <summary>The first word is the PinList's slot (jq), the second the notifier id.</summary>
	public struct VCLPinListSynchronizer { public int PinList; public int Notifier; }
}

public enum EVCL_PIN_ACTION
{
	VCL_PIN_NOTIFY_CREATE,
	VCL_PIN_NOTIFY_DELETE
}

public enum EVCL_PINLIST_ACTION
{
	VCL_PINLIST_NOTIFY_CHANGE,
	VCL_PINLIST_NOTIFY_DELETE,
	VCL_PINLIST_NOTIFY_EXCHANGE
}

public struct gt { public int Handle; }
public struct hn { public int Handle; }
public struct ho { public int Handle; }
public struct jq { public int Handle; }
public struct jt { public int Handle; }
public struct ju { public int Handle; }

namespace Vcl
{
	public struct TFormItem { public int unused; }
	public struct TNameMapDestroy__ { public int unused; }
}

namespace std
{
	public struct _Aux_cont { public int unused; }
	public struct _Container_base_aux { public int unused; }
	public struct _Iterator_base_aux { public int unused; }
	public struct hj { public struct hk { public int unused; } public struct hl { public int unused; } }
	public struct hs { public int unused; }
	public struct hx { public int unused; }
	public struct hy { public int unused; }
	public struct hz { public struct _Node { public int unused; } }
	public struct ia { public int unused; }
	public struct ib { public int unused; }
	public struct ic { public int unused; }
	public struct ie { public int unused; }
	public struct ig { public int unused; }
	public struct ih { public int unused; }
	public struct jn { public int unused; }
	public struct jo { public struct iterator { public int unused; } public struct const_iterator { public int unused; } }
	public struct jr { public int unused; }
	public struct js { public int unused; }
	public struct jv { public int unused; }
	public struct jw { public int unused; }
	public struct jx { public int unused; }
	public struct jy { public int unused; }
	public struct jz { public int unused; }
	public struct ka { public int unused; }
	public struct kb { public struct _Node { public int unused; } }
	public struct kc { public int unused; }
	public struct kd { public int unused; }
	public struct ke { public int unused; }
	public struct km { public int unused; }
	public struct kv { public int unused; }
}
