/*
 * Holds one stop's delivery record and converts it to and from a length-prefixed binary layout
 * shared with the child objects it contains. Serialize writes a block holding an object id, then a
 * nested block with the version string and scalar fields, then each child array as a count (or -1
 * for null) followed by each child's own block. Reading reverses this: Deserialize or the
 * SerializationInfo constructor unwraps the outer block and registers the id, then
 * DeserializeValues picks the field layout by the stored version string. One
 * DomainObjectSerializationContext per pass maps ids to objects, so an object met twice is written
 * in full once and afterwards only by id.
 */
#pragma warning disable 1591

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System;
	using System.Data;
	using System.Text;
	using System.IO;
	using System.Runtime.Serialization;
	using PELVAVIO.Common.CompactFramework;
	using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
	using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
	using System.Web.Services.Protocols;

	/// <summary>
	/// Generated class for ShipmentDeliveryDoc business object.
	/// </summary>
    [Serializable]
	public class ShipmentDeliveryDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
      	#region Private member variables.

		/// <summary>
		/// Each int field pairs with an IsNull flag because an int cannot hold null; a null int
		/// keeps Int32.MinValue as its value.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;
		private bool m_BUSINESS_UNIT_IDIsNull;
		private int m_TRIP_INSTANCE_ID;
		private bool m_TRIP_INSTANCE_IDIsNull;
		private int m_STOP_DETAIL_INSTANCE_ID;
		private bool m_STOP_DETAIL_INSTANCE_IDIsNull;
		/// <summary>
		/// Has no IsNull flag; only its Ticks are written, so a value read back has
		/// DateTimeKind.Unspecified whatever kind it had when written.
		/// </summary>
		private DateTime m_DELIVERY_DATETIME;
		private string m_HANDHELD_EQUIPMENT_ID;
		private bool m_HANDHELD_EQUIPMENT_IDIsNull;
		private string m_AUTHOR;
		private bool m_AUTHORIsNull;
		/// <summary>
		/// Null and empty arrays are kept apart on the wire: null is written as count -1, empty as
		/// count 0.
		/// </summary>
		private Shipment[] m_SHIPMENTS;
		private StopSignature[] m_Signatures;
		private ServiceInstance[] m_StopServices;
		private ServiceInstance[] m_ShipmentServices;
		private MBLAudit[] m_AUDITS;

		#endregion
		
		#region Constructors.

		/// <summary>
		/// Starts every field in the null state: ints at Int32.MinValue with their flags true,
		/// strings and arrays null.
		/// </summary>
		public ShipmentDeliveryDoc() : base()
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_DELIVERY_DATETIME = DateTime.MinValue;;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_SHIPMENTS = null;
			m_Signatures = null;
			m_StopServices = null;
			m_ShipmentServices = null;
			m_AUDITS = null;
		}

		/// <summary>
		/// Reads the byte array that GetObjectData stored under "data"; it starts with the length
		/// of one object block, as written by Serialize(writer, context).
		/// </summary>
		public ShipmentDeliveryDoc(SerializationInfo info, StreamingContext context)
        {
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_DELIVERY_DATETIME = DateTime.MinValue;;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_SHIPMENTS = null;
			m_Signatures = null;
			m_StopServices = null;
			m_ShipmentServices = null;
			m_AUDITS = null;

            byte[] serialisedData = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream stream = new MemoryStream(serialisedData);
            BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));
            
			// Unwraps the outer block so later reads cannot run past this object's bytes.
			int dataLength = reader.ReadInt32();
			stream = new MemoryStream(reader.ReadBytes(dataLength));
			reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			// The fresh context gets this instance under the stored id before any child is read,
			// so a child that refers back to this id resolves to this object.
			uint objId = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objId, this);
			DeserializeValues(reader, serializationContext);
        }

		#endregion
		
		#region Public properties.

		/// <summary>
		/// Setting the value always clears the null flag; only setting BUSINESS_UNIT_IDIsNull to
		/// true marks it null again, and the value is left unchanged.
		/// </summary>
		public int BUSINESS_UNIT_ID
		{
			get { return m_BUSINESS_UNIT_ID; }
			set
			{
				m_BUSINESS_UNIT_ID = value;
				m_BUSINESS_UNIT_IDIsNull = false;
			}
		}

		/// <summary>
		/// Can be set apart from the value, so the flag, not the value, decides whether the field
		/// counts as null.
		/// </summary>
		public bool BUSINESS_UNIT_IDIsNull
		{
			get { return m_BUSINESS_UNIT_IDIsNull; }
			set { m_BUSINESS_UNIT_IDIsNull = value; }
		}

		public int TRIP_INSTANCE_ID
		{
			get { return m_TRIP_INSTANCE_ID; }
			set
			{
				m_TRIP_INSTANCE_ID = value;
				m_TRIP_INSTANCE_IDIsNull = false;
			}
		}

		public bool TRIP_INSTANCE_IDIsNull
		{
			get { return m_TRIP_INSTANCE_IDIsNull; }
			set { m_TRIP_INSTANCE_IDIsNull = value; }
		}

		public int STOP_DETAIL_INSTANCE_ID
		{
			get { return m_STOP_DETAIL_INSTANCE_ID; }
			set
			{
				m_STOP_DETAIL_INSTANCE_ID = value;
				m_STOP_DETAIL_INSTANCE_IDIsNull = false;
			}
		}

		public bool STOP_DETAIL_INSTANCE_IDIsNull
		{
			get { return m_STOP_DETAIL_INSTANCE_IDIsNull; }
			set { m_STOP_DETAIL_INSTANCE_IDIsNull = value; }
		}

		public DateTime DELIVERY_DATETIME
		{
			get { return m_DELIVERY_DATETIME; }
			set { m_DELIVERY_DATETIME = value; }
		}

		/// <summary>
		/// The setter keeps the flag in step with null, but the flag setter can later make them
		/// differ; both are written separately, so any mismatch survives a round trip.
		/// </summary>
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

		public string AUTHOR
		{
			get { return m_AUTHOR; }
			set
			{
				m_AUTHOR = value;
				if (value == null)
				{
					m_AUTHORIsNull = true;
				}
				else
				{
					m_AUTHORIsNull = false;
				}
			}
		}

		public bool AUTHORIsNull
		{
			get { return m_AUTHORIsNull; }
			set { m_AUTHORIsNull = value; }
		}

		public Shipment[] SHIPMENTS
		{
			get { return m_SHIPMENTS; }
			set { m_SHIPMENTS = value; }
		}

		public StopSignature[] Signatures
		{
			get { return m_Signatures; }
			set { m_Signatures = value; }
		}

		public ServiceInstance[] StopServices
		{
			get { return m_StopServices; }
			set { m_StopServices = value; }
		}

		public ServiceInstance[] ShipmentServices
		{
			get { return m_ShipmentServices; }
			set { m_ShipmentServices = value; }
		}

		public MBLAudit[] AUDITS
		{
			get { return m_AUDITS; }
			set { m_AUDITS = value; }
		}

		public override string TypeName
		{
			get { return "ShipmentDeliveryDoc"; }
		}

		/// <summary>
		/// Written as the first item of the scalar block, and DeserializeValues uses it to choose
		/// which fields and arrays follow.
		/// </summary>
		public override string Version
		{
			get { return "2.2.0.0"; }
		}

		#endregion
		
		#region Core methods & overrides.

		/// <summary>
		/// Reads into this existing instance using a new context, so the stored id is registered
		/// without checking whether it was seen before.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int dataLength = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(dataLength));
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			uint objId = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objId, this);
			DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// Reads one object block and returns the instance already registered under its id when
		/// this block is only a back-reference, as Serialize writes for an object it has met before
		/// in the same context.
		/// </summary>
		public static ShipmentDeliveryDoc Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int dataLength = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(dataLength));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));
			uint objId = info.ReadUInt32();

			// A hit means the block held only the id, so nothing more is read.
			object dObj = serializationContext.GetObjectById(objId);
			if (dObj != null)
			{
				return (ShipmentDeliveryDoc)dObj;
			}

			// Registered before its fields are read so that children pointing back to this id get
			// this same instance.
			ShipmentDeliveryDoc obj = new ShipmentDeliveryDoc();
			serializationContext.AddObject(objId, obj);
			obj.DeserializeValues(info, serializationContext);
			return obj;
		}

		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_DELIVERY_DATETIME = DateTime.MinValue;;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_SHIPMENTS = null;
			m_Signatures = null;
			m_StopServices = null;
			m_ShipmentServices = null;
			m_AUDITS = null;
			

			// The scalar fields sit in their own length-prefixed block read through dataReader,
			// while the child arrays follow it in the outer reader.
			int dataLength = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(dataLength));
			BinaryReader dataReader = new BinaryReader(stream, new UTF8Encoding(false, true));
			
			String serializationVersion = dataReader.ReadString();
			
			if (serializationVersion == "2.0.0.0")
			{
				m_BUSINESS_UNIT_ID = dataReader.ReadInt32();
				m_BUSINESS_UNIT_IDIsNull = dataReader.ReadBoolean();
				m_TRIP_INSTANCE_ID = dataReader.ReadInt32();
				m_TRIP_INSTANCE_IDIsNull = dataReader.ReadBoolean();
				m_STOP_DETAIL_INSTANCE_ID = dataReader.ReadInt32();
				m_STOP_DETAIL_INSTANCE_IDIsNull = dataReader.ReadBoolean();
				m_DELIVERY_DATETIME = new DateTime(dataReader.ReadInt64());
				// A string is stored as a has-null marker and, only when the marker is false, the
				// string itself, then its separate IsNull flag.
				bool handheldIdIsNull = dataReader.ReadBoolean();
				m_HANDHELD_EQUIPMENT_ID = (handheldIdIsNull == true) ? null : dataReader.ReadString();
				m_HANDHELD_EQUIPMENT_IDIsNull = dataReader.ReadBoolean();
				bool authorIsNull = dataReader.ReadBoolean();
				m_AUTHOR = (authorIsNull == true) ? null : dataReader.ReadString();
				m_AUTHORIsNull = dataReader.ReadBoolean();
				
				// Child arrays are read from the outer reader, right after the scalar block it
				// already skipped.
				BinaryReader reader2 = reader;
				
				m_SHIPMENTS = null;
				m_Signatures = null;
				m_StopServices = null;
				// Any negative count, including -1, leaves the array null; 0 gives an empty array.
				int SHIPMENTS_Length = reader2.ReadInt32();
				if (SHIPMENTS_Length >= 0)
				{
					m_SHIPMENTS = new Shipment[SHIPMENTS_Length];
					for (int i = 0; i < SHIPMENTS_Length; ++i)
					{
						m_SHIPMENTS[i] = Shipment.Deserialize(reader2, serializationContext);
					}
				}
				int Signatures_Length = reader2.ReadInt32();
				if (Signatures_Length >= 0)
				{
					m_Signatures = new StopSignature[Signatures_Length];
					for (int i = 0; i < Signatures_Length; ++i)
					{
						m_Signatures[i] = StopSignature.Deserialize(reader2, serializationContext);
					}
				}
				int StopServices_Length = reader2.ReadInt32();
				if (StopServices_Length >= 0)
				{
					m_StopServices = new ServiceInstance[StopServices_Length];
					for (int i = 0; i < StopServices_Length; ++i)
					{
						m_StopServices[i] = ServiceInstance.Deserialize(reader2, serializationContext);
					}
				}
			}
			else if (serializationVersion == "2.1.0.0")
			{
				m_BUSINESS_UNIT_ID = dataReader.ReadInt32();
				m_BUSINESS_UNIT_IDIsNull = dataReader.ReadBoolean();
				m_TRIP_INSTANCE_ID = dataReader.ReadInt32();
				m_TRIP_INSTANCE_IDIsNull = dataReader.ReadBoolean();
				m_STOP_DETAIL_INSTANCE_ID = dataReader.ReadInt32();
				m_STOP_DETAIL_INSTANCE_IDIsNull = dataReader.ReadBoolean();
				m_DELIVERY_DATETIME = new DateTime(dataReader.ReadInt64());
				bool handheldIdIsNull = dataReader.ReadBoolean();
				m_HANDHELD_EQUIPMENT_ID = (handheldIdIsNull == true) ? null : dataReader.ReadString();
				m_HANDHELD_EQUIPMENT_IDIsNull = dataReader.ReadBoolean();
				bool authorIsNull = dataReader.ReadBoolean();
				m_AUTHOR = (authorIsNull == true) ? null : dataReader.ReadString();
				m_AUTHORIsNull = dataReader.ReadBoolean();
				
				BinaryReader reader2 = reader;
				
				m_SHIPMENTS = null;
				m_Signatures = null;
				m_StopServices = null;
				m_ShipmentServices = null;
				int SHIPMENTS_Length = reader2.ReadInt32();
				if (SHIPMENTS_Length >= 0)
				{
					m_SHIPMENTS = new Shipment[SHIPMENTS_Length];
					for (int i = 0; i < SHIPMENTS_Length; ++i)
					{
						m_SHIPMENTS[i] = Shipment.Deserialize(reader2, serializationContext);
					}
				}
				int Signatures_Length = reader2.ReadInt32();
				if (Signatures_Length >= 0)
				{
					m_Signatures = new StopSignature[Signatures_Length];
					for (int i = 0; i < Signatures_Length; ++i)
					{
						m_Signatures[i] = StopSignature.Deserialize(reader2, serializationContext);
					}
				}
				int StopServices_Length = reader2.ReadInt32();
				if (StopServices_Length >= 0)
				{
					m_StopServices = new ServiceInstance[StopServices_Length];
					for (int i = 0; i < StopServices_Length; ++i)
					{
						m_StopServices[i] = ServiceInstance.Deserialize(reader2, serializationContext);
					}
				}
                int ShipmentServices_Length = reader2.ReadInt32();
                if (ShipmentServices_Length >= 0)
                {
                    m_ShipmentServices = new ServiceInstance[ShipmentServices_Length];
                    for (int i = 0; i < ShipmentServices_Length; ++i)
                    {
                        m_ShipmentServices[i] = ServiceInstance.Deserialize(reader2, serializationContext);
                    }
                }
				// Blocks written with only four arrays end here; otherwise the audits follow.
				if (reader2.BaseStream.Position < reader2.BaseStream.Length)
				{
					int AUDITS_Length = reader2.ReadInt32();
					if (AUDITS_Length >= 0)
					{
						m_AUDITS = new MBLAudit[AUDITS_Length];
						for (int i = 0; i < AUDITS_Length; ++i)
						{
							m_AUDITS[i] = MBLAudit.Deserialize(reader2, serializationContext);
						}
					}
				}
			}
			else
			{
				// Reads all five arrays in the same order Serialize writes them: shipments,
				// signatures, stop services, shipment services, audits.
				m_BUSINESS_UNIT_ID = dataReader.ReadInt32();
				m_BUSINESS_UNIT_IDIsNull = dataReader.ReadBoolean();
				m_TRIP_INSTANCE_ID = dataReader.ReadInt32();
				m_TRIP_INSTANCE_IDIsNull = dataReader.ReadBoolean();
				m_STOP_DETAIL_INSTANCE_ID = dataReader.ReadInt32();
				m_STOP_DETAIL_INSTANCE_IDIsNull = dataReader.ReadBoolean();
				m_DELIVERY_DATETIME = new DateTime(dataReader.ReadInt64());
				bool handheldIdIsNull = dataReader.ReadBoolean();
				m_HANDHELD_EQUIPMENT_ID = (handheldIdIsNull == true) ? null : dataReader.ReadString();
				m_HANDHELD_EQUIPMENT_IDIsNull = dataReader.ReadBoolean();
				bool authorIsNull = dataReader.ReadBoolean();
				m_AUTHOR = (authorIsNull == true) ? null : dataReader.ReadString();
				m_AUTHORIsNull = dataReader.ReadBoolean();
				
				BinaryReader reader2 = reader;
				
				m_SHIPMENTS = null;
				m_Signatures = null;
				m_StopServices = null;
				m_ShipmentServices = null;
				m_AUDITS = null;
				int SHIPMENTS_Length = reader2.ReadInt32();
				if (SHIPMENTS_Length >= 0)
				{
					m_SHIPMENTS = new Shipment[SHIPMENTS_Length];
					for (int i = 0; i < SHIPMENTS_Length; ++i)
					{
						m_SHIPMENTS[i] = Shipment.Deserialize(reader2, serializationContext);
					}
				}
				int Signatures_Length = reader2.ReadInt32();
				if (Signatures_Length >= 0)
				{
					m_Signatures = new StopSignature[Signatures_Length];
					for (int i = 0; i < Signatures_Length; ++i)
					{
						m_Signatures[i] = StopSignature.Deserialize(reader2, serializationContext);
					}
				}
				int StopServices_Length = reader2.ReadInt32();
				if (StopServices_Length >= 0)
				{
					m_StopServices = new ServiceInstance[StopServices_Length];
					for (int i = 0; i < StopServices_Length; ++i)
					{
						m_StopServices[i] = ServiceInstance.Deserialize(reader2, serializationContext);
					}
				}
                int ShipmentServices_Length = reader2.ReadInt32();
                if (ShipmentServices_Length >= 0)
                {
                    m_ShipmentServices = new ServiceInstance[ShipmentServices_Length];
                    for (int i = 0; i < ShipmentServices_Length; ++i)
                    {
                        m_ShipmentServices[i] = ServiceInstance.Deserialize(reader2, serializationContext);
                    }
                }
				// Read last; each entry comes from MBLAudit.Deserialize with the shared context.
				int AUDITS_Length = reader2.ReadInt32();
				if (AUDITS_Length >= 0)
				{
					m_AUDITS = new MBLAudit[AUDITS_Length];
					for (int i = 0; i < AUDITS_Length; ++i)
					{
						m_AUDITS[i] = MBLAudit.Deserialize(reader2, serializationContext);
					}
				}
			}
		}

		/// <summary>
		/// Stores one object block under "data" in the layout the SerializationInfo constructor
		/// expects.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Writes the block's bytes raw; Serialize(writer, context) already begins them with a
		/// length, so Deserialize(reader) can read them back.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}

		/// <summary>
		/// Appends one length-prefixed block to info; inside it come the id, then the scalar block,
		/// then the child arrays, all built in memory first so the total length is known.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A known id means this object was already written in this pass, so only a block
			// holding that id is emitted.
			uint? objId = serializationContext.GetObjectId(this);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			if (objId.HasValue)
			{
				writer.Write(objId.Value);
				writer.Flush();
				byte[] data = stream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
				return;
			}
			// Registers this object under the current ObjectIndex and writes that index before
			// incrementing it; for example, with ObjectIndex at n this object gets id n and the
			// next new object gets n + 1.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			writer.Write(serializationContext.ObjectIndex++);
			MemoryStream stream2 = new MemoryStream();
			BinaryWriter writer2 = new BinaryWriter(stream2, new UTF8Encoding(false, true));
			// The Version property is written here, so a reader takes the branch for whatever
			// Version returns.
			writer2.Write(Version);  // Serialization version
			writer2.Write(m_BUSINESS_UNIT_ID);
			writer2.Write(m_BUSINESS_UNIT_IDIsNull);
			writer2.Write(m_TRIP_INSTANCE_ID);
			writer2.Write(m_TRIP_INSTANCE_IDIsNull);
			writer2.Write(m_STOP_DETAIL_INSTANCE_ID);
			writer2.Write(m_STOP_DETAIL_INSTANCE_IDIsNull);
			writer2.Write(m_DELIVERY_DATETIME.Ticks);
			// The has-null marker is written before the string so the reader knows whether to read
			// one.
			writer2.Write(m_HANDHELD_EQUIPMENT_ID == null);
			if (m_HANDHELD_EQUIPMENT_ID != null) writer2.Write(m_HANDHELD_EQUIPMENT_ID);
			writer2.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
			writer2.Write(m_AUTHOR == null);
			if (m_AUTHOR != null) writer2.Write(m_AUTHOR);
			writer2.Write(m_AUTHORIsNull);
			writer2.Flush();
			byte[] data2 = stream2.ToArray();
			int length = data2.Length;
			// The scalar block carries its own length, letting the reader skip straight to the
			// arrays.
			writer.Write(length);
			writer.Write(data2, 0, data2.Length);
			// Each element's Serialize is called directly, so elements must not be null; children
			// share the context, so a child met before is written only as its id.
			if (m_SHIPMENTS != null)
			{
				writer.Write(m_SHIPMENTS.Length);
				for (int i = 0; i < m_SHIPMENTS.Length; ++i)
				{
					m_SHIPMENTS[i].Serialize(writer, serializationContext);
				}
			}
			else
			{
				// Stands for a null array, which the reader turns back into null rather than an
				// empty array.
				writer.Write(-1);
			}
			if (m_Signatures != null)
			{
				writer.Write(Signatures.Length);
				for (int i = 0; i < m_Signatures.Length; ++i)
				{
					m_Signatures[i].Serialize(writer, serializationContext);
				}
			}
			else
			{
				writer.Write(-1);
			}
			if (m_StopServices != null)
			{
				writer.Write(StopServices.Length);
				for (int i = 0; i < m_StopServices.Length; ++i)
				{
					m_StopServices[i].Serialize(writer, serializationContext);
				}
			}
			else
			{
				writer.Write(-1);
			}
			if (m_ShipmentServices != null)
			{
				writer.Write(ShipmentServices.Length);
				for (int i = 0; i < m_ShipmentServices.Length; ++i)
				{
					m_ShipmentServices[i].Serialize(writer, serializationContext);
				}
			}
			else
			{
				writer.Write(-1);
			}
			if (m_AUDITS != null)
			{
				writer.Write(AUDITS.Length);
				for (int i = 0; i < m_AUDITS.Length; ++i)
				{
					m_AUDITS[i].Serialize(writer, serializationContext);
				}
			}
			else
			{
				writer.Write(-1);
			}
			// The whole in-memory block is written with its length so a reader can take exactly
			// these bytes.
			writer.Flush();
			byte[] data3 = stream.ToArray();
			info.Write(data3.Length);
			info.Write(data3, 0, data3.Length);
		}

		/// <summary>
		/// Prints the int fields as stored, Int32.MinValue included, whatever their IsNull flags
		/// say, and then each child's own text.
		/// </summary>
		public override String ToString()
		{
			String s = base.ToString() + "\n";
			s += "version = " + Version + "\n";
			
			s += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			s += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			s += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			s += "m_DELIVERY_DATETIME = " + m_DELIVERY_DATETIME + "\n";
			s += "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			s += "m_AUTHOR = " + m_AUTHOR + "\n";

			if (m_SHIPMENTS != null) foreach (Shipment obj in m_SHIPMENTS) { s += obj.ToString(); }
			if (m_Signatures != null) foreach (StopSignature obj in m_Signatures) { s += obj.ToString(); }
			if (m_StopServices != null) foreach (ServiceInstance obj in m_StopServices) { s += obj.ToString(); }
			if (m_ShipmentServices != null) foreach (ServiceInstance obj in m_ShipmentServices) { s += obj.ToString(); }
			if (m_AUDITS != null) foreach (MBLAudit obj in m_AUDITS) { s += obj.ToString(); }
			return s;
		}

		/// <summary>
		/// Checks nothing in this object's own fields; it only calls Validate on every element of
		/// each non-null child array.
		/// </summary>
		public override void Validate()
		{
			if (m_SHIPMENTS != null) foreach (Shipment obj in m_SHIPMENTS) { obj.Validate(); }
			if (m_Signatures != null) foreach (StopSignature obj in m_Signatures) { obj.Validate(); }
			if (m_StopServices != null) foreach (ServiceInstance obj in m_StopServices) { obj.Validate(); }
			if (m_ShipmentServices != null) foreach (ServiceInstance obj in m_ShipmentServices) { obj.Validate(); }
			if (m_AUDITS != null) foreach (MBLAudit obj in m_AUDITS) { obj.Validate(); }
		}

		#endregion
	}
}
