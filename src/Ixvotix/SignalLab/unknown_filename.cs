/*
 * Wraps a native buffer of real samples, reached through pPasBuffer, in a managed class. Its
 * methods either work on the doubles directly through Read, Write or Modify and the FDataPtr they
 * return, or pass the native pointer to a Module1 routine and then call PopulateCahces. Write,
 * Modify, Copy and the indexer setters call Unique before touching FDataPtr. Read and the indexer
 * getters do not. Each arithmetic operator builds a new buffer with the copy constructor and
 * applies the in-place method to that copy rather than to an operand. Dispose(true) destroys the
 * native buffer and clears the pointer.
 */
using System;

namespace Ixvotix.SignalLab
{
	public partial class RealBuffer : GenericBuffer
	{
		/// <summary>
		/// Native buffer this wrapper holds. The constructor stores the incoming pointer here cast
		/// to TSLExposedRealBuffer, and each Module1 call casts it back to the type that call
		/// takes. FreePasBuffer sets it to null after destroying the buffer.
		/// </summary>
		internal unsafe TSLExposedRealBuffer* pPasBuffer;

		/// <summary>
		/// Takes over an existing native buffer and runs Create on it before PopulateCahces. If
		/// either call throws, constructed stays false, so the finally block runs
		/// base.Dispose(true) before the exception leaves the constructor.
		/// </summary>
		public unsafe RealBuffer( TSLVCSimpleRealBuffer * PascalBuffer ) : base()
		{
			this.pPasBuffer = ( TSLExposedRealBuffer * )( PascalBuffer ) ;
			bool constructed = false;
			try
			{
				Module1.TSLVCSimpleGenericBuffer__Create( ( TSLVCSimpleGenericBuffer * )( this.pPasBuffer ) ) ;
				this.PopulateCahces() ;
				constructed = true;
			}
			finally
			{
				if( ! constructed )
				{
					base.Dispose( true ) ;
				}
			}
		}

		/// <summary>
		/// Allocates a new native buffer with Module1.NewGenericBuffer and hands it to the pointer
		/// constructor, so Create and PopulateCahces run on it there.
		/// </summary>
		public unsafe RealBuffer() : this( ( TSLVCSimpleRealBuffer * )Module1.NewGenericBuffer( 8 ) )
		{
		}

		/// <summary>
		/// Shares the samples of other until one of the two is written (copy-on-write).
		/// </summary>
		public RealBuffer( RealBuffer other ) : this()
		{
			// This instance already has its own native buffer from this(). Assign then passes both
			// native buffers to TSLVCSimpleGenericBuffer__Assign.
			this.Assign( other ) ;
		}

		public RealBuffer( bool Unused, int Handle ) : base()
		{
		}

		/// <summary>
		/// Destroys the native buffer and nulls pPasBuffer. It is called only from Dispose(true).
		/// </summary>
		private unsafe void FreePasBuffer()
		{
			Module1.TSLVCSimpleGenericBuffer__Destroy( ( TSLVCSimpleGenericBuffer * )( this.pPasBuffer ) ) ;
			this.pPasBuffer = null;
		}

		/// <summary>
		/// Resizes to ASize elements, then copies ASize doubles of 8 bytes each from AData through
		/// Write. The byte count is formed as ulong and cast to uint, so ASize 1000 gives 8000
		/// bytes. AData must hold at least ASize doubles.
		/// </summary>
		protected virtual unsafe void Assign( double * AData, int ASize )
		{
			Resize( ASize ) ;
			Module1.memcpy(  this.Write(),  AData, (uint)( ( ulong )( (uint)( ASize ) ) * ( ulong )8U ) ) ;
		}

