/*
 * Checks IntegerBuffer's operators, in-place methods, copies and index bounds against
 * hand-computed results. Every buffer comes from Ints, which sizes a buffer first and then fills
 * it through the indexer.
 */
using System;
using Ixvotix.SignalLab;
using Xunit;

public class IntegerBufferTests
{
	internal static IntegerBuffer Ints(params int[] values)
	{
		IntegerBuffer buffer = new IntegerBuffer();
		// Resize must come first, because the indexer throws IndexOutOfRangeException for any
		// index at or past the size.
		buffer.Resize(values.Length);
		for (int i = 0; i < values.Length; i++)
			buffer[i] = values[i];
		return buffer;
	}

	[Fact]
	public void OperatorsAndInPlaceOperationsCompute()
	{
		IntegerBuffer a = Ints(12, 7, -8), b = Ints(4, 2, 3);
		Assert.True(a + b == Ints(16, 9, -5) && a - b == Ints(8, 5, -11) && a * b == Ints(48, 14, -24));
		// Division and remainder truncate toward zero: -8 / 3 gives -2, and -8 % 3 gives -2, which
		// takes the dividend's sign.
		Assert.True(a / b == Ints(3, 3, -2) && a % b == Ints(0, 1, -2) && a / 2 == Ints(6, 3, -4));
		Assert.True((a & b) == Ints(4, 2, 0) && (a | 1) == Ints(13, 7, -7) && (a ^ b) == Ints(8, 5, -5));
		// The shifts are arithmetic, so 12 >> 4 gives 0 and -8 >> 3 gives -1.
		Assert.True(a << 1 == Ints(24, 14, -16) && a >> b == Ints(0, 1, -1) && 2 * a + 1 == Ints(25, 15, -15));
		Assert.True(a != b && a == Ints(12, 7, -8));
		IntegerBuffer none = null;
		Assert.True(a != null && none == null && null != a && !(null == a));
		Assert.Equal(48 + 14 - 24, a.Dot(b));
		IntegerBuffer c = new IntegerBuffer();
		c.Resize(3);
		c.Set(5);
		c.Xor(a);
		c.LShift(2);
		c.Subtract(1);
		// Traced: Set gives 5,5,5. Xor with 12,7,-8 gives 9,2,-3. Shifting left by 2 gives
		// 36,8,-12. Subtracting 1 gives 35,7,-13.
		Assert.True(c == Ints(35, 7, -13));
		c.Copy(b);
		Assert.True(c == b);
		c.Zero();
		Assert.True(c == 0);
	}

	[Fact]
	public void CopiesOperandOrderSizesAndIndexes()
	{
		IntegerBuffer a = Ints(1, 2, 3), copy = new IntegerBuffer(a);
		copy[0] = 9;
		copy.Add(1);
		Assert.True(a == Ints(1, 2, 3) && copy == Ints(10, 3, 4));
		Assert.True(5 - a == Ints(4, 3, 2) && 5 % Ints(3, 2, 5) == Ints(2, 1, 0));
		// A buffer copied onto itself keeps its samples, also while it shares them.
		IntegerBuffer twin = new IntegerBuffer(a);
		a.Copy(a);
		Assert.True(a == Ints(1, 2, 3) && twin == a);
		// An operand shorter than the target changes only the target's first samples.
		a.Add(Ints(10));
		Assert.True(a == Ints(11, 2, 3));
		// Copy keeps the target's size of 3 and drops the source's fourth sample. Buffers of
		// different sizes compare unequal.
		a.Copy(Ints(7, 7, 7, 7));
		Assert.True(a == Ints(7, 7, 7) && a != Ints(7, 7));
		Assert.Throws<IndexOutOfRangeException>(() => a[3]);
		Assert.Throws<IndexOutOfRangeException>(() => a[-1] = 0);
		Assert.Throws<IndexOutOfRangeException>(() => a[3u]);
	}
}
