/*
 * Holds a freight staging delivery id and a released flag, and converts them to and from a
 * length-prefixed binary envelope. Serialize(writer, context) does the actual writing: the first
 * time an object meets a context it gets a numeric id, and its version string and both fields are
 * written; if the context already knows the object, only the id is written. The SerializationInfo
 * constructor and both Deserialize methods unwrap the same envelope, register the id in a context,
 * then pass the inner reader to DeserializeValues. GetObjectData and the constructor carry those
 * same bytes under the key "data".
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Mobile Domain Object
	/// </summary>
	[Serializable]
	public class FreightStagingInitiateResultDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Member Variables
		/// <summary>
		/// Starts at Int32.MinValue, not zero, in both constructors and again at the start of
		/// DeserializeValues.
		/// </summary>
		private int m_FREIGHT_STAGING_DELIVERY_ID;
		private bool m_RELEASED;
		#endregion
		/// <summary>
		/// Constructor
		/// </summary>
		public FreightStagingInitiateResultDoc() : base()
		{
			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
			m_RELEASED = false;
		}

		/// <summary>
		/// Object Initialization Contructor. Receives initialization data in a serialized format and
		/// initializes the object.
		/// </summary>
		/// <param name="info">Serialized intialization data</param>
		/// <param name="context">Serialization context</param>
		public FreightStagingInitiateResultDoc(SerializationInfo info, StreamingContext context) : base()
		{
			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
			m_RELEASED = false;
			// The "data" blob is the exact output of Serialize(writer, context): an Int32 length
			// followed by that many envelope bytes.
			byte[] data = (byte[])info.GetValue("data",typeof(byte[]));
			MemoryStream ms = new MemoryStream(data);
			// UTF8Encoding(false, true) uses no byte order mark and throws on invalid byte
			// sequences, so a damaged version string fails while being read instead of decoding to
			// replacement characters.
			BinaryReader br = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			int iLength = br.ReadInt32();
			ms = new MemoryStream(br.ReadBytes(iLength));
			br = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint iContextId = br.ReadUInt32();
			DomainObjectSerializationContext context2= new DomainObjectSerializationContext();
			// The id is registered against this instance before the values are read, so a lookup
			// of that id in this context finds the object being filled.
			context2.AddObject(iContextId, this);
			this.DeserializeValues(br, context2);
		}
		#region Member Properties
		public int FREIGHT_STAGING_DELIVERY_ID
		{
			get { return m_FREIGHT_STAGING_DELIVERY_ID; }
			set { m_FREIGHT_STAGING_DELIVERY_ID = value; }
		}
		public bool RELEASED
		{
			get { return m_RELEASED; }
			set { m_RELEASED = value; }
		}
		public override string TypeName
		{
			get { return "FreightStagingInitiateResultDoc"; }
		}
		public override string Version
		{
			get { return "1.0.0.0"; }
		}
		#endregion
		#region ISerializable Members
		/// <summary>
		/// Method to get domain object data elements
		/// </summary>
		/// <param name="info">Serialization info object for storing serialized data elements</param>
		/// <param name="context">Serialization context</param>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false, true));
			// A fresh context has never seen this object, so the full payload is always written
			// here, never a bare id.
			this.Serialize(bw, new DomainObjectSerializationContext());
			bw.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}
		#endregion
		#region ICustomSerializable Members
		/// <summary>
		/// Method to deserialize and intialize this object using a stream
		/// </summary>
		/// <param name="info">stream containing serialized object</param>
		public void Deserialize(BinaryReader info)
		{
			int iLength = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(iLength));
			BinaryReader br = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint iContextId = br.ReadUInt32();
			DomainObjectSerializationContext context2= new DomainObjectSerializationContext();
			context2.AddObject(iContextId, this);
			this.DeserializeValues(br, context2);
		}
		/// <summary>
		/// Allows for object instance to use existing matching object, if any.
		/// </summary>
		/// <param name="info">stream containing serialized object</param>
		/// <param name="serializationContext">Objects already deserialized</param>
		public static FreightStagingInitiateResultDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// Reading the whole envelope first keeps the outer reader aligned, whether the
			// envelope holds a bare id or a full payload.
			int iLength = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(iLength));
			info = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint iContextId = info.ReadUInt32();
			// A hit means this id was already read in this context, so the same object is returned
			// instead of a duplicate.
			object instance = serializationContext.GetObjectById(iContextId);
			if(instance != null)
			{
				return(FreightStagingInitiateResultDoc)instance;
			}
			else 
			{
				FreightStagingInitiateResultDoc result = new FreightStagingInitiateResultDoc();
				// Registered before its values are read, so nested lookups of this id resolve to
				// the object being built.
				serializationContext.AddObject(iContextId, result);
				result.DeserializeValues(info, serializationContext);
				return result;
			}
		}
		/// <summary>
		/// Deserializes the raw values into the object
		/// </summary>
		/// <param name="reader">stream containing the serialized values of the object</param>
		/// <param name="serializationContext">Objects already deserialized</param>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
			m_RELEASED = false;
			// The values sit in their own length-prefixed block in the order Serialize writes
			// them: version string, Int32 id, then Boolean. Changing the order on either side
			// breaks the other.
			int iLength = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(iLength));
			BinaryReader br = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			string serializedVersion = br.ReadString();
			m_FREIGHT_STAGING_DELIVERY_ID = br.ReadInt32();
			m_RELEASED = br.ReadBoolean();
		}
		/// <summary>
		/// Method to serialize this objects data elemenets
		/// </summary>
		/// <param name="info">Stream for serializing this object onto</param>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false, true));
			this.Serialize(bw, new DomainObjectSerializationContext());
			bw.Flush();
			// BinaryWriter.Write(byte[]) adds no length prefix, so the output is byte for byte
			// what Serialize(writer, context) would write to info directly.
			info.Write(ms.ToArray());
		}
		/// <summary>
		/// Serializes the object but insures any objects currently in the object graph, are not serialized a second time.
		/// </summary>
		/// <param name="info">Stream to serialize this object onto</param>
		/// <param name="serializationContext">Objects already serialized</param>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written in this context.
			uint? iContextId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			if(iContextId.HasValue)
			{
				// This back-reference envelope holds only the UInt32 id, so its length prefix is
				// always 4.
				bw.Write(iContextId.Value);
				bw.Flush();
				byte[] data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				// The id registered and the id written are the same number, because the
				// post-increment yields ObjectIndex before advancing it. The next new object gets
				// the following id.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				bw.Write(serializationContext.ObjectIndex++);
				MemoryStream serializationBuffer = new MemoryStream();
				BinaryWriter bw1 = new BinaryWriter(serializationBuffer, new System.Text.UTF8Encoding(false, true));
				bw1.Write(this.Version);
				bw1.Write(m_FREIGHT_STAGING_DELIVERY_ID);
				bw1.Write(m_RELEASED);
				bw1.Flush();
				byte[] data = serializationBuffer.ToArray();
				int length = data.Length;
				bw.Write(length);
				bw.Write(data, 0, data.Length);
				bw.Flush();
				data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}
		#endregion
		public override string ToString()
		{
			string returnValue = base.ToString() + "\n";
			returnValue += "version = " + this.Version + "\n";
			returnValue += "m_FREIGHT_STAGING_DELIVERY_ID = " + m_FREIGHT_STAGING_DELIVERY_ID + "\n";
			returnValue += "m_RELEASED = " + m_RELEASED + "\n";
			return returnValue;
		}
		/// <summary>
		/// Both fields accept any value, so there is nothing to check.
		/// </summary>
		public override void Validate()
		{
		}
	}
}