		protected virtual unsafe void Assign( RealBuffer other )
		{
			// Self-assignment returns at once, before the native assign or PopulateCahces runs.
			if( ( object )( other ) == ( object )( this ) )
			{
				return ;
			}

			Module1.TSLVCSimpleGenericBuffer__Assign( ( TSLVCSimpleGenericBuffer * )( this.pPasBuffer ), ( TSLVCSimpleGenericBuffer * )( other.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		/// <summary>
		/// Hands the native buffer to TSLVCSimpleGenericBuffer__RemoveOwnerShip. No PopulateCahces
		/// follows this call.
		/// </summary>
		public unsafe void RemoveOwnerShip()
		{
			Module1.TSLVCSimpleGenericBuffer__RemoveOwnerShip( ( TSLVCSimpleGenericBuffer * )( this.pPasBuffer ) ) ;
		}

		/// <summary>
		/// Writes one sbyte per sample into OutBuffer, which must hold GetSize() bytes. With Round,
		/// each value becomes floor(x + 0.5): 2.5 gives 3, -2.5 gives -2 and -2.6 gives -3. Without
		/// Round, the int cast truncates toward zero, so -2.7 gives -2. The unchecked narrowing
		/// keeps only the low 8 bits, so 300 becomes 44.
		/// </summary>
		public unsafe void ToChar( sbyte * OutBuffer, bool Round )
		{
			sbyte * outptr;
			double * pBuffer = this.Read() ;
			int i, imax = ( int )( this.GetSize() ) ;
			outptr = OutBuffer;
			if( Round )
			{
				for( i = 0; i < imax; i ++ )
				{
					*outptr = unchecked( ( sbyte )( ( int )Math.Floor( 0.5 + *pBuffer ) ) ) ;
					++ outptr;
					++ pBuffer;
				}
			}

			else
			{
				for( i = 0; i < imax; i ++ )
				{
					*outptr = unchecked( ( sbyte )( ( int )( *pBuffer ) ) ) ;
					++ outptr;
					++ pBuffer;
				}
			}
		}

		/// <summary>
		/// Uses the same scheme as ToChar but with 16-bit output. OutBuffer needs GetSize() shorts,
		/// and the unchecked cast wraps, so 40000 becomes -25536.
		/// </summary>
		public unsafe void ToShort( short * OutBuffer, bool Round )
		{
			short * outptr;
			double * pBuffer = this.Read() ;
			int i, imax = ( int )( this.GetSize() ) ;
			outptr = OutBuffer;
			if( Round )
			{
				for( i = 0; i < imax; i ++ )
				{
					*outptr = unchecked( ( short )( ( int )Math.Floor( 0.5 + *pBuffer ) ) ) ;
					++ outptr;
					++ pBuffer;
				}
			}

			else
			{
				for( i = 0; i < imax; i ++ )
				{
					*outptr = unchecked( ( short )( ( int )( *pBuffer ) ) ) ;
					++ outptr;
					++ pBuffer;
				}
			}
		}

		public unsafe void ToInt( int * OutBuffer, bool Round )
		{
			Module1.bea( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), OutBuffer, Round ) ;
		}

		/// <summary>
		/// Copies GetSize() doubles straight from Read into OutBuffer. The byte count GetSize()*8
		/// is computed in uint.
		/// </summary>
		public unsafe void ToDouble( double * OutBuffer )
		{
			Module1.memcpy( OutBuffer,  this.Read(), (uint)( this.GetSize() * 8U ) ) ;
		}

		public unsafe void ToFloat( float * OutBuffer )
		{
			Module1.beb( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), OutBuffer ) ;
		}

		/// <summary>
		/// Fills the buffer through Write, widening each sbyte to double, so -5 becomes -5.0. The
		/// count comes from the current size and nothing is resized, so InBuffer must hold
		/// GetSize() bytes.
		/// </summary>
		public unsafe void FromChar( sbyte * InBuffer )
		{
			int i;
			double * pBuffer = this.Write() ;
			sbyte * inptr = InBuffer;
			int imax = ( int )( this.GetSize() ) ;
			for( i = 0; i < imax; i ++ )
			{
				*pBuffer = *inptr;
				++ pBuffer;
				++ inptr;
			}
		}

		public unsafe void FromShort( short * InBuffer )
		{
			Module1.bec( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), InBuffer ) ;
			this.PopulateCahces() ;
		}

