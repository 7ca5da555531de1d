using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;

using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Wrapper Object for Consolidate_and_Create_Trip service parameters.
	/// </summary>
	[Serializable]
	public class CreateTripContext : DomainObject, ISerializable, IBinarySerializable
	{
		private int m_BUSINESS_UNIT_ID;
		private string m_HANDHELD_EQUIPMENT_ID;
		private string m_DRIVER_USER_ID;
		private string m_CONVEYANCE_ID_NUMBER;
		private bool m_CONVEYANCE_ID_NUMBERIsNull;
		private string m_LOCATION_ALIAS;
		private bool m_LOCATION_ALIASIsNull;
		/// <summary>
		/// DateTime.MinValue marks an unset time; it is sent as Ticks, so the Kind is lost.
		/// </summary>
		private DateTime m_CONSOLIDATION_DATETIME;
		/// <summary>
		/// A null array is written as count -1, which is distinct from an empty array with count 0.
		/// </summary>
		private Shipment[] m_SHIPMENTS;
		/// <summary>
		/// Default constructor
		/// </summary>
		public CreateTripContext() : base()
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_DRIVER_USER_ID = null;
			m_CONVEYANCE_ID_NUMBER = null;
			m_CONVEYANCE_ID_NUMBERIsNull = true;
			m_LOCATION_ALIAS = null;
			m_LOCATION_ALIASIsNull = true;
			m_CONSOLIDATION_DATETIME = DateTime.MinValue;
			m_SHIPMENTS = null;
		}
		/// <summary>
		/// Construct an instance from a serialization stream.
		/// </summary>
		/// <param name=""info"">Serialization data to use.</param>
		/// <param name=""context"">Streaming context to use.</param>
		public CreateTripContext(SerializationInfo info, StreamingContext context)
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_DRIVER_USER_ID = null;
			m_CONVEYANCE_ID_NUMBER = null;
			m_CONVEYANCE_ID_NUMBERIsNull = true;
			m_LOCATION_ALIAS = null;
			m_LOCATION_ALIASIsNull = true;
			m_CONSOLIDATION_DATETIME = DateTime.MinValue;
			m_SHIPMENTS = null;

			byte[] bytes = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream stream = new MemoryStream(bytes);
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			// The outer block holds the id, the inner scalar block and the shipments, so
			// everything for this object is read from the bounded stream.
			int blockSize = reader.ReadInt32();
			stream = new MemoryStream(reader.ReadBytes(blockSize));
			reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			uint objid = reader.ReadUInt32();
			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
			context2.AddObject(objid, this);

			DeserializeValues(reader, context2);
		}
		/// <summary>
		/// Sets and retrieves the BUSINESS_UNIT_ID column value.
		/// </summary>
		public int BUSINESS_UNIT_ID
		{
			get{ return m_BUSINESS_UNIT_ID; }
			set{ m_BUSINESS_UNIT_ID = value; }
		}
		/// <summary>
		/// Sets and retrieves the HANDHELD_EQUIPMENT_ID column value.
		/// </summary>
		public string HANDHELD_EQUIPMENT_ID
		{
			get{ return m_HANDHELD_EQUIPMENT_ID; }
			set{ m_HANDHELD_EQUIPMENT_ID = value; }
		}
		/// <summary>
		/// Sets and retrieves the DRIVER_USER_ID column value.
		/// </summary>
		public string DRIVER_USER_ID
		{
			get{ return m_DRIVER_USER_ID; }
			set{ m_DRIVER_USER_ID = value; }
		}
		/// <summary>
		/// Sets and retrieves the CONVEYANCE_ID_NUMBER column value.
		/// </summary>
		public string CONVEYANCE_ID_NUMBER
		{
			get{ return m_CONVEYANCE_ID_NUMBER; }
			set
			{
				m_CONVEYANCE_ID_NUMBER = value;
				if (value == null)
					m_CONVEYANCE_ID_NUMBERIsNull = true;
				else
					m_CONVEYANCE_ID_NUMBERIsNull = false;
			}
		}
		/// <summary>
		/// Used to identify when the value of the column is null or exists.
		/// </summary>
		public bool CONVEYANCE_ID_NUMBERIsNull
		{
			get{ return m_CONVEYANCE_ID_NUMBERIsNull; }
			set{ m_CONVEYANCE_ID_NUMBERIsNull = value; }
		}
		/// <summary>
		/// Sets and retrieves the LOCATION_ALIAS column value.
		/// </summary>
		public string LOCATION_ALIAS
		{
			get{ return m_LOCATION_ALIAS; }
			set
			{
				m_LOCATION_ALIAS = value;
				if (value == null)
					m_LOCATION_ALIASIsNull = true;
				else
					m_LOCATION_ALIASIsNull = false;
			}
		}
		/// <summary>
		/// Used to identify when the value of the column is null or exists.
		/// </summary>
		public bool LOCATION_ALIASIsNull
		{
			get{ return m_LOCATION_ALIASIsNull; }
			set{ m_LOCATION_ALIASIsNull = value; }
		}
		/// <summary>
		/// Sets and retrieves the CONSOLIDATION_DATETIME column value.
		/// </summary>
		public DateTime CONSOLIDATION_DATETIME
		{
			get{ return m_CONSOLIDATION_DATETIME; }
			set{ m_CONSOLIDATION_DATETIME = value; }
		}
		/// <summary>
		/// Sets and retrieves the SHIPMENTS column value.
		/// </summary>
		public Shipment[] SHIPMENTS
		{
			get{ return m_SHIPMENTS; }
			set{ m_SHIPMENTS = value; }
		}
		/// <summary>
		/// Gets the serialization type name.
		/// </summary>
		public override string TypeName
		{
			get { return "CreateTripContext"; }
		}
		/// <summary>
		/// Gets the data structure version.
		/// </summary>
		public override string Version
		{
			get { return "1.0.0.0"; }
		}
		/// <summary>
		/// Deserializes this instance from the given stream.
		/// </summary>
		/// <param name=""info"">Stream to deserialize from.</param>
		public void Deserialize(BinaryReader info)
		{
			int blockSize = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(blockSize));
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			uint objid = reader.ReadUInt32();
			DomainObjectSerializationContext context = new DomainObjectSerializationContext();
			context.AddObject(objid, this);

			DeserializeValues(reader, context);
		}
		/// <summary>
		/// Deserializes an instance of an object from the current stream.
		/// </summary>
		/// <param name=""info"">Stream to read instance from.</param>
		/// <param name=""serializationContext"">Context to use in serialization.</param>
		/// <returns>Instance of the object deserialized from the given stream.</returns>
		public static CreateTripContext Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int blockSize = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(blockSize));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));

			uint objid = info.ReadUInt32();
			// Looking up the id first lets several parents share one instance instead of getting
			// duplicates.
			object instance = serializationContext.GetObjectById(objid);
			if (instance != null)
				return (CreateTripContext) instance;

			CreateTripContext instance2 = new CreateTripContext();
			// Registration must come before DeserializeValues, because the shipments are read with
			// the same context and may refer back to this object.
			serializationContext.AddObject(objid, instance2);
			instance2.DeserializeValues(info, serializationContext);
			return instance2;
		}
		/// <summary>
		/// Deserialize values from aBinaryReader into the current instance.
		/// </summary>
		/// <param name=""reader"">Stream to deserialize from.</param>
		/// <param name=""serializationContext"">Context to use in serialization.</param>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_DRIVER_USER_ID = null;
			m_CONVEYANCE_ID_NUMBER = null;
			m_CONVEYANCE_ID_NUMBERIsNull = true;
			m_LOCATION_ALIAS = null;
			m_LOCATION_ALIASIsNull = true;
			m_CONSOLIDATION_DATETIME = DateTime.MinValue;
			m_SHIPMENTS = null;

			int blockSize = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(blockSize));
			BinaryReader info = new BinaryReader(stream, new UTF8Encoding(false, true));

			// The version is read only to advance the stream and is not compared.
			string dataVersion = info.ReadString();

			bool isNull;
			bool jumpToEnd = false;
			// Order must match Serialize: unit id, equipment id, driver id, conveyance id with its
			// flag, location alias with its flag, then ticks.
			m_BUSINESS_UNIT_ID = info.ReadInt32();
			{isNull = info.ReadBoolean();
			m_HANDHELD_EQUIPMENT_ID = isNull ? null : info.ReadString();
			}
			{isNull = info.ReadBoolean();
			m_DRIVER_USER_ID = isNull ? null : info.ReadString();
			}
			{isNull = info.ReadBoolean();
			m_CONVEYANCE_ID_NUMBER = isNull ? null : info.ReadString();
			// The stored flag is read back as written, independent of whether the string itself
			// was null.
			m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
			}
			{isNull = info.ReadBoolean();
			m_LOCATION_ALIAS = isNull ? null : info.ReadString();
			m_LOCATION_ALIASIsNull = info.ReadBoolean();
			}
			// The value comes from raw ticks, so the DateTime Kind is always Unspecified after a
			// round trip.
			m_CONSOLIDATION_DATETIME = new DateTime(info.ReadInt64());
			// The scalars sit in their own length-prefixed sub-block, so the shipments are read
			// from the outer block reader that follows it.
			info = reader;
			{
			m_SHIPMENTS = null;
			int count2 = reader.ReadInt32();
			// A negative count means the array was null and leaves m_SHIPMENTS null; 0 gives an
			// empty array.
			jumpToEnd = count2 < 0;
			if (!jumpToEnd)
			{
				m_SHIPMENTS = new Shipment[count2];
				for (int index=0; index < count2; ++index)
				{
					// Each shipment reads its own length-prefixed block with the shared context,
					// so a shipment repeated in the array comes back as the same instance.
					m_SHIPMENTS[ index ] = Shipment.Deserialize(reader, serializationContext);
				}
			}
			}
		}
		/// <summary>
		/// Used to get the serialization data from this instance.
		/// </summary>
		/// <param name=""info"">The object that holds the serialization</param>
		/// <param name=""context"">The streaming context to use.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}
		/// <summary>
		/// Serialize this instance to the given stream.
		/// </summary>
		/// <param name=""info"">The stream to serialize to.</param>
		public void Serialize(BinaryWriter info)
		{
			// use a serialization context that will never find an
			// existing object in the context, causing all objects
			// to be written without any reference numbers.
			MemoryStream musteam = new MemoryStream();
			BinaryWriter muswriter = new BinaryWriter(musteam, new UTF8Encoding(false, true));
			Serialize(muswriter, new DomainObjectSerializationContext());
			muswriter.Flush();
			info.Write(musteam.ToArray());
		}
		/// <summary>
		/// Serialize this instance to the given stream.
		/// </summary>
		/// <param name=""info"">The stream to serialize to.</param>
		/// <param name=""serializationContext"">Context to use in serialization.</param>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objid = serializationContext.GetObjectId(this);
			MemoryStream blockstream = new MemoryStream();
			BinaryWriter blockwriter = new BinaryWriter(blockstream, new UTF8Encoding(false, true));

			if (objid != null)
			{
				blockwriter.Write(objid.Value);
				blockwriter.Flush();
				byte[] data = blockstream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
				return;
			}
			// The id is taken and incremented only for an object that has not been seen, so ids
			// run 0, 1, 2 in first-write order across this object and its shipments.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			blockwriter.Write(serializationContext.ObjectIndex++);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			writer.Write(Version);
			writer.Write(m_BUSINESS_UNIT_ID);
			writer.Write(m_HANDHELD_EQUIPMENT_ID == null);
			if (m_HANDHELD_EQUIPMENT_ID != null)
				writer.Write(m_HANDHELD_EQUIPMENT_ID);
			writer.Write(m_DRIVER_USER_ID == null);
			if (m_DRIVER_USER_ID != null)
				writer.Write(m_DRIVER_USER_ID);
			writer.Write(m_CONVEYANCE_ID_NUMBER == null);
			if (m_CONVEYANCE_ID_NUMBER != null)
				writer.Write(m_CONVEYANCE_ID_NUMBER);
			writer.Write(m_CONVEYANCE_ID_NUMBERIsNull);
			writer.Write(m_LOCATION_ALIAS == null);
			if (m_LOCATION_ALIAS != null)
				writer.Write(m_LOCATION_ALIAS);
			writer.Write(m_LOCATION_ALIASIsNull);
			// Only the Ticks are stored, so the Kind of the DateTime is not written.
			writer.Write(m_CONSOLIDATION_DATETIME.Ticks);

			writer.Flush();
			byte[] bytes = stream.ToArray();
			int size = bytes.Length;
			blockwriter.Write(size);
			blockwriter.Write(bytes, 0, bytes.Length);

			// Shipments are written after the scalar block, into the outer block and with the same
			// context, so shared shipments become id references.
			if (m_SHIPMENTS != null)
			{
				// A null entry inside the array would throw here, since Serialize is called on
				// every element.
				blockwriter.Write(SHIPMENTS.Length);
				for (int index=0; index < m_SHIPMENTS.Length; ++index)
				{
					m_SHIPMENTS[ index ].Serialize(blockwriter, serializationContext);
				}
			}
			else
				blockwriter.Write((int)-1);
			blockwriter.Flush();
			byte[] blockbytes = blockstream.ToArray();
			info.Write(blockbytes.Length);
			info.Write(blockbytes, 0, blockbytes.Length);
		}
		/// <summary>
		///  Returns a string representation of this object.
		/// </summary>
		/// <returns>A string representation as a name=value list of fields.</returns>
		public override string ToString()
		{
			string ret = base.ToString() + "\n";
			ret += "version = " + Version + "\n";

			ret += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			ret += "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			ret += "m_DRIVER_USER_ID = " + m_DRIVER_USER_ID + "\n";
			ret += "m_CONVEYANCE_ID_NUMBER = " + m_CONVEYANCE_ID_NUMBER + "\n";
			ret += "m_LOCATION_ALIAS = " + m_LOCATION_ALIAS + "\n";
			ret += "m_CONSOLIDATION_DATETIME = " + m_CONSOLIDATION_DATETIME + "\n";
			if (m_SHIPMENTS != null)
				foreach (Shipment value in m_SHIPMENTS)
					ret += value;
			return ret;
		}
		/// <summary>
		/// Validates this object instance.
		/// </summary>
		public override void Validate()
		{
			// Only the shipments are checked; the string fields of this object have no length
			// limit here.
			if (m_SHIPMENTS != null)
				foreach (Shipment value in m_SHIPMENTS)
					value.Validate();
		}

	} // end of CreateTripContext
}
