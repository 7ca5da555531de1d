/*
 * A web-service parameter object carries an array of ShipmentImageCapture items and converts it to
 * and from the length-prefixed binary layout the domain objects share. Its own data block holds
 * only the version string. The array follows that block inside the per-object block, written as an
 * int count (or -1 for null) and then each element's serialized block. Every element gets the same
 * serialization context, so a capture appearing twice is written in full once, then as its id, and
 * reads back as one instance. Validate and ToString delegate to each element.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	/// <summary>
	/// Generated class to represent one or more parameters for a Web Service.
	/// </summary>
	[Serializable()]
	public class UploadShipmentImageCapturesParams : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Null and empty differ in the bytes: null writes count -1 and reads back as null, while
		/// empty writes 0 and reads back as a zero-length array.
		/// </summary>
		private ShipmentImageCapture[] m_ShipmentImageCaptures;

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public UploadShipmentImageCapturesParams()
		{
			m_ShipmentImageCaptures = null;
		}
	
		/// <summary>
		/// Constructs a new instance from the specified stream.
		/// </summary>
		public UploadShipmentImageCapturesParams(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// Reads the bytes GetObjectData stored under "data", registers this instance under the
			// stored id, then fills the array from the same reader.
			m_ShipmentImageCaptures = null;
			byte[] serializedBytes = (Byte[]) info.GetValue("data", typeof(Byte[]));
			MemoryStream stream = new MemoryStream(serializedBytes);
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			int length = reader.ReadInt32();
		
			stream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			uint objId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objId, this);
			
			DeserializeValues(reader, serializationContext);
		}
		
		#region Public Properties
		/// <summary>
		/// Gets or sets the value for 'ShipmentImageCaptures'.
		/// </summary>
		public ShipmentImageCapture[] ShipmentImageCaptures
		{
			get { return m_ShipmentImageCaptures; }
			set { m_ShipmentImageCaptures = value; }
		}
		#endregion Public Properties
		
		#region Public Methods

		/// <summary>
		/// Gets the name of the DomainObject type.
		/// </summary>
		public override string TypeName
		{
			get { return "UploadShipmentImageCapturesParams"; }
		}

		/// <summary>
		/// Gets the version of the DomainObject type.
		/// </summary>
		public override string Version
		{
			get { return "2.0.0.0"; }
		}

		/// <summary>
		/// Deserializes from the specified stream, overwriting any unset members.
		/// </summary>
		public void Deserialize(BinaryReader reader)
		{
			// Fills this instance from a stream written by Serialize(BinaryWriter); the elements
			// share the new context created here.
			int length = reader.ReadInt32();
		
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader infoReader = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			uint objId = infoReader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objId, this);
			
			DeserializeValues(infoReader, serializationContext);
		}
		
		/// <summary>
		/// Reuses the instance the context already holds for the id. Otherwise a new one is
		/// registered before its array is read.
		/// </summary>
		public static UploadShipmentImageCapturesParams Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
		
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			uint objId = info.ReadUInt32();
			object obj = serializationContext.GetObjectById(objId);
			if (obj != null)
			{
				return (UploadShipmentImageCapturesParams) obj;
			}
			
			UploadShipmentImageCapturesParams value = new UploadShipmentImageCapturesParams();
			serializationContext.AddObject(objId, value);
			value.DeserializeValues(info, serializationContext);
			return value;
		}
		
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_ShipmentImageCaptures = null;
			
			// The data block holds only the version string, read through its own stream.
			int length = reader.ReadInt32();
		
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(stream, new UTF8Encoding(false, true));
		
			// Read version.
			string version = info.ReadString();
		
			int count = 0;
			bool flag = false;
			
			// The array was written after the data block rather than inside it, so reading
			// switches back to the per-object reader, now positioned just past the data block.
			info = reader;
			m_ShipmentImageCaptures = null;
			count = info.ReadInt32();
			// Any negative count means the array was null; Serialize writes -1 for that case. A
			// count of 2 reads two element blocks in order.
			flag = count < 0;
			if (!flag)
			{
				m_ShipmentImageCaptures = new ShipmentImageCapture[count];
				for (int idxShipmentImageCaptures = 0; idxShipmentImageCaptures < count; ++idxShipmentImageCaptures)
				{
					// Each element is read with the shared context, so an element written as a
					// bare id resolves to the instance read earlier.
					m_ShipmentImageCaptures[idxShipmentImageCaptures] = ShipmentImageCapture.Deserialize(info, serializationContext);
				}
			}
		}
		
		/// <summary>
		/// Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the target object.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// A new context per call means ids here are independent of any other serialization.
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(Byte[]));
		}
		
		/// <summary>
		/// Serializes to the specified stream.
		/// </summary>
		public void Serialize(BinaryWriter writer)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter info = new BinaryWriter(stream, new UTF8Encoding(false, true));
			
			Serialize(info, new DomainObjectSerializationContext());
			info.Flush();
			
			writer.Write(stream.ToArray());
		}
		
		/// <summary>
		/// Serializes to the specified stream.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// Null means this object is new to the context and gets an id plus data; otherwise
			// only its id is written.
			uint? objId = serializationContext.GetObjectId(this);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			if (objId == null)
			{
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				MemoryStream domainObjectDataStream = new MemoryStream();
				BinaryWriter domainObjectDataInfo = new BinaryWriter(domainObjectDataStream, new UTF8Encoding(false, true));
				// Only the version goes into the data block; the array is written afterwards to
				// the per-object writer, where DeserializeValues looks for it.
				domainObjectDataInfo.Write(Version);
				domainObjectDataInfo.Flush();
				byte[] domainObjectDataBytes = domainObjectDataStream.ToArray();
				int domainObjectDataLength = domainObjectDataBytes.Length;
				writer.Write(domainObjectDataLength);
				writer.Write(domainObjectDataBytes, 0, domainObjectDataBytes.Length);
				if (m_ShipmentImageCaptures != null)
				{
					// Writes the count and then the elements, each a length-prefixed block from
					// its own Serialize; three captures write 3 followed by three blocks.
					writer.Write(ShipmentImageCaptures.Length);
					for (int idxShipmentImageCaptures = 0; idxShipmentImageCaptures < m_ShipmentImageCaptures.Length; ++idxShipmentImageCaptures)
					{
						// Passing the same context lets a repeated element be written as its id.
						m_ShipmentImageCaptures[idxShipmentImageCaptures].Serialize(writer, serializationContext);
					}
				}
				else
				{
					// -1 marks a null array.
					writer.Write((int) -1);
				}
			}
			else
			{
				// Already written in this context, so the id goes out alone, with no version or
				// array.
				writer.Write((UInt32) objId);
			}
			
			writer.Flush();
			byte[] bytes = stream.ToArray();
			info.Write(bytes.Length);
			info.Write(bytes, 0, bytes.Length);
		}
		
		/// <summary>
		/// Overriden so that members are written properly in the watch list window.
		/// </summary>
		public override string ToString()
		{
			string result = base.ToString() + "\n";
			result += "version = " + Version + "\n";
			// Each element's own ToString text is appended after the version line.
			if (m_ShipmentImageCaptures != null)
			{
				foreach (ShipmentImageCapture local in m_ShipmentImageCaptures)
				{
					result += local.ToString();
				}
			}
			return result;
		}

		/// <summary>
		/// Validates the the object.
		/// </summary>
		public override void Validate()
		{
			// Runs each element's Validate in order; the first exception stops the loop and
			// propagates to the caller.
			if (m_ShipmentImageCaptures != null)
			{
				foreach (ShipmentImageCapture local in m_ShipmentImageCaptures)
				{
					local.Validate();
				}
			}
		}

		#endregion Public Methods
	}
}
