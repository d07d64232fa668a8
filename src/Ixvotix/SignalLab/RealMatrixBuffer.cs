/*
 * Wraps a native real-valued matrix buffer. RealMatrixBuffer passes every operation, element
 * access and size query to a Module1 call on pPasBuffer. Set, Zero, the arithmetic calls and
 * Assign are each followed by PopulateCahces, which here is an empty virtual. Its indexers return
 * a new RealMatrixBufferRow, a view that holds the owner and a row number and forwards [col] to
 * GetItem and SetItem, so m[r][c] = x writes straight into the matrix. The operators copy one
 * matrix operand through the copy constructor and change only that copy.
 */
using System.Runtime.InteropServices;

using Ixvotix;

namespace Ixvotix.SignalLab
{
public class RealMatrixBufferRow
{
    /// <summary>
    /// The row view keeps a reference to the owner, not a copy, so it sees later changes to the
    /// matrix and writes through to it.
    /// </summary>
    protected RealMatrixBuffer FOwner;
    protected int FRow;

    internal RealMatrixBufferRow( RealMatrixBuffer AOwner, int ARow )
    {
        FOwner = AOwner;
        FRow = ARow;
    }

    /// <summary>
    /// The row and column go to the owner's GetItem and SetItem with no bounds check here.
    /// </summary>
    public double this[ uint col ]
    {
        get
        {
            return FOwner.GetItem(( uint )FRow, col );
        }
        set
        {
            FOwner.SetItem(( uint )FRow, col, value );
        }
    }

    /// <summary>
    /// A negative column is cast unchecked to uint, so -1 reaches GetItem as 4294967295.
    /// </summary>
    public double this[ int col ]
    {
        get
        {
            return FOwner.GetItem(( uint )FRow, ( uint )col );
        }
        set
        {
            FOwner.SetItem(( uint )FRow, ( uint )col, value );
        }
    }

    /// <summary>
    /// Counts the columns of this row through the per-row GetCols overload rather than the
    /// matrix-wide one.
    /// </summary>
    public int GetCount()
    {
        return FOwner.GetCols( FRow );
    }
}

public partial class RealMatrixBuffer : DataBuffer
{
    internal unsafe TSLExposedRealMatrix * pPasBuffer;

