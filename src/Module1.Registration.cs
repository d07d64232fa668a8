using System;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// Class registration and function lookup: the module's start runs every Register* method, and the
/// Get*Function chains look a name up in the engine.
/// </summary>
internal partial class Module1
{
	/// <summary>The function a library (or, for 0, the engine itself) holds under the name; 0 if none.</summary>
	[DllImport("VclEngine", EntryPoint = "VCL_GetFunction")]
	public unsafe static extern int VCL_GetFunction(int library, sbyte* function_name);

	/// <summary>
	/// Runs every Register* method of the module (those that take and give back a class's
	/// registration record), so each native class name maps to its managed name.
	/// </summary>
	internal static void RegisterClasses()
	{
		foreach (MethodInfo method in typeof(Module1).GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
			if (method.ReturnType.IsPointer && method.ReturnType.GetElementType().Name == "TLPCompRegisterClass__")
				method.Invoke(null, new object[] { null });
	}

	// The chains end in the lookups of the engine's own base classes (component, persistent,
	// collection item, control...), whose functions the engine itself holds.
	internal unsafe static int chp(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int cfq(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int cfw(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int cdy(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int cee(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int bzr(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int bzf(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int bzi(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int bzo(sbyte* function_name) => VCL_GetFunction(0, function_name);
	internal unsafe static int byt(sbyte* function_name) => VCL_GetFunction(0, function_name);
}
