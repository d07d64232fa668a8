using Ixvotix.SignalLab;
using Xunit;

public class RealBufferTests
{
	internal static RealBuffer Make(params double[] values)
	{
		RealBuffer buffer = new RealBuffer();
		buffer.Resize(values.Length);
		for (int i = 0; i < values.Length; i++)
			buffer[i] = values[i];
		return buffer;
	}

	[Fact]
	public void OperatorsComputeAndLeaveOperandsUnchanged()
	{
		RealBuffer a = Make(1, 2, 3), b = Make(4, 5, 6);
		RealBuffer sum = a + b;
		Assert.True(sum == Make(5, 7, 9));
		Assert.True(a == Make(1, 2, 3));
		Assert.True((a - b) == Make(-3, -3, -3));
		Assert.True((5.0 - a) == Make(4, 3, 2));
	}
}
