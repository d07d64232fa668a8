/*
 * Maps native VCL class names to managed names, resolves native function entries by name through
 * fallback chains, and bridges native event callbacks to managed delegates. Each Register* method
 * records one name pair through RegisterVclName and hands its pointer back unchanged. Each
 * Get*Function asks VCL_GetFunction(bhk(), name): a nonzero answer is returned at once, and a zero
 * answer is either returned as final or passed with the same name pointer to another lookup, so
 * lookups form chains such as LinearAnalog → Gauge → ComponentElements. The callback half stores a
 * GCHandle in the first slot of a native block through a Construct* method, reads the delegate
 * back through a Get* method for the Invoke* forwarders, and frees it in a Destroy* method; the
 * Destroy*Callback methods do that freeing and optionally delete the block.
 */
#pragma warning disable

using Vcl;
using Vcl.Native;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Vcl.Native.Access;
using static System.StringComparison;

internal partial class Module1
{
	/// <summary>
	/// Records the pair TSLComponentItem / Ixvotix.SignalLab.ComponentItem and returns e untouched;
	/// e is never read, so a null e comes back as null. Every Register* method below has this shape
	/// and differs only in the name pair and pointer type.
	/// </summary>
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLComponentItem.TLPCompRegisterClass__* RegisterComponentItem(Ixvotix.SignalLab.Native.Call.TSLComponentItem.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLComponentItem", "Ixvotix.SignalLab.ComponentItem");
		return e;
	}
	/// <summary>
	/// Resolves a function at the ComponentItem level, which ends its chain: the switch maps 0 to 0
	/// and every other value to itself, so the result is exactly what VCL_GetFunction returned, and
	/// 0 here means the name was found at no level that defers to this one.
	/// </summary>
	internal static unsafe int GetComponentItemFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		// The name pointer is passed through unread; this method neither checks it nor copies it.
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	/// <summary>
	/// Registers TLPComponentElement, the level that DrawComponentElement and BasicMatrixElement
	/// lookups fall back to.
	/// </summary>
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPComponentElement.TLPCompRegisterClass__* RegisterComponentElement(Ixvotix.SignalLab.Native.Call.TLPComponentElement.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPComponentElement", "Ixvotix.SignalLab.ComponentElement");
		return e;
	}
	/// <summary>
	/// Tries its own lookup first and, only on 0, defers to GetComponentItemFunction with the same
	/// pointer. Traced from the top, a name unknown everywhere on the DrawComponentElement path
	/// costs three VCL_GetFunction calls and yields 0.
	/// </summary>
	internal static unsafe int GetComponentElementFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		// Because a nonzero value returns before the fallback runs, an entry found at this level
		// shadows any entry with the same name further down the chain.
		result = (_r_) switch
		{
		0 => GetComponentItemFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCustomControlItem.TLPCompRegisterClass__* RegisterCustomControlItem(Ixvotix.SignalLab.Native.Call.TSLCustomControlItem.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLCustomControlItem", "Ixvotix.SignalLab.CustomControlItem");
		return e;
	}
	/// <summary>
	/// No fallback: a 0 from VCL_GetFunction is returned as the final answer.
	/// </summary>
	internal static unsafe int GetCustomControlItemFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPComponentElements.TLPCompRegisterClass__* RegisterComponentElements(Ixvotix.SignalLab.Native.Call.TLPComponentElements.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPComponentElements", "Ixvotix.SignalLab.ComponentElements");
		return e;
	}
	/// <summary>
	/// Ends the chain shared by the Gauge, Clock and Matrix element lookups; a 0 here is the final
	/// answer for all of them.
	/// </summary>
	internal static unsafe int GetComponentElementsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPGaugeComponentElements.TLPCompRegisterClass__* RegisterGaugeComponentElements(Ixvotix.SignalLab.Native.Call.TLPGaugeComponentElements.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPGaugeComponentElements", "Ixvotix.SignalLab.GaugeComponentElements");
		return e;
	}
	/// <summary>
	/// Falls back to GetComponentElementsFunction on 0, making this the middle step for the linear
	/// and angular analog lookups.
	/// </summary>
	internal static unsafe int GetGaugeComponentElementsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetComponentElementsFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPLinearAnalogComponentElements.TLPCompRegisterClass__* RegisterLinearAnalogComponentElements(Ixvotix.SignalLab.Native.Call.TLPLinearAnalogComponentElements.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPLinearAnalogComponentElements", "Ixvotix.SignalLab.LinearAnalogComponentElements");
		return e;
	}
	/// <summary>
	/// Chain of three: LinearAnalog, then Gauge, then ComponentElements. The first nonzero answer
	/// among them is returned, otherwise 0.
	/// </summary>
	internal static unsafe int GetLinearAnalogComponentElementsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetGaugeComponentElementsFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPAngularAnalogComponentElements.TLPCompRegisterClass__* RegisterAngularAnalogComponentElements(Ixvotix.SignalLab.Native.Call.TLPAngularAnalogComponentElements.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPAngularAnalogComponentElements", "Ixvotix.SignalLab.AngularAnalogComponentElements");
		return e;
	}
	/// <summary>
	/// Same depth and order as the linear analog lookup: this level, then Gauge, then
	/// ComponentElements.
	/// </summary>
	internal static unsafe int GetAngularAnalogComponentElementsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetGaugeComponentElementsFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPClockComponentElements.TLPCompRegisterClass__* RegisterClockComponentElements(Ixvotix.SignalLab.Native.Call.TLPClockComponentElements.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPClockComponentElements", "Ixvotix.SignalLab.ClockComponentElements");
		return e;
	}
	/// <summary>
	/// Defers straight to ComponentElements on 0, so the Gauge level is never consulted for clock
	/// names.
	/// </summary>
	internal static unsafe int GetClockComponentElementsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetComponentElementsFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPMatrixComponentElements.TLPCompRegisterClass__* RegisterMatrixComponentElements(Ixvotix.SignalLab.Native.Call.TLPMatrixComponentElements.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPMatrixComponentElements", "Ixvotix.SignalLab.MatrixComponentElements");
		return e;
	}
	/// <summary>
	/// Like the clock lookup, goes directly to ComponentElements on 0, skipping the Gauge level.
	/// </summary>
	internal static unsafe int GetMatrixComponentElementsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetComponentElementsFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPDrawComponentElement.TLPCompRegisterClass__* RegisterDrawComponentElement(Ixvotix.SignalLab.Native.Call.TLPDrawComponentElement.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPDrawComponentElement", "Ixvotix.SignalLab.DrawComponentElement");
		return e;
	}
	/// <summary>
	/// Falls back to GetComponentElementFunction, which itself falls back to
	/// GetComponentItemFunction, giving up to three lookups before 0 is final.
	/// </summary>
	internal static unsafe int GetDrawComponentElementFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetComponentElementFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLOffset.TLPCompRegisterClass__* RegisterOffset(Ixvotix.SignalLab.Native.Call.TSLOffset.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLOffset", "Ixvotix.SignalLab.Offset");
		return e;
	}
	/// <summary>
	/// Ends the offset chain; CoordinateOffset lookups land here on a miss.
	/// </summary>
	internal static unsafe int GetOffsetFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLDelayValue.TLPCompRegisterClass__* RegisterDelayValue(Ixvotix.SignalLab.Native.Call.TSLDelayValue.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLDelayValue", "Ixvotix.SignalLab.DelayValue");
		return e;
	}
	/// <summary>
	/// Stand-alone lookup with no fallback; 0 is final.
	/// </summary>
	internal static unsafe int GetDelayValueFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCoordinateOffset.TLPCompRegisterClass__* RegisterCoordinateOffset(Ixvotix.SignalLab.Native.Call.TSLCoordinateOffset.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLCoordinateOffset", "Ixvotix.SignalLab.CoordinateOffset");
		return e;
	}
	/// <summary>
	/// Two steps: its own lookup, then GetOffsetFunction on 0.
	/// </summary>
	internal static unsafe int GetCoordinateOffsetFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetOffsetFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLDisplayBrush.TLPCompRegisterClass__* RegisterDisplayBrush(Ixvotix.SignalLab.Native.Call.TSLDisplayBrush.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLDisplayBrush", "Ixvotix.SignalLab.DisplayBrush");
		return e;
	}
	/// <summary>
	/// Stand-alone; the switch leaves the VCL_GetFunction result unchanged.
	/// </summary>
	internal static unsafe int GetDisplayBrushFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLDisplayPen.TLPCompRegisterClass__* RegisterDisplayPen(Ixvotix.SignalLab.Native.Call.TSLDisplayPen.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLDisplayPen", "Ixvotix.SignalLab.DisplayPen");
		return e;
	}
	/// <summary>
	/// Stand-alone, same shape as the brush lookup.
	/// </summary>
	internal static unsafe int GetDisplayPenFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLBasicOptionalLabel.TLPCompRegisterClass__* RegisterBasicOptionalLabel(Ixvotix.SignalLab.Native.Call.TSLBasicOptionalLabel.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLBasicOptionalLabel", "Ixvotix.SignalLab.BasicOptionalLabel");
		return e;
	}
	/// <summary>
	/// Ends the label chain; OptionalLabel lookups fall through to it.
	/// </summary>
	internal static unsafe int GetBasicOptionalLabelFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLOptionalLabel.TLPCompRegisterClass__* RegisterOptionalLabel(Ixvotix.SignalLab.Native.Call.TSLOptionalLabel.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLOptionalLabel", "Ixvotix.SignalLab.OptionalLabel");
		return e;
	}
	/// <summary>
	/// On 0 defers to GetBasicOptionalLabelFunction, so a name known only at the basic level is
	/// still found.
	/// </summary>
	internal static unsafe int GetOptionalLabelFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicOptionalLabelFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLMultiInput.TLPCompRegisterClass__* RegisterMultiInput(Ixvotix.SignalLab.Native.Call.TSLMultiInput.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLMultiInput", "Ixvotix.SignalLab.MultiInput");
		return e;
	}
	/// <summary>
	/// Ends the chain shared by the real and complex multi-input lookups.
	/// </summary>
	internal static unsafe int GetMultiInputFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLRealMultiInput.TLPCompRegisterClass__* RegisterRealMultiInput(Ixvotix.SignalLab.Native.Call.TSLRealMultiInput.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLRealMultiInput", "Ixvotix.SignalLab.RealMultiInput");
		return e;
	}
	/// <summary>
	/// Falls back to GetMultiInputFunction on 0.
	/// </summary>
	internal static unsafe int GetRealMultiInputFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetMultiInputFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TSLComplexMultiInput.TLPCompRegisterClass__* RegisterComplexMultiInput(Ixvotix.SignalLab.Native.Call.TSLComplexMultiInput.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TSLComplexMultiInput", "Ixvotix.SignalLab.ComplexMultiInput");
		return e;
	}
	/// <summary>
	/// Same two-step chain as the real variant, ending at GetMultiInputFunction.
	/// </summary>
	internal static unsafe int GetComplexMultiInputFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetMultiInputFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULBasicControl.TLPCompRegisterClass__* RegisterBasicControl(Ixvotix.SignalLab.Native.Call.TULBasicControl.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULBasicControl", "Ixvotix.SignalLab.BasicControl");
		return e;
	}
	/// <summary>
	/// On 0 hands the name to bzr and returns whatever bzr returns, so this chain continues past
	/// this section rather than stopping at 0.
	/// </summary>
	internal static unsafe int GetBasicControlFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => bzr((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULControlBackground.TLPCompRegisterClass__* RegisterControlBackground(Ixvotix.SignalLab.Native.Call.TULControlBackground.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULControlBackground", "Ixvotix.SignalLab.ControlBackground");
		return e;
	}
	/// <summary>
	/// Stand-alone; 0 is returned as final.
	/// </summary>
	internal static unsafe int GetControlBackgroundFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULBasicColorControl.TLPCompRegisterClass__* RegisterBasicColorControl(Ixvotix.SignalLab.Native.Call.TULBasicColorControl.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULBasicColorControl", "Ixvotix.SignalLab.BasicColorControl");
		return e;
	}
	/// <summary>
	/// Chain: this level, then GetBasicControlFunction, then bzr.
	/// </summary>
	internal static unsafe int GetBasicColorControlFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULColorItem.TLPCompRegisterClass__* RegisterColorItem(Ixvotix.SignalLab.Native.Call.TULColorItem.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULColorItem", "Ixvotix.SignalLab.ColorItem");
		return e;
	}
	/// <summary>
	/// On 0 returns the result of bzf for the same name.
	/// </summary>
	internal static unsafe int GetColorItemFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => bzf((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULBasicColorItems.TLPCompRegisterClass__* RegisterBasicColorItems(Ixvotix.SignalLab.Native.Call.TULBasicColorItems.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULBasicColorItems", "Ixvotix.SignalLab.BasicColorItems");
		return e;
	}
	/// <summary>
	/// On 0 returns the result of bzi for the same name; the ColorItems lookup reaches bzi through
	/// here.
	/// </summary>
	internal static unsafe int GetBasicColorItemsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => bzi((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULColorItems.TLPCompRegisterClass__* RegisterColorItems(Ixvotix.SignalLab.Native.Call.TULColorItems.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULColorItems", "Ixvotix.SignalLab.ColorItems");
		return e;
	}
	/// <summary>
	/// Two VCL_GetFunction lookups (this level, then BasicColorItems) before bzi is tried.
	/// </summary>
	internal static unsafe int GetColorItemsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicColorItemsFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULBasicControlProperty.TLPCompRegisterClass__* RegisterBasicControlProperty(Ixvotix.SignalLab.Native.Call.TULBasicControlProperty.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULBasicControlProperty", "Ixvotix.SignalLab.BasicControlProperty");
		return e;
	}
	/// <summary>
	/// Shared step for most property lookups below: ElementSize, Element2DSize, ControlText,
	/// ElementOffsets, ControlElement, Rotation, ControlBevel, BasicControlBorder and
	/// OptionalInstrumentProperty all reach it on a miss, and from here a 0 is handed to bzo.
	/// </summary>
	internal static unsafe int GetBasicControlPropertyFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => bzo((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULElementSize.TLPCompRegisterClass__* RegisterElementSize(Ixvotix.SignalLab.Native.Call.TULElementSize.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULElementSize", "Ixvotix.SignalLab.ElementSize");
		return e;
	}
	/// <summary>
	/// Falls back to GetBasicControlPropertyFunction, then to bzo.
	/// </summary>
	internal static unsafe int GetElementSizeFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULElementOffsetSize.TLPCompRegisterClass__* RegisterElementOffsetSize(Ixvotix.SignalLab.Native.Call.TULElementOffsetSize.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULElementOffsetSize", "Ixvotix.SignalLab.ElementOffsetSize");
		return e;
	}
	/// <summary>
	/// Chain of three lookups before bzo: ElementOffsetSize, ElementSize, BasicControlProperty.
	/// </summary>
	internal static unsafe int GetElementOffsetSizeFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetElementSizeFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULElement2DSize.TLPCompRegisterClass__* RegisterElement2DSize(Ixvotix.SignalLab.Native.Call.TULElement2DSize.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULElement2DSize", "Ixvotix.SignalLab.Element2DSize");
		return e;
	}
	/// <summary>
	/// Skips ElementSize and defers directly to GetBasicControlPropertyFunction.
	/// </summary>
	internal static unsafe int GetElement2DSizeFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULControlFont.TLPCompRegisterClass__* RegisterControlFont(Ixvotix.SignalLab.Native.Call.TULControlFont.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULControlFont", "Ixvotix.SignalLab.ControlFont");
		return e;
	}
	/// <summary>
	/// On 0 returns the result of byt, so the font lookup does not pass through
	/// BasicControlProperty.
	/// </summary>
	internal static unsafe int GetControlFontFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => byt((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULControlText.TLPCompRegisterClass__* RegisterControlText(Ixvotix.SignalLab.Native.Call.TULControlText.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULControlText", "Ixvotix.SignalLab.ControlText");
		return e;
	}
	/// <summary>
	/// Middle step for the caption lookup; defers to GetBasicControlPropertyFunction on 0.
	/// </summary>
	internal static unsafe int GetControlTextFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULElementOffsets.TLPCompRegisterClass__* RegisterElementOffsets(Ixvotix.SignalLab.Native.Call.TULElementOffsets.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULElementOffsets", "Ixvotix.SignalLab.ElementOffsets");
		return e;
	}
	/// <summary>
	/// Defers to GetBasicControlPropertyFunction on 0.
	/// </summary>
	internal static unsafe int GetElementOffsetsFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TLPBasicMatrixElement.TLPCompRegisterClass__* RegisterBasicMatrixElement(Ixvotix.SignalLab.Native.Call.TLPBasicMatrixElement.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TLPBasicMatrixElement", "Ixvotix.SignalLab.BasicMatrixElement");
		return e;
	}
	/// <summary>
	/// Shares the ComponentElement then ComponentItem fallback with the draw element lookup.
	/// </summary>
	internal static unsafe int GetBasicMatrixElementFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetComponentElementFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULCaptionCollectionItem.TLPCompRegisterClass__* RegisterCaptionCollectionItem(Ixvotix.SignalLab.Native.Call.TULCaptionCollectionItem.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULCaptionCollectionItem", "Ixvotix.SignalLab.CaptionCollectionItem");
		return e;
	}
	/// <summary>
	/// Stand-alone; 0 is final.
	/// </summary>
	internal static unsafe int GetCaptionCollectionItemFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULCaption.TLPCompRegisterClass__* RegisterCaption(Ixvotix.SignalLab.Native.Call.TULCaption.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULCaption", "Ixvotix.SignalLab.Caption");
		return e;
	}
	/// <summary>
	/// Chain: Caption, then ControlText, then BasicControlProperty, then bzo, with the first
	/// nonzero answer winning.
	/// </summary>
	internal static unsafe int GetCaptionFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetControlTextFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULCaptionCollection.TLPCompRegisterClass__* RegisterCaptionCollection(Ixvotix.SignalLab.Native.Call.TULCaptionCollection.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULCaptionCollection", "Ixvotix.SignalLab.CaptionCollection");
		return e;
	}
	/// <summary>
	/// Stand-alone; unrelated to the CaptionCollectionItem and Caption chains despite the shared
	/// naming.
	/// </summary>
	internal static unsafe int GetCaptionCollectionFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => 0,
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULControlElement.TLPCompRegisterClass__* RegisterControlElement(Ixvotix.SignalLab.Native.Call.TULControlElement.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULControlElement", "Ixvotix.SignalLab.ControlElement");
		return e;
	}
	/// <summary>
	/// Defers to GetBasicControlPropertyFunction on 0.
	/// </summary>
	internal static unsafe int GetControlElementFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TILRotation.TLPCompRegisterClass__* RegisterRotation(Ixvotix.SignalLab.Native.Call.TILRotation.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TILRotation", "Ixvotix.SignalLab.Rotation");
		return e;
	}
	/// <summary>
	/// Defers to GetBasicControlPropertyFunction on 0.
	/// </summary>
	internal static unsafe int GetRotationFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULControlBevel.TLPCompRegisterClass__* RegisterControlBevel(Ixvotix.SignalLab.Native.Call.TULControlBevel.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULControlBevel", "Ixvotix.SignalLab.ControlBevel");
		return e;
	}
	/// <summary>
	/// Defers to GetBasicControlPropertyFunction on 0; the inner bevel lookup passes through here.
	/// </summary>
	internal static unsafe int GetControlBevelFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULControlInnerBevel.TLPCompRegisterClass__* RegisterControlInnerBevel(Ixvotix.SignalLab.Native.Call.TULControlInnerBevel.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULControlInnerBevel", "Ixvotix.SignalLab.ControlInnerBevel");
		return e;
	}
	/// <summary>
	/// Two lookups (inner bevel, then bevel) before BasicControlProperty and bzo.
	/// </summary>
	internal static unsafe int GetControlInnerBevelFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetControlBevelFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULBasicControlBorder.TLPCompRegisterClass__* RegisterBasicControlBorder(Ixvotix.SignalLab.Native.Call.TULBasicControlBorder.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULBasicControlBorder", "Ixvotix.SignalLab.BasicControlBorder");
		return e;
	}
	/// <summary>
	/// Ends the border sub-chain at GetBasicControlPropertyFunction.
	/// </summary>
	internal static unsafe int GetBasicControlBorderFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULControlBorder.TLPCompRegisterClass__* RegisterControlBorder(Ixvotix.SignalLab.Native.Call.TULControlBorder.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULControlBorder", "Ixvotix.SignalLab.ControlBorder");
		return e;
	}
	/// <summary>
	/// Falls back to GetBasicControlBorderFunction, the shared step for the proportional and rect
	/// border lookups.
	/// </summary>
	internal static unsafe int GetControlBorderFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlBorderFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULProportionalControlBorder.TLPCompRegisterClass__* RegisterProportionalControlBorder(Ixvotix.SignalLab.Native.Call.TULProportionalControlBorder.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULProportionalControlBorder", "Ixvotix.SignalLab.ProportionalControlBorder");
		return e;
	}
	/// <summary>
	/// One of the deepest chains here: ProportionalControlBorder, ControlBorder,
	/// BasicControlBorder, BasicControlProperty, which is four VCL_GetFunction calls, then bzo if
	/// all four return 0.
	/// </summary>
	internal static unsafe int GetProportionalControlBorderFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetControlBorderFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULRectControlBorder.TLPCompRegisterClass__* RegisterRectControlBorder(Ixvotix.SignalLab.Native.Call.TULRectControlBorder.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULRectControlBorder", "Ixvotix.SignalLab.RectControlBorder");
		return e;
	}
	/// <summary>
	/// Same four-level path as the proportional border lookup.
	/// </summary>
	internal static unsafe int GetRectControlBorderFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetControlBorderFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	internal static unsafe Ixvotix.SignalLab.Native.Call.TULOptionalInstrumentProperty.TLPCompRegisterClass__* RegisterOptionalInstrumentProperty(Ixvotix.SignalLab.Native.Call.TULOptionalInstrumentProperty.TLPCompRegisterClass__* e)
	{
		RegisterVclName("TULOptionalInstrumentProperty", "Ixvotix.SignalLab.OptionalInstrumentProperty");
		return e;
	}
	/// <summary>
	/// Defers to GetBasicControlPropertyFunction on 0.
	/// </summary>
	internal static unsafe int GetOptionalInstrumentPropertyFunction(sbyte* function_name)
	{
		int result;
		int _r_;
		_r_ = VCL_GetFunction(bhk(), (sbyte*)function_name);
		result = (_r_) switch
		{
		0 => GetBasicControlPropertyFunction((sbyte*)function_name),
		_ => _r_
		};
		return result;
	}
	/// <summary>
	/// Releases the managed handle held in the callback block, then deletes the block itself only
	/// when bit 0 of r is set. The handle is released first because it is read from the block's
	/// first slot, which must still be readable. For example, r = 1 or 3 frees the handle and
	/// deletes e, while r = 0 or 2 frees only the handle and leaves the memory to the caller.
	/// </summary>
	internal static unsafe void* DestroyKeyEventCallback(Ixvotix.SignalLab.Native.ULBasicControl._CALLBACK_KeyEventHandler_* e, uint r)
	{
		DestroyKeyEventHandle((tq*)e);
		// Only the lowest bit of r matters; all higher bits are ignored.
		if ((r & 1u) != 0u)
			delete((void*)e);
		// The returned value is the original address of e whether or not the block was deleted.
		void* result = (void*)e;
		return result;
	}
	/// <summary>
	/// Same release-then-optional-delete order as the key event variant, with e reinterpreted as
	/// _KeyPressEventHandlerBase__* for FreeKeyPressHandler.
	/// </summary>
	internal static unsafe void* DestroyKeyPressEventCallback(Ixvotix.SignalLab.Native.ULBasicControl._CALLBACK_KeyPressEventHandler_* e, uint r)
	{
		FreeKeyPressHandler((_KeyPressEventHandlerBase__*)e);
		if ((r & 1u) != 0u)
			delete((void*)e);
		void* result = (void*)e;
		return result;
	}
	/// <summary>
	/// Same pattern for plain events: FreeEventHandler runs on the block first, and delete follows
	/// only when r has bit 0 set.
	/// </summary>
	internal static unsafe void* DestroyEventCallback(Ixvotix.SignalLab.Native.ULBasicControl._CALLBACK_EventHandler_* e, uint r)
	{
		FreeEventHandler((_EventHandlerBase__*)e);
		if ((r & 1u) != 0u)
			delete((void*)e);
		void* result = (void*)e;
		return result;
	}
	/// <summary>
	/// Forwards a native event to the managed delegate reached through the callback pointer,
	/// reinterpreted as _EventHandlerBase__*. The callback must not have been destroyed, or the delegate lookup
	/// reads released state.
	/// </summary>
	internal static unsafe void InvokeEventCallback(Ixvotix.SignalLab.Native.ULBasicControl._CALLBACK_EventHandler_* e, int P1)
	{
		GetEventHandler((_EventHandlerBase__*)e).Delegate(P1);
	}
	/// <summary>
	/// Same pattern for mouse events, reinterpreting e as _MouseEventHandlerBase__* before the
	/// handler is released.
	/// </summary>
	internal static unsafe void* DestroyMouseEventCallback(Ixvotix.SignalLab.Native.ULBasicControl._CALLBACK_MouseEventHandler_* e, uint r)
	{
		FreeMouseHandler((_MouseEventHandlerBase__*)e);
		if ((r & 1u) != 0u)
			delete((void*)e);
		void* result = (void*)e;
		return result;
	}
	/// <summary>
	/// Forwards the five native arguments to the managed delegate. The second one is cast to
	/// Vcl.MouseButton without a range check, so a number with no named member is still passed on
	/// as that numeric value.
	/// </summary>
	internal static unsafe void InvokeMouseEventCallback(Ixvotix.SignalLab.Native.ULBasicControl._CALLBACK_MouseEventHandler_* e, int P1, int P2, byte P3, int P4, int P5)
	{
		GetMouseHandler((_MouseEventHandlerBase__*)e).Delegate(P1, (Vcl.MouseButton)P2, P3, P4, P5);
	}
	/// <summary>
	/// Same pattern for mouse move events: FreeMouseMoveHandler runs first, and delete follows only
	/// when bit 0 of r is set.
	/// </summary>
	internal static unsafe void* DestroyMouseMoveEventCallback(Ixvotix.SignalLab.Native.ULBasicControl._CALLBACK_MouseMoveEventHandler_* e, uint r)
	{
		FreeMouseMoveHandler((_MouseMoveEventHandlerBase__*)e);
		if ((r & 1u) != 0u)
			delete((void*)e);
		void* result = (void*)e;
		return result;
	}
	/// <summary>
	/// Forwards the move event through the callback reinterpreted as _MouseMoveEventHandlerBase__*. The argument order is
	/// kept exactly as native code supplies it.
	/// </summary>
	internal static unsafe void InvokeMouseMoveEventCallback(Ixvotix.SignalLab.Native.ULBasicControl._CALLBACK_MouseMoveEventHandler_* e, int P1, byte P2, int P3, int P4)
	{
		GetMouseMoveHandler((_MouseMoveEventHandlerBase__*)e).Delegate(P1, P2, P3, P4);
	}
	/// <summary>
	/// Allocates a normal GCHandle to t and writes it into the first pointer-sized slot of e, which
	/// keeps t reachable by the collector while native code holds only the raw value. The handle
	/// stays allocated until DestroyKeyEventHandle frees it, and whatever the slot held before is
	/// overwritten.
	/// </summary>
	internal static unsafe tq* ConstructKeyEventHandle(tq* e, Ixvotix.SignalLab.Native.ULBasicControl._KeyEventHandlerBase_ t)
	{
		IntPtr r;
		r = (IntPtr)GCHandle.Alloc(t);
		*(void**)e = r.ToPointer();
		return e;
	}
	/// <summary>
	/// Copying overload: reads the handle in r's slot, takes its target and allocates a second,
	/// independent handle to the same object for e. Afterwards e and r each own a handle and each
	/// must be freed separately, though both resolve to one delegate.
	/// </summary>
	internal static unsafe tq* ConstructKeyEventHandle(tq* e, tq* r)
	{
		IntPtr s = new IntPtr(*(void**)r);
		IntPtr _;
		// The slot of r must hold a live handle; converting a zero value to GCHandle throws
		// InvalidOperationException.
		_ = (IntPtr)GCHandle.Alloc(((GCHandle)s).Target);
		*(void**)e = _.ToPointer();
		return e;
	}
	/// <summary>
	/// Frees the handle stored in e's slot and clears the slot, and the debugger steps over it. It
	/// must run once per construction: a second call finds the slot null, and converting zero back
	/// to a GCHandle throws.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void DestroyKeyEventHandle(tq* e)
	{
		IntPtr r = new IntPtr(*(void**)e);
		((GCHandle)r).Free();
		*(void**)e = null;
	}
	/// <summary>
	/// Reads the delegate back from e's slot without freeing anything, so it can be called any
	/// number of times between construction and destruction.
	/// </summary>
	internal static unsafe Ixvotix.SignalLab.Native.ULBasicControl._KeyEventHandlerBase_ GetKeyEventHandler(tq* e)
	{
		Ixvotix.SignalLab.Native.ULBasicControl._KeyEventHandlerBase_ result;
		IntPtr r = new IntPtr(*(void**)e);
		// The cast throws InvalidCastException if the handle's target is not a
		// _KeyEventHandlerBase_, and a null target comes back as null.
		result = (Ixvotix.SignalLab.Native.ULBasicControl._KeyEventHandlerBase_)(((GCHandle)r).Target);
		return result;
	}
	/// <summary>
	/// Stores a normal GCHandle to t in e and returns e. Unlike the key event handle, the value is
	/// written as a 32-bit int rather than a full pointer.
	/// </summary>
	internal static unsafe _KeyPressEventHandlerBase__* ConstructKeyPressEventHandle(_KeyPressEventHandlerBase__* e, Ixvotix.SignalLab.Native.ULBasicControl._KeyPressEventHandlerBase_ t)
	{
		IntPtr r;
		// The allocation keeps t alive until the handle is freed, however long native code holds
		// the stored number.
		r = (IntPtr)GCHandle.Alloc(t);
		// The slot is an int, as FreeKeyPressHandler and GetKeyPressHandler read it.
		*(int*)e = (int)r;
		return e;
	}
}
