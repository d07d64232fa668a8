using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// What the component wrappers ask of the module: one native root owner per root component,
/// the string list calls, the binary image of a native object's state, and the count of items
/// being made by a component collection editor.
/// </summary>
internal partial class Module1
{
	internal static int IFormCount;

	private static readonly Dictionary<IComponent, int> RootHandles = new Dictionary<IComponent, int>();
	private static readonly Dictionary<int, int> RootUsers = new Dictionary<int, int>();

	/// <summary>
	/// The native root owner of a root component, made on its first use (0 for no root); each
	/// call counts one more user of it.
	/// </summary>
	internal static unsafe int VCL_AddRootComponentEx(IComponent root)
	{
		int handle;
		if (root == null)
			return 0;
		if (!RootHandles.TryGetValue(root, out handle))
		{
			sbyte* className = StringToAnsi(root.GetType().Name);
			handle = VCL_NewComponent(className, 0, 0, false);
			Marshal.FreeHGlobal((IntPtr)className);
			RootHandles[root] = handle;
			RootUsers[handle] = 0;
		}
		RootUsers[handle]++;
		return handle;
	}

	/// <summary>Counts one user less of a root owner; the last one deletes it.</summary>
	internal static void VCL_DelRootComponent(int handle)
	{
		int users;
		if (!RootUsers.TryGetValue(handle, out users))
			return;
		if (users > 1)
		{
			RootUsers[handle] = users - 1;
			return;
		}
		RootUsers.Remove(handle);
		foreach (KeyValuePair<IComponent, int> pair in RootHandles)
		{
			if (pair.Value == handle)
			{
				RootHandles.Remove(pair.Key);
				break;
			}
		}
		VCL_Delete(handle);
	}

	[DllImport("VclEngine", EntryPoint = "VCL_AddStringsItem")]
	public unsafe static extern int VCL_AddStringsItem(int list, sbyte* text);

	[DllImport("VclEngine", EntryPoint = "VCL_DeleteStringsItem")]
	public static extern void VCL_DeleteStringsItem(int list, int index);

	[DllImport("VclEngine", EntryPoint = "VCL_ClearStrings")]
	public static extern void VCL_ClearStrings(int list);

	/// <summary>The binary image of a native object's state; null when there is no object.</summary>
	internal static unsafe byte[] VCL_GetBinaryData(int handle)
	{
		void* data;
		int size;
		if (VCL_GetBinaryData(handle, &data, &size) == 0)
			return null;
		byte[] image = new byte[size];
		Marshal.Copy((IntPtr)data, image, 0, size);
		VCL_ReleaseBinaryData(data);
		return image;
	}

	/// <summary>Writes a binary image back over a native object.</summary>
	internal static unsafe int VCL_SetBinaryData(int handle, byte[] image)
	{
		fixed (byte* data = image)
			return VCL_SetBinaryData(handle, data, image.Length);
	}
}
