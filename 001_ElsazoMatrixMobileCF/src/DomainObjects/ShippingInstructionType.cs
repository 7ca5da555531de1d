/*
 * Holds a numeric type id, a code string and a description string. It turns them into a
 * length-prefixed binary layout and back, for IBinarySerializable and .NET ISerializable, and
 * checks string lengths in Validate. Serialize(writer, context) produces the layout. GetObjectData
 * and the one-argument Serialize call it with a fresh DomainObjectSerializationContext. The
 * SerializationInfo constructor and both Deserialize overloads read it back through
 * DeserializeValues. The context assigns numeric ids, so an object met again in the same pass is
 * written as its bare id and read back as the instance already registered. Field order must match
 * between Serialize and DeserializeValues.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    /// <summary>
    /// Description of ShippingInstructionType.
    /// </summary>
    [Serializable]
    public class ShippingInstructionType: DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Internal Member Variables

        /// <summary>
        /// Holds Int32.MinValue until it is set or read from a stream.
        /// </summary>
        private int m_SHIPPING_INSTRUCTION_TYPE_ID;
        /// <summary>
        /// Validate limits this to 30 characters and the description to 255; a null value passes.
        /// </summary>
        private string m_SHIPPING_INSTRUCTION_CODE;
        private string m_DESCRIPTION;

        #endregion

        // Default constructor.
        public ShippingInstructionType() : base()
        {
            m_SHIPPING_INSTRUCTION_TYPE_ID= System.Int32.MinValue;
            m_SHIPPING_INSTRUCTION_CODE= null;
            m_DESCRIPTION= null;
        }

        #region Construct From and Instance of This Class Serialized

        /// <summary>
        /// Constructor for deserialzing from binary
        /// </summary>
        /// <param name="info">Item populated with an serialized instance</param>
        /// <param name="context">Streaming Context</param>
        public ShippingInstructionType (SerializationInfo info, StreamingContext context) : base()
        {
            m_SHIPPING_INSTRUCTION_TYPE_ID= System.Int32.MinValue;
            m_SHIPPING_INSTRUCTION_CODE= null;
            m_DESCRIPTION= null;
            // The 'data' entry holds what GetObjectData stored: a 4-byte length, then the object
            // id and inner block.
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

        public int SHIPPING_INSTRUCTION_TYPE_ID
        {
            get { return m_SHIPPING_INSTRUCTION_TYPE_ID; }
            set { m_SHIPPING_INSTRUCTION_TYPE_ID= value; }
        }
        public string SHIPPING_INSTRUCTION_CODE
        {
            get { return m_SHIPPING_INSTRUCTION_CODE; }
            set { m_SHIPPING_INSTRUCTION_CODE= value; }
        }
        public string DESCRIPTION
        {
            get { return m_DESCRIPTION; }
            set { m_DESCRIPTION= value; }
        }

        #endregion

		#region Public Properties -- Values Defined By Hints in Generation Template

        public override string TypeName
        {
            get { return "ShippingInstructionType"; }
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
        public static ShippingInstructionType Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
        {
            int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            uint objectId = info.ReadUInt32();
            object result = serializationContext.GetObjectById(objectId);
            // A known id means the payload held only a reference, so the instance read earlier is
            // returned without reading further.
            if (result != null) { return (ShippingInstructionType)result; }
            
            result = new ShippingInstructionType();
            // Registering before DeserializeValues lets any nested reference back to this id get
            // this same instance.
            serializationContext.AddObject(objectId, result);
            ((ShippingInstructionType)result).DeserializeValues( info, serializationContext );
            return (ShippingInstructionType)result;
        }

        /// <summary>
        /// The inner block is read from its own sub-stream in this order: version string, type id,
        /// then a null flag and optional string for the code and for the description.
        /// </summary>
        public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
        {
        	// Fields are reset first, so an instance that is read twice keeps nothing from the
        	// first read.
        	m_SHIPPING_INSTRUCTION_TYPE_ID= System.Int32.MinValue;
            m_SHIPPING_INSTRUCTION_CODE= null;
            m_DESCRIPTION= null;
            
            int length = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            // Read and discard Version ID - It has already been validated in the caller.
            string versionID = info.ReadString();
            bool valueIsNull;
            
            
            
            m_SHIPPING_INSTRUCTION_TYPE_ID= info.ReadInt32();
            // True means the code was null and no string bytes follow; false means a
            // length-prefixed string comes next.
            valueIsNull = info.ReadBoolean();
						       m_SHIPPING_INSTRUCTION_CODE = valueIsNull ? null : info.ReadString();
            valueIsNull = info.ReadBoolean();
						       m_DESCRIPTION = valueIsNull ? null : info.ReadString();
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
        /// id alone or a new id followed by the inner block's length and bytes. Example with both
        /// strings null: the inner block is 8 (version) + 4 + 1 + 1 = 14 bytes. The payload is 4 +
        /// 4 + 14 = 22 bytes, so 26 bytes reach info. A code of "AB" adds 3 bytes (length byte plus
        /// 2) to the inner block.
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
			
			
			thisWriter.Write(m_SHIPPING_INSTRUCTION_TYPE_ID);
			// The null flag is written for every string, so the reader always knows whether string
			// bytes follow.
			thisWriter.Write(m_SHIPPING_INSTRUCTION_CODE == null);
            if (m_SHIPPING_INSTRUCTION_CODE != null)
			{  
				 thisWriter.Write(m_SHIPPING_INSTRUCTION_CODE);
			}
			thisWriter.Write(m_DESCRIPTION == null);
            if (m_DESCRIPTION != null)
			{  
				 thisWriter.Write(m_DESCRIPTION);
			}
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

            // Null strings print as nothing after the equals sign.
            retValue = base.ToString() + "\n"; 
            retValue += "version = " + Version + "\n";
            retValue += "m_SHIPPING_INSTRUCTION_TYPE_ID = " + m_SHIPPING_INSTRUCTION_TYPE_ID + "\n";
            retValue += "m_SHIPPING_INSTRUCTION_CODE = " + m_SHIPPING_INSTRUCTION_CODE + "\n";
            retValue += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
            return retValue;
        }

        #endregion

        /// <summary>
        /// The code is checked before the description, so a value over both limits reports the
        /// code. Example: a 31-character code throws StringLengthException with limit 30 and length
        /// 31. A 255-character description passes, and one of 256 throws.
        /// </summary>
        public override void Validate()
        {
            if (m_SHIPPING_INSTRUCTION_CODE != null && m_SHIPPING_INSTRUCTION_CODE.Length > 30)
            {
                throw new StringLengthException(TypeName, Version, "m_SHIPPING_INSTRUCTION_CODE", 30, m_SHIPPING_INSTRUCTION_CODE.Length);
            }
            if (m_DESCRIPTION != null && m_DESCRIPTION.Length > 255)
            {
                throw new StringLengthException(TypeName, Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);
            }
        }
    }
}
