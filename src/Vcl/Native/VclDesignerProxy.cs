using System;

/// <summary>The designer notices the engine sends: a component was modified; a property's editor should open.</summary>
public enum DESIGN_NOTIFY
{
	dnModify,
	dnEditProperty
}

/// <summary>A slot that keeps the designer proxy alive for the engine (a GCHandle).</summary>
public struct hq { public int Handle; }

namespace Vcl.Native
{
	/// <summary>
	/// The native side of the designer proxy, the custom data of its engine notifier: the root
	/// slot of its VclDesignerProxy, then the notifier's id.
	/// </summary>
	public struct VclInternalDesignerProxy
	{
		public hq Root;
		public int Notifier;
	}

	public class VclDesignerEventArgs : EventArgs
	{
		public VclDesignerEventArgs(DESIGN_NOTIFY Action, int Instance, string Text)
		{
			this.Action = Action;
			this.Instance = Instance;
			this.Text = Text;
		}

		public DESIGN_NOTIFY Action { get; }
		public int Instance { get; }
		public string Text { get; }
	}

	/// <summary>
	/// The engine's designer notices, shared by every designer and native property editor: the
	/// first AddReff registers it with the engine, the last RemoveReff takes it away.
	/// </summary>
	public unsafe class VclDesignerProxy
	{
		private static VclDesignerProxy s_Proxy;
		private static int s_RefCount;
		private VclInternalDesignerProxy* m_Internal;

		public event VclDesignerEvent Notify;

		private VclDesignerProxy()
		{
			m_Internal = (VclInternalDesignerProxy*)Module1.@new((uint)sizeof(VclInternalDesignerProxy));
			Module1.DesignerProxyRootInit((hq*)m_Internal, this);
			m_Internal->Notifier = Module1.VCL_AddDesignerNotifier(Module1.DesignerNotifyPointer, m_Internal);
		}

		public static VclDesignerProxy AddReff()
		{
			if (s_RefCount++ == 0)
				s_Proxy = new VclDesignerProxy();
			return s_Proxy;
		}

		public static void RemoveReff()
		{
			if (--s_RefCount == 0)
			{
				Module1.DesignerProxyDeletingDestroy(s_Proxy.m_Internal, 1);
				s_Proxy = null;
			}
		}

		public void DesignerNotify(DESIGN_NOTIFY Action, int Instance, string Text)
		{
			VclDesignerEvent handler = Notify;
			if (handler != null)
				handler(this, new VclDesignerEventArgs(Action, Instance, Text));
		}
	}
}
