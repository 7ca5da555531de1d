/*
 * Holds one business unit record (an id, a name, an optional description and an optional lane set
 * id) and converts it to and from a nested, length-prefixed binary form. Serialize looks the
 * object up in a DomainObjectSerializationContext. For an object not yet written it writes a new
 * id plus a versioned values block; for one already written it writes only the id.
 * DeserializeValues reads the block back in the same field order. GetObjectData and the
 * ISerializable constructor carry the same bytes under a "data" entry, and each entry point
 * without a context parameter creates its own context. Validate caps both strings at 30
 * characters.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects
{

    /// <summary>
    /// Represents a BusinessUnit.
    /// </summary>
    [Serializable()]
	public class  BusinessUnit: DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
		#region Member Variables		

		int m_BUSINESS_UNIT_ID;
		string m_NAME;
		string m_DESCRIPTION;
		/// <summary>
		/// Kept apart from m_DESCRIPTION: the DESCRIPTION setter keeps the two in step, but the
		/// DESCRIPTIONIsNull setter and DeserializeValues set the flag on its own.
		/// </summary>
		bool   m_DESCRIPTIONIsNull;
		int m_LANE_SET_ID;
		/// <summary>
		/// Set to false by any assignment to LANE_SET_ID, even int.MinValue; only the
		/// LANE_SET_IDIsNull setter or DeserializeValues sets it back to true.
		/// </summary>
		bool   m_LANE_SET_IDIsNull;
		#endregion
		#region Construction		

		/// <summary>
		/// Construct a new instance of a BusinessUnit object.
		/// </summary>
		public BusinessUnit()
		{
		
			// An unset object holds int.MinValue for both integers, null for both strings and true
			// for both flags; DeserializeValues resets to the same values.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_NAME = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_LANE_SET_ID = int.MinValue;
			m_LANE_SET_IDIsNull = true;
		}
		
		/// <summary>
		/// Deserialize an instance of a BusinessUnit object.
		/// </summary>
		/// <param name="info">Specifies the serialized data.</param>
		/// <param name="context">A streaming context.</param>
		public BusinessUnit(SerializationInfo info, StreamingContext context)
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_NAME = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_LANE_SET_ID = int.MinValue;
			m_LANE_SET_IDIsNull = true;
			
		
			byte[] buffer;
			MemoryStream memoryStream;
			BinaryReader reader;
			
			uint objectId;
			DomainObjectSerializationContext serializationContext;
			
			// These are the bytes GetObjectData stored: an Int32 length, then that many bytes
			// holding the object id and, for a first occurrence, the values block.
			buffer = (byte[]) info.GetValue("data", typeof(byte[]));
			
			memoryStream = new MemoryStream(buffer);
			reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));

			int length = reader.ReadInt32();
			memoryStream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
			
			objectId = reader.ReadUInt32();
			
			serializationContext = new DomainObjectSerializationContext();
			// The object is registered under the stored id before its values are read, so the same
			// id met later in this payload maps back to this instance.
			serializationContext.AddObject(objectId, this);
			
			DeserializeValues(reader, serializationContext);
		}
						
		#endregion
		#region Public		

		public int BUSINESS_UNIT_ID
		{
			get { return m_BUSINESS_UNIT_ID; }
			set { m_BUSINESS_UNIT_ID = value; }
		}
		
		public string NAME
		{
			get { return m_NAME; }
			set { m_NAME = value; }
		}
		
		public string DESCRIPTION
		{
			get { return m_DESCRIPTION; }
			set
            {
                m_DESCRIPTION = value;
                
                if (value == null)
                {
                    m_DESCRIPTIONIsNull = true;
                }
                else
                {
                    m_DESCRIPTIONIsNull = false;
                }
            }
        }

        public bool DESCRIPTIONIsNull
        {
            get { return m_DESCRIPTIONIsNull; }
            set { m_DESCRIPTIONIsNull = value; }
        }
		
		public int LANE_SET_ID
		{
			get { return m_LANE_SET_ID; }
			set { m_LANE_SET_ID = value; m_LANE_SET_IDIsNull = false; }
        }

        public bool LANE_SET_IDIsNull
        {
            get { return m_LANE_SET_IDIsNull; }
            set { m_LANE_SET_IDIsNull = value; }
        }
		
		public override string TypeName
		{
			get { return "BusinessUnit"; }
		}
		
		public override string Version
		{
			get { return "1.0.0.0"; }
		}
		
		/// <summary>
		/// Fills this existing instance from a payload written by Serialize(BinaryWriter); the id
		/// is only used to register this object in a new context.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
		    int length;
		    MemoryStream memoryStream;
		    BinaryReader reader;
		    
		    uint objectId;
		    DomainObjectSerializationContext serializationContext;
		    
		    length = info.ReadInt32();
		    memoryStream = new MemoryStream(info.ReadBytes(length));
		    reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
		    
		    objectId = reader.ReadUInt32();
		    
		    serializationContext = new DomainObjectSerializationContext();
		    serializationContext.AddObject(objectId, this);
		    
		    DeserializeValues(reader, serializationContext);
		}
		
		/// <summary>
		/// A repeated object is written as just its 4-byte id, so an id already in the context
		/// returns that instance with nothing more read; otherwise a new BusinessUnit is created,
		/// registered, then filled.
		/// </summary>
		public static BusinessUnit Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
		    int length;
		    MemoryStream memoryStream;
		    object objectInstance;
		    uint objectId;
		    BusinessUnit returnValue;
		    
		    length = info.ReadInt32();
		    memoryStream = new MemoryStream(info.ReadBytes(length));
		    info = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
		    
		    objectId = info.ReadUInt32();
		    objectInstance = serializationContext.GetObjectById(objectId);
		    
		    if (objectInstance != null)
		    {
		        returnValue = (BusinessUnit) objectInstance;
		    }
		    else
		    {
				returnValue = new BusinessUnit();
				serializationContext.AddObject(objectId, returnValue);
				returnValue.DeserializeValues(info, serializationContext);
			}

			return returnValue;
		}
		
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			string version;
			bool isNull;

			// The reset means that, if a read fails partway, fields not yet read hold defaults
			// rather than earlier values.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_NAME = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_LANE_SET_ID = int.MinValue;
			m_LANE_SET_IDIsNull = true;
			
            // The values block has its own Int32 length prefix; it is read whole, and the fields
            // are then read from inside it.
            var memoryStream = new MemoryStream(reader.ReadBytes(reader.ReadInt32()));
            reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));

            // The version string that Serialize writes first has to be read before the fields.
            version = reader.ReadString();

			m_BUSINESS_UNIT_ID = reader.ReadInt32();
			isNull = reader.ReadBoolean();
			// Each string follows a Boolean that is true when the string was null, and then no
			// string bytes follow.
			m_NAME = isNull ? null : reader.ReadString();
			isNull = reader.ReadBoolean();
			m_DESCRIPTION = isNull ? null : reader.ReadString();
			m_DESCRIPTIONIsNull = reader.ReadBoolean();
			m_LANE_SET_ID = reader.ReadInt32();
			m_LANE_SET_IDIsNull = reader.ReadBoolean();
		}

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        	MemoryStream memoryStream;
        	BinaryWriter writer;
        	
        	memoryStream = new MemoryStream();
			writer = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", memoryStream.ToArray(), typeof(byte[]));
        }
        
	    public void Serialize(BinaryWriter info)
		{
        	MemoryStream memoryStream;
        	BinaryWriter writer;
        	
        	memoryStream = new MemoryStream();
			writer = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// Write(byte[]) adds no length prefix, so info gets exactly the Int32 length and block
			// that Deserialize(BinaryReader) reads.
			info.Write(memoryStream.ToArray());
		}

		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId;
		    MemoryStream internalStream;
			BinaryWriter internalWriter;
			MemoryStream valuesStream;
			BinaryWriter valuesWriter;
			byte[] buffer;
		    
			// A non-null id means this object was already written in this context, so only a
			// reference is written.
			objectId = serializationContext.GetObjectId(this);
			
			internalStream = new MemoryStream();
			internalWriter = new BinaryWriter(internalStream, new UTF8Encoding(false, true));
			
			if (objectId.HasValue == true)
			{
				internalWriter.Write(objectId.Value);
				internalWriter.Flush();

				buffer = internalStream.ToArray();
				info.Write(buffer.Length);
				// A reference block holds only the 4-byte id, so the output is an Int32 4 followed
				// by the id, 8 bytes in all.
				info.Write(buffer, 0, buffer.Length);
				return;				
			}
			
			// The object is registered under the current ObjectIndex, which is written and then
			// incremented: with ObjectIndex 5, this object gets id 5 and the next new one gets 6.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			internalWriter.Write(serializationContext.ObjectIndex++);
			
			valuesStream = new MemoryStream();
			valuesWriter = new BinaryWriter(valuesStream, new UTF8Encoding(false, true));
			// Field order must match DeserializeValues: version, id, name marker and name,
			// description marker and description, description flag, lane set id, lane set flag.
			valuesWriter.Write(Version);
                
			valuesWriter.Write(m_BUSINESS_UNIT_ID);
			// BinaryWriter.Write(string) rejects null, so a Boolean marker records a null and the
			// string is written only when present.
			valuesWriter.Write(m_NAME == null);
			if (m_NAME != null)
			{
				valuesWriter.Write(m_NAME);
			}
			valuesWriter.Write(m_DESCRIPTION == null);
			if (m_DESCRIPTION != null)
			{
				valuesWriter.Write(m_DESCRIPTION);
			}
			valuesWriter.Write(m_DESCRIPTIONIsNull);
			valuesWriter.Write(m_LANE_SET_ID);
			valuesWriter.Write(m_LANE_SET_IDIsNull);

		    valuesWriter.Flush();
		    
		    int length;
		    buffer = valuesStream.ToArray();
		    length = buffer.Length;
		    
		    internalWriter.Write(length);
		    internalWriter.Write(buffer, 0, buffer.Length);
		    
		    internalWriter.Flush();
		    
		    buffer = internalStream.ToArray();
		    // Layout: Int32 outer length, UInt32 id, Int32 values length, values; a 20-byte values
		    // block gives an outer length of 4 + 4 + 20 = 28.
		    info.Write(buffer.Length);
		    info.Write(buffer, 0, buffer.Length);
		}
		
		public override string ToString()
		{
			string value;

			// The IsNull flags are left out, and a null string prints the same as an empty one.
			value = base.ToString() + "\n";
			value += "version = " + Version + "\n";
			value += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			value += "m_NAME = " + m_NAME + "\n";
			value += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
			value += "m_LANE_SET_ID = " + m_LANE_SET_ID + "\n";

			return value;
		}

		/// <summary>
	    /// Validates the current BusinessUnit object and throws an exception if in an invalid state.
	    /// </summary>
        public override void Validate()
        {
		    // Null strings pass. A 31-character NAME throws with limit 30 and length 31, while
		    // exactly 30 passes. NAME is checked first.
		    if (m_NAME != null && m_NAME.Length > 30)
		    {
		        throw new StringLengthException(TypeName, Version, "m_NAME", 30, m_NAME.Length);
            }
		    if (m_DESCRIPTION != null && m_DESCRIPTION.Length > 30)
		    {
		        throw new StringLengthException(TypeName, Version, "m_DESCRIPTION", 30, m_DESCRIPTION.Length);
            }
 		}
 
		#endregion
    }
}
