/*
 * Ties a managed handler to a named event of a native component using an unmanaged callback record
 * that holds this instance. AssignIntEventHandlerRoot creates the record, and SetEvent installs it
 * with IntEventCall. ClearReff removes the event and then frees the record, while Dispose frees
 * the record only. Subclasses implement Delegate with the event's Int32 argument.
 */
using System;

using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Vcl.Native;



namespace Ixvotix.SignalLab.Native.SLBasicGenericInt
{
	public abstract class _EventHandlerBase_ : IDisposable
	{
		protected object mOwner;
		protected unsafe _CALLBACK_EventHandler_ * _m_Dispatcher = null;

		public abstract void Delegate(System.Int32 P1);

		public _EventHandlerBase_( object aOwner )
		{
			mOwner = aOwner;
		}

		private unsafe void FreeDispatcher()
		{
			if( _m_Dispatcher != null )
			{
				Module1.DestroyIntEventHandlerCallback( _m_Dispatcher, 1 );
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// The pointer is kept so that ClearReff or Dispose can later destroy the same record.
			// Calling SetReff again first replaces it without freeing the previous one.
			_m_Dispatcher = ( _CALLBACK_EventHandler_* )global::Module1.AssignIntEventHandlerRoot( ( pp* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.IntEventCall, _m_Dispatcher );
		}
		
		unsafe public void ClearReff( int aHandle, string aEventName )
		{
			if( aHandle != 0 )
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );

			// Runs after the event is cleared so that the component cannot reach the freed record,
			// and it still runs when the handle is 0.
			if( _m_Dispatcher != null )
			{
				Module1.DestroyIntEventHandlerCallback( _m_Dispatcher, 1 );
			}

			_m_Dispatcher = null;
		}
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool e )
		{
			if( e )
			{
				FreeDispatcher();
			}
		}

		/// <summary>
		/// Passes true so the record is freed, then suppresses finalization as in the standard
		/// dispose pattern.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			
			GC.SuppressFinalize( this );
		}
	}
}
