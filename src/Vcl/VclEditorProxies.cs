using System;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Vcl
{
	/// <summary>
	/// The engine's editor for one property of a native object: its value text, its value list
	/// and its edit action.
	/// </summary>
	public class VclPropertyEditorProxy : IDisposable
	{
		// The attribute bits the engine gives an editor.
		private const int ValueList = 1;
		private const int Dialog = 2;

		private int m_Handle;

		private VclPropertyEditorProxy(int handle)
		{
			m_Handle = handle;
		}

		/// <summary>The editor of a property of a native object; null when it has none.</summary>
		public static unsafe VclPropertyEditorProxy GetEditor(int handle, string property)
		{
			sbyte* name = Module1.StringToAnsi(property);
			int editor = Module1.VCL_GetPropertyEditor(handle, name);
			Marshal.FreeHGlobal((IntPtr)name);
			return (editor != 0) ? new VclPropertyEditorProxy(editor) : null;
		}

		/// <summary>The text of an AnsiString the engine handed over, which is destroyed here.</summary>
		internal static unsafe string TakeText(int ansiString)
		{
			string text = new string(Module1.VCL_GetCString(ansiString));
			Module1.VCL_DestroyAnsiString(ansiString);
			return text;
		}

		/// <summary>The value as text; "\u0007" when the editor has none.</summary>
		public string GetValueText()
		{
			return TakeText(Module1.VCL_GetPropertyEditorValueString(m_Handle));
		}

		public unsafe void SetValueText(string text)
		{
			sbyte* value = Module1.StringToAnsi(text);
			Module1.VCL_SetPropertyEditorValueString(m_Handle, value);
			Marshal.FreeHGlobal((IntPtr)value);
		}

		/// <summary>A value list drops down; an editor with only a dialog is modal.</summary>
		public UITypeEditorEditStyle GetEditStyle()
		{
			int attributes = Module1.VCL_GetPropertyEditorAttributes(m_Handle);
			if ((attributes & ValueList) != 0)
				return UITypeEditorEditStyle.DropDown;
			if ((attributes & Dialog) != 0)
				return UITypeEditorEditStyle.Modal;
			return UITypeEditorEditStyle.None;
		}

		public bool HasDialog()
		{
			return (Module1.VCL_GetPropertyEditorAttributes(m_Handle) & Dialog) != 0;
		}

		/// <summary>Runs the editor's edit action; true when it edited the value.</summary>
		public bool Edit()
		{
			return Module1.VCL_PropertyEditorEdit(m_Handle) != 0;
		}

		public int GetValuesCount()
		{
			return Module1.VCL_GetPropertyEditorValuesCount(m_Handle);
		}

		public string GetValueItem(int index)
		{
			return TakeText(Module1.VCL_GetPropertyEditorValueItem(m_Handle, index));
		}

		/// <summary>The engine keeps its editors; the proxy only lets go of its handle.</summary>
		public void Dispose()
		{
			m_Handle = 0;
		}
	}

	/// <summary>The engine's component editor of a native object: its verbs and its edit action.</summary>
	public class VclComponentEditorProxy : IDisposable
	{
		private int m_Handle;

		private VclComponentEditorProxy(int handle)
		{
			m_Handle = handle;
		}

		/// <summary>The component editor of a native object; null when it has none.</summary>
		public static VclComponentEditorProxy GetEditor(int handle)
		{
			int editor = Module1.VCL_GetComponentEditor(handle);
			return (editor != 0) ? new VclComponentEditorProxy(editor) : null;
		}

		/// <summary>Runs the editor's edit action; true when it edited the component.</summary>
		public bool Edit()
		{
			return Module1.VCL_ComponetEditorEdit(m_Handle) != 0;
		}

		public int GetVerbCount()
		{
			return Module1.VCL_ComponetEditorGetVerbCount(m_Handle);
		}

		public string GetVerb(int index)
		{
			return VclPropertyEditorProxy.TakeText(Module1.VCL_ComponetEditorGetVerb(m_Handle, index));
		}

		public void ExecuteVerb(int index)
		{
			Module1.VCL_ComponetEditorExecuteVerb(m_Handle, index);
		}

		public void Dispose()
		{
			m_Handle = 0;
		}
	}

	/// <summary>The IntPtr form of the engine's application handle calls.</summary>
	public static class VclWrapper
	{
		public static unsafe IntPtr GetApplicationHandle()
		{
			return (IntPtr)Module1.VCL_GetApplicationHandle();
		}

		public static unsafe void SetApplicationHandle(IntPtr handle)
		{
			Module1.VCL_SetApplicationHandle((HWND__*)handle.ToPointer());
		}
	}
}
