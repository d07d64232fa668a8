/*
 * Wraps a native block buffer for byte-level access. The constructor registers the native buffer,
 * and GenericBuffer's cached data pointer and size are refreshed after each native call that can
 * change them. Reads use the cached pointer directly. Writes first call Unique so this buffer
 * holds samples of its own, with or without the old contents. Dispose(true) destroys the native
 * buffer.
 */
namespace Ixvotix.SignalLab {
  using System;
  using System.Runtime.InteropServices;

  public unsafe partial class BlockBuffer : GenericBuffer
  {
    #region Fields
    /// <summary>
    /// The native buffer; it is cast to TSLVCSimpleGenericBuffer for the shared native calls.
    /// </summary>
    protected TSLExposedBlockBuffer* pPasBuffer;
    
    #endregion Fields
    #region Constructor
    public BlockBuffer( TSLVCSimpleBlockBuffer* PascalBuffer )
    {
      pPasBuffer = ((TSLExposedBlockBuffer*)(PascalBuffer));
      bool ManualDisposeID = false;
      try
      {
        Module1.TSLVCSimpleGenericBuffer__Create(((TSLVCSimpleGenericBuffer*)(pPasBuffer)));
        PopulateCahces();
        // The flag is set only after creation and the cache refresh both succeed; if either
        // throws, the finally block runs the base disposal before the exception propagates.
        ManualDisposeID = true;
      }
      finally
      {
        if( !ManualDisposeID )
          base.Dispose( true );
      }
    }

    public BlockBuffer( [MarshalAsAttribute( UnmanagedType.U1 )] bool __unnamed000, int Handle )
    {
    }

    #endregion Constructor
    #region Methods
    public void RemoveOwnerShip()
    {
      Module1.TSLVCSimpleGenericBuffer__RemoveOwnerShip(((TSLVCSimpleGenericBuffer*)(pPasBuffer)));
    }

    public void Copy( BlockBuffer Src )
    {
      UInt32 Size = Src.GetSize();
      // The source pointer is taken before Unique, so a buffer copied onto itself keeps its data.
      byte* ASrc = Src.Read();
      // Old data is kept only when the source is smaller, because bytes past the copy remain. With
      // FSize 8 and Size 5, Unique(true) is called, 5 bytes are copied and the last 3 stay. With
      // FSize 4 and Size 10, Unique(false) is called and 4 bytes are copied.
      Unique( Size < FSize );
      UInt32 Count;
      // FSize here is the value refreshed by Unique.
      if( FSize < Size )
        Count = FSize;
      else
        Count = Size;
      Module1.memcpy( FDataPtr, ((void*)(ASrc)), Count );
    }

    public void Set( byte value )
    {
      Module1.bbr( ((TSLVCSimpleBlockBuffer*)(pPasBuffer)), value );
      // Re-reads the cached pointer and size after the native call, so Read and the indexers see
      // the current state.
      PopulateCahces();
    }

    public void Zero()
    {
      Module1.bbs( ((TSLVCSimpleBlockBuffer*)(pPasBuffer)) );
      PopulateCahces();
    }

    [return: MarshalAsAttribute( UnmanagedType.U1 )]
    public bool IsEqual( byte value )
    {
      byte* Ptr = Read();
      // An empty buffer never enters the loop, so it equals any byte.
      for( int i = 0; i < GetSize(); i++ )
      {
        if( (*Ptr++) != value )
          return false;
      }
      return true;
    }

    [return: MarshalAsAttribute( UnmanagedType.U1 )]
    public bool IsEqual( BlockBuffer Other )
    {
      // Buffers of different sizes differ without comparing bytes.
      if( GetSize() != Other.GetSize() )
        return false;
      bool Result = ( Module1.memcmp( Read(), Other.Read(), GetSize() ) == 0 );
      return Result;
    }

    /// <summary>
    /// Calls no Unique, so the pointer may address samples shared with other buffers; use it only
    /// for reading.
    /// </summary>
    public byte* Read()
    {
      byte* res = ((byte*)(FDataPtr));
      return res;
    }

    public byte* Write()
    {
      // Old contents may be lost, so the caller must overwrite every byte.
      Unique( false );
      byte* res = ((byte*)(FDataPtr));
      return res;
    }

    public byte* Modify()
    {
      // Unlike Write, this keeps the current contents, so partial edits are safe.
      Unique( true );
      byte* res = ((byte*)(FDataPtr));
      return res;
    }

