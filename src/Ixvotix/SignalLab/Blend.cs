/*
 * Holds a pair of floats, copied from raw memory: Position at offset 0, Value at offset 4.
 */
namespace Ixvotix.SignalLab
{
	public struct Blend
	{
		public float Position;
		public float Value;
		
		public unsafe Blend( void * __other )
		{
			Position = *(float *)__other;
			Value = *(float *)((byte *)__other + 4);
		}
	}
}
