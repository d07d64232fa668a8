namespace Ixvotix.SignalLab
{
	/// <summary>
	/// The native buffer record a managed buffer wraps: the shared sample store it points at, the
	/// size of one element, and whether the managed object owns the record.
	/// </summary>
	public unsafe struct TSLVCSimpleGenericBuffer
	{
		public TSLUniVCBufferProxy* FProxy;
		public uint ElementSize;
		public int Owned;
	}

	// Each kind of buffer has its own record type; all of them are the generic record.
	public struct TSLVCSimpleRealBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLExposedRealBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLVCSimpleBlockBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLExposedBlockBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLVCSimpleIntegerBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLExposedIntegerBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLVCSimpleComplexBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLExposedComplexBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLVCSimpleRealMatrixBuffer { public TSLVCSimpleGenericBuffer Generic; }
	public struct TSLExposedRealMatrix { public TSLVCSimpleGenericBuffer Generic; }

	/// <summary>Which samples Threshold replaces by the threshold value.</summary>
	public enum TSLThresholdType { ttLessThan, ttGreaterThan }

	/// <summary>The norm Norm computes of the difference of two buffers.</summary>
	public enum TSLNormType { ntInf, ntL1, ntL2 }

	/// <summary>How AutoCorr scales the sum at each lag.</summary>
	public enum TSLAutoCorrType { acNone, acBiased, acUnBiased }
}
