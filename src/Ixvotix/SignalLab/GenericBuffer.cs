namespace Ixvotix.SignalLab {
  using System;
  using System.Runtime.InteropServices;

  public unsafe class GenericBuffer : DataBuffer
  {
    #region Fields
    /// <summary>
    /// Not assigned in this class. BlockBuffer reads FDataPtr and FSize directly.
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

    #endregion Public
    #region Protected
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
