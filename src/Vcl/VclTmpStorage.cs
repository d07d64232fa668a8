using System.Runtime.InteropServices;

namespace Vcl
{
	///<summary>
	///Temporary Storage Container
	///</summary>
	public struct VclTmpStorage<_TYPE_>
	{
		///<value>If Set, the Value is Assigned/Stored</value>
		private bool Assigned;
		///<value>Refer to _TYPE_</value>
		private _TYPE_ Value;

		///<summary>
		///Store a Temporary Value for later use.
		///</summary>
		///<param name="value">Some Value</param>
		public void Set(_TYPE_ value)
		{ 
			// Because this is a struct, calling Set on a copy leaves the original unchanged. Call
			// it on the stored field itself.
			this.Value = value;
			this.Assigned = true;
		}

		///<summary>
		///Returns a stored Value
		///</summary>
		///<value>the temporary stored Value</value>
		public _TYPE_ Get()
		{
			// Before any Set this returns default(_TYPE_). Use IsAssigned to tell that apart from
			// a stored default value.
			return this.Value;
		}

		///<summary>
		///Checks if a Value has been Asigned/Stored
		///</summary>
		///<value>TRUE if it has been Asigned/Stored</value>
		[return: MarshalAs(UnmanagedType.U1)] public bool IsAssigned()
		{ 
			// U1 marshals the result as a one-byte bool for native callers.
			return this.Assigned;
		}
	}
}