	/// <summary>
	/// Same pattern as IntegerBuffer: the pointer is stored before the try, and Dispose(true) runs
	/// in the finally if Create or PopulateCahces throws.
	/// </summary>
	public unsafe RealMatrixBuffer( TSLVCSimpleRealMatrixBuffer * PascalBuffer )
	{
		pPasBuffer = ( TSLExposedRealMatrix * )PascalBuffer;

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
	/// A matrix of ARows rows and ACols columns, all zero.
	/// </summary>
	internal unsafe RealMatrixBuffer( int ARows, int ACols ) : this( Module1.NewRealMatrixBuffer( ( uint )ARows, ( uint )ACols ) )
	{
	}

	/// <summary>
	/// Shares the samples of other until one of the two is written (copy-on-write).
	/// </summary>
	public RealMatrixBuffer( RealMatrixBuffer other ) : this( 0, 0 )
	{
		// The matrix starts at 0 by 0, so Assign replaces it entirely with other's contents.
		Assign( other );
	}

	/// <summary>
	/// Leaves pPasBuffer null and calls no native Create.
	/// </summary>
	public RealMatrixBuffer( [MarshalAs(UnmanagedType.U1)] bool __unnamed000, int Handle ) // Empty Constructor for Initialization only
	{
	}

	/// <summary>
	/// pPasBuffer is nulled after the native destroy so the released pointer is not kept.
	/// </summary>
	unsafe void Destroy()
	{
		Module1.TSLVCSimpleGenericBuffer__Destroy( ( TSLVCSimpleGenericBuffer * )pPasBuffer );
		pPasBuffer = null;
	}

	public unsafe void Set( double value )
	{
		Module1.TSLVCSimpleRealMatrixBuffer__Set( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, value );
		PopulateCahces();
	}

    public unsafe void Zero()
    {
		Module1.TSLVCSimpleRealMatrixBuffer__Zero( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer );
		PopulateCahces();
    }

	public unsafe void Add(RealMatrixBuffer Src)
	{
		Module1.TSLVCSimpleRealMatrixBuffer__Add( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, ( TSLVCSimpleRealMatrixBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

    /// <summary>
    /// The comparison is exact: 0.0 and -0.0 return early, but NaN does not, since NaN == 0 is
    /// false.
    /// </summary>
    public unsafe void Add( double value )
    {
    	if( value == 0 )
    		return;

		Module1.TSLVCSimpleRealMatrixBuffer__Add_overload( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, value );
		PopulateCahces();
    }

	public unsafe void Multiply( RealMatrixBuffer Src )
	{
		Module1.TSLVCSimpleRealMatrixBuffer__Mul( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, ( TSLVCSimpleRealMatrixBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

    public unsafe void Multiply( double value )
    {
    	// Multiplying by exactly 1.0 returns before the native call.
    	if( value == 1.0 )
    		return;
    
		Module1.TSLVCSimpleRealMatrixBuffer__Mul_overload( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, value );
		PopulateCahces();
    }

	public unsafe void Divide( RealMatrixBuffer Src )
	{
		Module1.TSLVCSimpleRealMatrixBuffer__Div( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, ( TSLVCSimpleRealMatrixBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

    public unsafe void Divide( double value )
    {
    	// Divisors of 1.0 and 0.0 return before the native call, leaving every element as it was.
    	if( value == 1.0 || value == 0.0 )
    		return;
    
		Module1.TSLVCSimpleRealMatrixBuffer__Div_overload( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, value );
		PopulateCahces();
    }

	public unsafe void Subtract( RealMatrixBuffer Src )
	{
		Module1.TSLVCSimpleRealMatrixBuffer__Sub( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, ( TSLVCSimpleRealMatrixBuffer * )Src.pPasBuffer );
		PopulateCahces();
	}

	public unsafe void Subtract( double value )
	{
    	// Subtracting exactly 0.0 returns without a native call.
    	if( value == 0.0 )
    		return;
    
		Module1.TSLVCSimpleRealMatrixBuffer__Sub_overload( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, value );
		PopulateCahces();
	}

   [return : MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsEqual( RealMatrixBuffer Other )
    {
		// Equality is decided entirely by the native call; unlike IntegerBuffer, there is no size
		// check or memcmp here.
		return Module1.TSLVCSimpleRealMatrixBuffer__IsEqual(( TSLVCSimpleRealMatrixBuffer * )pPasBuffer, ( TSLVCSimpleRealMatrixBuffer * )Other.pPasBuffer );
    }

	/// <summary>
	/// Returns a new row view on each access; the row index is not checked here.
	/// </summary>
	public RealMatrixBufferRow this[ uint index ]
	{
		get
		{
			return new RealMatrixBufferRow( this, ( int )index );
		}
	}

	public RealMatrixBufferRow this[ int index ]
	{
		get
		{
			return new RealMatrixBufferRow( this, index );
		}
	}

	public unsafe double GetItem( uint ARow, uint ACol )
	{
		return Module1.TSLVCSimpleRealMatrixBuffer__GetItem( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, ARow, ACol );
	}
	
	/// <summary>
	/// RealMatrixBufferRow writes come through here; it calls the native SetItem directly, with no
	/// PopulateCahces step.
	/// </summary>
	public unsafe void SetItem( uint ARow, uint ACol, double AValue )
	{
		Module1.TSLVCSimpleRealMatrixBuffer__SetItem( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, ARow, ACol, AValue );
	}

	/// <summary>
	/// Takes a row argument and calls the native per-row overload; GetCols() below takes none.
	/// </summary>
	public unsafe int GetCols( int ARow )
	{
		return Module1.TSLVCSimpleRealMatrixBuffer__GetCols_overload( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer, ARow );
	}

	public unsafe int GetCols()
	{
		return Module1.TSLVCSimpleRealMatrixBuffer__GetCols( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer );
	}

	public unsafe int GetRows()
	{
		return Module1.TSLVCSimpleRealMatrixBuffer__GetRows( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer );
	}

	/// <summary>
	/// With the double on the left, + and * reuse the scalar methods on a copy of rhs, since both
	/// commute.
	/// </summary>
	public static RealMatrixBuffer operator +( double lhs, RealMatrixBuffer rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( rhs );
    	result.Add( lhs );
    	return result;
	}

	public static RealMatrixBuffer operator +( RealMatrixBuffer lhs, double rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( lhs );
    	result.Add( rhs );
    	return result;
	}

	public static RealMatrixBuffer operator +( RealMatrixBuffer lhs, RealMatrixBuffer rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( lhs );
    	result.Add( rhs );
    	return result;
	}

	/// <summary>
	/// 5 - [[1, 2]]: Multiply(-1.0) gives [[-1, -2]], then Add(5) gives [[4, 3]].
	/// </summary>
	public static RealMatrixBuffer operator -( double lhs, RealMatrixBuffer rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( rhs );
    	// lhs - rhs is computed as negate, then add.
    	result.Multiply( -1.0 );
    	result.Add( lhs );
    	return result;
	}

	public static RealMatrixBuffer operator -( RealMatrixBuffer lhs, double rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( lhs );
    	result.Subtract( rhs );
    	return result;
	}

	public static RealMatrixBuffer operator -( RealMatrixBuffer lhs, RealMatrixBuffer rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( lhs );
    	result.Subtract( rhs );
    	return result;
	}

	public static RealMatrixBuffer operator *( double lhs, RealMatrixBuffer rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( rhs );
    	result.Multiply( lhs );
    	return result;
	}

	public static RealMatrixBuffer operator *( RealMatrixBuffer lhs, double rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( lhs );
    	result.Multiply( rhs );
    	return result;
	}

	public static RealMatrixBuffer operator *( RealMatrixBuffer lhs, RealMatrixBuffer rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( lhs );
    	result.Multiply( rhs );
    	return result;
	}

	/// <summary>
	/// Dividing by 0.0 returns an unchanged copy, since Divide skips 0.0.
	/// </summary>
	public static RealMatrixBuffer operator /( RealMatrixBuffer lhs, double rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( lhs );
    	result.Divide( rhs );
    	return result;
	}

	public static RealMatrixBuffer operator /( RealMatrixBuffer lhs, RealMatrixBuffer rhs )
	{
    	RealMatrixBuffer result = null;    // Ensures it's a new instance
        result = new RealMatrixBuffer( lhs );
    	result.Divide( rhs );
    	return result;
	}

	/// <summary>
	/// A null operand compares by reference; two buffers compare through IsEqual on lhs.
	/// </summary>
	[return : MarshalAsAttribute(UnmanagedType.U1)]
	public static bool operator ==( RealMatrixBuffer lhs, RealMatrixBuffer rhs )
	{
		if( ( object )lhs == null || ( object )rhs == null ) return ( object )lhs == ( object )rhs;
    	return lhs.IsEqual( rhs );
	}

	/// <summary>
	/// Same null rule as ==, returning the negation.
	/// </summary>
	[return : MarshalAsAttribute(UnmanagedType.U1)]
	public static bool operator !=( RealMatrixBuffer lhs, RealMatrixBuffer rhs )
	{
		if( ( object )lhs == null || ( object )rhs == null ) return ( object )lhs != ( object )rhs;
    	return ( !lhs.IsEqual( rhs ) );
	}

    
    /// <summary>
    /// Exposes the native pointer as void*; it is null after Dispose(true).
    /// </summary>
    public override unsafe void * GetPasBuffer()
    {
        return (void *)pPasBuffer;
    }

    /// <summary>
    /// Assigning a matrix to itself returns early; otherwise the native Assign runs, then
    /// PopulateCahces.
    /// </summary>
    protected virtual unsafe void Assign( RealMatrixBuffer other )
    {
		if( ( object )other == ( object )this )
			return;

        Module1.TSLVCSimpleGenericBuffer__Assign( ( TSLVCSimpleGenericBuffer * )pPasBuffer, ( TSLVCSimpleGenericBuffer * )other.pPasBuffer );
		PopulateCahces();
	}

	/// <summary>
	/// Does nothing here, so the calls to it above have an effect only when a derived class
	/// overrides it.
	/// </summary>
	protected virtual void PopulateCahces()
	{}

	/// <summary>
	/// Reports the matrix-wide native GetCols result cast to uint; it is virtual, so a derived
	/// class may count differently.
	/// </summary>
	public virtual unsafe uint GetCount()
	{
    	return ( uint )Module1.TSLVCSimpleRealMatrixBuffer__GetCols( ( TSLVCSimpleRealMatrixBuffer * ) pPasBuffer );
	}

    /// <summary>
    /// With disposing true, Destroy runs, and base.Dispose(true) follows in the finally even if
    /// Destroy throws. With false, only base.Dispose(false) runs.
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
