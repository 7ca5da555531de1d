/*
 * Holds a location's entity id, name and alias, and converts it to and from a length-prefixed
 * binary layout: an object index, then a field block opening with the schema version. Serialize
 * registers the object in a DomainObjectSerializationContext and writes only its index when it is
 * already registered, and the static Deserialize returns the registered instance in that case.
 * Only NAME carries an IsNull flag, and Validate enforces maximum lengths on the two strings.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System; 
	using System.IO; 
	using System.Text; 
	using PELVAVIO.Common.CompactFramework; 

	[Serializable()]
	public class LocationContext : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Member Variables
		
		// m_ENTITY_ID 

		private int  m_ENTITY_ID;
				
		// m_NAME 

                private string      m_NAME;
                /// <summary>
                /// Tracks NAME's null state next to the reference; ENTITY_ID and LOCATION_ALIAS
                /// have no such flag, so an unset ENTITY_ID shows only as the Int32.MinValue
                /// placeholder.
                /// </summary>
                private bool        m_NAMEIsNull;
				
		// m_LOCATION_ALIAS 

                private string      m_LOCATION_ALIAS;
				

		#endregion

		#region Interface Methods

		// Constructor 
		public LocationContext() :base()
		{
			// m_ENTITY_ID 
      m_ENTITY_ID = Int32.MinValue;
				
			// m_NAME 
                        m_NAME = null;
                        m_NAMEIsNull = true;
				
			// m_LOCATION_ALIAS 
                        m_LOCATION_ALIAS = null;
				
		}

		// Deserialization Constructor 
		public LocationContext(SerializationInfo info, StreamingContext context)
		{
			// m_ENTITY_ID 
			m_ENTITY_ID = Int32.MinValue;
				
			// m_NAME 
			m_NAME = null;
			m_NAMEIsNull = true;
				
			// m_LOCATION_ALIAS 
			m_LOCATION_ALIAS = null;
				
			// The "data" entry holds the GetObjectData bytes: an Int32 block length, then the
			// block starting with the UInt32 object index.
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			int size = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(size));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objIndex = reader.ReadUInt32();
			
			// This instance is registered under the stored index in a fresh context before
			// DeserializeValues reads the fields.
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext(); 
			serializationContext.AddObject(objIndex, this);

			DeserializeValues(reader, serializationContext);
			
		}

		// Properties 
 
		public int ENTITY_ID 
		{
			get { return m_ENTITY_ID; }
			// No flag is kept, so assigning Int32.MinValue cannot be told apart from the unset
			// default.
			set { m_ENTITY_ID = value; }
		}
				
		public string NAME 
		{
			get { return m_NAME; }
			set 
				{
					m_NAME = value; 
					// Assigning null sets the flag, and any other string, including an empty one,
					// clears it; setting NAMEIsNull directly leaves m_NAME as it is.
					m_NAMEIsNull = value == null; 
				}
		}
				
		public bool NAMEIsNull
                {
                    get { return m_NAMEIsNull; }
                    set { m_NAMEIsNull = value; }
		}

		public string LOCATION_ALIAS 
		{
			get { return m_LOCATION_ALIAS; }
			set { m_LOCATION_ALIAS = value; }
		}
				

		// Database Table Name
		public override string TypeName
		{
			get	{ return "LocationContext"; }
		}

		// Database Schema Version
		public override string Version
		{
			get	{ return "1.0.0.0"; }
		}

		#region Serialization Interface Method Implementations

		// Deserialization method
		public void Deserialize(BinaryReader info)
		{
			// Reads a block written by Serialize(BinaryWriter) into this instance, using a new
			// context whose indexes are not shared with other reads.
			int size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));
			
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objIndex = reader.ReadUInt32();
			
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objIndex, this);			
			
			DeserializeValues(reader, serializationContext);
		}
	
		// Static Deserialize method 
		public static LocationContext Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objIndex = info.ReadUInt32();
			// A hit means the block is a back-reference holding only the index, so the shared
			// instance is returned and nothing more is read.
			object o = serializationContext.GetObjectById(objIndex);
			if (o != null)
			{
					return (LocationContext)o;
			}
			LocationContext instance = new LocationContext();
			// Registered before its values are read, so later lookups of this index in the same
			// context return it.
			serializationContext.AddObject(objIndex, instance);
										
			instance.DeserializeValues(info, serializationContext);

			return instance;
		}

		// DeserializeValues 
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// m_ENTITY_ID 
			m_ENTITY_ID = Int32.MinValue;
				
			// m_NAME 
			m_NAME = null;
			m_NAMEIsNull = true;
				
			// m_LOCATION_ALIAS 
			m_LOCATION_ALIAS = null;
				
			// The field block has its own Int32 length after the index, and reading is narrowed to
			// it.
			int size = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(size));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			
			// The version string must be consumed first to reach ENTITY_ID.
			string version = reader.ReadString(); 
			bool isNull;
			
			// m_ENTITY_ID 
			m_ENTITY_ID = reader.ReadInt32();
			
			// m_NAME 
			isNull = reader.ReadBoolean();
			// Read order mirrors Serialize: the null marker, the string if the marker is false,
			// then NAME's IsNull flag.
			m_NAME = isNull ? null : reader.ReadString();
			m_NAMEIsNull = reader.ReadBoolean();
			
			// m_LOCATION_ALIAS 
			isNull = reader.ReadBoolean();
			// LOCATION_ALIAS is stored as a marker and an optional string only, with no trailing
			// flag byte.
			m_LOCATION_ALIAS = isNull ? null : reader.ReadString();
		}

		// ISerializable methods. 
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter dataWriter = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(dataWriter, new DomainObjectSerializationContext());
			dataWriter.Flush();
			// Stores the bytes from a fresh-context Serialize under "data" for the deserialization
			// constructor.
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}
 
		// IBinarySerializable methods 
		public void Serialize(BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter dataWriter = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(dataWriter, new DomainObjectSerializationContext());
			dataWriter.Flush();
			// Raw bytes are appended without another length prefix, so the stream holds exactly
			// the block length and block that Deserialize(BinaryReader) expects.
			info.Write(ms.ToArray());
		}
		
		// Serialize 
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objId = serializationContext.GetObjectId(this);

			MemoryStream ms;
			BinaryWriter bw;
			// Already registered in this context, so an 8-byte back-reference is written: length
			// 4, then the index.
			if (objId != null)
			{
				bw = new BinaryWriter(new MemoryStream(), new UTF8Encoding(false, true));
				bw.Write(objId.Value);
				bw.Flush();
				byte[] objIdData = ((MemoryStream)bw.BaseStream).ToArray();
				info.Write(objIdData.Length);
				info.Write(objIdData, 0, objIdData.Length);
			}
			else
			{
				// Registers at the current ObjectIndex and writes that index before incrementing;
				// with ObjectIndex at 2, this object is index 2 and the next new object gets 3.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				bw = new BinaryWriter(new MemoryStream(), new UTF8Encoding(false, true));
				bw.Write(serializationContext.ObjectIndex++);
				ms = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
				
				// Write Schema Version
				writer.Write(Version);
				
				// m_ENTITY_ID 
				writer.Write(m_ENTITY_ID);
				
				// m_NAME 
				writer.Write(m_NAME == null);
				if (m_NAME != null) writer.Write(m_NAME);
				writer.Write(m_NAMEIsNull);
				
				// m_LOCATION_ALIAS 
				writer.Write(m_LOCATION_ALIAS == null);
				if (m_LOCATION_ALIAS != null) writer.Write(m_LOCATION_ALIAS);
				
				writer.Flush();
				byte[] data = ms.ToArray();
				int dataLen = data.Length;
				// A full block is an Int32 outer length (8 + dataLen), the UInt32 index, an Int32
				// dataLen, then the field block.
				bw.Write(dataLen);
				bw.Write(data, 0, data.Length);
				bw.Flush();
				
				byte[] objData = ((MemoryStream)bw.BaseStream).ToArray();
				info.Write(objData.Length);
				info.Write(objData, 0, objData.Length);
			} 
		}
					
		#endregion // Serialization Interface Method Implementations
		
		#endregion // Interface Methods
		#region Overrides

		// ToString 
		public override string ToString()
		{
			// The NAME flag is not printed, and an unset ENTITY_ID shows as -2147483648.
			string retVal = base.ToString() + "\n";
			retVal += "version = " + Version + "\n";
			
			// m_ENTITY_ID 
			retVal += "m_ENTITY_ID = " + m_ENTITY_ID +"\n";
			
			// m_NAME 
			retVal += "m_NAME = " + m_NAME +"\n";
					
			// m_LOCATION_ALIAS 
			retVal += "m_LOCATION_ALIAS = " + m_LOCATION_ALIAS +"\n";
					
			return retVal;
		}
		
		/// <summary>
		/// Null strings pass; NAME may have at most 80 characters and LOCATION_ALIAS at most 20,
		/// and the first field over its limit throws StringLengthException with the type name,
		/// version, field name, limit and actual length. For example, a 21-character alias throws
		/// with limit 20 and length 21.
		/// </summary>
		public override void Validate() 
		{
			// m_NAME 
			if (m_NAME != null)
				if (m_NAME.Length > 80)
					throw new StringLengthException(TypeName, Version, "m_NAME", 80, m_NAME.Length);
					
			// m_LOCATION_ALIAS 
			if (m_LOCATION_ALIAS != null)
				if (m_LOCATION_ALIAS.Length > 20)
					throw new StringLengthException(TypeName, Version, "m_LOCATION_ALIAS", 20, m_LOCATION_ALIAS.Length);
					
		}

		#endregion // Overrides


	}
}
