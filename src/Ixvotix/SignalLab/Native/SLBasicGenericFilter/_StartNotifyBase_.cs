/*
 * Hooks a managed handler into a native component's event through an unmanaged callback record
 * that refers to this instance. AssignFilterStartNotifyRoot builds the record, and SetEvent
 * registers it with FilterStartCall. ClearReff resets the event and then destroys the record, and
 * Dispose destroys it alone. Subclasses implement Delegate, which takes an Int32 and a Double.
 */
using System;

using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Vcl.Native;



namespace Ixvotix.SignalLab.Native.SLBasicGenericFilter
{
	public abstract class _StartNotifyBase_ : IDisposable
	{
		protected object mOwner;
		/// <summary>
		/// Non-null only between SetReff and the next ClearReff or Dispose. A single field means a
		/// single hooked event at a time.
		/// </summary>
		protected unsafe _CALLBACK_StartNotify_ * _m_Dispatcher = null;

		public abstract void Delegate(System.Int32 P1, System.Double P2);

		public _StartNotifyBase_( object aOwner )
		{
			mOwner = aOwner;
		}

		private unsafe void FreeDispatcher()
		{
			if( _m_Dispatcher != null )
			{
				Module1.DestroyFilterStartNotifyCallback( _m_Dispatcher, 1 );
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			_m_Dispatcher = ( _CALLBACK_StartNotify_* )global::Module1.AssignFilterStartNotifyRoot( ( pc* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.FilterStartCall, _m_Dispatcher );
		}
		
		unsafe public void ClearReff( int aHandle, string aEventName )
		{
			// Resetting the event before destroying the record means the component never holds a
			// dangling pointer. A zero handle skips the reset but still frees the record.
			if( aHandle != 0 )
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );

			if( _m_Dispatcher != null )
			{
				Module1.DestroyFilterStartNotifyCallback( _m_Dispatcher, 1 );
			}

			_m_Dispatcher = null;
		}
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool e )
		{
			// The record is released only when e is true.
			if( e )
			{
				FreeDispatcher();
			}
		}

		public void Dispose()
		{
			Dispose( true );
			
			GC.SuppressFinalize( this );
		}
	}
}
