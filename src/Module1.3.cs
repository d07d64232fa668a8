/*
 * Registers native component class names against managed names, and resolves named functions
 * through chains of lookups. It also keeps managed callback objects reachable from native memory
 * through GCHandles. Each Register...Name method passes a native name and a managed name to
 * Access.RegisterVclName and hands back its pointer unchanged. Each Get...Function method first
 * calls VCL_GetFunction with bhk() and returns any nonzero value. On zero it either returns 0 or
 * defers to another lookup, so chains form, such as GPOptionalMultiPen to GPOptionalPen to GPPen.
 * The callback helpers keep a GCHandle as an int in the first four bytes of the memory they are
 * given: Create methods allocate it, Get methods read its target, and Free methods release it and
 * zero the slot.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Vcl.Native;

internal partial class Module1
{
    /// <summary>
    /// Returns the VCL_GetFunction value for function_name when it is nonzero; otherwise returns
    /// whatever chp gives for the same name, which may itself be 0 when neither lookup knows the
    /// name.
    /// </summary>
    internal unsafe static int GetComponentFunction(sbyte* function_name)
    {
        int result;
        // bhk() is evaluated again on every call rather than cached. function_name is passed on
        // unchanged to each lookup, so it must stay valid until the method returns.
        int num = VCL_GetFunction(bhk(), function_name);
        // Zero is the only value treated as "not found". Any other value, negative ones included,
        // is returned as is without consulting the fallback.
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = chp(function_name);
        }
        return result;
    }
    /// <summary>
    /// p is never read or dereferenced here, only returned, so the caller gets back exactly the
    /// pointer it passed, null included. The only effect is the name registration.
    /// </summary>
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPOptionalProperty.TLPCompRegisterClass__* RegisterOptionalPropertyName(Ixvotix.SignalLab.Native.Call.TLPOptionalProperty.TLPCompRegisterClass__* p)
    {
        // The native class name is passed first and the managed name second. Every Register method
        // in this file uses that order.
        Access.RegisterVclName("TLPOptionalProperty", "Ixvotix.SignalLab.OptionalProperty");
        return p;
    }
    /// <summary>
    /// Ends a chain: it has no fallback, so a name unknown to VCL_GetFunction yields 0.
    /// GetOptionalPenPropertyFunction reaches this method when its own lookup fails.
    /// </summary>
    internal unsafe static int GetOptionalPropertyFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TVLOptionalPenProperty.TLPCompRegisterClass__* RegisterOptionalPenPropertyName(Ixvotix.SignalLab.Native.Call.TVLOptionalPenProperty.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TVLOptionalPenProperty", "Ixvotix.SignalLab.OptionalPenProperty");
        return p;
    }
    /// <summary>
    /// Looks the name up twice at most: once directly, then through GetOptionalPropertyFunction.
    /// For a name known to neither, both VCL_GetFunction calls return 0 and the final result is 0.
    /// </summary>
    internal unsafe static int GetOptionalPenPropertyFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            // Only reached when the direct lookup gave 0, so a nonzero OptionalPenProperty result
            // always takes precedence over one from OptionalProperty.
            result = GetOptionalPropertyFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPDrawLayer.TLPCompRegisterClass__* RegisterDrawLayerName(Ixvotix.SignalLab.Native.Call.TLPDrawLayer.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPDrawLayer", "Ixvotix.SignalLab.DrawLayer");
        return p;
    }
    /// <summary>
    /// Falls back to cfq for the same name when the direct lookup gives 0, so its result for an
    /// unknown name depends on cfq.
    /// </summary>
    internal unsafe static int GetDrawLayerFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = cfq(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPControlDrawLayer.TLPCompRegisterClass__* RegisterControlDrawLayerName(Ixvotix.SignalLab.Native.Call.TLPControlDrawLayer.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPControlDrawLayer", "Ixvotix.SignalLab.ControlDrawLayer");
        return p;
    }
    /// <summary>
    /// Falls back to cfw when the direct lookup gives 0. GetTransparentControlFunction defers to
    /// this method, so a TransparentControl lookup can pass through both this method and cfw.
    /// </summary>
    internal unsafe static int GetControlDrawLayerFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = cfw(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPDrawLayers.TLPCompRegisterClass__* RegisterDrawLayersName(Ixvotix.SignalLab.Native.Call.TLPDrawLayers.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPDrawLayers", "Ixvotix.SignalLab.DrawLayers");
        return p;
    }
    /// <summary>
    /// Has no fallback: 0 from VCL_GetFunction is returned as 0.
    /// </summary>
    internal unsafe static int GetDrawLayersFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPLayerCollectionItem.TLPCompRegisterClass__* RegisterLayerCollectionItemName(Ixvotix.SignalLab.Native.Call.TLPLayerCollectionItem.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPLayerCollectionItem", "Ixvotix.SignalLab.LayerCollectionItem");
        return p;
    }
    /// <summary>
    /// Like the DrawLayers lookup, this method has no fallback, and 0 means the name was not found.
    /// </summary>
    internal unsafe static int GetLayerCollectionItemFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPLayerCollection.TLPCompRegisterClass__* RegisterLayerCollectionName(Ixvotix.SignalLab.Native.Call.TLPLayerCollection.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPLayerCollection", "Ixvotix.SignalLab.LayerCollection");
        return p;
    }
    /// <summary>
    /// Has no fallback. A zero from VCL_GetFunction is the final answer.
    /// </summary>
    internal unsafe static int GetLayerCollectionFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPImage.TLPCompRegisterClass__* RegisterGPImageName(Ixvotix.SignalLab.Native.Call.TLPGPImage.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPImage", "Ixvotix.SignalLab.GPImage");
        return p;
    }
    /// <summary>
    /// Has no fallback and returns 0 for an unknown name.
    /// </summary>
    internal unsafe static int GetGPImageFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPPoint.TLPCompRegisterClass__* RegisterGPPointName(Ixvotix.SignalLab.Native.Call.TLPGPPoint.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPPoint", "Ixvotix.SignalLab.GPPoint");
        return p;
    }
    /// <summary>
    /// Ends the chain used by GetGPCenterPointFunction. A CenterPoint name that is unknown to both
    /// lookups comes out as 0 here.
    /// </summary>
    internal unsafe static int GetGPPointFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPSize.TLPCompRegisterClass__* RegisterGPSizeName(Ixvotix.SignalLab.Native.Call.TLPGPSize.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPSize", "Ixvotix.SignalLab.GPSize");
        return p;
    }
    /// <summary>
    /// Has no fallback.
    /// </summary>
    internal unsafe static int GetGPSizeFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPBlends.TLPCompRegisterClass__* RegisterGPBlendsName(Ixvotix.SignalLab.Native.Call.TLPGPBlends.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPBlends", "Ixvotix.SignalLab.GPBlends");
        return p;
    }
    /// <summary>
    /// Has no fallback; the result is either the nonzero lookup value or 0.
    /// </summary>
    internal unsafe static int GetGPBlendsFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPBlendShape.TLPCompRegisterClass__* RegisterGPBlendShapeName(Ixvotix.SignalLab.Native.Call.TLPGPBlendShape.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPBlendShape", "Ixvotix.SignalLab.GPBlendShape");
        return p;
    }
    internal unsafe static int GetGPBlendShapeFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPBlend.TLPCompRegisterClass__* RegisterGPBlendName(Ixvotix.SignalLab.Native.Call.TLPGPBlend.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPBlend", "Ixvotix.SignalLab.GPBlend");
        return p;
    }
    internal unsafe static int GetGPBlendFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPPoints.TLPCompRegisterClass__* RegisterGPPointsName(Ixvotix.SignalLab.Native.Call.TLPGPPoints.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPPoints", "Ixvotix.SignalLab.GPPoints");
        return p;
    }
    /// <summary>
    /// Has no fallback.
    /// </summary>
    internal unsafe static int GetGPPointsFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPColors.TLPCompRegisterClass__* RegisterGPColorsName(Ixvotix.SignalLab.Native.Call.TLPGPColors.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPColors", "Ixvotix.SignalLab.GPColors");
        return p;
    }
    internal unsafe static int GetGPColorsFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPInterpolationColors.TLPCompRegisterClass__* RegisterGPInterpolationColorsName(Ixvotix.SignalLab.Native.Call.TLPGPInterpolationColors.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPInterpolationColors", "Ixvotix.SignalLab.GPInterpolationColors");
        return p;
    }
    /// <summary>
    /// Has no fallback.
    /// </summary>
    internal unsafe static int GetGPInterpolationColorsFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPHatch.TLPCompRegisterClass__* RegisterGPHatchName(Ixvotix.SignalLab.Native.Call.TLPGPHatch.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPHatch", "Ixvotix.SignalLab.GPHatch");
        return p;
    }
    internal unsafe static int GetGPHatchFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPCenterPoint.TLPCompRegisterClass__* RegisterGPCenterPointName(Ixvotix.SignalLab.Native.Call.TLPGPCenterPoint.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPCenterPoint", "Ixvotix.SignalLab.GPCenterPoint");
        return p;
    }
    /// <summary>
    /// Checks the CenterPoint lookup first and then the GPPoint lookup. Example: if the first call
    /// gives 0 and the GPPoint call gives a nonzero value, that value is returned.
    /// </summary>
    internal unsafe static int GetGPCenterPointFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            // The fallback makes every name GPPoint resolves also resolvable here, unless the
            // CenterPoint lookup already produced a nonzero value for it.
            result = GetGPPointFunction(function_name);
        }
        return result;
    }
    /// <summary>
    /// The native name passed here is exactly "TGPCenterColor". Lookups that match on the
    /// registered native name must use that spelling.
    /// </summary>
    internal unsafe static Ixvotix.SignalLab.Native.Call.TGPCenterColor.TLPCompRegisterClass__* RegisterCenterColorName(Ixvotix.SignalLab.Native.Call.TGPCenterColor.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TGPCenterColor", "Ixvotix.SignalLab.CenterColor");
        return p;
    }
    /// <summary>
    /// Has no fallback, so it does not consult the GPCenterPoint or GPPoint lookups even though the
    /// names are similar.
    /// </summary>
    internal unsafe static int GetCenterColorFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPGradient.TLPCompRegisterClass__* RegisterGPGradientName(Ixvotix.SignalLab.Native.Call.TLPGPGradient.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPGradient", "Ixvotix.SignalLab.GPGradient");
        return p;
    }
    internal unsafe static int GetGPGradientFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPBrush.TLPCompRegisterClass__* RegisterGPBrushName(Ixvotix.SignalLab.Native.Call.TLPGPBrush.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPBrush", "Ixvotix.SignalLab.GPBrush");
        return p;
    }
    internal unsafe static int GetGPBrushFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPSingleArray.TLPCompRegisterClass__* RegisterGPSingleArrayName(Ixvotix.SignalLab.Native.Call.TLPGPSingleArray.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPSingleArray", "Ixvotix.SignalLab.GPSingleArray");
        return p;
    }
    /// <summary>
    /// Ends the chain for two callers: GetGPCustomDashFunction and GetGPPenCompoundFunction both
    /// defer here when their own lookup gives 0.
    /// </summary>
    internal unsafe static int GetGPSingleArrayFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPCustomDash.TLPCompRegisterClass__* RegisterGPCustomDashName(Ixvotix.SignalLab.Native.Call.TLPGPCustomDash.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPCustomDash", "Ixvotix.SignalLab.GPCustomDash");
        return p;
    }
    /// <summary>
    /// Tries the CustomDash lookup first and then the SingleArray lookup. At most two
    /// VCL_GetFunction calls are made.
    /// </summary>
    internal unsafe static int GetGPCustomDashFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPSingleArrayFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPDashStyle.TLPCompRegisterClass__* RegisterGPDashStyleName(Ixvotix.SignalLab.Native.Call.TLPGPDashStyle.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPDashStyle", "Ixvotix.SignalLab.GPDashStyle");
        return p;
    }
    internal unsafe static int GetGPDashStyleFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPPenCompound.TLPCompRegisterClass__* RegisterGPPenCompoundName(Ixvotix.SignalLab.Native.Call.TLPGPPenCompound.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPPenCompound", "Ixvotix.SignalLab.GPPenCompound");
        return p;
    }
    /// <summary>
    /// Shares its fallback with GetGPCustomDashFunction. A name resolved only by the SingleArray
    /// lookup gives the same value through either method.
    /// </summary>
    internal unsafe static int GetGPPenCompoundFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPSingleArrayFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPPen.TLPCompRegisterClass__* RegisterGPPenName(Ixvotix.SignalLab.Native.Call.TLPGPPen.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPPen", "Ixvotix.SignalLab.GPPen");
        return p;
    }
    /// <summary>
    /// Ends the pen chain. GetGPOptionalPenFunction and, through it, GetGPOptionalMultiPenFunction
    /// reach this lookup when their own lookups give 0.
    /// </summary>
    internal unsafe static int GetGPPenFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPPenCollectionItem.TLPCompRegisterClass__* RegisterGPPenCollectionItemName(Ixvotix.SignalLab.Native.Call.TLPGPPenCollectionItem.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPPenCollectionItem", "Ixvotix.SignalLab.GPPenCollectionItem");
        return p;
    }
    internal unsafe static int GetGPPenCollectionItemFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPPenCollection.TLPCompRegisterClass__* RegisterGPPenCollectionName(Ixvotix.SignalLab.Native.Call.TLPGPPenCollection.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPPenCollection", "Ixvotix.SignalLab.GPPenCollection");
        return p;
    }
    internal unsafe static int GetGPPenCollectionFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPOptionalPen.TLPCompRegisterClass__* RegisterGPOptionalPenName(Ixvotix.SignalLab.Native.Call.TLPGPOptionalPen.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPOptionalPen", "Ixvotix.SignalLab.GPOptionalPen");
        return p;
    }
    /// <summary>
    /// Tries the OptionalPen lookup and then the GPPen lookup. It is itself the fallback for
    /// GetGPOptionalMultiPenFunction.
    /// </summary>
    internal unsafe static int GetGPOptionalPenFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPPenFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPOptionalMultiPen.TLPCompRegisterClass__* RegisterGPOptionalMultiPenName(Ixvotix.SignalLab.Native.Call.TLPGPOptionalMultiPen.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPOptionalMultiPen", "Ixvotix.SignalLab.GPOptionalMultiPen");
        return p;
    }
    /// <summary>
    /// The longest pen chain: MultiPen, then OptionalPen, then GPPen. An unknown name costs three
    /// VCL_GetFunction calls before 0 is returned, and the first nonzero value stops the walk.
    /// </summary>
    internal unsafe static int GetGPOptionalMultiPenFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPOptionalPenFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPBasicFont.TLPCompRegisterClass__* RegisterGPBasicFontName(Ixvotix.SignalLab.Native.Call.TLPGPBasicFont.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPBasicFont", "Ixvotix.SignalLab.GPBasicFont");
        return p;
    }
    /// <summary>
    /// Ends every font chain in this file. It has no fallback, so 0 here becomes 0 for all font
    /// lookups that reach it.
    /// </summary>
    internal unsafe static int GetGPBasicFontFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPSimpleBrushFont.TLPCompRegisterClass__* RegisterGPSimpleBrushFontName(Ixvotix.SignalLab.Native.Call.TLPGPSimpleBrushFont.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPSimpleBrushFont", "Ixvotix.SignalLab.GPSimpleBrushFont");
        return p;
    }
    /// <summary>
    /// Tries the SimpleBrushFont lookup and then GetGPBasicFontFunction. Both
    /// GetGPSimpleFontFunction and GetGPBrushFontFunction defer here.
    /// </summary>
    internal unsafe static int GetGPSimpleBrushFontFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPBasicFontFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPSimpleFont.TLPCompRegisterClass__* RegisterGPSimpleFontName(Ixvotix.SignalLab.Native.Call.TLPGPSimpleFont.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPSimpleFont", "Ixvotix.SignalLab.GPSimpleFont");
        return p;
    }
    /// <summary>
    /// Walks SimpleFont, then SimpleBrushFont, then BasicFont, making up to three lookups.
    /// </summary>
    internal unsafe static int GetGPSimpleFontFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPSimpleBrushFontFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPBrushFont.TLPCompRegisterClass__* RegisterGPBrushFontName(Ixvotix.SignalLab.Native.Call.TLPGPBrushFont.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPBrushFont", "Ixvotix.SignalLab.GPBrushFont");
        return p;
    }
    /// <summary>
    /// Skips the SimpleFont lookup: after its own lookup it goes straight to SimpleBrushFont and
    /// then BasicFont.
    /// </summary>
    internal unsafe static int GetGPBrushFontFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPSimpleBrushFontFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPFont.TLPCompRegisterClass__* RegisterGPFontName(Ixvotix.SignalLab.Native.Call.TLPGPFont.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPFont", "Ixvotix.SignalLab.GPFont");
        return p;
    }
    /// <summary>
    /// The deepest font chain: GPFont, SimpleFont, SimpleBrushFont, then BasicFont. Up to four
    /// VCL_GetFunction calls are made, and the first nonzero value returns immediately.
    /// </summary>
    internal unsafe static int GetGPFontFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPSimpleFontFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPOptionalText.TLPCompRegisterClass__* RegisterGPOptionalTextName(Ixvotix.SignalLab.Native.Call.TLPGPOptionalText.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPOptionalText", "Ixvotix.SignalLab.GPOptionalText");
        return p;
    }
    internal unsafe static int GetGPOptionalTextFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPColorItem.TLPCompRegisterClass__* RegisterGPColorItemName(Ixvotix.SignalLab.Native.Call.TLPGPColorItem.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPColorItem", "Ixvotix.SignalLab.GPColorItem");
        return p;
    }
    internal unsafe static int GetGPColorItemFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPBasicColorItems.TLPCompRegisterClass__* RegisterGPBasicColorItemsName(Ixvotix.SignalLab.Native.Call.TLPGPBasicColorItems.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPBasicColorItems", "Ixvotix.SignalLab.GPBasicColorItems");
        return p;
    }
    /// <summary>
    /// Has no fallback. GetGPColorItemsFunction reaches this lookup when its own lookup gives 0.
    /// </summary>
    internal unsafe static int GetGPBasicColorItemsFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPGPColorItems.TLPCompRegisterClass__* RegisterGPColorItemsName(Ixvotix.SignalLab.Native.Call.TLPGPColorItems.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPGPColorItems", "Ixvotix.SignalLab.GPColorItems");
        return p;
    }
    /// <summary>
    /// Tries the ColorItems lookup and then the BasicColorItems lookup. GetGPColorItemFunction is a
    /// separate lookup and is not part of this chain.
    /// </summary>
    internal unsafe static int GetGPColorItemsFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetGPBasicColorItemsFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPControlProperty.TLPCompRegisterClass__* RegisterControlPropertyName(Ixvotix.SignalLab.Native.Call.TLPControlProperty.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPControlProperty", "Ixvotix.SignalLab.ControlProperty");
        return p;
    }
    internal unsafe static int GetControlPropertyFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TLPTransparentControl.TLPCompRegisterClass__* RegisterTransparentControlName(Ixvotix.SignalLab.Native.Call.TLPTransparentControl.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TLPTransparentControl", "Ixvotix.SignalLab.TransparentControl");
        return p;
    }
    /// <summary>
    /// Falls back to the ControlDrawLayer lookup, which in turn falls back to cfw. That gives up to
    /// two VCL_GetFunction calls before cfw decides.
    /// </summary>
    internal unsafe static int GetTransparentControlFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetControlDrawLayerFunction(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TSLBasicGenericComplex.TLPCompRegisterClass__* RegisterBasicGenericComplexName(Ixvotix.SignalLab.Native.Call.TSLBasicGenericComplex.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TSLBasicGenericComplex", "Ixvotix.SignalLab.BasicGenericComplex");
        return p;
    }
    /// <summary>
    /// Falls back to cdy when the direct lookup gives 0. GetBasicStartGenericComplexFunction
    /// reaches this method as its fallback.
    /// </summary>
    internal unsafe static int GetBasicGenericComplexFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = cdy(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TSLBasicStartGenericComplex.TLPCompRegisterClass__* RegisterBasicStartGenericComplexName(Ixvotix.SignalLab.Native.Call.TSLBasicStartGenericComplex.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TSLBasicStartGenericComplex", "Ixvotix.SignalLab.BasicStartGenericComplex");
        return p;
    }
    internal unsafe static int GetBasicStartGenericComplexFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            // Only runs after the StartGenericComplex lookup gave 0. The name then passes through
            // the GenericComplex lookup and possibly cdy.
            result = GetBasicGenericComplexFunction(function_name);
        }
        return result;
    }
    /// <summary>
    /// Frees the GCHandle held at the start of p and, depending on bElementFlags, passes p to
    /// delete. The original pointer value is returned in both cases.
    /// </summary>
    internal unsafe static void* DestroyEventHandlerCallback(Ixvotix.SignalLab.Native.SLBasicGenericComplex._CALLBACK_EventHandler_* p, uint bElementFlags)
    {
        // The root is freed before the optional delete, so that happens whether or not bit 0 of
        // bElementFlags is set.
        FreeEventHandlerRoot((om*)p);
        // Only bit 0 of bElementFlags triggers deletion. With flags 0 the root is freed
        // but its storage stays with the caller. With flags 1 the storage is released as well.
        if ((bElementFlags & 1u) != 0u)
        {
            delete(p);
        }
        // The cast only changes the pointer type. The returned value is the same p the caller
        // passed, whether or not delete ran.
        void* result = (void*)p;
        return result;
    }
    internal unsafe static void InvokeEventHandlerCallback(Ixvotix.SignalLab.Native.SLBasicGenericComplex._CALLBACK_EventHandler_* p, int P1)
    {
        // Reads the handle stored at the start of p, casts its target and calls Delegate with P1.
        // It must only run while the slot holds a live handle. After FreeEventHandlerRoot has
        // zeroed the slot, GCHandle.FromIntPtr receives zero and throws InvalidOperationException.
        GetEventHandlerTarget((om*)p).Delegate(P1);
    }
    /// <summary>
    /// Mirrors DestroyEventHandlerCallback for the StartNotify slot. It uses FreeStartNotifyRoot,
    /// so the handle is released before any delete and the original p is returned.
    /// </summary>
    internal unsafe static void* DestroyStartNotifyCallback(Ixvotix.SignalLab.Native.SLBasicGenericComplex._CALLBACK_StartNotify_* p, uint bElementFlags)
    {
        // The root is freed before the optional delete. Bit 0 of bElementFlags alone decides whether the
        // storage is released.
        FreeStartNotifyRoot((oo*)p);
        if ((bElementFlags & 1u) != 0u)
        {
            delete(p);
        }
        void* result = (void*)p;
        return result;
    }
    /// <summary>
    /// Forwards both arguments to Delegate in the same order. It has the same precondition as the
    /// EventHandler invoke: the slot at the start of p must still hold a handle that has not been
    /// freed.
    /// </summary>
    internal unsafe static void InvokeStartNotifyCallback(Ixvotix.SignalLab.Native.SLBasicGenericComplex._CALLBACK_StartNotify_* p, int P1, double P2)
    {
        GetStartNotifyTarget((oo*)p).Delegate(P1, P2);
    }
    /// <summary>
    /// GCHandle.Alloc without a type makes a Normal handle, which keeps handler alive until
    /// FreeEventHandlerRoot runs. Any earlier value in the slot is overwritten without being freed,
    /// so the slot must be empty or already freed before this call.
    /// </summary>
    internal unsafe static om* CreateEventHandlerRoot(om* p, Ixvotix.SignalLab.Native.SLBasicGenericComplex._EventHandlerBase_ handler)
    {
        // The handle value is written as a 32-bit int at offset 0 of p. Every Get and Free method
        // in this file reads back from that same offset.
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(handler));
        *(int*)p = (int)intPtr.ToPointer();
        return p;
    }
    /// <summary>
    /// Copies a root: it allocates a second handle to the same target object that param2's handle
    /// refers to. p and param2 then each own a handle and each must be freed once. Example: freeing
    /// param2 afterwards leaves p's handle, and so the handler, still reachable.
    /// </summary>
    [SpecialName]
    internal unsafe static om* CreateEventHandlerRoot(om* p, om* param2)
    {
        // param2's slot must hold a live handle; a zeroed slot makes GCHandle.FromIntPtr throw
        // before anything is written to p.
        IntPtr value = new IntPtr(*(int*)param2);
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(value).Target));
        *(int*)p = (int)intPtr.ToPointer();
        return p;
    }
    [DebuggerStepThrough]
    internal unsafe static void FreeEventHandlerRoot(om* p)
    {
        // Reads the stored handle before clearing the slot. Clearing first would leave no way to
        // free the handle.
        IntPtr value = new IntPtr(*(int*)p);
        // Free releases only the handle; the target becomes collectable once nothing else
        // references it. A second call on the same p reads the zero written below, and
        // GCHandle.FromIntPtr throws InvalidOperationException.
        GCHandle.FromIntPtr(value).Free();
        *(int*)p = 0;
    }
    /// <summary>
    /// Returns the object the handle keeps alive, not a copy. A target of another type makes the
    /// cast throw InvalidCastException. A null target is returned as null, so a later Delegate call
    /// through InvokeEventHandlerCallback would throw NullReferenceException.
    /// </summary>
    internal unsafe static Ixvotix.SignalLab.Native.SLBasicGenericComplex._EventHandlerBase_ GetEventHandlerTarget(om* p)
    {
        Ixvotix.SignalLab.Native.SLBasicGenericComplex._EventHandlerBase_ result;
        IntPtr value = new IntPtr(*(int*)p);
        result = (Ixvotix.SignalLab.Native.SLBasicGenericComplex._EventHandlerBase_)GCHandle.FromIntPtr(value).Target;
        return result;
    }
    /// <summary>
    /// Allocates a real handle whose target is null, so the slot becomes nonzero even though it
    /// refers to no object. The handle still exists and needs a matching Free.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static fg* CreateEmptyRoot(fg* p)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)p = (int)intPtr.ToPointer();
        return p;
    }
    /// <summary>
    /// Same storage scheme as CreateEventHandlerRoot, for StartNotify handlers.
    /// DestroyStartNotifyCallback releases the handle, through FreeStartNotifyRoot.
    /// </summary>
    internal unsafe static oo* CreateStartNotifyRoot(oo* p, Ixvotix.SignalLab.Native.SLBasicGenericComplex._StartNotifyBase_ handler)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(handler));
        *(int*)p = (int)intPtr.ToPointer();
        return p;
    }
    [SpecialName]
    internal unsafe static oo* CreateStartNotifyRoot(oo* p, oo* param2)
    {
        // Reads param2's handle, then allocates a new handle to the same target for p. The two
        // slots end up independent, and each needs its own Free.
        IntPtr value = new IntPtr(*(int*)param2);
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(value).Target));
        *(int*)p = (int)intPtr.ToPointer();
        return p;
    }
    [DebuggerStepThrough]
    internal unsafe static void FreeStartNotifyRoot(oo* p)
    {
        // The value is read before the slot is zeroed. Freeing a slot that is already zero throws
        // in GCHandle.FromIntPtr.
        IntPtr value = new IntPtr(*(int*)p);
        GCHandle.FromIntPtr(value).Free();
        *(int*)p = 0;
    }
    /// <summary>
    /// Returns the live target object without removing or changing the handle.
    /// InvokeStartNotifyCallback calls this method on every invocation.
    /// </summary>
    internal unsafe static Ixvotix.SignalLab.Native.SLBasicGenericComplex._StartNotifyBase_ GetStartNotifyTarget(oo* p)
    {
        Ixvotix.SignalLab.Native.SLBasicGenericComplex._StartNotifyBase_ result;
        IntPtr value = new IntPtr(*(int*)p);
        result = (Ixvotix.SignalLab.Native.SLBasicGenericComplex._StartNotifyBase_)GCHandle.FromIntPtr(value).Target;
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TSLBasicGenericFilter.TLPCompRegisterClass__* RegisterBasicGenericFilterName(Ixvotix.SignalLab.Native.Call.TSLBasicGenericFilter.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TSLBasicGenericFilter", "Ixvotix.SignalLab.BasicGenericFilter");
        return p;
    }
    /// <summary>
    /// Falls back to cee when the direct lookup gives 0. GetBasicStartGenericFilterFunction defers
    /// here.
    /// </summary>
    internal unsafe static int GetBasicGenericFilterFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = cee(function_name);
        }
        return result;
    }
    internal unsafe static Ixvotix.SignalLab.Native.Call.TSLBasicStartGenericFilter.TLPCompRegisterClass__* RegisterBasicStartGenericFilterName(Ixvotix.SignalLab.Native.Call.TSLBasicStartGenericFilter.TLPCompRegisterClass__* p)
    {
        Access.RegisterVclName("TSLBasicStartGenericFilter", "Ixvotix.SignalLab.BasicStartGenericFilter");
        return p;
    }
    /// <summary>
    /// Tries the StartGenericFilter lookup, then the GenericFilter lookup, then cee. The first
    /// nonzero value wins, and the final result for an unknown name is whatever cee returns.
    /// </summary>
    internal unsafe static int GetBasicStartGenericFilterFunction(sbyte* function_name)
    {
        int result;
        int num = VCL_GetFunction(bhk(), function_name);
        if (num != 0)
        {
            result = num;
        }
        else
        {
            result = GetBasicGenericFilterFunction(function_name);
        }
        return result;
    }
}
