/*
 * Holds the sample logic of the real, integer, block and matrix buffers, and the generic helpers
 * the complex buffers use, on one storage model. A record points at a store in unmanaged memory
 * that carries a reference count, a size, the element size, a column count for matrices and data
 * that NewStore zeroes. Records share a store by counting, and ReleaseStore frees it when the last
 * share goes. Readers take the data pointer directly through Items, while changes go through
 * Modify, Store or Resize, so the record first holds a store no other record sees. The operations
 * themselves are thin lambdas passed to Apply, Combine, Dot and Correlate.
 */
using System;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;

/// <summary>
/// The buffer logic of the library. A buffer record points at a shared sample store held in
/// native memory; the store counts the records that share it, and a record that is about to
/// change the samples first takes a store of its own (copy-on-write, Unique).
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// pow is bound from the C math library by its Linux shared-object name, with the cdecl calling
	/// convention.
	/// </summary>
	[DllImport("libm.so.6", EntryPoint = "pow", CallingConvention = CallingConvention.Cdecl)]
	public static extern double pow(double x, double y);

	#region Storage
	/// <summary>A new, empty buffer record for elements of the given size.</summary>
	internal static unsafe TSLVCSimpleGenericBuffer* NewGenericBuffer(uint elementSize)
	{
		// The record starts with no store and Owned 0; Items, Unique and Resize read FProxy
		// without a null check, so a store must be attached, by Create or by setting FProxy,
		// before any sample is touched.
		TSLVCSimpleGenericBuffer* buffer = (TSLVCSimpleGenericBuffer*)Marshal.AllocHGlobal(sizeof(TSLVCSimpleGenericBuffer));
		buffer->FProxy = null;
		buffer->ElementSize = elementSize;
		buffer->Owned = 0;
		return buffer;
	}

	private static unsafe TSLUniVCBufferProxy* NewStore(uint size, uint elementSize)
	{
		TSLUniVCBufferProxy* store = (TSLUniVCBufferProxy*)Marshal.AllocHGlobal(sizeof(TSLUniVCBufferProxy));
		// bytes is the full sample size: 3 doubles give 24. At least one byte is allocated so an
		// empty store still has a Data pointer to free, the loop zeroes every sample, and Cols 0
		// marks a plain, non-matrix store.
		uint bytes = size * elementSize;
		store->RefCount = 1;
		store->Size = size;
		store->ElementSize = elementSize;
		store->Cols = 0;
		store->Data = (void*)Marshal.AllocHGlobal((int)Math.Max(1u, bytes));
		for (uint i = 0; i < bytes; i++)
			((byte*)store->Data)[i] = 0;
		return store;
	}

	private static unsafe void ReleaseStore(TSLUniVCBufferProxy* store)
	{
		// A null store is ignored; otherwise one share is dropped, and the data and the store are
		// freed only when none is left, so a store shared by two records survives one release with
		// RefCount 1.
		if (store == null || --store->RefCount > 0)
			return;
		Marshal.FreeHGlobal((IntPtr)store->Data);
		Marshal.FreeHGlobal((IntPtr)store);
	}

	/// <summary>The managed buffer takes hold of its record; a record without samples gets an empty store.</summary>
	public static unsafe void TSLVCSimpleGenericBuffer__Create(TSLVCSimpleGenericBuffer* buffer)
	{
		// A store that is already attached is kept as it is; marking the record owned is what lets
		// Destroy free it later.
		if (buffer->FProxy == null)
			buffer->FProxy = NewStore(0, buffer->ElementSize);
		buffer->Owned = 1;
	}

	/// <summary>Releases the record's share of its store and the record itself, when the managed buffer owns it.</summary>
	public static unsafe void TSLVCSimpleGenericBuffer__Destroy(TSLVCSimpleGenericBuffer* buffer)
	{
		// A record with Owned 0 is left untouched, together with its share of the store.
		if (buffer == null || buffer->Owned == 0)
			return;
		ReleaseStore(buffer->FProxy);
		Marshal.FreeHGlobal((IntPtr)buffer);
	}

	public static unsafe void TSLVCSimpleGenericBuffer__RemoveOwnerShip(TSLVCSimpleGenericBuffer* buffer)
	{
		// Only the flag changes: the store count is not touched, so a later Destroy frees neither
		// the record nor its share.
		buffer->Owned = 0;
	}

	/// <summary>The record shares the other record's samples.</summary>
	public static unsafe void TSLVCSimpleGenericBuffer__Assign(TSLVCSimpleGenericBuffer* buffer, TSLVCSimpleGenericBuffer* other)
	{
		// Records that already share one store return at once. Otherwise the other store gains a
		// share before this record drops its old one, which is freed if that was the last share.
		// The other record must have a store; this one may have none.
		if (buffer->FProxy == other->FProxy)
			return;
		other->FProxy->RefCount++;
		ReleaseStore(buffer->FProxy);
		buffer->FProxy = other->FProxy;
	}

	public static unsafe uint TSLVCSimpleGenericBuffer__GetSize(TSLVCSimpleGenericBuffer* buffer)
	{
		// A null record, or one without a store, counts as empty.
		return buffer == null || buffer->FProxy == null ? 0 : buffer->FProxy->Size;
	}

	/// <summary>Gives the record a store that no other record shares, keeping the samples when asked to.</summary>
	public static unsafe void TSLVCSimpleGenericBuffer__Unique(TSLVCSimpleGenericBuffer* buffer, bool saveOldData)
	{
		TSLUniVCBufferProxy* store = buffer->FProxy;
		// A store with a single share already belongs to this record, so nothing is copied. With
		// two records sharing, this one gets a new zeroed store of the same size and column count,
		// the samples are copied only when saveOldData is set, and the old store drops to one
		// share.
		if (store->RefCount <= 1)
			return;
		TSLUniVCBufferProxy* own = NewStore(store->Size, buffer->ElementSize);
		own->Cols = store->Cols;
		if (saveOldData)
			Buffer.MemoryCopy(store->Data, own->Data, store->Size * buffer->ElementSize, store->Size * buffer->ElementSize);
		ReleaseStore(store);
		buffer->FProxy = own;
	}

	/// <summary>Sets the number of elements; the samples that fit are kept, new ones are zero.</summary>
	public static unsafe void TSLVCSimpleGenericBuffer__Resize(TSLVCSimpleGenericBuffer* buffer, uint size)
	{
		TSLUniVCBufferProxy* store = buffer->FProxy;
		if (store->Size == size)
			return;
		// An unchanged size keeps the store. Any other size builds a new store even when this
		// record was its only holder, copies the bytes of the samples that fit and leaves the rest
		// zero: 3 doubles resized to 5 copy 24 bytes, and resized to 2 copy 16. The new store's
		// Cols is 0, as NewStore sets it, and other records sharing the old store keep it.
		TSLUniVCBufferProxy* resized = NewStore(size, buffer->ElementSize);
		uint kept = Math.Min(size, store->Size) * buffer->ElementSize;
		Buffer.MemoryCopy(store->Data, resized->Data, kept, kept);
		ReleaseStore(store);
		buffer->FProxy = resized;
	}
	#endregion Storage

	#region Element helpers
	internal static unsafe T* Items<T>(void* buffer) where T : unmanaged
	{
		// The pointer goes straight into the shared store with no copy-on-write, so it is for
		// reading; a write through it would show in every record sharing the store.
		return (T*)((TSLVCSimpleGenericBuffer*)buffer)->FProxy->Data;
	}

	internal static unsafe int Count(void* buffer)
	{
		return (int)TSLVCSimpleGenericBuffer__GetSize((TSLVCSimpleGenericBuffer*)buffer);
	}

	/// <summary>The samples of a buffer about to be changed in place.</summary>
	internal static unsafe T* Modify<T>(void* buffer) where T : unmanaged
	{
		// Unique runs before the pointer is taken because it may swap the store; a pointer taken
		// first would point into the old, still-shared data.
		TSLVCSimpleGenericBuffer__Unique((TSLVCSimpleGenericBuffer*)buffer, true);
		return Items<T>(buffer);
	}

	/// <summary>Replaces the samples of a buffer by the values given.</summary>
	internal static unsafe void Store<T>(void* buffer, T[] values) where T : unmanaged
	{
		// Resize fixes the size, and Unique then covers an unchanged size with a shared store; it
		// skips the copy because every sample is overwritten next.
		TSLVCSimpleGenericBuffer__Resize((TSLVCSimpleGenericBuffer*)buffer, (uint)values.Length);
		TSLVCSimpleGenericBuffer__Unique((TSLVCSimpleGenericBuffer*)buffer, false);
		T* items = Items<T>(buffer);
		for (int i = 0; i < values.Length; i++)
			items[i] = values[i];
	}

	internal static unsafe T[] ToArray<T>(void* buffer) where T : unmanaged
	{
		// The array is a copy, so later changes to the buffer do not reach it.
		T[] values = new T[Count(buffer)];
		T* items = Items<T>(buffer);
		for (int i = 0; i < values.Length; i++)
			values[i] = items[i];
		return values;
	}

	/// <summary>buffer[i] = f(buffer[i]).</summary>
	internal static unsafe void Apply<T>(void* buffer, Func<T, T> f) where T : unmanaged
	{
		int count = Count(buffer);
		T* items = Modify<T>(buffer);
		for (int i = 0; i < count; i++)
			items[i] = f(items[i]);
	}

	/// <summary>dst[i] = f(src[i]); dst takes the size of src.</summary>
	internal static unsafe void Apply<T>(void* dst, void* src, Func<T, T> f) where T : unmanaged
	{
		// dst is resized to src and made unique, and only after that is src's pointer read, so
		// when dst and src are the same record the pointer is to the store Modify left.
		int count = Count(src);
		TSLVCSimpleGenericBuffer__Resize((TSLVCSimpleGenericBuffer*)dst, (uint)count);
		T* items = Modify<T>(dst);
		T* source = Items<T>(src);
		for (int i = 0; i < count; i++)
			items[i] = f(source[i]);
	}

	/// <summary>dst[i] = f(dst[i], src[i]) over the elements both buffers have.</summary>
	internal static unsafe void Combine<T>(void* dst, void* src, Func<T, T, T> f) where T : unmanaged
	{
		// Example: a dst with 5 samples and a src with 3 combine the first 3; the last 2 of dst
		// are unchanged and dst keeps its size.
		int count = Math.Min(Count(dst), Count(src));
		T* items = Modify<T>(dst);
		T* source = Items<T>(src);
		for (int i = 0; i < count; i++)
			items[i] = f(items[i], source[i]);
	}

	/// <summary>The sum of a[i] * b[i] over the elements both buffers have.</summary>
	internal static unsafe T Dot<T>(void* a, void* b, Func<T, T, T> add, Func<T, T, T> multiply) where T : unmanaged
	{
		T* x = Items<T>(a);
		T* y = Items<T>(b);
		// The sum starts from default(T), 0 or 0+0i, so buffers with no common elements give zero;
		// the loop walks down from the last common index.
		T sum = default(T);
		for (int i = Math.Min(Count(a), Count(b)) - 1; i >= 0; i--)
			sum = add(sum, multiply(x[i], y[i]));
		return sum;
	}

	/// <summary>
	/// r[k] = sum of product(src1[i], src2[i + loLag + k]), for as many lags as src1 has elements;
	/// then divided by N (biased) or N - k (unbiased), as an autocorrelation's type asks.
	/// </summary>
	internal static unsafe void Correlate<T>(void* buffer, void* src1, void* src2, int loLag, TSLAutoCorrType type, Func<T, T, T> product, Func<T, T, T> add, Func<T, double, T> divide) where T : unmanaged
	{
		T[] x = ToArray<T>(src1), y = ToArray<T>(src2);
		// There are as many lags as src1 has elements, and an index j outside src2, including a
		// negative one from a negative loLag, adds nothing.
		T[] r = new T[x.Length];
		for (int k = 0; k < r.Length; k++)
		{
			for (int i = 0; i < x.Length; i++)
			{
				int j = i + loLag + k;
				if (j >= 0 && j < y.Length)
					r[k] = add(r[k], product(x[i], y[j]));
			}
			// Worked for an autocorrelation of [1, 2]: r[0] = 1*1 + 2*2 = 5 and r[1] = 1*2 = 2.
			// Biased divides both by 2, giving 2.5 and 1; unbiased divides by 2 and by 1, giving
			// 2.5 and 2. N - k is at least 1 because k stays below N.
			if (type == TSLAutoCorrType.acBiased)
				r[k] = divide(r[k], x.Length);
			else if (type == TSLAutoCorrType.acUnBiased)
				r[k] = divide(r[k], x.Length - k);
		}
		Store(buffer, r);
	}
	#endregion Element helpers

	#region Block buffers
	public static unsafe void bbr(TSLVCSimpleBlockBuffer* buffer, byte value)
	{
		// Every byte of the block is set to value; bbs below is this call with 0.
		Apply<byte>(buffer, x => value);
	}

	public static unsafe void bbs(TSLVCSimpleBlockBuffer* buffer)
	{
		bbr(buffer, 0);
	}
	#endregion Block buffers

	#region Real buffers
	public static unsafe void bea(TSLVCSimpleRealBuffer* buffer, int* outBuffer, bool round)
	{
		double* items = Items<double>(buffer);
		for (int i = Count(buffer) - 1; i >= 0; i--)
			outBuffer[i] = round ? (int)Math.Floor(0.5 + items[i]) : (int)items[i];
	}

	public static unsafe void beb(TSLVCSimpleRealBuffer* buffer, float* outBuffer)
	{
		double* items = Items<double>(buffer);
		// Each sample is narrowed to float; outBuffer must hold Count values.
		for (int i = Count(buffer) - 1; i >= 0; i--)
			outBuffer[i] = (float)items[i];
	}

	public static unsafe void bec(TSLVCSimpleRealBuffer* buffer, short* inBuffer)
	{
		// The buffer keeps its size and takes as many values from inBuffer as it has samples,
		// after the copy-on-write step; bed and bee do the same for int and float input.
		double* items = Modify<double>(buffer);
		for (int i = Count(buffer) - 1; i >= 0; i--)
			items[i] = inBuffer[i];
	}

	public static unsafe void bed(TSLVCSimpleRealBuffer* buffer, int* inBuffer)
	{
		double* items = Modify<double>(buffer);
		for (int i = Count(buffer) - 1; i >= 0; i--)
			items[i] = inBuffer[i];
	}

	public static unsafe void bee(TSLVCSimpleRealBuffer* buffer, float* inBuffer)
	{
		double* items = Modify<double>(buffer);
		for (int i = Count(buffer) - 1; i >= 0; i--)
			items[i] = inBuffer[i];
	}

	/// <summary>
	/// bef sets every sample, and beg to bej add, subtract, multiply or divide every sample by one
	/// value; a zero divisor gives infinity or NaN by IEEE rules.
	/// </summary>
	public static unsafe void bef(TSLVCSimpleRealBuffer* buffer, double value) { Apply<double>(buffer, x => value); }
	public static unsafe void beg(TSLVCSimpleRealBuffer* buffer, double value) { Apply<double>(buffer, x => x + value); }
	public static unsafe void beh(TSLVCSimpleRealBuffer* buffer, double value) { Apply<double>(buffer, x => x - value); }
	public static unsafe void bei(TSLVCSimpleRealBuffer* buffer, double value) { Apply<double>(buffer, x => x * value); }
	public static unsafe void bej(TSLVCSimpleRealBuffer* buffer, double value) { Apply<double>(buffer, x => x / value); }
	/// <summary>
	/// bek to ben combine elementwise over the common length, and beo zeroes the buffer.
	/// </summary>
	public static unsafe void bek(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Combine<double>(buffer, src, (x, y) => x + y); }
	public static unsafe void bel(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Combine<double>(buffer, src, (x, y) => x - y); }
	public static unsafe void bem(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Combine<double>(buffer, src, (x, y) => x * y); }
	public static unsafe void ben(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Combine<double>(buffer, src, (x, y) => x / y); }
	public static unsafe void beo(TSLVCSimpleRealBuffer* buffer) { bef(buffer, 0.0); }

	/// <summary>dst = (src - Offset) * Factor.</summary>
	public static unsafe void bep(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src, double offset, double factor)
	{
		// Example: offset 1 and factor 2 map 3 to 4; the target takes the source's size.
		Apply<double>(buffer, src, x => (x - offset) * factor);
	}

	public static unsafe double beq(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src)
	{
		return Dot<double>(buffer, src, (x, y) => x + y, (x, y) => x * y);
	}

	internal static Func<double, double> Threshold(double threshold, TSLThresholdType type)
	{
		// ttLessThan raises samples below the threshold to it; any other type caps samples above
		// it. With threshold 0, ttLessThan maps -3 to 0 and leaves 5.
		if (type == TSLThresholdType.ttLessThan)
			return x => x < threshold ? threshold : x;
		return x => x > threshold ? threshold : x;
	}

	public static unsafe void ber(TSLVCSimpleRealBuffer* buffer, double threshold, TSLThresholdType type) { Apply(buffer, Threshold(threshold, type)); }
	public static unsafe void bes(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src, double threshold, TSLThresholdType type) { Apply(buffer, src, Threshold(threshold, type)); }
	/// <summary>
	/// bet to bfc apply Abs, square, Sqrt, Exp and Log, either in place or from a source; Sqrt or
	/// Log of a negative sample gives NaN, and Log of 0 gives negative infinity.
	/// </summary>
	public static unsafe void bet(TSLVCSimpleRealBuffer* buffer) { Apply<double>(buffer, Math.Abs); }
	public static unsafe void beu(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Apply<double>(buffer, src, Math.Abs); }
	public static unsafe void bev(TSLVCSimpleRealBuffer* buffer) { Apply<double>(buffer, x => x * x); }
	public static unsafe void bew(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Apply<double>(buffer, src, x => x * x); }
	public static unsafe void bex(TSLVCSimpleRealBuffer* buffer) { Apply<double>(buffer, Math.Sqrt); }
	public static unsafe void bey(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Apply<double>(buffer, src, Math.Sqrt); }
	public static unsafe void bez(TSLVCSimpleRealBuffer* buffer) { Apply<double>(buffer, Math.Exp); }
	public static unsafe void bfa(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Apply<double>(buffer, src, Math.Exp); }
	public static unsafe void bfb(TSLVCSimpleRealBuffer* buffer) { Apply<double>(buffer, Math.Log); }
	public static unsafe void bfc(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src) { Apply<double>(buffer, src, Math.Log); }

	/// <summary>The index of the first smallest (sign 1) or largest (sign -1) sample, -1 when empty.</summary>
	private static unsafe int Extreme(TSLVCSimpleRealBuffer* buffer, int sign)
	{
		double* items = Items<double>(buffer);
		int found = -1;
		// Multiplying by the sign turns the search for the largest into a search for the smallest;
		// the strict comparison keeps the first of equal values, so [4, 1, 1] with sign 1 gives
		// index 1.
		for (int i = 0; i < Count(buffer); i++)
			if (found < 0 || sign * items[i] < sign * items[found])
				found = i;
		return found;
	}

	private static unsafe double ExtremeValue(TSLVCSimpleRealBuffer* buffer, int sign, int* index)
	{
		int found = Extreme(buffer, sign);
		if (index != null)
			*index = found;
		// An empty buffer returns 0 and, when an index pointer is given, writes -1 through it.
		return found < 0 ? 0.0 : Items<double>(buffer)[found];
	}

	/// <summary>
	/// bfd and bff give the minimum, bfe and bfg the maximum; bff and bfg also write the index.
	/// </summary>
	public static unsafe double bfd(TSLVCSimpleRealBuffer* buffer) { return ExtremeValue(buffer, 1, null); }
	public static unsafe double bfe(TSLVCSimpleRealBuffer* buffer) { return ExtremeValue(buffer, -1, null); }
	public static unsafe double bff(TSLVCSimpleRealBuffer* buffer, int* index) { return ExtremeValue(buffer, 1, index); }
	public static unsafe double bfg(TSLVCSimpleRealBuffer* buffer, int* index) { return ExtremeValue(buffer, -1, index); }

	public static unsafe double bfh(TSLVCSimpleRealBuffer* buffer)
	{
		int count = Count(buffer);
		double* items = Items<double>(buffer);
		double sum = 0.0;
		for (int i = 0; i < count; i++)
			sum += items[i];
		// An empty buffer has mean 0 instead of a division by zero.
		return count == 0 ? 0.0 : sum / count;
	}

	/// <summary>The standard deviation of the samples about their mean (divided by the count).</summary>
	public static unsafe double bfi(TSLVCSimpleRealBuffer* buffer)
	{
		int count = Count(buffer);
		double* items = Items<double>(buffer);
		// The sum is divided by the count, not count - 1: [1, 2.5, 4] has mean 2.5 and squared
		// deviations 2.25 + 0 + 2.25 = 4.5, giving sqrt(1.5), about 1.2247.
		double mean = bfh(buffer), sum = 0.0;
		for (int i = 0; i < count; i++)
			sum += (items[i] - mean) * (items[i] - mean);
		return count == 0 ? 0.0 : Math.Sqrt(sum / count);
	}

	/// <summary>The norm of the difference of the two buffers over the samples both have.</summary>
	public static unsafe double bfj(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src, TSLNormType type)
	{
		double* a = Items<double>(buffer);
		double* b = Items<double>(src);
		double norm = 0.0;
		for (int i = Math.Min(Count(buffer), Count(src)) - 1; i >= 0; i--)
		{
			// For a = [1, 2] and b = [4, 0] the differences are 3 and 2: ntInf gives 3, ntL1 gives
			// 5, and ntL2 sums the squares to 13 and returns its root, about 3.606.
			double d = Math.Abs(a[i] - b[i]);
			if (type == TSLNormType.ntInf)
				norm = Math.Max(norm, d);
			else
				norm += type == TSLNormType.ntL1 ? d : d * d;
		}
		return type == TSLNormType.ntL2 ? Math.Sqrt(norm) : norm;
	}

	/// <summary>The full convolution of src with h: Size(src) + Size(h) - 1 samples.</summary>
	public static unsafe void bfk(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src, TSLVCSimpleRealBuffer* h)
	{
		double[] x = ToArray<double>(src), k = ToArray<double>(h);
		// Either input empty gives an empty result; [1, 2] convolved with [1, 1] gives [1, 3, 2].
		double[] y = new double[x.Length == 0 || k.Length == 0 ? 0 : x.Length + k.Length - 1];
		for (int i = 0; i < x.Length; i++)
			for (int j = 0; j < k.Length; j++)
				y[i + j] += x[i] * k[j];
		Store(buffer, y);
	}

	/// <summary>r[k] = sum of src[i] * src[i + k], scaled by 1/N (biased) or 1/(N - k) (unbiased).</summary>
	public static unsafe void bfl(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src, TSLAutoCorrType type)
	{
		Correlate<double>(buffer, src, src, 0, type, (x, y) => x * y, (x, y) => x + y, (x, n) => x / n);
	}

	/// <summary>r[k] = sum of src1[i] * src2[i + LoLag + k], for as many lags as src1 has samples.</summary>
	public static unsafe void bfm(TSLVCSimpleRealBuffer* buffer, TSLVCSimpleRealBuffer* src1, TSLVCSimpleRealBuffer* src2, int loLag)
	{
		// loLag shifts where src2 is read: with loLag -1, r[0] pairs src1[i] with src2[i - 1], so
		// src1[0] finds no partner. acNone leaves the sums unscaled.
		Correlate<double>(buffer, src1, src2, loLag, TSLAutoCorrType.acNone, (x, y) => x * y, (x, y) => x + y, (x, n) => x / n);
	}
	#endregion Real buffers

	#region Integer buffers
	/// <summary>
	/// The integer operations follow C# int rules: a division by zero, whether by a buffer element
	/// or a scalar, throws DivideByZeroException, and RShift is arithmetic, so it keeps the sign.
	/// </summary>
	public static unsafe void TSLVCSimpleIntegerBuffer__Set(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => value); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Zero(TSLVCSimpleIntegerBuffer* buffer) { TSLVCSimpleIntegerBuffer__Set(buffer, 0); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Add(TSLVCSimpleIntegerBuffer* buffer, TSLVCSimpleIntegerBuffer* src) { Combine<int>(buffer, src, (x, y) => x + y); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Sub(TSLVCSimpleIntegerBuffer* buffer, TSLVCSimpleIntegerBuffer* src) { Combine<int>(buffer, src, (x, y) => x - y); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Mul(TSLVCSimpleIntegerBuffer* buffer, TSLVCSimpleIntegerBuffer* src) { Combine<int>(buffer, src, (x, y) => x * y); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Div(TSLVCSimpleIntegerBuffer* buffer, TSLVCSimpleIntegerBuffer* src) { Combine<int>(buffer, src, (x, y) => x / y); }
	public static unsafe void TSLVCSimpleIntegerBuffer__And(TSLVCSimpleIntegerBuffer* buffer, TSLVCSimpleIntegerBuffer* src) { Combine<int>(buffer, src, (x, y) => x & y); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Or(TSLVCSimpleIntegerBuffer* buffer, TSLVCSimpleIntegerBuffer* src) { Combine<int>(buffer, src, (x, y) => x | y); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Xor(TSLVCSimpleIntegerBuffer* buffer, TSLVCSimpleIntegerBuffer* src) { Combine<int>(buffer, src, (x, y) => x ^ y); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Add_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x + value); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Sub_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x - value); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Mul_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x * value); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Div_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x / value); }
	public static unsafe void TSLVCSimpleIntegerBuffer__And_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x & value); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Or_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x | value); }
	public static unsafe void TSLVCSimpleIntegerBuffer__Xor_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x ^ value); }
	/// <summary>
	/// The language masks the shift count to its low five bits, so a shift by 33 acts as a shift by
	/// 1.
	/// </summary>
	public static unsafe void TSLVCSimpleIntegerBuffer__LShift_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x << value); }
	public static unsafe void TSLVCSimpleIntegerBuffer__RShift_overload(TSLVCSimpleIntegerBuffer* buffer, int value) { Apply<int>(buffer, x => x >> value); }

	public static unsafe int TSLVCSimpleIntegerBuffer__Dot(TSLVCSimpleIntegerBuffer* buffer, TSLVCSimpleIntegerBuffer* src)
	{
		// Dot product of ints over the common length, 0 when either buffer is empty.
		return Dot<int>(buffer, src, (x, y) => x + y, (x, y) => x * y);
	}
	#endregion Integer buffers

	#region Real matrix buffers
	/// <summary>A matrix record: rows * cols zero samples, row after row, in a store that keeps cols.</summary>
	internal static unsafe TSLVCSimpleRealMatrixBuffer* NewRealMatrixBuffer(uint rows, uint cols)
	{
		// 8-byte samples in a store that carries Cols, on a record with Owned 0; 2 rows and 3 cols
		// give 6 zeroed samples, with cell (1, 2) at index 5.
		TSLVCSimpleGenericBuffer* buffer = NewGenericBuffer(8);
		buffer->FProxy = NewStore(rows * cols, 8);
		buffer->FProxy->Cols = cols;
		return (TSLVCSimpleRealMatrixBuffer*)buffer;
	}

	public static unsafe int TSLVCSimpleRealMatrixBuffer__GetCols(TSLVCSimpleRealMatrixBuffer* buffer)
	{
		return (int)((TSLVCSimpleGenericBuffer*)buffer)->FProxy->Cols;
	}

	public static unsafe int TSLVCSimpleRealMatrixBuffer__GetRows(TSLVCSimpleRealMatrixBuffer* buffer)
	{
		int cols = TSLVCSimpleRealMatrixBuffer__GetCols(buffer);
		// Rows are derived rather than stored: the sample count divided by Cols, or 0 when Cols is
		// 0, so 6 samples with 3 cols give 2 rows.
		return cols == 0 ? 0 : Count(buffer) / cols;
	}

	/// <summary>Every row of the matrix has its columns; a row outside it has none.</summary>
	public static unsafe int TSLVCSimpleRealMatrixBuffer__GetCols_overload(TSLVCSimpleRealMatrixBuffer* buffer, int row)
	{
		// Example: in a 2 x 3 matrix, rows 0 and 1 report 3 columns, and row 2 or -1 reports 0.
		return row >= 0 && row < TSLVCSimpleRealMatrixBuffer__GetRows(buffer) ? TSLVCSimpleRealMatrixBuffer__GetCols(buffer) : 0;
	}

	private static unsafe int Cell(TSLVCSimpleRealMatrixBuffer* buffer, uint row, uint col)
	{
		uint cols = (uint)TSLVCSimpleRealMatrixBuffer__GetCols(buffer);
		// Row and column are checked against the derived shape before the row-major index row *
		// cols + col is built; in a 2 x 3 matrix, (1, 2) maps to 5 and (2, 0) throws
		// IndexOutOfRangeException.
		if (row >= (uint)TSLVCSimpleRealMatrixBuffer__GetRows(buffer) || col >= cols)
			throw new IndexOutOfRangeException();
		return (int)(row * cols + col);
	}

	public static unsafe double TSLVCSimpleRealMatrixBuffer__GetItem(TSLVCSimpleRealMatrixBuffer* buffer, uint row, uint col)
	{
		return Items<double>(buffer)[Cell(buffer, row, col)];
	}

	public static unsafe void TSLVCSimpleRealMatrixBuffer__SetItem(TSLVCSimpleRealMatrixBuffer* buffer, uint row, uint col, double value)
	{
		// The cell index comes first, so a bad index throws before any copy-on-write; Unique keeps
		// the size and columns, so the index stays valid.
		int cell = Cell(buffer, row, col);
		Modify<double>(buffer)[cell] = value;
	}

	/// <summary>dst[r, c] = f(dst[r, c], src[r, c]) over the rows and columns both matrices have.</summary>
	private static unsafe void CombineCells(TSLVCSimpleRealMatrixBuffer* buffer, TSLVCSimpleRealMatrixBuffer* src, Func<double, double, double> f)
	{
		// Each matrix uses its own column count for offsets, so cells match by row and column, not
		// by flat index; a 2 x 3 target and a 2 x 2 source combine only columns 0 and 1 of each
		// row.
		int cols = TSLVCSimpleRealMatrixBuffer__GetCols(buffer), srcCols = TSLVCSimpleRealMatrixBuffer__GetCols(src);
		int rows = Math.Min(TSLVCSimpleRealMatrixBuffer__GetRows(buffer), TSLVCSimpleRealMatrixBuffer__GetRows(src));
		double* items = Modify<double>(buffer);
		double* source = Items<double>(src);
		for (int r = 0; r < rows; r++)
			for (int c = Math.Min(cols, srcCols) - 1; c >= 0; c--)
				items[r * cols + c] = f(items[r * cols + c], source[r * srcCols + c]);
	}

	public static unsafe void TSLVCSimpleRealMatrixBuffer__Add(TSLVCSimpleRealMatrixBuffer* buffer, TSLVCSimpleRealMatrixBuffer* src) { CombineCells(buffer, src, (x, y) => x + y); }
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Sub(TSLVCSimpleRealMatrixBuffer* buffer, TSLVCSimpleRealMatrixBuffer* src) { CombineCells(buffer, src, (x, y) => x - y); }
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Mul(TSLVCSimpleRealMatrixBuffer* buffer, TSLVCSimpleRealMatrixBuffer* src) { CombineCells(buffer, src, (x, y) => x * y); }
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Div(TSLVCSimpleRealMatrixBuffer* buffer, TSLVCSimpleRealMatrixBuffer* src) { CombineCells(buffer, src, (x, y) => x / y); }

	// The samples of a matrix are a real buffer's, so the operations on every sample are the real ones.
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Set(TSLVCSimpleRealMatrixBuffer* buffer, double value) { bef((TSLVCSimpleRealBuffer*)buffer, value); }
	/// <summary>
	/// These treat the matrix as its flat samples; Apply does not resize, so the shape and Cols
	/// stay as they were.
	/// </summary>
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Zero(TSLVCSimpleRealMatrixBuffer* buffer) { beo((TSLVCSimpleRealBuffer*)buffer); }
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Add_overload(TSLVCSimpleRealMatrixBuffer* buffer, double value) { beg((TSLVCSimpleRealBuffer*)buffer, value); }
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Sub_overload(TSLVCSimpleRealMatrixBuffer* buffer, double value) { beh((TSLVCSimpleRealBuffer*)buffer, value); }
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Mul_overload(TSLVCSimpleRealMatrixBuffer* buffer, double value) { bei((TSLVCSimpleRealBuffer*)buffer, value); }
	public static unsafe void TSLVCSimpleRealMatrixBuffer__Div_overload(TSLVCSimpleRealMatrixBuffer* buffer, double value) { bej((TSLVCSimpleRealBuffer*)buffer, value); }

	/// <summary>Equal when both have the same rows and columns and every sample is the same.</summary>
	public static unsafe bool TSLVCSimpleRealMatrixBuffer__IsEqual(TSLVCSimpleRealMatrixBuffer* buffer, TSLVCSimpleRealMatrixBuffer* other)
	{
		// The shape is compared first, then each sample exactly with !=, so a NaN sample makes the
		// matrices unequal even to a copy.
		if (TSLVCSimpleRealMatrixBuffer__GetRows(buffer) != TSLVCSimpleRealMatrixBuffer__GetRows(other) || TSLVCSimpleRealMatrixBuffer__GetCols(buffer) != TSLVCSimpleRealMatrixBuffer__GetCols(other))
			return false;
		double* a = Items<double>(buffer);
		double* b = Items<double>(other);
		for (int i = Count(buffer) - 1; i >= 0; i--)
			if (a[i] != b[i])
				return false;
		return true;
	}
	#endregion Real matrix buffers
}
