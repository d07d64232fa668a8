/*
 * Wraps a native complex-sample buffer reached through pPasBuffer and exposes arithmetic,
 * normalization, thresholding, correlation and conversion to real buffers as calls into
 * UnsafePInvoke and Module1. Most in-place operations pass the native pointers to a native routine
 * and then call PopulateCahces. Element access goes straight through FDataPtr and FSize and treats
 * the data as consecutive pairs of doubles, real part first. Write, Modify, Copy and the indexer
 * setters call Unique first, because after Assign or the copy constructor the samples may be
 * shared with another buffer. The operators copy one operand and apply the matching in-place
 * method to the copy, and Dispose destroys the native object before the base class disposes.
 */
using System;

namespace Ixvotix.SignalLab
{
    public partial class ComplexBuffer : GenericBuffer
    {
        /// <summary>
        /// The native buffer this object wraps. Each native call casts it to the pointer type that
        /// call expects, and GenCleanup sets it to null after destroying it.
        /// </summary>
        protected unsafe TSLExposedComplexBuffer*   pPasBuffer;

        /// <summary>
        /// Runs the native Create on the given pointer and fills the caches. Both steps sit in one
        /// try block, guarded by the ok flag.
        /// </summary>
        public unsafe ComplexBuffer ( TSLVCSimpleComplexBuffer* PascalBuffer )
        {
            pPasBuffer     = (TSLExposedComplexBuffer*)PascalBuffer;
            bool ok = false;

            try
            {
                Module1.TSLVCSimpleGenericBuffer__Create( (TSLVCSimpleGenericBuffer*)this.pPasBuffer );
                PopulateCahces();
                ok = true;
            }
            finally
            {
                // If Create or PopulateCahces throws, ok is still false here, so
                // base.Dispose(true) runs before the exception leaves the constructor. On success
                // nothing is disposed.
                if( !ok )
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Allocates a fresh native buffer through Module1.NewGenericBuffer and passes it to the
        /// pointer constructor, which runs Create and PopulateCahces on it.
        /// </summary>
        internal unsafe ComplexBuffer() : this( (TSLVCSimpleComplexBuffer*)Module1.NewGenericBuffer( 16 ) )
        {
        }

        /// <summary>
        /// Shares the samples of other until one of the two is written (copy-on-write).
        /// </summary>
        public ComplexBuffer( ComplexBuffer other ) : this()
        {
            // this() has already built a native buffer, so Assign has a target on which to take
            // other's samples.
            this.Assign( other );
        }

        public ComplexBuffer (bool unused, Int32 Handle ) : base()
        { 
        }

        /// <summary>
        /// Destroys the native buffer and nulls pPasBuffer, so GetPasBuffer returns null
        /// afterwards. Only Dispose(true) calls this.
        /// </summary>
        private unsafe void GenCleanup()
        {
            Module1.TSLVCSimpleGenericBuffer__Destroy( (TSLVCSimpleGenericBuffer*)this.pPasBuffer );
            this.pPasBuffer = null;
        }

        public unsafe void RemoveOwnerShip()
        {
            // Goes straight to the native routine and, unlike the arithmetic methods, does not
            // call PopulateCahces afterwards.
            Module1.TSLVCSimpleGenericBuffer__RemoveOwnerShip( (TSLVCSimpleGenericBuffer*)this.pPasBuffer );
        }

        /// <summary>
        /// Each in-place operation from here on passes pPasBuffer to a native routine and then
        /// calls PopulateCahces before returning. A new in-place method should keep that pairing.
        /// </summary>
        public unsafe void Set(RealComplex Value)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Set( (TSLVCSimpleComplexBuffer*)pPasBuffer, Value.Real, Value.Imaginary );
            PopulateCahces();
        }

        public unsafe void Set( double Real, double Imaginary)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Set( (TSLVCSimpleComplexBuffer*)pPasBuffer, Real, Imaginary );
            PopulateCahces();
        }