    #endregion Methods
    #region Properties
    public byte this[ UInt32 index ]
    {
      get
      {
        if( index >= GetSize() )
          throw new System.IndexOutOfRangeException();
        byte Result = ( ((byte*)(FDataPtr))[ index ] );
        return Result;
      }
      set
      {
        if( index >= GetSize() )
          throw new System.IndexOutOfRangeException();
        // Only the setter makes the samples unique; the getter reads the cached pointer as is.
        Unique( true );
        ( ((byte*)(FDataPtr))[ index ] ) = value;
      }
    }

    public byte this[ int index ]
    {
      get
      {
        // The signed overload also rejects negative indices.
        if( index < 0 || index >= GetSize() )
          throw new System.IndexOutOfRangeException();
        byte Result = ( ((byte*)(FDataPtr))[ index ] );
        return Result;
      }
      set
      {
        if( index < 0 || index >= GetSize() )
          throw new System.IndexOutOfRangeException();
        Unique( true );
        ( ((byte*)(FDataPtr))[ index ] ) = value;
      }
    }

    #endregion Properties
    #region Protected
    protected virtual void Assign( byte* AData, int ASize )
    {
      Resize( ASize );
      // Write's Unique(false) is enough here because all ASize bytes are overwritten right after.
      Module1.memcpy( Write(), ((void*)(AData)), ((uint)(ASize)) );
    }

    protected virtual void Assign( BlockBuffer other )
    {
      // Self-assignment returns early.
      if( ReferenceEquals( other, this ) ) return;
      Module1.TSLVCSimpleGenericBuffer__Assign( ((TSLVCSimpleGenericBuffer*)(pPasBuffer)), ((TSLVCSimpleGenericBuffer*)(other.pPasBuffer)) );
      // The native assign can replace the data, so the cache is refreshed.
      PopulateCahces();
    }

    #endregion Protected
    #region Private
    private void BlockBuffer_Destroy()
    {
      Module1.TSLVCSimpleGenericBuffer__Destroy( ((TSLVCSimpleGenericBuffer*)(pPasBuffer)) );
      // Cleared after destruction; later native calls would receive null.
      pPasBuffer = null;
    }

    #endregion Private
    #region Operators
    /// <summary>
    /// A null BlockBuffer compared with a byte throws NullReferenceException; two buffers of
    /// which one or both are null compare by reference.
    /// </summary>
    [return: MarshalAsAttribute( UnmanagedType.U1 )]
    public static bool operator == (byte lhs, BlockBuffer rhs)
    {
      bool res = rhs.IsEqual( lhs );
      return res;
    }

    [return: MarshalAsAttribute( UnmanagedType.U1 )]
    public static bool operator == (BlockBuffer lhs, byte rhs)
    {
      bool res = lhs.IsEqual( rhs );
      return res;
    }

    [return: MarshalAsAttribute( UnmanagedType.U1 )]
    public static bool operator == (BlockBuffer lhs, BlockBuffer rhs)
    {
      // The casts to object avoid calling this operator recursively; null equals only null.
      if( ((object)lhs == null) || ((object)rhs == null) ) return (object)lhs == (object)rhs;
      bool res = lhs.IsEqual( rhs );
      return res;
    }

    [return: MarshalAsAttribute( UnmanagedType.U1 )]
    public static bool operator != (byte lhs, BlockBuffer rhs)
    {
      bool res = !rhs.IsEqual( lhs );
      return res;
    }

    [return: MarshalAsAttribute( UnmanagedType.U1 )]
    public static bool operator != (BlockBuffer lhs, byte rhs)
    {
      bool res = !lhs.IsEqual( rhs );
      return res;
    }

    [return: MarshalAsAttribute( UnmanagedType.U1 )]
    public static bool operator != (BlockBuffer lhs, BlockBuffer rhs)
    {
      if( ((object)lhs == null) || ((object)rhs == null) ) return (object)lhs != (object)rhs;
      bool res = !lhs.IsEqual( rhs );
      return res;
    }

    #endregion Operators
    #region Overrides
    /// <summary>
    /// DataBuffer.GetIntPasBuffer casts this result for the shared native calls.
    /// </summary>
    public override void* GetPasBuffer()
    {
      void* res = ((void*)(pPasBuffer));
      return res;
    }

    public override UInt32 GetSize()
    {
      // Asks the native buffer each time rather than using the cached FSize.
      UInt32 res = Module1.TSLVCSimpleGenericBuffer__GetSize( ((TSLVCSimpleGenericBuffer*)(pPasBuffer)) );
      return res;
    }

    #endregion Overrides
    #region Destructor
    protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
    {
      if( disposing )
      {
        try
        {
          BlockBuffer_Destroy();
        }
        finally
        {
          // The base disposal runs even if destroying the native buffer throws.
          base.Dispose( true );
        }
      }
      else
      {
        // On the finalizer path the native buffer is not destroyed.
        base.Dispose( false );
      }
    }

    #endregion Destructor
  }
}
