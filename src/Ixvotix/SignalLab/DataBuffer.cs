/*
 * Root of the buffer hierarchy. The native buffer is reached through the virtual GetPasBuffer,
 * which returns null here, so GetIntPasBuffer and GetProxy rely on a subclass override. The public
 * Dispose runs the virtual Dispose(true), then suppresses finalization.
 */
namespace Ixvotix.SignalLab {
  using System;
  using System.Runtime.InteropServices;

  public unsafe class DataBuffer : System.IDisposable
  {
    #region Constructor
    protected DataBuffer()
      : base()
    {
    }
    #endregion Constructor
    #region Public

    public TSLUniVCBufferProxy* GetProxy()
    {
      // Dereferences the native buffer, so it needs an override of GetPasBuffer that returns one.
      TSLUniVCBufferProxy* res = GetIntPasBuffer()->FProxy;
      return res;
    }

    public virtual void* GetPasBuffer()
    {
      void* res = null;
      return res;
    }

    public TSLVCSimpleGenericBuffer* GetIntPasBuffer()
    {
      TSLVCSimpleGenericBuffer* res = (TSLVCSimpleGenericBuffer*)GetPasBuffer();
      return res;
    }

    #endregion Public

    #region Protected
    protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        DataBuffer_Destroy();
      }
    }
    #endregion Protected
    #region Private
    private void DataBuffer_Destroy()
    {
    }
    #endregion Private
    #region IDisposable Members
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members

  }
}
