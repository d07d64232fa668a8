/*
 * Exercises the byte block buffer: Make fills a fresh native buffer byte by byte, and Twin builds
 * a second buffer over another through Assign; the test checks fill, zero, copy, comparison with
 * buffers, bytes and null, and index bounds.
 */
using System;
using Ixvotix.SignalLab;
using Xunit;

public unsafe class BlockBufferTests
{
	static BlockBuffer Make(params byte[] values)
	{
		BlockBuffer buffer = new BlockBuffer((TSLVCSimpleBlockBuffer*)Module1.NewGenericBuffer(1));
		buffer.Resize(values.Length);
		for (int i = 0; i < values.Length; i++)
			buffer[i] = values[i];
		return buffer;
	}

	class Twin : BlockBuffer
	{
		public Twin(BlockBuffer other) : base((TSLVCSimpleBlockBuffer*)Module1.NewGenericBuffer(1)) { Assign(other); }
	}

	[Fact]
	public void SetZeroCopyAndCompare()
	{
		BlockBuffer a = Make(1, 2, 3, 4);
		a.Set(9);
		Assert.True(a == 9 && 9 == a && a[0u] == 9);
		a.Zero();
		Assert.True(a == Make(0, 0, 0, 0) && a != 9);
		// Copy writes only the shorter length: after zeroing, copying 5, 6 leaves 5, 6, 0, 0, and
		// a six-byte source is cut to a's four bytes.
		a.Copy(Make(5, 6));
		Assert.True(a == Make(5, 6, 0, 0));
		a.Copy(Make(1, 2, 3, 4, 5, 6));
		Assert.True(a == Make(1, 2, 3, 4));
		// A buffer copied onto itself keeps its bytes, also while it shares them.
		BlockBuffer twin = new Twin(a);
		a.Copy(a);
		Assert.True(a == Make(1, 2, 3, 4) && twin == a);
		Assert.True(a != Make(1, 2, 3));
		BlockBuffer none = null;
		Assert.True(a != null && none == null && null != a && !(null == a));
		Assert.Throws<IndexOutOfRangeException>(() => a[4]);
		Assert.Throws<IndexOutOfRangeException>(() => a[-1] = 1);
	}
}
