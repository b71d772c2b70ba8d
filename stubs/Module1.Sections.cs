// Stand-in for the native host: structural sections (construction from dimensions, destruction)
// and the one generic destructor of the plain referenceable objects.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A native section: the referenceable header, then the dimensions it was made from, in the order
/// given, and its own copy of the analysis params (null when none were given). 120 bytes.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 120)]
internal unsafe struct StructuralSection
{
	internal ReferenceControlBlock* block;
	internal int dimensionCount;
	internal fixed double dimensions[12];
	internal StructuralSectionAnalysisParams* analysisParams;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionRectangular { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionRound { private long data; }

internal static unsafe partial class Module1
{
	internal static StructuralSectionGeneralI* StructuralSectionGeneralI_Create___double_double_double_double_double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(double width, double height, double flangeThickness, double flangeThicknessLocation, double flangeFillet, double flangeToeOfFillet, double slopedFlangeAngle, double webThickness, double webFillet, double webToeOfFillet, double centroidHorizontal, double centroidVertical, global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionAnalysisParamsProxy? analysisParams)
	{
		return (StructuralSectionGeneralI*)CreateStructuralSection(analysisParams, width, height, flangeThickness, flangeThicknessLocation, flangeFillet, flangeToeOfFillet, slopedFlangeAngle, webThickness, webFillet, webToeOfFillet, centroidHorizontal, centroidVertical);
	}

	internal static StructuralSectionGeneralU* StructuralSectionGeneralU_Create___double_double_double_double_double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(double width, double height, double flangeThickness, double flangeThicknessLocation, double flangeFillet, double flangeToeOfFillet, double slopedFlangeAngle, double webThickness, double webFillet, double webToeOfFillet, double centroidHorizontal, double centroidVertical, global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionAnalysisParamsProxy? analysisParams)
	{
		return (StructuralSectionGeneralU*)CreateStructuralSection(analysisParams, width, height, flangeThickness, flangeThicknessLocation, flangeFillet, flangeToeOfFillet, slopedFlangeAngle, webThickness, webFillet, webToeOfFillet, centroidHorizontal, centroidVertical);
	}

	internal static StructuralSectionGeneralC* StructuralSectionGeneralC_Create___double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double lipLength, double centroidHorizontal, double centroidVertical, global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionAnalysisParamsProxy? analysisParams)
	{
		return (StructuralSectionGeneralC*)CreateStructuralSection(analysisParams, width, height, wallNominalThickness, wallDesignThickness, innerFillet, lipLength, centroidHorizontal, centroidVertical);
	}

	internal static StructuralSectionGeneralCEx* StructuralSectionGeneralCEx_Create___double_double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double lipLength, double foldLength, double centroidHorizontal, double centroidVertical, global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionAnalysisParamsProxy? analysisParams)
	{
		return (StructuralSectionGeneralCEx*)CreateStructuralSection(analysisParams, width, height, wallNominalThickness, wallDesignThickness, innerFillet, lipLength, foldLength, centroidHorizontal, centroidVertical);
	}

	internal static StructuralSectionGeneralLZ* StructuralSectionGeneralLZ_Create___double_double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double bottomFlangeLength, double lipLength, double centroidHorizontal, double centroidVertical, global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionAnalysisParamsProxy? analysisParams)
	{
		return (StructuralSectionGeneralLZ*)CreateStructuralSection(analysisParams, width, height, wallNominalThickness, wallDesignThickness, innerFillet, bottomFlangeLength, lipLength, centroidHorizontal, centroidVertical);
	}

	/// <summary>
	/// The params are read before anything is allocated, so a disposed params proxy throws without
	/// leaking a section. The section copies them: the copy gets its own referenceable header.
	/// </summary>
	private static StructuralSection* CreateStructuralSection(global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionAnalysisParamsProxy? analysisParams, params ReadOnlySpan<double> dimensions)
	{
		StructuralSectionAnalysisParams* nativeParams = null;
		ConvertStructuralSectionAnalysisParamsToNative(analysisParams, &nativeParams, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNull, "analysisParams"));
		StructuralSection* section = (StructuralSection*)@new((ulong)sizeof(StructuralSection));
		section->dimensionCount = dimensions.Length;
		dimensions.CopyTo(new Span<double>(section->dimensions, 12));
		if (nativeParams != null)
		{
			section->analysisParams = (StructuralSectionAnalysisParams*)@new((ulong)sizeof(StructuralSectionAnalysisParams));
		}
		return section;
	}

	/// <summary>
	/// The section's destructor: marks it dead and destroys and frees its params copy; the caller
	/// frees the section's own 120 bytes.
	/// </summary>
	internal static void StructuralSection_destroy(StructuralSection* section)
	{
		DestroyReferenceable(section);
		if (section->analysisParams != null)
		{
			DestructorHelper(section->analysisParams);
			delete(section->analysisParams, (ulong)sizeof(StructuralSectionAnalysisParams));
			section->analysisParams = null;
		}
	}

	/// <summary>
	/// The destructor of the native objects that own nothing beyond their header (element
	/// definition data, sections service data, analysis params): marks the object dead.
	/// </summary>
	internal static void DestructorHelper<T>(T* obj) where T : unmanaged
	{
		DestroyReferenceable(obj);
	}
}