        public unsafe void Set(RealBuffer RealValue, RealBuffer ImagValue)
        {
            // The first real buffer supplies the real parts and the second the imaginary parts,
            // both passed by their native pointers.
            UnsafePInvoke.SLExposedComplexBuffer_Set1( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleRealBuffer*)RealValue.pPasBuffer, (TSLVCSimpleRealBuffer*)ImagValue.pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Zero()
        {
            UnsafePInvoke.SLExposedComplexBuffer_Zero( (TSLVCSimpleComplexBuffer*)pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Copy(ComplexBuffer Src)
        {
            // Unique is passed true only when Src is shorter, because the trailing elements past
            // Src's length are not overwritten and must keep their values. When every element will
            // be replaced, their old contents need not be kept. The source pointer is taken first,
            // so a buffer copied onto itself keeps its data.
            RealComplex* SrcPtr = Src.Read();
            this.Unique(Src.GetSize() < FSize);
            // Copies the smaller of the two sizes, and this buffer is never resized. With FSize 10
            // and a 4-element Src, elements 0 to 3 are copied and elements 4 to 9 keep their
            // values.
            uint size = (FSize < Src.GetSize()) ? FSize : Src.GetSize();
            Int32 Size = (Int32)( size );
            // Each element is two 8-byte doubles, so the byte count is Size * 16. For 4 elements
            // that is 64 bytes. FDataPtr is read after Unique has run.
            Module1.memcpy((void*)FDataPtr, (void*)SrcPtr, (UInt32)(Size * 8 * 2));
        }

        public unsafe void Add(ComplexBuffer Src)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Add( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Add( double Real, double Imaginary)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Add0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Real, Imaginary );
            PopulateCahces();
        }

        public unsafe void Add(RealComplex Value)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Add0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Value.Real, Value.Imaginary );
            PopulateCahces();
        }

        public unsafe void Multiply(ComplexBuffer Src)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Multiply( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Multiply( double Real, double Imaginary)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Multiply0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Real, Imaginary );
            PopulateCahces();
        }

