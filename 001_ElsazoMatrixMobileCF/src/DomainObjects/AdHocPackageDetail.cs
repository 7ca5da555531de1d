using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using PELVAVIO.Common.CompactFramework;

using System.Security.Authentication;
using System.Security.Cryptography;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// This DomainObject is a child DomainObject that is used as a property of the AdHocPackageDoc DomainObject.
	/// </summary>
	[Serializable()]
	public class AdHocPackageDetail : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Int32.MinValue stands in for a missing quantity, but m_QUANTITYIsNull is what marks it
		/// null; the value field alone cannot tell a real MinValue from no value.
		/// </summary>
		private System.Int32 m_QUANTITY;
		private bool m_QUANTITYIsNull;
		private System.String m_PART_NUMBER;

		/// <summary>
		/// Default most secure constructor.  Sets all property values to the appropriate .NET null value.
		/// </summary>
		public AdHocPackageDetail()
		{
			m_QUANTITY = Int32.MinValue;
			m_QUANTITYIsNull = true;
			m_PART_NUMBER = null;
		}

        /// <summary>
        /// CompactFramework Deserialization constructor
        /// </summary>
        public AdHocPackageDetail( PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context )
		{
			m_QUANTITY = Int32.MinValue;
			m_QUANTITYIsNull = true;
			m_PART_NUMBER = null;
        
			// The "data" entry holds the bytes GetObjectData stored: an Int32 length, then a block
			// that starts with the UInt32 object id and carries the values envelope read by
			// DeserializeValues.
			byte[] byteArray = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream tempStream = new MemoryStream(byteArray);
            BinaryReader reader = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			tempStream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			uint id = reader.ReadUInt32();
			DomainObjectSerializationContext dosc = new DomainObjectSerializationContext();
			// The id is registered before the values are read, so a later reference to the same id
			// inside this graph resolves to this instance.
			dosc.AddObject(id, this);
            DeserializeValues(reader, dosc);
		}
    
		/// <summary>
		/// Public property for m_QUANTITY , assument that the setting a value on a property means the value is not NULL
		/// </summary>
		public System.Int32 QUANTITY
		{
			get
			{
				return m_QUANTITY;
			}
			set
			{
				m_QUANTITY = value;

				// Any assignment clears the null flag, even when Int32.MinValue is assigned; set
				// QUANTITYIsNull afterwards to mark the value null again.
				m_QUANTITYIsNull = false;
			}
		}

		/// <summary>
		/// Read/Write property for verifing if m_QUANTITY is really NULL
		/// </summary>
		public bool QUANTITYIsNull
		{
			get
			{
				return m_QUANTITYIsNull;
			}
			set
			{
				m_QUANTITYIsNull = value;
			}
		}

		/// <summary>
		/// Public property for m_PART_NUMBER
		/// </summary>
		public System.String PART_NUMBER
		{
			get
			{
				return m_PART_NUMBER;
			}
			set
			{
				m_PART_NUMBER = value;
			}
		}

		public override string TypeName
		{
			get	{ return "AdHocPackageDetail"; }
		}

		public override string Version
		{
			get	{ return "1.0.0.0"; }
		}

		/// <summary>
		/// Deserialize for Compact Framework
		/// </summary>
		public void Deserialize( BinaryReader info )
		{
			// Reads the same outer frame that Serialize(BinaryWriter) writes: an Int32 length,
			// then that many bytes holding the id and the values envelope.
			int length = info.ReadInt32();
			MemoryStream tempStream = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			uint id = reader.ReadUInt32();
			DomainObjectSerializationContext dosc = new DomainObjectSerializationContext();
			dosc.AddObject(id, this);
            DeserializeValues(reader, dosc);
		}
        
		/// <summary>
		/// Static Deserialize for Compact Framework
		/// </summary>
		public static AdHocPackageDetail Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
		{
			int length = info.ReadInt32();
			MemoryStream tempStream = new MemoryStream(info.ReadBytes(length));
			// The parameter is replaced by a reader over only this object's bytes, so reads for
			// the values cannot run past this object's frame.
			info = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			uint id = info.ReadUInt32();
			// An id already in the context means this object was written earlier as a back
			// reference; the earlier instance is returned and no values follow in the frame.
			object referencedDomainObject = serializationContext.GetObjectById(id);
			if(referencedDomainObject != null)
			{
				return (AdHocPackageDetail)referencedDomainObject;
			}
			else
			{
				// The new instance goes into the context before its values are read, matching the
				// order the writer gives ids.
				AdHocPackageDetail packageDetail = new AdHocPackageDetail();
				serializationContext.AddObject(id, packageDetail);
				packageDetail.DeserializeValues(info, serializationContext);
				return packageDetail;
			}
		}

		/// <summary>
		/// Deserialize DomainObject values
		/// The reason this deserialization doesn't live in the Deserialize() method is 
		/// so that the result of a Domain Object composite can deserialize umambiguously 
		/// child domain objects.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Fields are reset first so that a short or failing read leaves defaults rather than
			// values from before the call.
			m_QUANTITY = Int32.MinValue;
			m_QUANTITYIsNull = true;
			m_PART_NUMBER = null;
        
			int length = reader.ReadInt32();
			MemoryStream tempStream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader internalReader = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			// The version string is read to advance the stream; it is not compared with Version.
			string version = internalReader.ReadString();
			bool valueIsNull;
			// Deserialize the instance members individually

			m_QUANTITY = internalReader.ReadInt32();
			m_QUANTITYIsNull = internalReader.ReadBoolean();

			valueIsNull = internalReader.ReadBoolean();
			// A true marker means no string follows, so PART_NUMBER comes back null rather than
			// empty.
			m_PART_NUMBER = valueIsNull ? null : internalReader.ReadString();

		}
    
		
		/// <summary>
		/// Serialize
		/// </summary>
		public void GetObjectData( PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context )
		{
			// Create the byte stream that eventually holds the serialized data
			MemoryStream tempStream = new MemoryStream();

			// write the serialized data to the byte stream
			BinaryWriter writer = new BinaryWriter(tempStream, new System.Text.UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			// finally put the serialized bytes to the info parameter
			info.AddValue("data", tempStream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Serialize for Compact Framework
		/// </summary>
		public void Serialize( BinaryWriter info )
		{
			MemoryStream tempStream = new MemoryStream();
			// write the serialized data to the byte stream
			BinaryWriter writer = new BinaryWriter(tempStream, new System.Text.UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(tempStream.ToArray());
		}
    
		/// <summary>
		/// Serialize for Compact Framework
		/// </summary>
		public void Serialize( BinaryWriter info, DomainObjectSerializationContext serializationContext )
		{
			// A non-null id means this instance was already written in this context, so only the
			// id is emitted and no values follow.
			uint? id = serializationContext.GetObjectId(this);
			MemoryStream tempStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(tempStream, new System.Text.UTF8Encoding(false, true));
			if(id != null)
			{
				writer.Write((uint)id);
				writer.Flush();
				byte[] buffer = tempStream.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
			}
			else
			{
				// The current index is registered and then written, and only after that
				// incremented, so ids run 0, 1, 2 in the order objects are first met; the reader
				// relies on this.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				MemoryStream internalTempStream = new MemoryStream();
				BinaryWriter internalWriter = new BinaryWriter(internalTempStream, new System.Text.UTF8Encoding(false, true));
				// The inner envelope is length-prefixed, so a reader can skip an object's values
				// by length without decoding them.
				internalWriter.Write( this.Version ); // Serialize the Version of this object.

				// Serialize the instance members individually
				internalWriter.Write((System.Int32)m_QUANTITY);
				internalWriter.Write(m_QUANTITYIsNull);

				// Writes true when the string is absent; DeserializeValues reads the string only
				// when this marker is false.
				internalWriter.Write(m_PART_NUMBER == null); 
				if ( m_PART_NUMBER != null ) internalWriter.Write(m_PART_NUMBER);

				internalWriter.Flush();
				byte[] buffer = internalTempStream.ToArray();
				int bufferLength = buffer.Length;
				// Framing layout: [len][id][len][version, fields]; for example a 20-byte values
				// block with a 4-byte id gives an inner block of 4 + 4 + 20 = 28 bytes, which is
				// written after its own length.
				writer.Write(bufferLength);
				writer.Write(buffer, 0, buffer.Length);
				writer.Flush();
				buffer = tempStream.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
			}
		}

		public override string ToString()
		{	
			string text = base.ToString() + "\n";
			text = text + "version = " + Version + "\n";
			text = text + "m_QUANTITY = "+m_QUANTITY+"\n";
			text = text + "m_PART_NUMBER = "+m_PART_NUMBER+"\n";
			return text;
		}

		#region Validation

		public override void Validate()
		{
			//Override in derived classes to do validation
		}//Validate

		#endregion
	}//end of class

}//end of namespace
