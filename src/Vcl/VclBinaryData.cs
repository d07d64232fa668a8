using System.Runtime.Serialization;

namespace Vcl
{
	/// <summary>
	/// Explicit-Value binary RECORD wrapper.
	/// </summary>
	[System.Serializable()]
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Assert, Assertion=true, SerializationFormatter=true)]
	public partial class VclBinaryData : ISerializable
	{
		///<value>the Owner object of the Buffer.</value>
		private IVclContainer fOwner;
		///<value>the binary data block.</value>
		private byte[] fData;
		
		/// <summary>
		/// Restores an instance from serialized data.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		private VclBinaryData(SerializationInfo info, StreamingContext context) 
		{
			// An empty payload leaves fData null. fOwner is never restored, so a deserialized
			// instance has no owner.
			if (info.MemberCount > 0)
			{
				// A stored value that is not a byte array also leaves fData null, because the cast
				// uses as.
				fData = info.GetValue("Data", typeof(byte[])) as byte[];
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="VclBinaryData"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		public VclBinaryData(IVclContainer owner)
		{
			this.fOwner = owner;
		}

		/// <summary>
		/// The binary image: the state of the owner's native object while it has one, otherwise
		/// the data read in.
		/// </summary>
		public byte[] Data
		{
			get
			{
				if (fOwner != null && fOwner.Get_Own_Handle() != 0)
					return Module1.VCL_GetBinaryData(fOwner.Get_Own_Handle());
				return fData;
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Data", Data);
		}
	}
}
