/*
 * Eleven abstract handler bases, one per event signature, link a managed object to a named event
 * of a native component through a callback record whose pointer sits in _m_Dispatcher. SetReff
 * gets a record from Module1.NewCallbackRecord, binds it to this through a Module1 Assign or
 * Construct function for its kind, and hands it to Module1.SetEvent with that kind's call
 * function. ClearReff empties the component's event and then destroys the record, while Dispose
 * destroys the record without touching the component. The classes differ only in the Delegate
 * parameters and in the Module1 functions they call. Call ClearReff before a second SetReff, since
 * SetReff overwrites _m_Dispatcher without destroying the record it held.
 */
#region Native C# Wrapper

namespace Ixvotix.SignalLab.Native.SLBasicGenericInt
{
	/// <summary>
	/// Base for handlers whose Delegate takes an int and a double; at any moment it holds at most
	/// one callback record.
	/// </summary>
	public abstract class _StartNotifyBase_ : global::System.IDisposable
	{
		/// <summary>
		/// Null means there is no record to destroy; ClearReff and FreeDispatcher both destroy the
		/// record and then set this back to null.
		/// </summary>
		protected unsafe _CALLBACK_StartNotify_ *_m_Dispatcher = default( _CALLBACK_StartNotify_* );
		protected object mOwner;
		/// <summary>
		/// Undoes SetReff for component aHandle. It works whether or not a record is held: with
		/// _m_Dispatcher null, only the event is emptied and the field is set to null again.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			// A handle of 0 skips the component call. For example, ClearReff(0, name) after
			// SetReff only releases the record.
			if (aHandle != 0)
			{
				// The event is emptied before the record is destroyed, so the component is no
				// longer given a pointer to a record that is about to be freed.
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_StartNotify_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyIntStartNotifyCallback(( _CALLBACK_StartNotify_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			// The reset matters for later calls. After SetReff, ClearReff and Dispose,
			// FreeDispatcher finds null and destroys nothing a second time.
			_m_Dispatcher = ( _CALLBACK_StartNotify_ * )( 0 );
		}
		/// <summary>
		/// Keeps the owner object for subclasses; no other member here sets it.
		/// </summary>
		public _StartNotifyBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// Subclasses put the work for the event here; the signature is what sets this class apart
		/// from the other bases.
		/// </summary>
		public abstract void Delegate(int P1, double P2);
		/// <summary>
		/// Frees the native handle and clears _m_Dispatcher; the component's event is left as it
		/// is.
		/// </summary>
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_StartNotify_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyIntStartNotifyCallback(( _CALLBACK_StartNotify_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			_m_Dispatcher = ( _CALLBACK_StartNotify_* )global::Module1.AssignIntStartNotifyRoot( ( pq* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.IntStartCall, _m_Dispatcher );
		}
		/// <summary>
		/// Only the true path frees the record. With e false nothing happens, and _m_Dispatcher
		/// keeps its value.
		/// </summary>
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		/// <summary>
		/// Runs the freeing path and then tells the garbage collector not to finalize this object.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.SLBasicGenericReal
{
	/// <summary>
	/// Base for handlers whose Delegate takes a single int, used with the Real event functions of
	/// Module1.
	/// </summary>
	public abstract class _EventHandlerBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_EventHandler_ *_m_Dispatcher = default( _CALLBACK_EventHandler_* );
		protected object mOwner;
		/// <summary>
		/// Uses the same steps as the other bases: empty the named event if aHandle is non-zero,
		/// destroy the record with DestroyRealEventHandlerCallback, then clear the pointer.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_EventHandler_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyRealEventHandlerCallback(( _CALLBACK_EventHandler_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			// Setting the pointer to zero here lets a later Dispose skip the destroy call.
			_m_Dispatcher = ( _CALLBACK_EventHandler_ * )( 0 );
		}
		public _EventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// Called for the event by way of the record set up in SetReff; subclasses give the
		/// behaviour.
		/// </summary>
		public abstract void Delegate(int P1);
		/// <summary>
		/// Frees the record only. The component event set by SetReff stays in place.
		/// </summary>
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_EventHandler_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyRealEventHandlerCallback(( _CALLBACK_EventHandler_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// The record must be stored before SetEvent, because SetEvent receives _m_Dispatcher
			// as its data pointer.
			_m_Dispatcher = ( _CALLBACK_EventHandler_* )global::Module1.AssignRealEventHandlerRoot( ( qa* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.RealEventCall, _m_Dispatcher );
		}
		/// <summary>
		/// The U1 marshalling attribute gives the flag a one-byte form if it is marshalled.
		/// </summary>
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.SLBasicGenericReal
{
	/// <summary>
	/// Same pattern as the Int start-notify base, but bound through the Real start-notify functions
	/// of Module1.
	/// </summary>
	public abstract class _StartNotifyBase_ : global::System.IDisposable
	{
		/// <summary>
		/// Holds the record that SetReff creates; it stays null until SetReff runs.
		/// </summary>
		protected unsafe _CALLBACK_StartNotify_ *_m_Dispatcher = default( _CALLBACK_StartNotify_* );
		protected object mOwner;
		/// <summary>
		/// Safe to call twice in a row: the second call finds _m_Dispatcher null and, given a
		/// non-zero handle, only empties the event again.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_StartNotify_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					// The destroy call receives the stored pointer together with a constant
					// argument; its result is not used.
					tempVar1 = global::Module1.DestroyRealStartNotifyCallback(( _CALLBACK_StartNotify_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			_m_Dispatcher = ( _CALLBACK_StartNotify_ * )( 0 );
		}
		public _StartNotifyBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// Receives an int and a double from the event, as the Int start-notify Delegate does.
		/// </summary>
		public abstract void Delegate(int P1, double P2);
		/// <summary>
		/// Same release steps as ClearReff without the component call, for use from Dispose.
		/// </summary>
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_StartNotify_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyRealStartNotifyCallback(( _CALLBACK_StartNotify_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// Each call makes a fresh record, so SetReff twice without ClearReff leaves the first
			// record in place, and _m_Dispatcher names only the second.
			_m_Dispatcher = ( _CALLBACK_StartNotify_* )global::Module1.AssignRealStartNotifyRoot( ( qb* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.RealStartCall, _m_Dispatcher );
		}
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		/// <summary>
		/// Public disposal frees the record. To empty the component's event, call ClearReff first.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.SLBasicGenericRealMatrix
{
	/// <summary>
	/// Base for single-int handlers bound through the RealMatrix functions of Module1.
	/// </summary>
	public abstract class _EventHandlerBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_EventHandler_ *_m_Dispatcher = default( _CALLBACK_EventHandler_* );
		protected object mOwner;
		/// <summary>
		/// The handle check happens before the dispatcher check, so the event is emptied even when
		/// no record is held.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_EventHandler_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyRealMatrixEventHandlerCallback(( _CALLBACK_EventHandler_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			// After this line _m_Dispatcher is null, whichever branch ran above.
			_m_Dispatcher = ( _CALLBACK_EventHandler_ * )( 0 );
		}
		public _EventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// The single-int signature matches the other event-handler bases; only the Module1
		/// functions differ.
		/// </summary>
		public abstract void Delegate(int P1);
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_EventHandler_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyRealMatrixEventHandlerCallback(( _CALLBACK_EventHandler_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// Two steps: allocate a record, then bind it to this, which gives back the pointer
			// that is stored.
			_m_Dispatcher = ( _CALLBACK_EventHandler_* )global::Module1.AssignRealMatrixEventHandlerRoot( ( qm* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.RealMatrixEventCall, _m_Dispatcher );
		}
		/// <summary>
		/// Dispose(true) is the only path in this class that reaches FreeDispatcher.
		/// </summary>
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.SLCommonGen
{
	/// <summary>
	/// Single-int handler base bound through the Gen functions of Module1.
	/// </summary>
	public abstract class _EventHandlerBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_EventHandler_ *_m_Dispatcher = default( _CALLBACK_EventHandler_* );
		protected object mOwner;
		/// <summary>
		/// ClearReff and SetReff should be given the same aHandle and aEventName, since ClearReff
		/// empties only the event it is named.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_EventHandler_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					// Destroys the record through the Gen variant, which matches
					// AssignGenEventHandlerRoot in SetReff.
					tempVar1 = global::Module1.DestroyGenEventHandlerCallback(( _CALLBACK_EventHandler_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			_m_Dispatcher = ( _CALLBACK_EventHandler_ * )( 0 );
		}
		public _EventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// Implementations run when the component's event fires through GenEventCall.
		/// </summary>
		public abstract void Delegate(int P1);
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_EventHandler_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyGenEventHandlerCallback(( _CALLBACK_EventHandler_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// GenEventCall is passed as the function and _m_Dispatcher as the data, so each event
			// call carries this handler's record.
			_m_Dispatcher = ( _CALLBACK_EventHandler_* )global::Module1.AssignGenEventHandlerRoot( ( rg* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.GenEventCall, _m_Dispatcher );
		}
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		/// <summary>
		/// Calling Dispose after ClearReff does nothing further, because the pointer is already
		/// null.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.SLCommonGen
{
	/// <summary>
	/// Handler base with an int and a double, bound through the Gen start-notify functions of
	/// Module1.
	/// </summary>
	public abstract class _StartNotifyBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_StartNotify_ *_m_Dispatcher = default( _CALLBACK_StartNotify_* );
		protected object mOwner;
		/// <summary>
		/// Releases in this order: empty the component event, destroy the record, null the pointer.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_StartNotify_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyGenStartNotifyCallback(( _CALLBACK_StartNotify_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			_m_Dispatcher = ( _CALLBACK_StartNotify_ * )( 0 );
		}
		public _StartNotifyBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// Takes the same int and double as the other start-notify bases.
		/// </summary>
		public abstract void Delegate(int P1, double P2);
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_StartNotify_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyGenStartNotifyCallback(( _CALLBACK_StartNotify_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// The record pointer becomes the data half of the event set on component aHandle.
			_m_Dispatcher = ( _CALLBACK_StartNotify_* )global::Module1.AssignGenStartNotifyRoot( ( rh* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.GenStartCall, _m_Dispatcher );
		}
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.ULBasicControl
{
	/// <summary>
	/// Base for key handlers. Delegate takes an int, a ushort by reference and a byte.
	/// </summary>
	public abstract class _KeyEventHandlerBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_KeyEventHandler_ *_m_Dispatcher = default( _CALLBACK_KeyEventHandler_* );
		protected object mOwner;
		/// <summary>
		/// Follows the other ClearReff methods, destroying through DestroyKeyEventCallback.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_KeyEventHandler_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyKeyEventCallback(( _CALLBACK_KeyEventHandler_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			_m_Dispatcher = ( _CALLBACK_KeyEventHandler_ * )( 0 );
		}
		public _KeyEventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// P2 is passed by ref, so an implementation may replace the ushort value its caller holds.
		/// </summary>
		public abstract void Delegate(int P1, ref ushort P2, byte P3);
		/// <summary>
		/// Leaves the component's key event set and releases only the record.
		/// </summary>
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_KeyEventHandler_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyKeyEventCallback(( _CALLBACK_KeyEventHandler_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// Uses ConstructKeyEventHandle rather than an Assign function. Its result is still
			// stored as the dispatcher.
			_m_Dispatcher = ( _CALLBACK_KeyEventHandler_* )global::Module1.ConstructKeyEventHandle( ( tq* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.KeyEventCall, _m_Dispatcher );
		}
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.ULBasicControl
{
	/// <summary>
	/// Base for key-press handlers. Delegate takes an int and an sbyte by reference.
	/// </summary>
	public abstract class _KeyPressEventHandlerBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_KeyPressEventHandler_ *_m_Dispatcher = default( _CALLBACK_KeyPressEventHandler_* );
		protected object mOwner;
		/// <summary>
		/// With aHandle 0 and no record held, this call only writes null to _m_Dispatcher.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_KeyPressEventHandler_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyKeyPressEventCallback(( _CALLBACK_KeyPressEventHandler_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			_m_Dispatcher = ( _CALLBACK_KeyPressEventHandler_ * )( 0 );
		}
		public _KeyPressEventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// P2 is by ref, so an implementation can change the sbyte its caller sees.
		/// </summary>
		public abstract void Delegate(int P1, ref sbyte P2);
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_KeyPressEventHandler_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyKeyPressEventCallback(( _CALLBACK_KeyPressEventHandler_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// The record is paired with ConstructKeyPressEventHandle and with KeyPressEventCall,
			// and then destroyed by DestroyKeyPressEventCallback.
			_m_Dispatcher = ( _CALLBACK_KeyPressEventHandler_* )global::Module1.ConstructKeyPressEventHandle( ( _KeyPressEventHandlerBase__* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.KeyPressEventCall, _m_Dispatcher );
		}
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.ULBasicControl
{
	/// <summary>
	/// Plain single-int handler base for controls, bound through AssignEventHandler and
	/// ControlEventCall.
	/// </summary>
	public abstract class _EventHandlerBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_EventHandler_ *_m_Dispatcher = default( _CALLBACK_EventHandler_* );
		protected object mOwner;
		/// <summary>
		/// Destroys through DestroyEventCallback, the counterpart of AssignEventHandler in SetReff.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_EventHandler_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyEventCallback(( _CALLBACK_EventHandler_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			_m_Dispatcher = ( _CALLBACK_EventHandler_ * )( 0 );
		}
		public _EventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// Receives only the int argument of the control event.
		/// </summary>
		public abstract void Delegate(int P1);
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_EventHandler_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyEventCallback(( _CALLBACK_EventHandler_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// The stored pointer is what both ClearReff and FreeDispatcher later destroy.
			_m_Dispatcher = ( _CALLBACK_EventHandler_* )global::Module1.AssignEventHandler( ( _EventHandlerBase__* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.ControlEventCall, _m_Dispatcher );
		}
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.ULBasicControl
{
	/// <summary>
	/// Base for mouse button handlers. Delegate takes an int, a MouseButton, a byte and two ints.
	/// </summary>
	public abstract class _MouseEventHandlerBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_MouseEventHandler_ *_m_Dispatcher = default( _CALLBACK_MouseEventHandler_* );
		protected object mOwner;
		/// <summary>
		/// Empties the named mouse event and destroys the record from AssignMouseHandler.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_MouseEventHandler_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyMouseEventCallback(( _CALLBACK_MouseEventHandler_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			_m_Dispatcher = ( _CALLBACK_MouseEventHandler_ * )( 0 );
		}
		public _MouseEventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// The five parameters come in the order the event supplies them; nothing here changes
		/// them.
		/// </summary>
		public abstract void Delegate(int P1, global::Vcl.MouseButton P2, byte P3, int P4, int P5);
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_MouseEventHandler_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyMouseEventCallback(( _CALLBACK_MouseEventHandler_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// The record is bound through AssignMouseHandler and dispatched through
			// MouseEventCall.
			_m_Dispatcher = ( _CALLBACK_MouseEventHandler_* )global::Module1.AssignMouseHandler( ( _MouseEventHandlerBase__* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.MouseEventCall, _m_Dispatcher );
		}
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

namespace Ixvotix.SignalLab.Native.ULBasicControl
{
	/// <summary>
	/// Base for mouse move handlers. Delegate takes an int, a byte and two ints, with no button
	/// argument.
	/// </summary>
	public abstract class _MouseMoveEventHandlerBase_ : global::System.IDisposable
	{
		protected unsafe _CALLBACK_MouseMoveEventHandler_ *_m_Dispatcher = default( _CALLBACK_MouseMoveEventHandler_* );
		protected object mOwner;
		/// <summary>
		/// This is the last of the matching ClearReff methods, destroying through
		/// DestroyMouseMoveEventCallback.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
			{
				global::Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, null, null );
			}
			if (_m_Dispatcher != null)
			{
				_CALLBACK_MouseMoveEventHandler_* tempVar0 = _m_Dispatcher;
				void * tempVar1;
				if (tempVar0 != null)
				{
					tempVar1 = global::Module1.DestroyMouseMoveEventCallback(( _CALLBACK_MouseMoveEventHandler_ * )tempVar0, 1);
				}
				else
				{
					tempVar1 = null;
				}
			}
			_m_Dispatcher = ( _CALLBACK_MouseMoveEventHandler_ * )( 0 );
		}
		public _MouseMoveEventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}
		/// <summary>
		/// Unlike the mouse button Delegate, there is no MouseButton parameter here.
		/// </summary>
		public abstract void Delegate(int P1, byte P2, int P3, int P4);
		private unsafe void FreeDispatcher()
		{
			if (_m_Dispatcher != null)
			{
				_CALLBACK_MouseMoveEventHandler_ *tempVar2 = _m_Dispatcher;
				void * tempVar3;
				if (tempVar2 != null)
				{
					tempVar3 = global::Module1.DestroyMouseMoveEventCallback(( _CALLBACK_MouseMoveEventHandler_ *)tempVar2, 1);
				}
				else
				{
					tempVar3 = null;
				}
			}
			_m_Dispatcher = null;
		}
		/// <summary>
		/// Hooks this handler to the event aEventName of component aHandle, the counterpart of
		/// ClearReff: a new callback record holds the handler and is set with its Invoke function.
		/// </summary>
		public unsafe void SetReff( int aHandle, string aEventName )
		{
			// The record is bound through AssignMouseMoveHandler and dispatched through
			// MouseMoveEventCall.
			_m_Dispatcher = ( _CALLBACK_MouseMoveEventHandler_* )global::Module1.AssignMouseMoveHandler( ( _MouseMoveEventHandlerBase__* )global::Module1.NewCallbackRecord(), this );
			global::Module1.SetEvent( aHandle, aEventName, global::Module1.MouseMoveEventCall, _m_Dispatcher );
		}
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				FreeDispatcher();
			}
		}
		/// <summary>
		/// Frees the record and suppresses finalization, as every base in this file does.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			global::System.GC.SuppressFinalize( this );
		}
	}
}

#endregion
