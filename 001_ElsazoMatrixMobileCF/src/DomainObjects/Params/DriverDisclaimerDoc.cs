/*
 * Holds a profile id, a user id, a device id with a separate null flag, an accepted flag and a
 * business unit id, and turns them into a length-prefixed binary layout and back, for
 * IBinarySerializable and .NET ISerializable. Serialize(writer, context) produces the layout.
 * GetObjectData and the one-argument Serialize call it with a fresh
 * DomainObjectSerializationContext. The SerializationInfo constructor and both Deserialize
 * overloads read it back through DeserializeValues. The context maps objects to numeric ids, so an
 * object met twice in one pass is written the second time as its bare id. All fields sit in one
 * inner block whose order must match between Serialize and DeserializeValues.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
    /// <summary>
    /// This class is for communicating driver disclaimers data.
    /// </summary>
    [Serializable]
    public class DriverDisclaimerDoc: DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Internal Member Variables

        private int m_PROFILE_ID;
        private string m_USER_ID;
        private string m_DEVICE_ID;
        /// <summary>
        /// The DEVICE_ID setter keeps this flag in step, but the flag also has its own setter. It
        /// is serialized as its own byte, so it is restored as stored, not recomputed from
        /// DEVICE_ID.
        /// </summary>
        private bool m_DEVICE_IDIsNull;
        private bool m_ACCEPTED;
        private int m_BUSINESS_UNIT_ID;

        #endregion

        // Default constructor.
        public DriverDisclaimerDoc() : base()
        {
            // Ids start at Int32.MinValue and the device flag at true, which matches a null
            // DEVICE_ID. The other constructor and DeserializeValues use the same starting values.
            m_PROFILE_ID= System.Int32.MinValue;
            m_USER_ID= null;
            m_DEVICE_ID= null;
            m_DEVICE_IDIsNull= true;
            m_ACCEPTED= false;
            m_BUSINESS_UNIT_ID= System.Int32.MinValue;
        }

        #region Construct From and Instance of This Class Serialized

        /// <summary>
        /// Constructor for deserialzing from binary
        /// </summary>
        /// <param name="info">Item populated with an serialized instance</param>
        /// <param name="context">Streaming Context</param>
        public DriverDisclaimerDoc (SerializationInfo info, StreamingContext context) : base()
        {
            m_PROFILE_ID= System.Int32.MinValue;
            m_USER_ID= null;
            m_DEVICE_ID= null;
            m_DEVICE_IDIsNull= true;
            m_ACCEPTED= false;
            m_BUSINESS_UNIT_ID= System.Int32.MinValue;
            // The 'data' entry holds what GetObjectData stored: a 4-byte length, then the payload
            // of object id and inner block.
            byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false,true));
            int length = reader.ReadInt32();
            stream = new MemoryStream(reader.ReadBytes(length));
            reader = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            uint objectId = reader.ReadUInt32();
            // A fresh context is made per call. Registering this instance under the stored id
            // before reading lets a back-reference to that id resolve to this object.
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
        }

        #endregion

        #region Public Properties

        public int PROFILE_ID
        {
            get { return m_PROFILE_ID; }
            set { m_PROFILE_ID= value; }
        }
        public string USER_ID
        {
            get { return m_USER_ID; }
            set { m_USER_ID= value; }
        }
        public string DEVICE_ID
        {
            get { return m_DEVICE_ID; }
            set { 
              m_DEVICE_ID= value;
              // Assigning DEVICE_ID sets the flag to match; a later assignment through
              // DEVICE_IDIsNull can still change the flag on its own.
              if (value == null) { m_DEVICE_IDIsNull = true; } else { m_DEVICE_IDIsNull = false; }
            }
        }
        public bool DEVICE_IDIsNull
        {
            get { return m_DEVICE_IDIsNull; }
            set { m_DEVICE_IDIsNull= value; }
        }
        public bool ACCEPTED
        {
            get { return m_ACCEPTED; }
            set { m_ACCEPTED= value; }
        }
        public int BUSINESS_UNIT_ID
        {
            get { return m_BUSINESS_UNIT_ID; }
            set { m_BUSINESS_UNIT_ID= value; }
        }

        #endregion

	    #region Public Properties -- Values Defined By Hints in Generation Template

        public override string TypeName
        {
            get { return "DriverDisclaimerDoc"; }
        }

        /// <summary>
        /// This is written as the first string of the inner block; DeserializeValues reads it but
        /// never compares it.
        /// </summary>
        public override string Version
        {
            get { return "1.0.0.0"; }
        }

	    #endregion
    
        #region Public Methods

        // Implementation of IBinarySerializable
        public void Deserialize(System.IO.BinaryReader info)
        {
        	// This expects the layout the one-argument Serialize writes: a 4-byte length, then a
        	// payload that starts with the object id.
        	int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
        	uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// This is used for nested reads with the caller's context, so ids are shared across the
        /// whole object graph.
        /// </summary>
        public static DriverDisclaimerDoc Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
        {
            int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            uint objectId = info.ReadUInt32();
            object result = serializationContext.GetObjectById(objectId);
            // A known id means the payload held only a reference, so the instance read earlier is
            // returned.
            if (result != null) { return (DriverDisclaimerDoc)result; }
            
            result = new DriverDisclaimerDoc();
            // Registering before DeserializeValues lets any nested reference back to this id get
            // this same instance.
            serializationContext.AddObject(objectId, result);
            ((DriverDisclaimerDoc)result).DeserializeValues( info, serializationContext );
            return (DriverDisclaimerDoc)result;
        }

        /// <summary>
        /// The inner block is read from its own sub-stream in this order: version string, profile
        /// id, a null flag plus optional string for USER_ID, the same for DEVICE_ID, the device
        /// null flag, the accepted flag, then the business unit id.
        /// </summary>
        public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
        {
        	// Fields are reset first, so an instance that is read twice keeps nothing from the
        	// first read.
        	m_PROFILE_ID= System.Int32.MinValue;
            m_USER_ID= null;
            m_DEVICE_ID= null;
            m_DEVICE_IDIsNull= true;
            m_ACCEPTED= false;
            m_BUSINESS_UNIT_ID= System.Int32.MinValue;
            
            int length = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            // Read and discard Version ID - It has already been validated in the caller.
            string versionID = info.ReadString();
            bool valueIsNull;
            
            
            
            
            m_PROFILE_ID= info.ReadInt32();
            // The flag comes before each string, and it must be read even when it is true. True
            // means the string was null and no string bytes follow.
            valueIsNull = info.ReadBoolean();
						       m_USER_ID = valueIsNull ? null : info.ReadString();
            valueIsNull = info.ReadBoolean();
						       m_DEVICE_ID = valueIsNull ? null : info.ReadString();
            // This comes from its own stored byte, not from DEVICE_ID, and is assigned to the
            // field directly, bypassing the property setter.
            m_DEVICE_IDIsNull = info.ReadBoolean();
            m_ACCEPTED= info.ReadBoolean();
            m_BUSINESS_UNIT_ID= info.ReadInt32();
            info = reader;
        }

        public void GetObjectData( SerializationInfo info, StreamingContext context )
        {
        	// The length-prefixed payload is stored under 'data' for the SerializationInfo
        	// constructor to read back.
        	MemoryStream stream = new MemoryStream();
		    BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false,true));
		    Serialize( writer, new DomainObjectSerializationContext() );
		    writer.Flush();
		    info.AddValue("data", stream.ToArray(), typeof(byte[]));
        }
        // Implementation of IBinarySerializable
        public void Serialize( BinaryWriter info )
        {
			// info.Write(byte[]) adds no prefix of its own; the 4-byte length is already the first
			// thing in these bytes, and Deserialize(BinaryReader) reads it first.
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream,new System.Text.UTF8Encoding(false,true));
			Serialize(writer,new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
        }

        /// <summary>
        /// This writes a 4-byte payload length, then the payload. The payload is either an existing
        /// id alone or a new id followed by the inner block's length and bytes. Example with
        /// USER_ID "ab" and DEVICE_ID null: the inner block is 8 (version) + 4 + 1 + 3 + 1 + 1 + 1
        /// + 4 = 23 bytes. The payload is 4 + 4 + 23 = 31 bytes, so 35 bytes reach info.
        /// </summary>
        public void Serialize( BinaryWriter info, DomainObjectSerializationContext serializationContext )
        {
            uint? objectIDNullable = serializationContext.GetObjectId(this);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream,new System.Text.UTF8Encoding(false,true));
			byte[] stuff;
			if (objectIDNullable != null)
			{
				// Write an object reference
				writer.Write(objectIDNullable.Value);
				writer.Flush();
				stuff = stream.ToArray();
				info.Write(stuff.Length);
				info.Write(stuff,0,stuff.Length);
				return;
			}
			
			// Serialize a new object definition
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			// The value written is the index before the increment, the same id just registered;
			// the counter then moves on for the next new object.
			writer.Write(serializationContext.ObjectIndex++);

			// Write this object to it's own this stream
			MemoryStream thisStream = new MemoryStream();
			BinaryWriter thisWriter = new BinaryWriter(thisStream,new System.Text.UTF8Encoding(false,true));
			thisWriter.Write(Version);
			
			
			thisWriter.Write(m_PROFILE_ID);
			// The null flag is written for every string, so the reader always knows whether string
			// bytes follow.
			thisWriter.Write(m_USER_ID == null);
            if (m_USER_ID != null)
			{  
				 thisWriter.Write(m_USER_ID);
			}
			thisWriter.Write(m_DEVICE_ID == null);
            if (m_DEVICE_ID != null)
			{  
				 thisWriter.Write(m_DEVICE_ID);
			}
			// This is written separately from the DEVICE_ID null flag above, so a flag set out of
			// step with DEVICE_ID survives the round trip as it was.
			thisWriter.Write(m_DEVICE_IDIsNull);
			thisWriter.Write(m_ACCEPTED);
			thisWriter.Write(m_BUSINESS_UNIT_ID);
			thisWriter.Flush();
			
			byte[] encoding = thisStream.ToArray();
			int length = encoding.Length;
			writer.Write(length);
			writer.Write(encoding,0,encoding.Length);
			writer.Flush();

			// Copy the full serialized encoding into the caller's stream.
			stuff = stream.ToArray();
			info.Write(stuff.Length);
			info.Write(stuff,0,stuff.Length);
        }

        // Overriden Object Methods
        public override string ToString()
        {
            string retValue;

            // Null strings print as nothing after the equals sign, and DEVICE_IDIsNull is not
            // listed.
            retValue = base.ToString() + "\n"; 
            retValue += "version = " + Version + "\n";
            retValue += "m_PROFILE_ID = " + m_PROFILE_ID + "\n";
            retValue += "m_USER_ID = " + m_USER_ID + "\n";
            retValue += "m_DEVICE_ID = " + m_DEVICE_ID + "\n";
            retValue += "m_ACCEPTED = " + m_ACCEPTED + "\n";
            retValue += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
            
            return retValue;
        }

        #endregion

        /// <summary>
        /// There are no checks, so any field values pass.
        /// </summary>
        public override void Validate()
        {
            
        }
    }
}
