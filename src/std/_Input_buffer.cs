/*
 * Assigns one _Input_buffer from another by forwarding both pointers, destination first, to
 * Module1.bba.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct _Input_buffer
	{
		[SpecialName]
		public static unsafe void Assign(_Input_buffer* __this, _Input_buffer* _Right)
		{
			Module1.bba(__this, _Right);
		}
	}
}
