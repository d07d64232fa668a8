using System;
using System.Runtime.InteropServices;

/// <summary>
/// The members Module1.2.cs calls for its standard-library records (the form item list, the name
/// maps, the pin and dispatcher maps) that no file holds, written from their callers and the
/// layouts Module1.2.cs gives: a list node is next, previous, value (0, 4, 8); a tree node is
/// left, parent, right (0, 4, 8), its key and value from 12, colour at 20 and nil flag at 21; a
/// map's head node is at offset 24.
/// </summary>
internal partial class Module1
{
	internal static unsafe ho* aep, aeq;

	/// <summary>The container an iterator is bound to, through its aux record.</summary>
	internal static unsafe std._Container_base_aux* bjl(std._Iterator_base_aux* self)
	{
		return AuxContGetContainer((std._Aux_cont*)*(int*)self);
	}

	internal static unsafe std._Aux_cont* bnd(uint count, std._Aux_cont* hint)
	{
		return (std._Aux_cont*)@new(count * 4u);
	}

	internal static unsafe std.hz._Node* bmw(uint count, std.hz._Node* hint)
	{
		return (std.hz._Node*)@new(count * 12u);
	}

	internal static unsafe void blt(std.ia* self)
	{
		ContainerBaseAuxDestroy((std._Container_base_aux*)self);
	}

	internal static unsafe void bjx()
	{
		DestroyNameMaps(null);
	}

	/// <summary>Runs the function when the process exits.</summary>
	internal static unsafe int _atexit_m(delegate*<void> function)
	{
		IntPtr code = (IntPtr)function;
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)code)();
		return 0;
	}

	internal static unsafe void brn(std.jo.iterator* self, std.kb._Node* node, std.jo* map)
	{
		BidirIteratorInit((std.ig*)self);
		*(int*)((nint)self + 4) = (int)node;
		IteratorBaseAuxSetContainer((std._Iterator_base_aux*)self, (std._Container_base_aux*)map);
	}

	internal static unsafe std.jv* bro(std.jo.iterator* self)
	{
		return bru((std.kb._Node*)*(int*)((nint)self + 4));
	}

	internal static unsafe bool brq(std.jo.const_iterator* self, std.jo.const_iterator* other)
	{
		return *(int*)((nint)self + 4) == *(int*)((nint)other + 4);
	}

	internal static unsafe void brm(jt* self)
	{
		GCHandle.FromIntPtr((IntPtr)self->Handle).Free();
		self->Handle = 0;
	}

	internal static unsafe void brk(ju* self)
	{
		GCHandle.FromIntPtr((IntPtr)self->Handle).Free();
		self->Handle = 0;
	}

	internal static unsafe void bqd(std.km* self)
	{
		ContainerBaseAuxDestroy((std._Container_base_aux*)self);
	}

	internal static unsafe void brb(std.kv* self)
	{
		ContainerBaseAuxDestroy((std._Container_base_aux*)self);
	}

	internal static unsafe std.jv* bru(std.kb._Node* node)
	{
		return (std.jv*)((nint)node + 12);
	}

	internal static unsafe int* brz(std.jv* value)
	{
		return (int*)value;
	}

	/// <summary>The node holding the key, or the head when there is none.</summary>
	internal static unsafe std.kb._Node* brx(std.jo* self, int* key)
	{
		std.kb._Node* head = (std.kb._Node*)*(int*)((nint)self + 24);
		std.kb._Node* found = head;
		std.kb._Node* node = *TreeNodeParent(head);
		while (*TreeNodeIsNil(node) == 0)
		{
			if (*TreeNodeKey(node) < *key)
				node = *TreeNodeRight(node);
			else
			{
				found = node;
				node = *TreeNodeLeft(node);
			}
		}
		return found == head || *key < *TreeNodeKey(found) ? head : found;
	}

	internal static unsafe void boh(std.jo* self)
	{
		PinMapTreeDestroy((std.jw*)self);
	}

	internal static unsafe void bop(std.jn* self)
	{
		DispatcherMapTreeDestroy((std.jy*)self);
	}
}
