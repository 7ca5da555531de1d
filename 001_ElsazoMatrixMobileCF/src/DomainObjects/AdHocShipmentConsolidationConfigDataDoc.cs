/*
 * Holds a default customer id and an optional nested configuration response, and turns itself into
 * a length-prefixed binary layout and back, for both IBinarySerializable and .NET ISerializable.
 * Serialize(writer, context) is the core writer. GetObjectData and the one-argument Serialize wrap
 * it with a fresh DomainObjectSerializationContext. The SerializationInfo constructor and both
 * Deserialize overloads read the layout back through DeserializeValues. The context maps objects
 * to numeric ids, so an object met again in the same pass is written as its bare id and read back
 * as the instance already registered. Field order must match between Serialize and
 * DeserializeValues.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    /// <summary>
    /// This class is used for AdHocShipmentConsolidation selection criteria.
    /// </summary>
    [Serializable]
    public class AdHocShipmentConsolidationConfigDataDoc: DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Internal Member Variables

        /// <summary>
        /// Holds Int32.MinValue until it is set or read from a stream.
        /// </summary>
        private int m_DEFAULT_CUSTOMER_ID;
        /// <summary>
        /// This is serialized after this object's length-prefixed inner block, behind a null flag,
        /// so the nested object shares the same serialization context.
        /// </summary>
        private Elsazo.MatrixMobile.CF.DomainObjects.Configuration.AdHocShipmentConsolidationResponse m_ConfigResponse;

        #endregion

        // Default constructor.
        public AdHocShipmentConsolidationConfigDataDoc() : base()
        {
            // The other constructor and DeserializeValues start from these same values.
            m_DEFAULT_CUSTOMER_ID= System.Int32.MinValue;
            m_ConfigResponse= null;
        }

        #region Construct From and Instance of This Class Serialized

        /// <summary>
        /// Constructor for deserialzing from binary
        /// </summary>
        /// <param name="info">Item populated with an serialized instance</param>
        /// <param name="context">Streaming Context</param>
        public AdHocShipmentConsolidationConfigDataDoc (SerializationInfo info, StreamingContext context) : base()
        {
            m_DEFAULT_CUSTOMER_ID= System.Int32.MinValue;
            m_ConfigResponse= null;
            // The 'data' entry holds what GetObjectData stored: a 4-byte length, then the payload
            // of object id, inner block, null flag and any nested response.
            byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false,true));
            int length = reader.ReadInt32();
            // Narrowing to exactly the length-prefixed payload keeps later reads from running into
            // bytes that follow it.
            stream = new MemoryStream(reader.ReadBytes(length));
            reader = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            uint objectId = reader.ReadUInt32();
            // A fresh context is made per call, and this instance is registered under the stored
            // id before its values are read, so a nested back-reference to that id resolves to
            // this object.
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Customer id defaulted from app/user data
        /// </summary>
        public int DEFAULT_CUSTOMER_ID
        {
            get { return m_DEFAULT_CUSTOMER_ID; }
            set { m_DEFAULT_CUSTOMER_ID= value; }
        }

        /// <summary>
        /// The response from the AdHocShipmentConsolidation configuration service.
        /// </summary>
        public Elsazo.MatrixMobile.CF.DomainObjects.Configuration.AdHocShipmentConsolidationResponse ConfigResponse
        {
            get { return m_ConfigResponse; }
            set { m_ConfigResponse= value; }
        }

        #endregion

		#region Public Properties -- Values Defined By Hints in Generation Template

        public override string TypeName
        {
            get { return "AdHocShipmentConsolidationConfigDataDoc"; }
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
        /// This is used when the object is nested in another, so the caller's context is passed in
        /// and ids are shared across the whole graph being read.
        /// </summary>
        public static AdHocShipmentConsolidationConfigDataDoc Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
        {
            int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            uint objectId = info.ReadUInt32();
            object result = serializationContext.GetObjectById(objectId);
            // A known id is a back-reference whose payload held only the id, so the instance read
            // earlier is returned and nothing more is read.
            if (result != null) { return (AdHocShipmentConsolidationConfigDataDoc)result; }
            
            result = new AdHocShipmentConsolidationConfigDataDoc();
            // Registering before DeserializeValues lets any nested object that refers back to this
            // id get this same instance.
            serializationContext.AddObject(objectId, result);
            ((AdHocShipmentConsolidationConfigDataDoc)result).DeserializeValues( info, serializationContext );
            return (AdHocShipmentConsolidationConfigDataDoc)result;
        }

        /// <summary>
        /// The inner block (length, version string, customer id) is read from its own sub-stream.
        /// Reading then switches back to the outer reader for the null flag and nested response, in
        /// the order Serialize writes them.
        /// </summary>
        public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
        {
        	// Fields are reset first, so an instance that is read twice keeps nothing from the
        	// first read.
        	m_DEFAULT_CUSTOMER_ID= System.Int32.MinValue;
            m_ConfigResponse= null;
            
            int length = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            // Read and discard Version ID - It has already been validated in the caller.
            string versionID = info.ReadString();
            bool valueIsNull;
            bool b;
            
            
            m_DEFAULT_CUSTOMER_ID= info.ReadInt32();
            // The inner block is finished. The null flag and nested response sit after it in the
            // outer payload, so reading continues from the caller's reader.
            info = reader;
                m_ConfigResponse= null;
		        // True means ConfigResponse was null when written and no bytes follow for it.
		        valueIsNull= info.ReadBoolean();
		        b= valueIsNull;
		        if (!b)
		            m_ConfigResponse= Elsazo.MatrixMobile.CF.DomainObjects.Configuration.AdHocShipmentConsolidationResponse.Deserialize( info, serializationContext );
        }

        public void GetObjectData( SerializationInfo info, StreamingContext context )
        {
        	// The length-prefixed payload is stored under 'data', which the SerializationInfo
        	// constructor reads back.
        	MemoryStream stream = new MemoryStream();
		    BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false,true));
		    Serialize( writer, new DomainObjectSerializationContext() );
		    writer.Flush();
		    info.AddValue("data", stream.ToArray(), typeof(byte[]));
        }
        // Implementation of IBinarySerializable
        public void Serialize( BinaryWriter info )
        {
			// info.Write(byte[]) adds no prefix of its own; the 4-byte length already at the start
			// of these bytes is what Deserialize(BinaryReader) reads first.
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream,new System.Text.UTF8Encoding(false,true));
			Serialize(writer,new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
        }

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
			// The id written is the value before the increment, the same one just registered; the
			// next new object gets the following number.
			writer.Write(serializationContext.ObjectIndex++);

			// Write this object to it's own this stream
			MemoryStream thisStream = new MemoryStream();
			BinaryWriter thisWriter = new BinaryWriter(thisStream,new System.Text.UTF8Encoding(false,true));
			thisWriter.Write(Version);
			
			
			thisWriter.Write(m_DEFAULT_CUSTOMER_ID);
			thisWriter.Flush();
			
			byte[] encoding = thisStream.ToArray();
			int length = encoding.Length;
			writer.Write(length);
			writer.Write(encoding,0,encoding.Length);
			// The flag is written in both cases. A present response is serialized with the same
			// context, so objects it shares with this graph become references.
			writer.Write(m_ConfigResponse==null);
            if (m_ConfigResponse != null)
			{  
				 m_ConfigResponse.Serialize( writer, serializationContext );
			}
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

            // The nested response's own text is appended only when it is present; when it is null
            // the output ends after the customer id line.
            retValue = base.ToString() + "\n"; 
            retValue += "version = " + Version + "\n";
            retValue += "m_DEFAULT_CUSTOMER_ID = " + m_DEFAULT_CUSTOMER_ID + "\n";
            if (m_ConfigResponse != null)
            {
                retValue += m_ConfigResponse.ToString(); 
            }
            return retValue;
        }

        #endregion

        /// <summary>
        /// This object has no checks on its own fields and passes validation on to the nested
        /// response when it is set.
        /// </summary>
        public override void Validate()
        {
            
            if (m_ConfigResponse != null)
            {
                m_ConfigResponse.Validate();
            }
        }
    }
}
