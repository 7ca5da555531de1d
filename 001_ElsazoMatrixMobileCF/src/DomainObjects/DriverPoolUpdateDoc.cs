/*
 * Carries a driver pool update record and converts it to and from a nested, length-prefixed binary
 * form. The record holds business unit, trip instance and profile ids, a driver's user id, name
 * and optional email, and an optional handheld equipment id. Serialize registers each object in a
 * DomainObjectSerializationContext. It then writes either a bare id for an object already written,
 * or the id plus a versioned values block. The static Deserialize and DeserializeValues read these
 * back in the same order. GetObjectData and the ISerializable constructor carry the same bytes
 * under a "data" entry. Validate checks nothing, so every state passes.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects
{

    /// <summary>
    /// Represents a DriverPoolUpdateDoc.
    /// </summary>
    [Serializable()]
	public class  DriverPoolUpdateDoc: DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
		#region Member Variables		

		int m_BUSINESS_UNIT_ID;
		int m_TRIP_INSTANCE_ID;
		int m_PROFILE_ID;
		string m_DRIVER_USER_ID;
		string m_DRIVER_NAME;
		string m_DRIVER_EMAIL;
		/// <summary>
		/// Kept apart from m_DRIVER_EMAIL: the DRIVER_EMAIL setter keeps the two in step, but the
		/// DRIVER_EMAILIsNull setter and DeserializeValues set it directly.
		/// </summary>
		bool   m_DRIVER_EMAILIsNull;
		string m_HANDHELD_EQUIPMENT_ID;
		/// <summary>
		/// Same pairing as the email flag: it follows the HANDHELD_EQUIPMENT_ID setter but can be
		/// set on its own.
		/// </summary>
		bool   m_HANDHELD_EQUIPMENT_IDIsNull;
		#endregion
		#region Construction		

		/// <summary>
		/// Construct a new instance of a DriverPoolUpdateDoc object.
		/// </summary>
		public DriverPoolUpdateDoc()
		{
		
			// Unset ids are int.MinValue rather than 0, strings are null, and both flags start
			// true; DeserializeValues resets to the same values.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_PROFILE_ID = int.MinValue;
			m_DRIVER_USER_ID = null;
			m_DRIVER_NAME = null;
			m_DRIVER_EMAIL = null;
			m_DRIVER_EMAILIsNull = true;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
		}
		
		/// <summary>
		/// Deserialize an instance of a DriverPoolUpdateDoc object.
		/// </summary>
		/// <param name="info">Specifies the serialized data.</param>
		/// <param name="context">A streaming context.</param>
		public DriverPoolUpdateDoc(SerializationInfo info, StreamingContext context)
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_PROFILE_ID = int.MinValue;
			m_DRIVER_USER_ID = null;
			m_DRIVER_NAME = null;
			m_DRIVER_EMAIL = null;
			m_DRIVER_EMAILIsNull = true;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			
		
			byte[] buffer;
			MemoryStream memoryStream;
			BinaryReader reader;
			
			uint objectId;
			DomainObjectSerializationContext serializationContext;
			
			// The stored bytes start with an Int32 length, and the object's id and values follow
			// inside that block.
			buffer = (byte[]) info.GetValue("data", typeof(byte[]));
			
			memoryStream = new MemoryStream(buffer);
			reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));

			int length = reader.ReadInt32();
			memoryStream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
			
			objectId = reader.ReadUInt32();
			
			serializationContext = new DomainObjectSerializationContext();
			// A new context is created here, so ids in this payload resolve only against objects
			// read from it.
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
		
		public int TRIP_INSTANCE_ID
		{
			get { return m_TRIP_INSTANCE_ID; }
			set { m_TRIP_INSTANCE_ID = value; }
		}
		
		public int PROFILE_ID
		{
			get { return m_PROFILE_ID; }
			set { m_PROFILE_ID = value; }
		}
		
		public string DRIVER_USER_ID
		{
			get { return m_DRIVER_USER_ID; }
			set { m_DRIVER_USER_ID = value; }
		}
		
		public string DRIVER_NAME
		{
			get { return m_DRIVER_NAME; }
			set { m_DRIVER_NAME = value; }
		}
		
		public string DRIVER_EMAIL
		{
			get { return m_DRIVER_EMAIL; }
			set
            {
                m_DRIVER_EMAIL = value;
                
                if (value == null)
                {
                    m_DRIVER_EMAILIsNull = true;
                }
                else
                {
                    m_DRIVER_EMAILIsNull = false;
                }
            }
        }

        public bool DRIVER_EMAILIsNull
        {
            get { return m_DRIVER_EMAILIsNull; }
            // Setting this flag leaves DRIVER_EMAIL unchanged, so the flag can be true while an
            // email is present.
            set { m_DRIVER_EMAILIsNull = value; }
        }
		
		public string HANDHELD_EQUIPMENT_ID
		{
			get { return m_HANDHELD_EQUIPMENT_ID; }
			set
            {
                m_HANDHELD_EQUIPMENT_ID = value;
                
                if (value == null)
                {
                    m_HANDHELD_EQUIPMENT_IDIsNull = true;
                }
                else
                {
                    m_HANDHELD_EQUIPMENT_IDIsNull = false;
                }
            }
        }

        public bool HANDHELD_EQUIPMENT_IDIsNull
        {
            get { return m_HANDHELD_EQUIPMENT_IDIsNull; }
            set { m_HANDHELD_EQUIPMENT_IDIsNull = value; }
        }
		
		public override string TypeName
		{
			get { return "DriverPoolUpdateDoc"; }
		}
		
		public override string Version
		{
			get { return "1.0.0.0"; }
		}
		
		/// <summary>
		/// Reads into this existing instance rather than creating one; any stored id is accepted
		/// and registered for this object in a fresh context.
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
		/// Expects the same Int32 length plus block as the instance method, but resolves the id
		/// against the caller's context so shared objects keep one instance.
		/// </summary>
		public static DriverPoolUpdateDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
		    int length;
		    MemoryStream memoryStream;
		    object objectInstance;
		    uint objectId;
		    DriverPoolUpdateDoc returnValue;
		    
		    length = info.ReadInt32();
		    memoryStream = new MemoryStream(info.ReadBytes(length));
		    info = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
		    
		    objectId = info.ReadUInt32();
		    objectInstance = serializationContext.GetObjectById(objectId);
		    
		    // A repeated object was written as only its 4-byte id, so returning the registered
		    // instance without reading on keeps the stream in step.
		    if (objectInstance != null)
		    {
		        returnValue = (DriverPoolUpdateDoc) objectInstance;
		    }
		    else
		    {
				returnValue = new DriverPoolUpdateDoc();
				serializationContext.AddObject(objectId, returnValue);
				returnValue.DeserializeValues(info, serializationContext);
			}

			return returnValue;
		}
		
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			string version;
			bool isNull;

			// Defaults are restored first; if a read fails partway, fields after the failing one
			// keep these defaults.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_PROFILE_ID = int.MinValue;
			m_DRIVER_USER_ID = null;
			m_DRIVER_NAME = null;
			m_DRIVER_EMAIL = null;
			m_DRIVER_EMAILIsNull = true;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			
            // The values block has its own Int32 length; the fields are read only from within it,
            // so they cannot read beyond the block.
            var memoryStream = new MemoryStream(reader.ReadBytes(reader.ReadInt32()));
            reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));

            // The version string comes first and has to be read before the fields.
            version = reader.ReadString();

			// The three ids are raw Int32 values with no null marker; an unset id comes back as
			// int.MinValue.
			m_BUSINESS_UNIT_ID = reader.ReadInt32();
			m_TRIP_INSTANCE_ID = reader.ReadInt32();
			m_PROFILE_ID = reader.ReadInt32();
			isNull = reader.ReadBoolean();
			// Each string follows a Boolean that is true for null; when it is true, no string
			// bytes follow and the field stays null.
			m_DRIVER_USER_ID = isNull ? null : reader.ReadString();
			isNull = reader.ReadBoolean();
			m_DRIVER_NAME = isNull ? null : reader.ReadString();
			isNull = reader.ReadBoolean();
			m_DRIVER_EMAIL = isNull ? null : reader.ReadString();
			// The email flag follows the email's own marker and is restored as written, separately
			// from whether the string was null.
			m_DRIVER_EMAILIsNull = reader.ReadBoolean();
			isNull = reader.ReadBoolean();
			m_HANDHELD_EQUIPMENT_ID = isNull ? null : reader.ReadString();
			m_HANDHELD_EQUIPMENT_IDIsNull = reader.ReadBoolean();
		}

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        	MemoryStream memoryStream;
        	BinaryWriter writer;
        	
        	memoryStream = new MemoryStream();
			writer = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));
			// A fresh context per call keeps ids in this payload independent of any other
			// serialization.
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
			// Write(byte[]) adds no prefix of its own, so info holds exactly the Int32 length and
			// block that Deserialize(BinaryReader) expects.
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
		    
			// A non-null id means this object was already written in this context; only that id is
			// then written.
			objectId = serializationContext.GetObjectId(this);
			
			internalStream = new MemoryStream();
			internalWriter = new BinaryWriter(internalStream, new UTF8Encoding(false, true));
			
			if (objectId.HasValue == true)
			{
				internalWriter.Write(objectId.Value);
				internalWriter.Flush();

				buffer = internalStream.ToArray();
				// The reference form is an Int32 4 followed by the 4-byte id, 8 bytes in total.
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
				return;				
			}
			
			// The object is registered under ObjectIndex before the index is written and
			// incremented, so if ObjectIndex is 3, this object is id 3 and the next new object
			// gets 4.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			internalWriter.Write(serializationContext.ObjectIndex++);
			
			valuesStream = new MemoryStream();
			valuesWriter = new BinaryWriter(valuesStream, new UTF8Encoding(false, true));
			// The write order must match DeserializeValues: version, the three ids, then marker
			// and string for user id, name and email, the email flag, marker and string for the
			// equipment id, and the equipment flag.
			valuesWriter.Write(Version);
                
			valuesWriter.Write(m_BUSINESS_UNIT_ID);
			valuesWriter.Write(m_TRIP_INSTANCE_ID);
			valuesWriter.Write(m_PROFILE_ID);
			// BinaryWriter.Write(string) rejects null, so the marker stands in and the string is
			// written only when present.
			valuesWriter.Write(m_DRIVER_USER_ID == null);
			if (m_DRIVER_USER_ID != null)
			{
				valuesWriter.Write(m_DRIVER_USER_ID);
			}
			valuesWriter.Write(m_DRIVER_NAME == null);
			if (m_DRIVER_NAME != null)
			{
				valuesWriter.Write(m_DRIVER_NAME);
			}
			valuesWriter.Write(m_DRIVER_EMAIL == null);
			if (m_DRIVER_EMAIL != null)
			{
				valuesWriter.Write(m_DRIVER_EMAIL);
			}
			// Written after the email string and before the equipment marker; moving it would
			// shift every later field on read.
			valuesWriter.Write(m_DRIVER_EMAILIsNull);
			valuesWriter.Write(m_HANDHELD_EQUIPMENT_ID == null);
			if (m_HANDHELD_EQUIPMENT_ID != null)
			{
				valuesWriter.Write(m_HANDHELD_EQUIPMENT_ID);
			}
			valuesWriter.Write(m_HANDHELD_EQUIPMENT_IDIsNull);

		    valuesWriter.Flush();
		    
		    int length;
		    buffer = valuesStream.ToArray();
		    length = buffer.Length;
		    
		    // The values block is length-prefixed inside the id block, which is length-prefixed
		    // again: with 40 value bytes, info receives 4 + (4 + 4 + 40) = 52 bytes.
		    internalWriter.Write(length);
		    internalWriter.Write(buffer, 0, buffer.Length);
		    
		    internalWriter.Flush();
		    
		    buffer = internalStream.ToArray();
		    info.Write(buffer.Length);
		    info.Write(buffer, 0, buffer.Length);
		}
		
		public override string ToString()
		{
			string value;

			// Only the values are listed; the two IsNull flags are left out, and a null string
			// prints as empty.
			value = base.ToString() + "\n";
			value += "version = " + Version + "\n";
			value += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			value += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			value += "m_PROFILE_ID = " + m_PROFILE_ID + "\n";
			value += "m_DRIVER_USER_ID = " + m_DRIVER_USER_ID + "\n";
			value += "m_DRIVER_NAME = " + m_DRIVER_NAME + "\n";
			value += "m_DRIVER_EMAIL = " + m_DRIVER_EMAIL + "\n";
			value += "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";

			return value;
		}

		/// <summary>
	    /// Validates the current DriverPoolUpdateDoc object and throws an exception if in an invalid state.
	    /// </summary>
        public override void Validate()
        {
		    
        }
 
		#endregion
    }
}