        public unsafe void Multiply(RealComplex Value)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Multiply0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Value.Real, Value.Imaginary );
            PopulateCahces();
        }

        public unsafe void Divide(ComplexBuffer Src)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Divide( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Divide( double Real, double Imaginary)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Divide0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Real, Imaginary );
            PopulateCahces();
        }

        public unsafe void Divide(RealComplex Value)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Divide0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Value.Real, Value.Imaginary );
            PopulateCahces();
        }

        public unsafe void Subtract(ComplexBuffer Src)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Subtract( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Subtract( double Real, double Imaginary)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Subtract0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Real, Imaginary );
            PopulateCahces();
        }

        public unsafe void Subtract(RealComplex Value)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Subtract0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Value.Real, Value.Imaginary );
            PopulateCahces();
        }

        public void Normalize(ComplexBuffer Src, double  RealOffset, double  ImaginaryOffset, double  Factor)
        {
            // Packs the two offsets into a RealComplex and forwards to the three-argument form.
            RealComplex tmpVar = new RealComplex();
            tmpVar.Real = RealOffset;
            tmpVar.Imaginary = ImaginaryOffset;
            Normalize(Src, tmpVar, Factor);
        }

        public void Normalize(double  RealOffset, double  ImaginaryOffset, double  Factor)
        {
            // Normalizes in place by passing this as both the source and the target.
            RealComplex tmpVar = new RealComplex();
            tmpVar.Real = RealOffset;
            tmpVar.Imaginary = ImaginaryOffset;
            Normalize(this, tmpVar, Factor);
        }

        public unsafe void Normalize(ComplexBuffer Src, RealComplex Offset, double Factor)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Normalize( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer, Offset, Factor );
            PopulateCahces();
        }

        public void Normalize(RealComplex Offset, double Factor)
        {
            // Passes this as Src, so the buffer is both read and written.
            Normalize(this, Offset, Factor);
        }

        public unsafe RealComplex Dot(ComplexBuffer Src)
        {
            // A read-only query: the result comes back by value and no PopulateCahces follows.
            RealComplex result = UnsafePInvoke.SLExposedComplexBuffer_Dot( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer );
            return result;
        }

        public unsafe void Threshold(ComplexBuffer Src, double Threshold, TSLThresholdType Type)
        {
            // The two-buffer form writes into this buffer from Src. The single-argument form below
            // works on this buffer alone, as do Sqr and Sqrt.
            UnsafePInvoke.SLExposedComplexBuffer_Threshold( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer, Threshold, Type );
            PopulateCahces();
        }

        public unsafe void Threshold( double Threshold, TSLThresholdType Type)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Threshold0( (TSLVCSimpleComplexBuffer*)pPasBuffer, Threshold, Type );
            PopulateCahces();
        }

        public unsafe void Sqr(ComplexBuffer Src)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Sqr0( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Sqr()
        {
            UnsafePInvoke.SLExposedComplexBuffer_Sqr( (TSLVCSimpleComplexBuffer*)pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Sqrt(ComplexBuffer Src)
        {
            UnsafePInvoke.SLExposedComplexBuffer_Sqrt0( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer );
            PopulateCahces();
        }

        public unsafe void Sqrt()
        {
            UnsafePInvoke.SLExposedComplexBuffer_Sqrt( (TSLVCSimpleComplexBuffer*)pPasBuffer );
            PopulateCahces();
        }

        public unsafe void AutoCorr(ComplexBuffer Src, TSLAutoCorrType type)
        {
            UnsafePInvoke.SLExposedComplexBuffer_AutoCorrelate( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src.pPasBuffer, type );
            PopulateCahces();
        }

        public void CrossCorr(ComplexBuffer Src1, Int32 LoLag)
        {
            // This buffer serves as both the target and the first source, with Src1 as the second
            // source.
            CrossCorr(this, Src1, LoLag);
        }

        public unsafe void CrossCorr(ComplexBuffer Src1, ComplexBuffer Src2, Int32 LoLag)
        {
            UnsafePInvoke.SLExposedComplexBuffer_CrossCorrelate( (TSLVCSimpleComplexBuffer*)pPasBuffer, (TSLVCSimpleComplexBuffer*)Src1.pPasBuffer, (TSLVCSimpleComplexBuffer*)Src2.pPasBuffer, LoLag );
            PopulateCahces();
        }

        public unsafe RealBuffer Phase()
        {
            RealBuffer buffer = null;
            // Wraps the pointer returned by the native call in a new RealBuffer. Magnitude,
            // PowerSpectrum, GetReal and GetImaginary follow the same pattern, and none of them
            // calls PopulateCahces on this buffer.
            buffer = new RealBuffer(UnsafePInvoke.SLExposedComplexBuffer_GetPhase( (TSLVCSimpleComplexBuffer*)pPasBuffer ));
            RealBuffer result = buffer;
            return result;
        }

        public unsafe RealBuffer Magnitude()
        {
            RealBuffer buffer = null;
            buffer = new RealBuffer(UnsafePInvoke.SLExposedComplexBuffer_GetMagnitude( (TSLVCSimpleComplexBuffer*)pPasBuffer ));
            RealBuffer result = buffer;
            return result;
        }

        public unsafe RealBuffer PowerSpectrum()
        {
            RealBuffer buffer = null;
            buffer = new RealBuffer(UnsafePInvoke.SLExposedComplexBuffer_GetPowerSpectrum( (TSLVCSimpleComplexBuffer*)pPasBuffer ));
            RealBuffer result = buffer;
            return result;
        }

        public unsafe RealBuffer GetReal()
        {
            RealBuffer buffer = null;
            buffer = new RealBuffer(UnsafePInvoke.SLExposedComplexBuffer_GetReal( (TSLVCSimpleComplexBuffer*)pPasBuffer ));
            RealBuffer result = buffer;
            return result;
        }

        public unsafe RealBuffer GetImaginary()
        {
            RealBuffer buffer = null;
            buffer = new RealBuffer(UnsafePInvoke.SLExposedComplexBuffer_GetImaginary( (TSLVCSimpleComplexBuffer*)pPasBuffer ));
            RealBuffer result = buffer;
            return result;
        }

        public unsafe RealComplex* Read()
        {
            // Returns the cached pointer without calling Unique, so the storage may still be
            // shared. Write through Write, Modify or the indexer instead.
            RealComplex* result = (RealComplex*)FDataPtr;
            return result;
        }

        public unsafe RealComplex* Write()
        {
            // As Copy relies on, Unique(false) need not keep the old values, so Write suits
            // callers that then overwrite every element.
            Unique(false);
            RealComplex* result = (RealComplex*)FDataPtr;
            return result;
        }

        public unsafe RealComplex* Modify()
        {
            // Unique(true) keeps the old values, for callers that change only some elements.
            Unique(true);
            RealComplex* result = (RealComplex*)FDataPtr;
            return result;
        }

        public unsafe bool IsEqual(ComplexBuffer Other)
        {
            int i;

            bool result;

            // Sizes are compared first, so buffers of different lengths are unequal without any
            // data being read. Other must not be null, because GetSize is called on it.
            if( FSize != Other.GetSize() )
                result = false;
            else
            {
                double* myData;
                double* otherData;


                // Each element is two doubles, so a 3-element buffer compares 6 values. The
                // comparison is exact, and a NaN part makes a buffer unequal even to itself.
                Int32 fValSize = ((Int32)FSize) * 2;
                myData = (double*)this.Read();
                otherData = (double*)Other.Read();
                result = true;
                for( i = 0; i < fValSize; ++i )
                    if( myData[i] != otherData[i] )
                    {
                        result = false;
                        break;
                    }
            }
            return result;
        }

        public unsafe bool IsEqual(RealComplex Value)
        {
            // True only if every element equals Value exactly. An empty buffer matches any Value.
            RealComplex* data = this.Read();
            for( Int32 i = 0; i < (Int32)FSize; ++i )
                if( data[i].Real != Value.Real || data[i].Imaginary != Value.Imaginary )
                    return false;
            return true;
        }

        public static ComplexBuffer operator +(RealComplex lhs, ComplexBuffer rhs)
        {
            ComplexBuffer buffer = null;
            // Each arithmetic operator copies its buffer operand through the copy constructor and
            // runs the in-place method on the copy, so neither operand changes and a new buffer is
            // returned.
            buffer = new ComplexBuffer(rhs);
            buffer.Add(lhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator +(ComplexBuffer lhs, RealComplex rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(lhs);
            buffer.Add(rhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator +(ComplexBuffer lhs, ComplexBuffer rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(lhs);
            buffer.Add(rhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator -(RealComplex lhs, ComplexBuffer rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(rhs);
            // lhs - rhs is computed as negate, then add.
            buffer.Multiply(-1.0, 0.0);
            // With lhs (1, 2) and an element (3, 1), negation gives (-3, -1) and adding lhs gives
            // (-2, 1), which is (1 - 3, 2 - 1).
            buffer.Add(lhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator -(ComplexBuffer lhs, RealComplex rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(lhs);
            buffer.Subtract(rhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator -(ComplexBuffer lhs, ComplexBuffer rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(lhs);
            buffer.Subtract(rhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator *(RealComplex lhs, ComplexBuffer rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(rhs);
            buffer.Multiply(lhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator *(ComplexBuffer lhs, RealComplex rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(lhs);
            buffer.Multiply(rhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator *(ComplexBuffer lhs, ComplexBuffer rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(lhs);
            buffer.Multiply(rhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator /(ComplexBuffer lhs, RealComplex rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(lhs);
            buffer.Divide(rhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static ComplexBuffer operator /(ComplexBuffer lhs, ComplexBuffer rhs)
        {
            ComplexBuffer buffer = null;
            buffer = new ComplexBuffer(lhs);
            buffer.Divide(rhs);
            ComplexBuffer result = buffer;
            return result;
        }

        public static bool operator ==(RealComplex lhs, ComplexBuffer rhs)
        {
            // rhs must not be null, because IsEqual is called on it directly. The same holds for
            // the other operators that take a RealComplex.
            bool result = rhs.IsEqual(lhs);
            return result;
        }

        public static bool operator ==(ComplexBuffer lhs, RealComplex rhs)
        {
            bool result = lhs.IsEqual(rhs);
            return result;
        }

        /// <summary>
        /// The casts to object make the null test compare references, so it does not call this
        /// operator again. Two nulls are equal and one null is unequal.
        /// </summary>
        public static bool operator ==(ComplexBuffer lhs, ComplexBuffer rhs)
        {
            // A null operand compares by reference.
            if ((object)lhs == null || (object)rhs == null) return (object)lhs == (object)rhs;
            bool result = lhs.IsEqual(rhs);
            return result;
        }

        public static bool operator !=(RealComplex lhs, ComplexBuffer rhs)
        {
            bool notEqual = !rhs.IsEqual(lhs);
            bool result = notEqual;
            return result;
        }

        public static bool operator !=(ComplexBuffer lhs, RealComplex rhs)
        {
            bool notEqual = !lhs.IsEqual(rhs);
            bool result = notEqual;
            return result;
        }

        public static bool operator !=(ComplexBuffer lhs, ComplexBuffer rhs)
        {
            // Mirrors ==: two nulls are not unequal, a single null is unequal, and otherwise the
            // elements decide.
            if ((object)lhs == null || (object)rhs == null) return (object)lhs != (object)rhs;
            bool notEqual = !lhs.IsEqual(rhs);
            bool result = notEqual;
            return result;
        }

    	public override unsafe void* GetPasBuffer()
        {
            // Hands out the raw native pointer, which is null once Dispose(true) has run.
            void* result = (void*)this.pPasBuffer;
            return result;
        }

        protected virtual unsafe void Assign(double  *AData, Int32 ASize)
        {
            // Resize runs before Write, so the pointer Write returns is taken after resizing.
            // Write's Unique(false) is enough here because all ASize elements are then
            // overwritten; for ASize 5 that is 80 bytes.
            this.Resize(ASize);
            // AData holds ASize elements of two doubles each.
            Module1.memcpy((void*)Write(), (void*)AData, (UInt32)(ASize * 8 * 2));
        }

        protected virtual unsafe void Assign(ComplexBuffer other)
        {
            // The object casts compare references. A plain == would call this class's operator,
            // which compares elements.
            if ((object)other == (object)this)
                return ;

            // The native Assign takes other's samples, and PopulateCahces then runs as in the
            // other in-place methods.
            Module1.TSLVCSimpleGenericBuffer__Assign( (TSLVCSimpleGenericBuffer*)pPasBuffer, (TSLVCSimpleGenericBuffer*)other.pPasBuffer );

            PopulateCahces();
        }

        public unsafe RealComplex this[UInt32 index]
        {
            get
            {

                // A UInt32 index can't be negative, so only the upper bound is checked. The size
                // comes from GetSize, a native call, rather than FSize.
                if (index >= GetSize())
                     throw new IndexOutOfRangeException();
                RealComplex result = *((RealComplex*)FDataPtr + (Int32)index);
                return result;
            }

            set
            {
                if (index >= GetSize())
                    throw new IndexOutOfRangeException();
                // Unique(true) runs before the write, so the other elements keep their values and
                // no buffer sharing the samples sees the change.
                Unique(true);
                *((RealComplex*)FDataPtr + (Int32)index) = value;
            }
        }

        public unsafe RealComplex this[Int32 index]
        {
            get
            {
                // Both bounds are checked, with GetSize cast to Int32 for the comparison.
                if ((index < 0) || (index >= (Int32)GetSize()))
                    throw new IndexOutOfRangeException();
                RealComplex result = *((RealComplex*)FDataPtr + index);
                return result;
            }

            set
            {
                if ((index < 0) || (index >= (Int32)GetSize()))
                    throw new IndexOutOfRangeException();
                // As in the UInt32 setter, Unique(true) runs before the element is stored.
                Unique(true);
                *((RealComplex*)FDataPtr + index) = value;
            }
        }

        public unsafe override UInt32 GetSize()
        {
            UInt32 result = 0;

            // Queries the native buffer on every call instead of reading FSize.
            result = Module1.TSLVCSimpleGenericBuffer__GetSize( (TSLVCSimpleGenericBuffer*)pPasBuffer );
            return result;
        }

        protected override void Dispose( bool disposing )
        {
            // With disposing true, GenCleanup destroys the native buffer, and the finally block
            // still runs base.Dispose(true) if GenCleanup throws. With disposing false, only
            // base.Dispose(false) runs and this class does not destroy the native buffer.
            if( disposing )
                try
                {
                    GenCleanup();
                }
                finally
                {
                    base.Dispose( true );
                }
            else
                base.Dispose( false );
        }

    }
}
