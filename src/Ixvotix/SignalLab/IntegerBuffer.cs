/*
 * Wraps a native integer buffer behind a managed class. Element-wise and scalar arithmetic and
 * bitwise operations mostly go straight to Module1 calls on pPasBuffer, each followed by
 * PopulateCahces. Mod, the buffer-count shifts and the comparisons instead loop over raw int
 * pointers taken from Read and Modify. Writes go through Write, Modify, Copy or the indexer
 * setters, which all call Unique first. Every arithmetic, bitwise and shift operator copies one
 * buffer operand into a new instance and changes only that copy. The native buffer is created in
 * the constructor and destroyed in Dispose(true).
 */
using System;

using System.Runtime.InteropServices;

using Ixvotix;

namespace Ixvotix.SignalLab
{
public partial class IntegerBuffer : GenericBuffer
{
	protected unsafe TSLExposedIntegerBuffer * pPasBuffer;

	/// <summary>
	/// The pointer is stored before the try. If native Create or PopulateCahces throws,
	/// Dispose(true) in the finally can then hand it to Destroy. On success AuxSucceeded is set and
	/// nothing is disposed.
	/// </summary>
	public unsafe IntegerBuffer( TSLVCSimpleIntegerBuffer * PascalBuffer )
	{
		pPasBuffer = ( TSLExposedIntegerBuffer * )PascalBuffer;

		bool AuxSucceeded = false;
		try
		{
			Module1.TSLVCSimpleGenericBuffer__Create(( TSLVCSimpleGenericBuffer *)pPasBuffer);
			PopulateCahces();
			AuxSucceeded = true;
		}
		finally
		{
			if (!AuxSucceeded)
				Dispose(true);
		}
	}

	/// <summary>
	/// Builds over a new native buffer from NewGenericBuffer; the copy constructor starts here and
	/// then fills it with Assign.
	/// </summary>
	internal unsafe IntegerBuffer() : this( ( TSLVCSimpleIntegerBuffer * )Module1.NewGenericBuffer( 4 ) )
	{
	}

	/// <summary>
	/// Shares the samples of other until one of the two is written (copy-on-write).
	/// </summary>
	public IntegerBuffer( IntegerBuffer other ) : this()
	{
		Assign( other );
	}

	/// <summary>
	/// Leaves pPasBuffer null and calls no native Create, so the Module1-backed members have no
	/// native buffer to act on.
	/// </summary>
	public IntegerBuffer( [MarshalAs(UnmanagedType.U1)] bool __unnamed000, int Handle ) // Empty Constructor for Initialization only
	{
	}

	/// <summary>
	/// pPasBuffer is nulled after the native destroy so the wrapper no longer holds the released
	/// pointer.
	/// </summary>
	unsafe void Destroy()
	{
		Module1.TSLVCSimpleGenericBuffer__Destroy( ( TSLVCSimpleGenericBuffer * )pPasBuffer );
		pPasBuffer = null;
	}

	public unsafe void RemoveOwnerShip()
	{
		Module1.TSLVCSimpleGenericBuffer__RemoveOwnerShip( ( TSLVCSimpleGenericBuffer * )pPasBuffer );
	}

	/// <summary>
	/// Copies min(FSize, Src size) elements. Example: with FSize 8 and Src size 5, it copies 20
	/// bytes and passes true to Unique, so elements 5 to 7 keep their old values. With a Src size
	/// of 8 or more, all FSize elements are overwritten, so false is passed and the old data is not
	/// kept.
	/// </summary>
	public unsafe void Copy( IntegerBuffer Src )
	{
	// Length is the minimum of the two
	uint AuxSize;
	if( FSize < Src.GetSize() )
		AuxSize = FSize;
	else
		AuxSize = Src.GetSize();

		// The source pointer is taken before Unique, so a buffer copied onto itself keeps its data.
		int * SrcPtr = Src.Read();
		Unique( Src.GetSize() < FSize /* SaveOldData */);
	// Use memcpy since it's usually optimized to be faster than a for command!
		Module1.memcpy( FDataPtr, (void *)SrcPtr, AuxSize * 4 );
	}
    
