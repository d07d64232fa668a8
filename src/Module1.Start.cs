using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module's start: on first use of Module1 the engine is loaded once and initialised, and the
/// classes are registered.
/// </summary>
internal partial class Module1
{
	private static int EngineHandle;

	static Module1()
	{
		bhk();
		InitializeLibrary();
		RegisterClasses();
	}

	/// <summary>Loads the engine once and returns its handle.</summary>
	internal static unsafe int bhk()
	{
		if (EngineHandle == 0)
		{
			sbyte* name = StringToAnsi("VclEngine");
			EngineHandle = (int)VCL_LoadLibrary(name);
			Marshal.FreeHGlobal((IntPtr)name);
		}
		return EngineHandle;
	}

	/// <summary>
	/// The library's one ANSI string helper: a zero-terminated copy of the text in native memory,
	/// freed by the caller with Marshal.FreeHGlobal.
	/// </summary>
	internal static unsafe sbyte* StringToAnsi(string text)
	{
		return (sbyte*)Marshal.StringToHGlobalAnsi(text ?? string.Empty);
	}
}
