/*
 * Two row objects, ShipmentPackageDetail and ShipmentLegAssn, hold column values and convert
 * themselves to and from a nested, length-prefixed binary layout. Serialize(BinaryWriter, context)
 * writes one block per object: a uint object id, then a length-prefixed data block of the version
 * string and the fields, but only the first time the context meets the object. Later meetings
 * write the id alone. The static Deserialize reads an id and returns the instance the shared
 * context already maps to it; otherwise it creates an instance, registers it and calls
 * DeserializeValues on the data block. GetObjectData and the SerializationInfo constructor carry
 * the same bytes under the key "data", and Validate checks field limits.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Generated class to represent the following database object or objects:
	/// 	EM_SHIPMENT_PACKAGE_DETAIL.
	/// </summary>
	[Serializable()]
	public class ShipmentPackageDetail : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Integer columns use Int32.MinValue as their unset marker; both constructors and
		/// DeserializeValues reset them to it.
		/// </summary>
		private int m_EM_SHIPMENT_PACKAGE_DETAIL_ID;
		private int m_EM_SHIPMENT_PACKAGE_ID;
		private int m_STOP_DETAIL_REQ_ID;
		/// <summary>
		/// Null flag for m_STOP_DETAIL_REQ_ID, true until the property setter assigns a value. The
		/// int is still serialized when the flag is true, so readers must check the flag rather
		/// than the value.
		/// </summary>
		private bool m_STOP_DETAIL_REQ_IDIsNull;
		/// <summary>
		/// Null means no part number; serialization writes an is-null flag before it, and Validate
		/// limits it to 30 characters.
		/// </summary>
		private string m_PART_NUMBER;
		private int m_QUANTITY;

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public ShipmentPackageDetail()
		{
			// Every int starts at the unset marker and the nullable id starts flagged null, the
			// same reset DeserializeValues performs before reading.
			m_EM_SHIPMENT_PACKAGE_DETAIL_ID = Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_STOP_DETAIL_REQ_ID = Int32.MinValue;
			m_STOP_DETAIL_REQ_IDIsNull = true;
			m_PART_NUMBER = null;
			m_QUANTITY = Int32.MinValue;
		}
	
		/// <summary>
		/// Constructs a new instance from the specified stream.
		/// </summary>
		public ShipmentPackageDetail(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// Same defaults as the parameterless constructor, then overwritten from the bytes that
			// GetObjectData stored under "data".
			m_EM_SHIPMENT_PACKAGE_DETAIL_ID = Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_STOP_DETAIL_REQ_ID = Int32.MinValue;
			m_STOP_DETAIL_REQ_IDIsNull = true;
			m_PART_NUMBER = null;
			m_QUANTITY = Int32.MinValue;
			
			// The stored bytes are an int length followed by a block holding the uint object id
			// and then the data block.
			byte[] serializedBytes = (Byte[]) info.GetValue("data", typeof(Byte[]));
			MemoryStream stream = new MemoryStream(serializedBytes);
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			int length = reader.ReadInt32();
		
			// The reader is replaced by one over exactly the length-prefixed block, so later reads
			// stay inside this object's bytes.
			stream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			uint objId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// This instance is registered under its stored id in a fresh context, matching what
			// the static Deserialize does for a newly read object.
			serializationContext.AddObject(objId, this);
			
			// DeserializeValues expects the next int to be the data block length, so this path
			// assumes the stored block holds a full object and not a bare id reference.
			DeserializeValues(reader, serializationContext);
		}
		
		#region Public Properties
		/// <summary>
		/// Gets or sets the value for 'EM_SHIPMENT_PACKAGE_DETAIL_ID'.
		/// </summary>
		public int EM_SHIPMENT_PACKAGE_DETAIL_ID
		{
			get { return m_EM_SHIPMENT_PACKAGE_DETAIL_ID; }
			set { m_EM_SHIPMENT_PACKAGE_DETAIL_ID = value; }
		}
		/// <summary>
		/// Gets or sets the value for 'EM_SHIPMENT_PACKAGE_ID'.
		/// </summary>
		public int EM_SHIPMENT_PACKAGE_ID
		{
			get { return m_EM_SHIPMENT_PACKAGE_ID; }
			set { m_EM_SHIPMENT_PACKAGE_ID = value; }
		}
		/// <summary>
		/// Gets or sets the value for 'STOP_DETAIL_REQ_ID'.
		/// </summary>
		public int STOP_DETAIL_REQ_ID
		{
			get { return m_STOP_DETAIL_REQ_ID; }
			set
			{
				m_STOP_DETAIL_REQ_ID = value;
				// Assigning a value also clears the null flag; to mark the column null, set
				// STOP_DETAIL_REQ_IDIsNull to true after any assignment.
				m_STOP_DETAIL_REQ_IDIsNull = false;
			}
		}
		/// <summary>
		/// Gets or sets the nullable flag for 'STOP_DETAIL_REQ_ID'.
		/// </summary>
		public bool STOP_DETAIL_REQ_IDIsNull
		{
			get { return m_STOP_DETAIL_REQ_IDIsNull; }
			set { m_STOP_DETAIL_REQ_IDIsNull = value; }
		}
		/// <summary>
		/// Gets or sets the value for 'PART_NUMBER'.
		/// </summary>
		public string PART_NUMBER
		{
			get { return m_PART_NUMBER; }
			set { m_PART_NUMBER = value; }
		}
		/// <summary>
		/// Gets or sets the value for 'QUANTITY'.
		/// </summary>
		public int QUANTITY
		{
			get { return m_QUANTITY; }
			set { m_QUANTITY = value; }
		}
		#endregion Public Properties
		

		#region Public Methods

		/// <summary>
		/// Gets the name of the DomainObject.
		/// </summary>
		public override string TypeName
		{
			get { return "ShipmentPackageDetail"; }
		}

		/// <summary>
		/// Gets the version of the DomainObject.
		/// </summary>
		public override string Version
		{
			// Written as the first string of every data block; DeserializeValues reads it and then
			// parses the fields in one fixed order.
			get { return "2.0.0.0"; }
		}

		/// <summary>
		/// Deserializes from the specified stream, overwriting any unset members.
		/// </summary>
		public void Deserialize(BinaryReader reader)
		{
			// Reads the form written by Serialize(BinaryWriter), an int length followed by that
			// many bytes with the object id and data block, and fills the current instance instead
			// of creating one.
			int length = reader.ReadInt32();
		
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader infoReader = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			uint objId = infoReader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objId, this);
			
			DeserializeValues(infoReader, serializationContext);
		}
		
		/// <summary>
		/// Used when this object sits inside a larger graph read with one shared context. Example:
		/// if the same detail was written twice with one context, say as id 5 with data and then id
		/// 5 alone, the second read finds id 5 already registered and returns the first instance.
		/// </summary>
		public static ShipmentPackageDetail Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
		
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			uint objId = info.ReadUInt32();
			object obj = serializationContext.GetObjectById(objId);
			if (obj != null)
			{
				return (ShipmentPackageDetail) obj;
			}
			
			ShipmentPackageDetail value = new ShipmentPackageDetail();
			// The new instance is registered before its values are read, so the id maps to it as
			// soon as reading begins.
			serializationContext.AddObject(objId, value);
			value.DeserializeValues(info, serializationContext);
			return value;
		}
		
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Fields are reset before reading so an instance being refilled carries nothing from
			// its earlier state.
			m_EM_SHIPMENT_PACKAGE_DETAIL_ID = Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_STOP_DETAIL_REQ_ID = Int32.MinValue;
			m_STOP_DETAIL_REQ_IDIsNull = true;
			m_PART_NUMBER = null;
			m_QUANTITY = Int32.MinValue;
			
			// The data block is length-prefixed; reading it into its own stream leaves the outer
			// reader positioned exactly after the block, whatever this method consumes.
			int length = reader.ReadInt32();
		
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(stream, new UTF8Encoding(false, true));
		
			// Read version.
			string version = info.ReadString();
		
			bool flag = false;
			
			// Fields are read in the exact order Serialize writes them; adding or reordering a
			// field means changing both methods together.
			m_EM_SHIPMENT_PACKAGE_DETAIL_ID = info.ReadInt32();
			m_EM_SHIPMENT_PACKAGE_ID = info.ReadInt32();
			m_STOP_DETAIL_REQ_ID = info.ReadInt32();
			m_STOP_DETAIL_REQ_IDIsNull = info.ReadBoolean();
			// A true flag means the part number was null and no string follows; otherwise a
			// length-prefixed UTF-8 string is read.
			flag = info.ReadBoolean();
			m_PART_NUMBER = flag ? null : info.ReadString();
			m_QUANTITY = info.ReadInt32();
		}
		
		/// <summary>
		/// Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the target object.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// A new context is created for each call, so no ids are shared with other
			// serializations; the SerializationInfo constructor reads these bytes back.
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
			// Builds the length-prefixed block in memory, then writes it raw. Write(byte[]) adds
			// no length of its own, so the output starts with the block's own int length, which
			// Deserialize(BinaryReader) reads.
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
			// Null means the context has not written this object yet.
			uint? objId = serializationContext.GetObjectId(this);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			if (objId == null)
			{
				// The object is added under the current index, which is written and then
				// incremented. With ObjectIndex at 3, this object gets id 3 and the next new
				// object gets 4.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				// Fields go into a separate buffer so their total byte length can be written in
				// front of them; DeserializeValues reads that length first.
				MemoryStream domainObjectDataStream = new MemoryStream();
				BinaryWriter domainObjectDataInfo = new BinaryWriter(domainObjectDataStream, new UTF8Encoding(false, true));
				domainObjectDataInfo.Write(Version);
				domainObjectDataInfo.Write(m_EM_SHIPMENT_PACKAGE_DETAIL_ID);
				domainObjectDataInfo.Write(m_EM_SHIPMENT_PACKAGE_ID);
				domainObjectDataInfo.Write(m_STOP_DETAIL_REQ_ID);
				domainObjectDataInfo.Write(m_STOP_DETAIL_REQ_IDIsNull);
				// A bool is-null flag comes before the string because BinaryWriter.Write(string)
				// cannot take null; the string itself is written only when present.
				domainObjectDataInfo.Write(m_PART_NUMBER == null);
				if (m_PART_NUMBER != null)
				{
					domainObjectDataInfo.Write(m_PART_NUMBER);
				}
				domainObjectDataInfo.Write(m_QUANTITY);
				domainObjectDataInfo.Flush();
				byte[] domainObjectDataBytes = domainObjectDataStream.ToArray();
				int domainObjectDataLength = domainObjectDataBytes.Length;
				writer.Write(domainObjectDataLength);
				writer.Write(domainObjectDataBytes, 0, domainObjectDataBytes.Length);
			}
			else
			{
				// An object the context already holds is written as its id alone, with no data
				// block.
				writer.Write((UInt32) objId);
			}
			
			writer.Flush();
			byte[] bytes = stream.ToArray();
			// The whole per-object block is prefixed with its length so a reader can isolate it
			// with one ReadBytes.
			info.Write(bytes.Length);
			info.Write(bytes, 0, bytes.Length);
		}
		
		/// <summary>
		/// Overriden so that members are written properly in the watch list window.
		/// </summary>
		public override string ToString()
		{
			// Lists the version and each field value on its own line without the null flag, so an
			// unset id shows as -2147483648.
			string result = base.ToString() + "\n";
			result += "version = " + Version + "\n";
			result += "m_EM_SHIPMENT_PACKAGE_DETAIL_ID = " + m_EM_SHIPMENT_PACKAGE_DETAIL_ID + "\n";
			result += "m_EM_SHIPMENT_PACKAGE_ID = " + m_EM_SHIPMENT_PACKAGE_ID + "\n";
			result += "m_STOP_DETAIL_REQ_ID = " + m_STOP_DETAIL_REQ_ID + "\n";
			result += "m_PART_NUMBER = " + m_PART_NUMBER + "\n";
			result += "m_QUANTITY = " + m_QUANTITY + "\n";
			return result;
		}

		/// <summary>
		/// Validates the the object.
		/// </summary>
		public override void Validate()
		{
			// Only the part number is checked. Null passes, and a 31-character value throws
			// StringLengthException carrying the limit 30 and the actual length 31.
			if (m_PART_NUMBER != null && m_PART_NUMBER.Length > 30)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_PART_NUMBER", 30, m_PART_NUMBER.Length);
			}
		}

		#endregion Public Methods
	}
}

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Generated class to represent the following database object or objects:
	/// 	EM_SHIPMENT_LEG_ASSN.
	/// </summary>
	[Serializable()]
	public class ShipmentLegAssn : DomainObject, ISerializable, IBinarySerializable
	{
		private int m_EM_SHIPMENT_ID;
		private int m_LEG_INSTANCE_ID;
		private int m_TRIP_INSTANCE_ID;
		/// <summary>
		/// Null flag for the one nullable column, true until TRIP_INSTANCE_ID is assigned; the int
		/// uses Int32.MinValue as its unset marker like the other ids.
		/// </summary>
		private bool m_TRIP_INSTANCE_IDIsNull;

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public ShipmentLegAssn()
		{
			m_EM_SHIPMENT_ID = Int32.MinValue;
			m_LEG_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
		}
	
		/// <summary>
		/// Constructs a new instance from the specified stream.
		/// </summary>
		public ShipmentLegAssn(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// Same defaults as the parameterless constructor, then read from the bytes
			// GetObjectData stored under "data".
			m_EM_SHIPMENT_ID = Int32.MinValue;
			m_LEG_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			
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
		/// Gets or sets the value for 'EM_SHIPMENT_ID'.
		/// </summary>
		public int EM_SHIPMENT_ID
		{
			get { return m_EM_SHIPMENT_ID; }
			set { m_EM_SHIPMENT_ID = value; }
		}
		/// <summary>
		/// Gets or sets the value for 'LEG_INSTANCE_ID'.
		/// </summary>
		public int LEG_INSTANCE_ID
		{
			get { return m_LEG_INSTANCE_ID; }
			set { m_LEG_INSTANCE_ID = value; }
		}
		/// <summary>
		/// Gets or sets the value for 'TRIP_INSTANCE_ID'.
		/// </summary>
		public int TRIP_INSTANCE_ID
		{
			get { return m_TRIP_INSTANCE_ID; }
			set
			{
				// Setting the id clears the null flag.
				m_TRIP_INSTANCE_ID = value;
				m_TRIP_INSTANCE_IDIsNull = false;
			}
		}
		/// <summary>
		/// Gets or sets the nullable flag for 'TRIP_INSTANCE_ID'.
		/// </summary>
		public bool TRIP_INSTANCE_IDIsNull
		{
			get { return m_TRIP_INSTANCE_IDIsNull; }
			set { m_TRIP_INSTANCE_IDIsNull = value; }
		}
		#endregion Public Properties
		

		#region Public Methods

		/// <summary>
		/// Gets the name of the DomainObject.
		/// </summary>
		public override string TypeName
		{
			get { return "ShipmentLegAssn"; }
		}

		/// <summary>
		/// Gets the version of the DomainObject.
		/// </summary>
		public override string Version
		{
			// Written first in the data block; readers consume it before the fields.
			get { return "1.0.0.0"; }
		}

		/// <summary>
		/// Deserializes from the specified stream, overwriting any unset members.
		/// </summary>
		public void Deserialize(BinaryReader reader)
		{
			int length = reader.ReadInt32();
		
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader infoReader = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			uint objId = infoReader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objId, this);
			
			DeserializeValues(infoReader, serializationContext);
		}
		
		/// <summary>
		/// Returns the instance already registered under the read id; otherwise it creates,
		/// registers and fills a new one from the data block that follows.
		/// </summary>
		public static ShipmentLegAssn Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
		
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			uint objId = info.ReadUInt32();
			object obj = serializationContext.GetObjectById(objId);
			if (obj != null)
			{
				return (ShipmentLegAssn) obj;
			}
			
			ShipmentLegAssn value = new ShipmentLegAssn();
			serializationContext.AddObject(objId, value);
			value.DeserializeValues(info, serializationContext);
			return value;
		}
		
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_EM_SHIPMENT_ID = Int32.MinValue;
			m_LEG_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			
			int length = reader.ReadInt32();
		
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(stream, new UTF8Encoding(false, true));
		
			// Read version.
			string version = info.ReadString();
			
			// Read order matches Serialize: three ints, then the null flag.
			m_EM_SHIPMENT_ID = info.ReadInt32();
			m_LEG_INSTANCE_ID = info.ReadInt32();
			m_TRIP_INSTANCE_ID = info.ReadInt32();
			m_TRIP_INSTANCE_IDIsNull = info.ReadBoolean();
		}
		
		/// <summary>
		/// Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the target object.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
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
			// Same layout as ShipmentPackageDetail: the id plus a length-prefixed data block when
			// the object is new, the id alone when the context already holds it.
			uint? objId = serializationContext.GetObjectId(this);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			if (objId == null)
			{
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				MemoryStream domainObjectDataStream = new MemoryStream();
				BinaryWriter domainObjectDataInfo = new BinaryWriter(domainObjectDataStream, new UTF8Encoding(false, true));
				domainObjectDataInfo.Write(Version);
				domainObjectDataInfo.Write(m_EM_SHIPMENT_ID);
				domainObjectDataInfo.Write(m_LEG_INSTANCE_ID);
				domainObjectDataInfo.Write(m_TRIP_INSTANCE_ID);
				domainObjectDataInfo.Write(m_TRIP_INSTANCE_IDIsNull);
				domainObjectDataInfo.Flush();
				byte[] domainObjectDataBytes = domainObjectDataStream.ToArray();
				int domainObjectDataLength = domainObjectDataBytes.Length;
				writer.Write(domainObjectDataLength);
				writer.Write(domainObjectDataBytes, 0, domainObjectDataBytes.Length);
			}
			else
			{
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
			// The null flag is not listed, so a null trip id shows as its stored int.
			string result = base.ToString() + "\n";
			result += "version = " + Version + "\n";
			result += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
			result += "m_LEG_INSTANCE_ID = " + m_LEG_INSTANCE_ID + "\n";
			result += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			return result;
		}

		/// <summary>
		/// Validates the the object.
		/// </summary>
		public override void Validate()
		{
		}

		#endregion Public Methods
	}
}