		public unsafe void FromInt( int * InBuffer )
		{
			Module1.bed( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), InBuffer ) ;
			this.PopulateCahces() ;
		}

		/// <summary>
		/// Copies GetSize() doubles from InBuffer through Write. The length of the buffer stays as
		/// it is.
		/// </summary>
		public unsafe void FromDouble( double * InBuffer )
		{
			Module1.memcpy(  this.Write(), InBuffer, (uint)( this.GetSize() * 8U ) ) ;
		}

		public unsafe void FromFloat( float * InBuffer )
		{
			Module1.bee( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), InBuffer ) ;
			this.PopulateCahces() ;
		}

		/// <summary>
		/// Returns the raw data pointer without calling Unique, so it may point at samples shared
		/// with a copy.
		/// </summary>
		public unsafe double * Read()
		{
			double * Result = ( double * )( this.FDataPtr ) ;
			return Result;
		}

		/// <summary>
		/// Calls Unique(false) before handing out the pointer. Modify differs only in passing true,
		/// the value Copy passes when contents past the copied range must be kept.
		/// </summary>
		public unsafe double * Write()
		{
			this.Unique( false ) ;
			double * Result = ( double * )( this.FDataPtr ) ;
			return Result;
		}

		public unsafe double * Modify()
		{
			this.Unique( true ) ;
			double * Result = ( double * )( this.FDataPtr ) ;
			return Result;
		}

		/// <summary>
		/// Copies min(own size, Src size) elements and never resizes. With 10 elements here and 4
		/// in Src, the first 4 are overwritten and Unique gets true. With 4 here and 10 in Src, 4
		/// are copied and Unique gets false.
		/// </summary>
		public unsafe void Copy( RealBuffer Src )
		{
			int i;
			// The source pointer is taken before Unique runs on the destination.
			double * src_ptr = Src.Read() ;
			uint n_min;
			if( this.FSize < Src.GetSize() )
			{
				n_min = this.FSize;
			}

			else
			{
				n_min = Src.GetSize();
			}

			i = ( int )( n_min ) ;
			// The tail past Src's length is kept, so a shared buffer keeps its old data.
			this.Unique( Src.GetSize() < this.FSize ) ;
			Module1.memcpy(  this.FDataPtr, src_ptr, (uint)( ( ulong )( ( uint )( i ) ) * ( ulong )8U ) ) ;
		}

		public unsafe void Set( double value )
		{
			Module1.bef( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), value ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Zero()
		{
			Module1.beo( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Add( RealBuffer Src )
		{
			Module1.bek( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Add( double value )
		{
			// Adding 0.0 returns early, skipping both the native call and PopulateCahces.
			if( value == 0.0 )
			{
				return ;
			}

			Module1.beg( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), value ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Multiply( RealBuffer Src )
		{
			Module1.bem( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Multiply( double value )
		{
			// A factor of 1.0 returns early without calling the native routine.
			if( value == 1.0 )
			{
				return ;
			}

			Module1.bei( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), value ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Divide( RealBuffer Src )
		{
			Module1.ben( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Divide( double value )
		{
			// A divisor of 1.0 or 0.0 returns without calling the native routine, so the samples
			// stay as they were.
			if( value == 1.0 )
			{
				return ;
			}

			if( value == 0.0 )
			{
				return ;
			}

			Module1.bej( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), value ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Subtract( RealBuffer Src )
		{
			Module1.bel( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Subtract( double value )
		{
			if( value == 0.0 )
			{
				return ;
			}

			Module1.beh( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), value ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Normalize( RealBuffer Src, double Offset, double Factor )
		{
			Module1.bep( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ), Offset, Factor ) ;
			this.PopulateCahces() ;
		}

		/// <summary>
		/// Uses this buffer as both the destination and the source.
		/// </summary>
		public void Normalize( double Offset, double Factor )
		{
			this.Normalize( this, Offset, Factor ) ;
		}

		public unsafe double Dot( RealBuffer Src )
		{
			double Result = Module1.beq( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			return Result;
		}

		public unsafe void Threshold( RealBuffer Src, double Threshold, TSLThresholdType Type )
		{
			Module1.bes( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ), Threshold, Type ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Threshold( double Threshold, TSLThresholdType Type )
		{
			Module1.ber( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), Threshold, Type ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Abs( RealBuffer Src )
		{
			Module1.beu( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Abs()
		{
			Module1.bet( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Sqr( RealBuffer Src )
		{
			Module1.bew( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Sqr()
		{
			Module1.bev( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Sqrt( RealBuffer Src )
		{
			Module1.bey( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Sqrt()
		{
			Module1.bex( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Exp( RealBuffer Src )
		{
			Module1.bfa( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Exp()
		{
			Module1.bez( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Ln( RealBuffer Src )
		{
			Module1.bfc( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void Ln()
		{
			Module1.bfb( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe double Max( int * index )
		{
			double Result = Module1.bfg( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), index ) ;
			return Result;
		}

		public unsafe double Max()
		{
			double Result = Module1.bfe( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			return Result;
		}

		public unsafe double Min( int * index )
		{
			double Result = Module1.bff( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), index ) ;
			return Result;
		}

		public unsafe double Min()
		{
			double Result = Module1.bfd( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			return Result;
		}

		public unsafe double Mean()
		{
			double Result = Module1.bfh( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			return Result;
		}

		public unsafe double StdDev()
		{
			double Result = Module1.bfi( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ) ) ;
			return Result;
		}

		public unsafe double Norm( RealBuffer Src, TSLNormType type )
		{
			double Result = Module1.bfj( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ), type ) ;
			return Result;
		}

		/// <summary>
		/// Uses 16 bits, so the reference level k in the overload below is 32768.
		/// </summary>
		public void dB()
		{
			this.dB( 16 ) ;
		}

		/// <summary>
		/// Divides by k = 2^(bits-1), calls Ln, then multiplies by h, which is 20 divided by
		/// Module1.log(10). Each step goes through the public method, so its early return applies.
		/// For example, bits = 1 gives k = 1, and the Divide call does nothing.
		/// </summary>
		public void dB( int bits )
		{
			double k;
			double h = 20.0 / Module1.log( 10.0 ) ;
			k = Module1.pow( 2.0, bits - 1 ) ;
			this.Divide( k ) ;
			this.Ln() ;
			this.Multiply( h ) ;
		}

		/// <summary>
		/// Compares every sample exactly against Value and stops at the first mismatch. An empty
		/// buffer returns true, and a NaN sample never matches.
		/// </summary>
		public unsafe bool IsEqual( double Value )
		{
			bool Result;
			double a, b;
			double * aptr = this.Read() ;
			int i, imax = ( int )( this.GetSize() ) ;
			for( i = 0; i < imax; i ++ )
			{
				a = *aptr;
				b = Value;
				++ aptr;
				if( a != b )
				{
					Result = false;
					return Result;
				}
			}

			Result = true;
			return Result;
		}

		/// <summary>
		/// Sizes are checked first, then the raw bytes are compared with memcmp. This makes it a
		/// bitwise test: 0.0 and -0.0 differ, while two NaNs with the same bits match.
		/// </summary>
		public unsafe bool IsEqual( RealBuffer Other )
		{
			bool Result;
			if( this.GetSize() != Other.GetSize() )
			{
				Result = false;
				return Result;
			}

			Result =  Module1.memcmp(  this.Read(),  Other.Read(), (uint)( this.GetSize() * 8U ) ) ==  0 ? true : false;
			return Result;
		}

		/// <summary>
		/// Convolves in place by passing this as both the destination and Src.
		/// </summary>
		public void Convolve( RealBuffer H )
		{
			this.Convolve( this, H ) ;
		}

		public unsafe void Convolve( RealBuffer Src, RealBuffer H )
		{
			Module1.bfk( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( H.pPasBuffer ) ) ;
			this.PopulateCahces() ;
		}

		public unsafe void AutoCorr( RealBuffer Src, TSLAutoCorrType type )
		{
			Module1.bfl( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src.pPasBuffer ), type ) ;
			this.PopulateCahces() ;
		}

		/// <summary>
		/// Passes this as the first source and Src1 as the second.
		/// </summary>
		public void CrossCorr( RealBuffer Src1, int LoLag )
		{
			this.CrossCorr( this, Src1, LoLag ) ;
		}

		public unsafe void CrossCorr( RealBuffer Src1, RealBuffer Src2, int LoLag )
		{
			Module1.bfm( ( TSLVCSimpleRealBuffer * )( this.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src1.pPasBuffer ), ( TSLVCSimpleRealBuffer * )( Src2.pPasBuffer ), LoLag ) ;
			this.PopulateCahces() ;
		}

		/// <summary>
		/// Each operator copies the buffer operand with the copy constructor and applies the
		/// matching in-place method to that copy. A double operand goes in as the scalar.
		/// </summary>
		public static RealBuffer operator + ( double lhs, RealBuffer rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( rhs ) ;
			Result.Add( lhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		public static RealBuffer operator + ( RealBuffer lhs, double rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( lhs ) ;
			Result.Add( rhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		public static RealBuffer operator + ( RealBuffer lhs, RealBuffer rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( lhs ) ;
			Result.Add( rhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		/// <summary>
		/// Computes lhs minus rhs as Multiply(-1.0) on the copy followed by Add(lhs). Add must come
		/// second so that it works on the negated values.
		/// </summary>
		public static RealBuffer operator - ( double lhs, RealBuffer rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( rhs ) ;
			Result.Multiply( -1.0 ) ;
			Result.Add( lhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		public static RealBuffer operator - ( RealBuffer lhs, double rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( lhs ) ;
			Result.Subtract( rhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		public static RealBuffer operator - ( RealBuffer lhs, RealBuffer rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( lhs ) ;
			Result.Subtract( rhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		public static RealBuffer operator * ( double lhs, RealBuffer rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( rhs ) ;
			Result.Multiply( lhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		public static RealBuffer operator * ( RealBuffer lhs, double rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( lhs ) ;
			Result.Multiply( rhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		public static RealBuffer operator * ( RealBuffer lhs, RealBuffer rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( lhs ) ;
			Result.Multiply( rhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		/// <summary>
		/// Because this goes through Divide(double), a scalar of 0.0 or 1.0 returns the copy
		/// unchanged.
		/// </summary>
		public static RealBuffer operator / ( RealBuffer lhs, double rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( lhs ) ;
			Result.Divide( rhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		public static RealBuffer operator / ( RealBuffer lhs, RealBuffer rhs )
		{
			RealBuffer Result = null ;
			Result = new RealBuffer( lhs ) ;
			Result.Divide( rhs ) ;
			RealBuffer result;
			result = Result;
			return result;
		}

		/// <summary>
		/// The int is widened to double, and IsEqual(double) tests every sample against it. An
		/// empty rhs therefore equals any int.
		/// </summary>
		public static bool operator == ( int lhs, RealBuffer rhs )
		{
			bool Result = rhs.IsEqual( lhs ) ;
			return Result;
		}

		public static bool operator == ( RealBuffer lhs, int rhs )
		{
			bool Result = lhs.IsEqual( rhs ) ;
			return Result;
		}

		public static bool operator == ( RealBuffer lhs, RealBuffer rhs )
		{
			// A null operand compares by reference. Buffers of different sizes are never equal.
			if( ( object )lhs == null || ( object )rhs == null ) return ( object )lhs == ( object )rhs;
			bool Result = lhs.IsEqual( rhs ) ;
			return Result;
		}

		/// <summary>
		/// Negates the same IsEqual test that the matching == overload uses.
		/// </summary>
		public static bool operator != ( int lhs, RealBuffer rhs )
		{
			bool Result = rhs.IsEqual( lhs ) ? false : true;
			return Result;
		}

		public static bool operator != ( RealBuffer lhs, int rhs )
		{
			bool Result = lhs.IsEqual( rhs ) ? false : true;
			return Result;
		}

		public static bool operator != ( RealBuffer lhs, RealBuffer rhs )
		{
			if( ( object )lhs == null || ( object )rhs == null ) return ( object )lhs != ( object )rhs;
			bool Result = lhs.IsEqual( rhs ) ? false : true;
			return Result;
		}

		/// <summary>
		/// Hands the native pointer to the base class as void*. This instance's Dispose still
		/// destroys that buffer.
		/// </summary>
		public override unsafe void * GetPasBuffer()
		{
			void * Result = ( void * )( this.pPasBuffer ) ;
			return Result;
		}

		/// <summary>
		/// Elements sit 8 bytes apart from FDataPtr. The getter reads without calling Unique. The
		/// setter calls Unique(true) first, as Modify does, before writing.
		/// </summary>
		public unsafe double this[ uint index ]
		{
			get
			{
				if( index >= ( uint )( this.GetSize() ) )
				{
					throw new System.IndexOutOfRangeException();
				}

				double Result = (((double*)((byte*)(this.FDataPtr) + (index)*(8)+0))[0]) ;
				return Result;
			}

			set
			{
				if( index >= ( uint )( this.GetSize() ) )
				{
					throw new System.IndexOutOfRangeException();
				}

				this.Unique( true ) ;
				(((double*)((byte*)(this.FDataPtr) + (index)*(8)+0))[0]) = value ;
			}
		}

		public unsafe double this[ int index ]
		{
			get
			{
				// Casting to uint turns a negative index into a large value, so -1 becomes
				// 4294967295 and fails the same single bound check.
				if( ( uint )( index ) >= ( uint )( this.GetSize() ) )
				{
					throw new System.IndexOutOfRangeException();
				}

				double Result = (((double*)((byte*)(this.FDataPtr) + (index)*(8)+0))[0]) ;
				return Result;
			}

			set
			{
				if( ( uint )( index ) >= ( uint )( this.GetSize() ) )
				{
					throw new System.IndexOutOfRangeException();
				}

				this.Unique( true ) ;
				(((double*)((byte*)(this.FDataPtr) + (index)*(8)+0))[0]) = value ;
			}
		}

		/// <summary>
		/// Asks the native buffer for its size on each call rather than reading FSize.
		/// </summary>
		public override unsafe uint GetSize()
		{
			uint Result = Module1.TSLVCSimpleGenericBuffer__GetSize( ( TSLVCSimpleGenericBuffer * )( this.pPasBuffer ) ) ;
			return Result;
		}

		/// <summary>
		/// With e true, the native buffer is destroyed, and base.Dispose(true) still runs if that
		/// step throws. With e false, only the base runs and the native buffer is left as it is.
		/// </summary>
		protected override void Dispose( bool e )
		{
			if( e )
			{
				try
				{
					this.FreePasBuffer() ;
				}
				finally
				{
					base.Dispose( true ) ;
				}
			}

			else
			{
				base.Dispose( false ) ;
			}
		}
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Subclass whose only member is a parameterless constructor chaining to RealBuffer(), which
	/// allocates a new native buffer. The attribute names Item, the default name of a C# indexer,
	/// as the default member for reflection callers.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	public class TSLCExposedRealBuffer : RealBuffer
	{
		public TSLCExposedRealBuffer() : base()
		{
		}
	}
}
