namespace Ixvotix.SignalLab {
  using System;
  using System.Runtime.InteropServices;

  public unsafe class GenericBuffer : DataBuffer
  {
    #region Fields
    /// <summary>
    /// Set by PopulateCahces. BlockBuffer reads FDataPtr and FSize directly.
    /// </summary>
    protected void* FDataPtr;
    protected UInt32 FByteSize;
    protected UInt32 FSize;
    
    #endregion Fields
    #region Constructor
    protected GenericBuffer()
      : base()
    {
    }

    public GenericBuffer( GenericBuffer other )
    {
    }

    public GenericBuffer( [MarshalAsAttribute( UnmanagedType.U1 )] bool __unnamed000, int Handle )
      : base()
    {
    }

    #endregion Constructor
    #region Public
    /// <summary>
    /// Delegates to the virtual GetSize, so it reports the subclass's size.
    /// </summary>
    public UInt32 Size
    {
      get
      {
        UInt32 res = GetSize();
        return res;
      }
    }

    /// <summary>
    /// Sets the number of elements. The elements that fit are kept; new ones are zero.
    /// </summary>
    public void Resize( int ASize )
    {
      Module1.TSLVCSimpleGenericBuffer__Resize( GetIntPasBuffer(), (UInt32)ASize );
      PopulateCahces();
    }

    #endregion Public
    #region Protected
    /// <summary>
    /// Gives this buffer samples that no other buffer shares, before it writes to them. With
    /// SaveOldData false the samples may be lost, so use it only before overwriting them all.
    /// </summary>
    protected void Unique( [MarshalAsAttribute( UnmanagedType.U1 )] bool SaveOldData )
    {
      Module1.TSLVCSimpleGenericBuffer__Unique( GetIntPasBuffer(), SaveOldData );
      PopulateCahces();
    }

    /// <summary>
    /// Refreshes FDataPtr, FSize and FByteSize from the native buffer.
    /// </summary>
    protected void PopulateCahces()
    {
      TSLVCSimpleGenericBuffer* buffer = GetIntPasBuffer();
      FSize = Module1.TSLVCSimpleGenericBuffer__GetSize( buffer );
      FDataPtr = FSize == 0 ? null : buffer->FProxy->Data;
      FByteSize = FSize == 0 ? 0 : FSize * buffer->ElementSize;
    }


    /// <summary>
    /// The base class always reports 0. BlockBuffer overrides this with a native query.
    /// </summary>
    public virtual UInt32 GetSize()
    {
      UInt32 res = 0;
      return res;
    }

    #endregion Protected
  }
}
