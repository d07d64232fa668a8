/*
 * Checks RealMatrixBuffer's indexing, element-wise arithmetic, copies and shape rules. Matrix
 * builds a buffer from row-major values, with values.Length / cols rows.
 */
using System;
using Ixvotix.SignalLab;
using Xunit;

public class RealMatrixBufferTests
{
	static RealMatrixBuffer Matrix(int cols, params double[] values)
	{
		RealMatrixBuffer m = new RealMatrixBuffer(values.Length / cols, cols);
		for (int i = 0; i < values.Length; i++)
			m[i / cols][i % cols] = values[i];
		return m;
	}

	[Fact]
	public void ItemsRowsAndArithmeticCompute()
	{
		RealMatrixBuffer a = Matrix(3, 1, 2, 3, 4, 5, 6), b = Matrix(3, 2, 2, 2, 1, 1, 1);
		Assert.Equal(6.0, a.GetItem(1, 2));
		// GetCols(2) asks for a row past the last one and gives 0. GetCount is rows times columns,
		// here 6.
		Assert.Equal(new[] { 2, 3, 3, 0, 3 }, new[] { a.GetRows(), a.GetCols(), a.GetCols(1), a.GetCols(2), (int)a.GetCount() });
		Assert.Equal(3, a[1u].GetCount());
		Assert.True(a + b == Matrix(3, 3, 4, 5, 5, 6, 7) && a - b == Matrix(3, -1, 0, 1, 3, 4, 5));
		Assert.True(a * b == Matrix(3, 2, 4, 6, 4, 5, 6) && a / b == Matrix(3, 0.5, 1, 1.5, 4, 5, 6));
		// The check holds because (x / 2) - 0.5 equals 0.5 · (x - 1) for each x.
		Assert.True(a * 2 + 1 == Matrix(3, 3, 5, 7, 9, 11, 13) && a / 2 - 0.5 == 0.5 * Matrix(3, 0, 1, 2, 3, 4, 5));
		Assert.True(a != b && a.IsEqual(Matrix(3, 1, 2, 3, 4, 5, 6)));
		RealMatrixBuffer none = null;
		Assert.True(a != null && none == null && null != a && !(null == a));
		b.SetItem(0, 0, 7);
		b.Set(4);
		Assert.True(b == Matrix(3, 4, 4, 4, 4, 4, 4));
		b.Zero();
		// A newly made matrix starts at all zeros.
		Assert.True(b == new RealMatrixBuffer(2, 3));
	}

	[Fact]
	public void CopiesOperandOrderShapesAndIndexes()
	{
		RealMatrixBuffer a = Matrix(2, 1, 2, 3, 4), copy = new RealMatrixBuffer(a);
		copy[0][0] = 9;
		Assert.True(a == Matrix(2, 1, 2, 3, 4) && copy == Matrix(2, 9, 2, 3, 4));
		Assert.True(10 - a == Matrix(2, 9, 8, 7, 6));
		// A 3-by-1 operand adds only where it overlaps the 2-by-2 target: 10 and 20 go to column 0
		// of rows 0 and 1, and 30 is dropped.
		a.Add(Matrix(1, 10, 20, 30));
		Assert.True(a == Matrix(2, 11, 2, 23, 4));
		Assert.True(new RealMatrixBuffer(2, 3) != new RealMatrixBuffer(3, 2));
		Assert.Throws<IndexOutOfRangeException>(() => a[2][0]);
		Assert.Throws<IndexOutOfRangeException>(() => a[0][2] = 1);
		Assert.Throws<IndexOutOfRangeException>(() => a[0][-1]);
	}
}