	/// <summary>
	/// Set, Zero and each native operation below pass pPasBuffer to Module1 and then call
	/// PopulateCahces before returning; a new native operation added here follows the same pairing.
	/// </summary>
	public unsafe void Set( int Value )
	{
		Module1.TSLVCSimpleIntegerBuffer__Set( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
	}
    
    public unsafe void Zero()
    {
		Module1.TSLVCSimpleIntegerBuffer__Zero( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer );
		PopulateCahces();
    }

	public unsafe void Add(IntegerBuffer Src)
	{
		Module1.TSLVCSimpleIntegerBuffer__Add( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, ( TSLVCSimpleIntegerBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

    /// <summary>
    /// Adding 0 returns before the native call and skips PopulateCahces as well. Subtract 0, Or 0,
    /// Xor 0 and the scalar shifts by 0 do the same.
    /// </summary>
    public unsafe void Add( int Value )
    {
		if( Value == 0 )
			return;

		Module1.TSLVCSimpleIntegerBuffer__Add_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
    }

	public unsafe void Multiply( IntegerBuffer Src )
	{
		Module1.TSLVCSimpleIntegerBuffer__Mul( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, ( TSLVCSimpleIntegerBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

    public unsafe void Multiply( int Value )
    {
		// Multiplying by 1 returns at once without a native call.
		if( Value == 1 )
			return;

		Module1.TSLVCSimpleIntegerBuffer__Mul_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
    }

	public unsafe void Divide( IntegerBuffer Src )
	{
		Module1.TSLVCSimpleIntegerBuffer__Div( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, ( TSLVCSimpleIntegerBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

    public unsafe void Divide( int Value )
    {
		// A divisor of 1 or 0 returns before the native call, so Divide(0) leaves every element as
		// it was.
		if( Value == 1 || Value == 0 )
			return;

		Module1.TSLVCSimpleIntegerBuffer__Div_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
    }

	public unsafe void Subtract( IntegerBuffer Src )
	{
		Module1.TSLVCSimpleIntegerBuffer__Sub( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, ( TSLVCSimpleIntegerBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

	public unsafe void Subtract(int Value)
	{
		if (Value == 0)
			return;

		Module1.TSLVCSimpleIntegerBuffer__Sub_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
	}

	/// <summary>
	/// Returns the native int as it is and, unlike the other native calls here, is not followed by
	/// PopulateCahces.
	/// </summary>
	public unsafe int Dot( IntegerBuffer Src )
	{
		int ResultValue = Module1.TSLVCSimpleIntegerBuffer__Dot( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, ( TSLVCSimpleIntegerBuffer * )Src.pPasBuffer );

		return ResultValue;
	}

	public unsafe void And( IntegerBuffer Src )
	{
		Module1.TSLVCSimpleIntegerBuffer__And( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, ( TSLVCSimpleIntegerBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

    public unsafe void And( int Value )
    {
		// -1 has all 32 bits set, so And with it would leave each element unchanged; it returns
		// early instead.
		if( Value == -1 )
			return;

		Module1.TSLVCSimpleIntegerBuffer__And_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
    }

	public unsafe void Or( IntegerBuffer Src )
	{
		Module1.TSLVCSimpleIntegerBuffer__Or( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, ( TSLVCSimpleIntegerBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

    public unsafe void Or( int Value )
    {
		if( Value == 0 )
			return;

		Module1.TSLVCSimpleIntegerBuffer__Or_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
    }

	public unsafe void Xor( IntegerBuffer Src )
	{
		Module1.TSLVCSimpleIntegerBuffer__Xor( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, ( TSLVCSimpleIntegerBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

	public unsafe void Xor( int Value )
	{
		if( Value == 0 )
			return;

		Module1.TSLVCSimpleIntegerBuffer__Xor_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
	}

	/// <summary>
	/// Runs in managed code over raw pointers: Src.Read for the divisors and Modify for this
	/// buffer. Only the first min(FSize, Src size) elements change, for example {7, 9, 10} mod {3,
	/// 4} gives {1, 1, 10}. C# % keeps the sign of the dividend, so -7 % 3 is -1. No PopulateCahces
	/// follows the loop.
	/// </summary>
	public unsafe void Mod( IntegerBuffer Src )
	{
		int * SrcPtr = Src.Read();
		int * DstPtr = Modify();

		uint AuxLength;

		if( FSize < Src.GetSize() )
			AuxLength = FSize;
		else
			AuxLength = Src.GetSize();

		int L = ( int )AuxLength;
		for( int I = 0; I < L; ++I )
		{
			*DstPtr %= *SrcPtr;

			++SrcPtr;
			++DstPtr;
		}
	}

	/// <summary>
	/// Every element takes % Value in place, for example {-7, 8} % 3 gives {-1, 2}. Unlike the
	/// other scalar operations there is no early return and no native call.
	/// </summary>
	public unsafe void Mod( int Value )
	{
		int * DstPtr = Modify();

		int L = ( int )GetSize();
		for( int I = 0; I < L; ++I )
		{
			*DstPtr %= Value;

			++DstPtr;
    	}
	}

	/// <summary>
	/// Shifts each of the first min(FSize, Src size) elements by the matching Src element. C# uses
	/// only the low 5 bits of an int shift count, so a count of 33 shifts by 1 and 1 &lt;&lt; 33 is
	/// 2.
	/// </summary>
	public unsafe void LShift( IntegerBuffer Src )
	{
		int * SrcPtr = Src.Read();
		int * DstPtr = Modify();

		uint AuxLength;

		if( FSize < Src.GetSize() )
			AuxLength = FSize;
		else
			AuxLength = Src.GetSize();

		int L = ( int )AuxLength;
		for( int I = 0; I < L; ++I )
		{
			*DstPtr <<= *SrcPtr;
 
			++SrcPtr;
			++DstPtr;
		}
	}

	public unsafe void LShift( int Value )
	{
		if( Value == 0 )
			return;

		Module1.TSLVCSimpleIntegerBuffer__LShift_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
	}

	/// <summary>
	/// &gt;&gt; on int is arithmetic and keeps the sign, so -8 &gt;&gt; 1 is -4. Counts are masked
	/// to 5 bits as in LShift.
	/// </summary>
	public unsafe void RShift( IntegerBuffer Src )
	{
		int * SrcPtr = Src.Read();
		int * DstPtr = Modify();

		uint AuxLength;

		if( FSize < Src.GetSize() )
			AuxLength = FSize;
		else
			AuxLength = Src.GetSize();

		int L = ( int )AuxLength;
		for( int I = 0; I < L; ++I )
		{
			*DstPtr >>= *SrcPtr;
 
			++SrcPtr;
			++DstPtr;
		}
	}

	public unsafe void RShift( int Value )
	{
		if( Value == 0 )
			return;

		Module1.TSLVCSimpleIntegerBuffer__RShift_overload( ( TSLVCSimpleIntegerBuffer * ) pPasBuffer, Value );
		PopulateCahces();
	}

   [return : MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsEqual( IntegerBuffer Other )
    {
        // Buffers of different sizes are unequal without their data being read. Equal sizes
        // compare GetSize() * 4 bytes, so two empty buffers compare equal.
        if( GetSize() != Other.GetSize() )
            return false;

        return Module1.memcmp( Read(), Other.Read(), GetSize() * 4 ) == 0;
    }

    /// <summary>
    /// Scans until the first mismatch. An empty buffer has no elements to mismatch, so it equals
    /// any int.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsEqual( int Value )
    {
		int * SrcPtr = Read();

		int L = ( int )GetSize();
		for( int I = 0; I < L; ++I )
		{
			if( *SrcPtr != Value )
				return false;

			++SrcPtr;
		}

        return ( true );
    }

    /// <summary>
    /// Returns FDataPtr without calling Unique, so this pointer is for reading; Write and Modify
    /// call Unique before handing it out.
    /// </summary>
    public unsafe int * Read()
    {
		return( (int *)FDataPtr );
    }

    /// <summary>
    /// Passes false for SaveOldData to Unique. Assign uses it right after Resize and then
    /// overwrites all ASize elements.
    /// </summary>
    public unsafe int * Write()
    {
		Unique( false );
		return( (int *)FDataPtr );
    }

    /// <summary>
    /// Passes true to Unique, for in-place updates such as Mod and the shift loops, which read each
    /// element before writing it.
    /// </summary>
    public unsafe int * Modify()
    {
		Unique( true );
		return( (int *)FDataPtr );
    }

    /// <summary>
    /// With the int on the left, + and * and the bitwise operators reuse the scalar methods on a
    /// copy of rhs, since these operations commute.
    /// </summary>
    public static IntegerBuffer operator +( int lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( rhs );
        tempBuf.Add( lhs );

		return tempBuf;
    }

    public static IntegerBuffer operator +( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Add( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator +( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Add( rhs );
        return tempBuf;
    }

    /// <summary>
    /// 10 - {3, 4}: Multiply(-1) gives {-3, -4}, then Add(10) gives {7, 6}.
    /// </summary>
    public static IntegerBuffer operator -( int lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( rhs );
        // lhs - rhs is computed as negate, then add.
        tempBuf.Multiply( -1 );
        tempBuf.Add( lhs );
		return tempBuf;
    }

    public static IntegerBuffer operator -( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Subtract( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator -( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Subtract( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator *( int lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( rhs );
        tempBuf.Multiply( lhs );
        return tempBuf;
    }

    public static IntegerBuffer operator *( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Multiply( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator *( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Multiply( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator /( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Divide( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator /( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Divide( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator &( int lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( rhs );
        tempBuf.And( lhs );
        return tempBuf;
    }

    public static IntegerBuffer operator &( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.And( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator &( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.And( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator |( int lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( rhs );
        tempBuf.Or( lhs );
        return tempBuf;
    }

    public static IntegerBuffer operator |( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Or( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator |( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Or( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator ^( int lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( rhs );
        tempBuf.Xor( lhs );
        return tempBuf;
    }

    public static IntegerBuffer operator ^( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Xor( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator ^( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Xor( rhs );
        return tempBuf;
    }

    /// <summary>
    /// 10 % {3, 4}: Set(10) gives {10, 10}, then Mod gives {1, 2}. tempBuf has rhs's size, so Mod's
    /// minimum length covers every element.
    /// </summary>
    public static IntegerBuffer operator %( int lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( rhs );
        // lhs % rhs: every element becomes lhs, then takes the matching element of rhs as divisor.
        tempBuf.Set( lhs );
        tempBuf.Mod( rhs );
		return tempBuf;
    }

    public static IntegerBuffer operator %( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Mod( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator %( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.Mod( rhs );
        return tempBuf;
    }

    /// <summary>
    /// Shift counts held in a buffer go through the managed LShift and RShift loops; int counts go
    /// through the native calls.
    /// </summary>
    public static IntegerBuffer operator <<( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.LShift( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator <<( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.LShift( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator >>( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
    	tempBuf = new IntegerBuffer( lhs );
        tempBuf.RShift( rhs );
        return tempBuf;
    }

    public static IntegerBuffer operator >>( IntegerBuffer lhs, int rhs )
    {
        IntegerBuffer tempBuf = null;    // Ensures it's a new instance
        tempBuf = new IntegerBuffer( lhs );
        tempBuf.RShift( rhs );
        return tempBuf;
    }

    /// <summary>
    /// A null buffer compared with an int throws, since IsEqual is called on it; two buffers of
    /// which one or both are null compare by reference. Comparing with an int is true only when
    /// every element equals it, for example {0, 0} == 0.
    /// </summary>
    [return : MarshalAsAttribute(UnmanagedType.U1)]
    public static bool operator ==( int lhs, IntegerBuffer rhs )
    {
        return rhs.IsEqual( lhs );
    }

    [return : MarshalAsAttribute(UnmanagedType.U1)]
    public static bool operator ==( IntegerBuffer lhs, int rhs )
    {
        return lhs.IsEqual( rhs );
    }

    [return : MarshalAsAttribute(UnmanagedType.U1)]
    public static bool operator ==( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        if( ( object )lhs == null || ( object )rhs == null ) return ( object )lhs == ( object )rhs;
        return lhs.IsEqual( rhs );
    }

    /// <summary>
    /// Each != returns the negation of the matching ==, with the same null handling: the int forms
    /// throw on a null buffer.
    /// </summary>
    [return : MarshalAsAttribute(UnmanagedType.U1)]
    public static bool operator !=( int lhs, IntegerBuffer rhs )
    {
        return ( !rhs.IsEqual( lhs ) );
    }

    [return : MarshalAsAttribute(UnmanagedType.U1)]
    public static bool operator !=( IntegerBuffer lhs, int rhs )
    {
        return ( !lhs.IsEqual( rhs ) );
    }

    [return : MarshalAsAttribute(UnmanagedType.U1)]
    public static bool operator !=( IntegerBuffer lhs, IntegerBuffer rhs )
    {
        if( ( object )lhs == null || ( object )rhs == null ) return ( object )lhs != ( object )rhs;
        return ( !lhs.IsEqual( rhs ) );
    }

    /// <summary>
    /// Exposes the native pointer as void*; it is null after Dispose(true) has run Destroy.
    /// </summary>
    public override unsafe void * GetPasBuffer()
    {
        return (void *)pPasBuffer;
    }

    /// <summary>
    /// Resize runs first so that Write returns storage for ASize elements. AData must hold at least
    /// one element, since &amp;AData[0] is taken, and at least ASize elements for the copy of ASize
    /// * 4 bytes.
    /// </summary>
    protected virtual unsafe void Assign( int [] AData, uint ASize )
    {
		Resize( ( int )ASize );

		fixed( int * DataPtr = &AData[ 0 ] )
			Module1.memcpy( Write(), DataPtr, ASize * 4 );
    }

    /// <summary>
    /// Same steps as the array form, using a pointer from the caller, which must cover ASize ints.
    /// </summary>
    protected virtual unsafe void Assign( int * AData, int ASize )
    {
		Resize( ASize );
		Module1.memcpy( Write(), AData, ( uint )( ASize * 4 ) );
    }

    /// <summary>
    /// Assigning a buffer to itself returns early; otherwise the native Assign runs, then
    /// PopulateCahces.
    /// </summary>
    protected virtual unsafe void Assign( IntegerBuffer other )
    {
		if( ( object )other == ( object )this )
			return;

        Module1.TSLVCSimpleGenericBuffer__Assign( ( TSLVCSimpleGenericBuffer * )pPasBuffer, ( TSLVCSimpleGenericBuffer * )other.pPasBuffer );
		PopulateCahces();
	}

    /// <summary>
    /// Reads need no Unique call. The setter calls Unique(true) first, so the other elements are
    /// kept. The byte offset is index * 4: with size 3, index 2 covers bytes 8 to 11 and index 3
    /// throws.
    /// </summary>
    public unsafe int this[ uint index ]
    {
        get
        {
            if( index >= GetSize() )
                throw new IndexOutOfRangeException();
    	
			// Access the new data piont
			return *(int *)((byte *)FDataPtr + ( index * 4 ));
        }
        set
        {
            if( index >= GetSize() )
                throw new IndexOutOfRangeException();

        	Unique( true /* SaveOldData */);

        	// Access the new data piont
			*(int *)((byte *)FDataPtr + ( index * 4 )) = value;
        }
    }

    /// <summary>
    /// Same as the uint form, but it also rejects negative indices before GetSize is cast to int.
    /// </summary>
    public unsafe int this[ int index ]
    {
        get
        {
            if( index < 0 || index >= ( int )GetSize() )
                throw new IndexOutOfRangeException();
    	
			// Access the new data piont
			return *(int *)((byte *)FDataPtr + index * 4 );
        }
        set
        {
            if( index < 0 || index >= ( int )GetSize() )
                throw new IndexOutOfRangeException();

        	Unique( true /* SaveOldData */);

        	// Access the new data piont
			*(int *)((byte *)FDataPtr + index * 4 ) = value;
        }
    }

	/// <summary>
	/// Queries the native buffer on every call; Copy, by contrast, compares the FSize field with
	/// Src.GetSize().
	/// </summary>
	public override unsafe uint GetSize()
	{
		return Module1.TSLVCSimpleGenericBuffer__GetSize( ( TSLVCSimpleGenericBuffer * )pPasBuffer );
	}

    /// <summary>
    /// With disposing true, Destroy releases the native buffer, and the finally runs
    /// base.Dispose(true) even if Destroy throws. With false, only base.Dispose(false) runs and
    /// Destroy is not called here.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
			try
			{
			    Destroy();
			}
			finally
			{
	    	    base.Dispose(true);
	    	}
		}
		else
	        base.Dispose(false);
    }
}
}
