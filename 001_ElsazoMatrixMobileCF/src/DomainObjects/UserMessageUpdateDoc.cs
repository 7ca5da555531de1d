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
	/// This is a parent Domain Object that represents a list of USER_MESSAGE_IDs and values used to update user messages
	/// </summary>
	[Serializable()]
	public class UserMessageUpdateDoc : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Holds Int32.MinValue when unset; unlike the quantity in AdHocPackageDetail there is no
		/// separate null flag, so MinValue is written and read back as an ordinary value.
		/// </summary>
		private int m_PROFILE_ID;
		private String m_HANDHELD_EQUIPMENT_ID;
		private String m_AUTHOR;
		private int[] m_USER_MESSAGE_ID_ARRAY;
      
		/// <summary>
		/// Default most secure constructor.  Sets all property values to the appropriate .NET null value.
		/// </summary>
		public UserMessageUpdateDoc()
		{
			m_PROFILE_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_AUTHOR = null;
			m_USER_MESSAGE_ID_ARRAY = null;
		}

        /// <summary>
        /// CompactFramework Deserialization constructor
        /// </summary>
        public UserMessageUpdateDoc( PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context )
		{
			m_PROFILE_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_AUTHOR = null;
			m_USER_MESSAGE_ID_ARRAY = null;
        
			// Expects the layout from GetObjectData: a length, then a block holding a UInt32 id
			// and the values envelope.
			byte[] byteArray = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream tempStream = new MemoryStream(byteArray);
            BinaryReader reader = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			tempStream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			uint id = reader.ReadUInt32();
			DomainObjectSerializationContext dosc = new DomainObjectSerializationContext();
			// Registering this instance under the stored id lets a back reference to the same id
			// resolve to it.
			dosc.AddObject(id, this);
            DeserializeValues(reader, dosc);
		}
    
		public int PROFILE_ID
		{
			get
			{
				return m_PROFILE_ID;
			}
			set
			{
				m_PROFILE_ID = value;
			}
		}

		public String HANDHELD_EQUIPMENT_ID
		{
			get
			{
				return m_HANDHELD_EQUIPMENT_ID;
			}
			set
			{
				m_HANDHELD_EQUIPMENT_ID = value;
			}
		}

		public String AUTHOR
		{
			get
			{
				return m_AUTHOR;
			}
			set
			{
				m_AUTHOR = value;
			}
		}

		public int[] USER_MESSAGE_ID_ARRAY
		{
			get
			{
				return m_USER_MESSAGE_ID_ARRAY;
			}
			set
			{
				m_USER_MESSAGE_ID_ARRAY = value;
			}
		}

		public override string TypeName
		{
			get	{ return "UserMessageUpdateDoc"; }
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
		public static UserMessageUpdateDoc Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
		{
			// The shared reader is swapped for one bounded to this object's frame, so field reads
			// stay inside it.
			int length = info.ReadInt32();
			MemoryStream tempStream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			uint id = info.ReadUInt32();
			// A known id means the object was already built from an earlier frame; the earlier
			// instance is returned and nothing more is read.
			object referencedDomainObject = serializationContext.GetObjectById(id);
			if(referencedDomainObject != null)
			{
				return (UserMessageUpdateDoc)referencedDomainObject;
			}
			else
			{
				UserMessageUpdateDoc binaryUserMessageUpdateDoc = new UserMessageUpdateDoc();
				serializationContext.AddObject(id, binaryUserMessageUpdateDoc);
				binaryUserMessageUpdateDoc.DeserializeValues(info, serializationContext);
				return binaryUserMessageUpdateDoc;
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
			// Defaults are restored before reading, so a partial read never mixes old and new
			// values.
			m_PROFILE_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_AUTHOR = null;
			m_USER_MESSAGE_ID_ARRAY = null;
        
			int length = reader.ReadInt32();
			MemoryStream tempStream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader internalReader = new BinaryReader(tempStream, new System.Text.UTF8Encoding(false, true));
			// The version is consumed only to move past it; no check is made against Version.
			string version = internalReader.ReadString();
			bool valueIsNull;
			// Deserialize the instance members individually

			m_PROFILE_ID = internalReader.ReadInt32();

			valueIsNull = internalReader.ReadBoolean();
			m_HANDHELD_EQUIPMENT_ID = valueIsNull ? null : internalReader.ReadString();

			valueIsNull = internalReader.ReadBoolean();
			m_AUTHOR = valueIsNull ? null : internalReader.ReadString();

			// A length of -1 stands for a null array, and 0 for an empty one; any negative length
			// leaves the array null.
			int binaryUSER_MESSAGE_ID_ARRAYLength = internalReader.ReadInt32();
			if(binaryUSER_MESSAGE_ID_ARRAYLength >= 0)
			{
				// The count comes from the stream, so a corrupt large value is used as the
				// allocation size before any element is read.
				m_USER_MESSAGE_ID_ARRAY = new int[binaryUSER_MESSAGE_ID_ARRAYLength];
				for (int i=0; i<binaryUSER_MESSAGE_ID_ARRAYLength; i++)
				{
					m_USER_MESSAGE_ID_ARRAY[i] = internalReader.ReadInt32();
				}//for
			}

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
			// A non-null id means this instance was already written in this context, and only the
			// id is emitted.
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
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// The id is written before the increment, so the first new object gets the
				// starting ObjectIndex and the next one that value plus 1.
				writer.Write(serializationContext.ObjectIndex++);
				MemoryStream internalTempStream = new MemoryStream();
				BinaryWriter internalWriter = new BinaryWriter(internalTempStream, new System.Text.UTF8Encoding(false, true));
				internalWriter.Write( this.Version ); // Serialize the Version of this object.

				// Serialize the instance members individually
				internalWriter.Write(m_PROFILE_ID); 

				// Writes true when the string is null; the string follows only when the marker is
				// false, as DeserializeValues expects.
				internalWriter.Write(m_HANDHELD_EQUIPMENT_ID == null); 
				if ( m_HANDHELD_EQUIPMENT_ID != null ) internalWriter.Write(m_HANDHELD_EQUIPMENT_ID);

				internalWriter.Write(m_AUTHOR == null); 
				if ( m_AUTHOR != null ) internalWriter.Write(m_AUTHOR);

				// Array layout: an Int32 count, then each element; for example {7, 9} writes 2, 7,
				// 9 as 12 bytes.
				if ( m_USER_MESSAGE_ID_ARRAY != null)
				{
					internalWriter.Write(m_USER_MESSAGE_ID_ARRAY.Length);
					for (int i=0; i<m_USER_MESSAGE_ID_ARRAY.Length; i++)
					{
						internalWriter.Write(m_USER_MESSAGE_ID_ARRAY[i]);
					}
				}
				else
					internalWriter.Write((int)(-1));

				internalWriter.Flush();
				byte[] buffer = internalTempStream.ToArray();
				int bufferLength = buffer.Length;
				// The inner block is length-prefixed, and the outer block holding the id and the
				// inner block is prefixed again when written to info.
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
			text = text + "m_PROFILE_ID = "+m_PROFILE_ID+"\n";
			text = text + "m_HANDHELD_EQUIPMENT_ID = "+m_HANDHELD_EQUIPMENT_ID+"\n";
			text = text + "m_AUTHOR = "+m_AUTHOR+"\n";
			// An array concatenated into a string shows its type name, not its elements.
			text = text + "m_USER_MESSAGE_ID_ARRAY = "+m_USER_MESSAGE_ID_ARRAY+"\n";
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
