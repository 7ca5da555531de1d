/*
 * Holds one pickup record and turns it into a length-prefixed binary form and back. The binary
 * form has an object reference id, a block of scalar fields that starts with a version string, and
 * then five item arrays. A DomainObjectSerializationContext is passed through each nested
 * Serialize and Deserialize call, so an object met twice is written once and then only as its id,
 * and is read back as the same instance. Deserialization looks at the stored version string to
 * choose how many arrays follow the scalar block. ToString and Validate go over the same five
 * arrays and skip the ones that are null.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System;
	using System.Runtime.Serialization;
	
	using PELVAVIO.Common.CompactFramework;
	using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
	using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
	
	
	/// <summary>
	/// Supports two ways to round-trip: ISerializable, where the whole byte form is stored under
	/// the single key "data", and the IBinarySerializable Serialize/Deserialize pairs that write
	/// into a caller's BinaryWriter.
	/// </summary>
	[Serializable()]
	public class ShipmentPickupDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Private Fields
		int m_BUSINESS_UNIT_ID;
		int m_TRIP_INSTANCE_ID;
		int m_ORIGIN_STOP_DETAIL_INSTANCE_ID;
		int m_DEST_STOP_DETAIL_INSTANCE_ID;
		/// <summary>
		/// Each IsNull flag is stored and serialized apart from its value, so a flag and its value
		/// can disagree if either one is set on its own.
		/// </summary>
		bool m_DEST_STOP_DETAIL_INSTANCE_IDIsNull;
		DateTime m_PICKUP_DATETIME;
		string m_HANDHELD_EQUIPMENT_ID;
		bool m_HANDHELD_EQUIPMENT_IDIsNull;
		string m_AUTHOR;
		bool m_AUTHORIsNull;
		/// <summary>
		/// The five arrays stay null until they are set. Null is written as a count of -1 and an
		/// empty array as a count of 0, and each reads back the same way, so a null array and an
		/// empty array stay distinct.
		/// </summary>
		Shipment[] m_SHIPMENTS;
		StopSignature[] m_Signatures;
		ServiceInstance[] m_StopServices;
		ServiceInstance[] m_ShipmentServices;
		MBLAudit[] m_AUDITS;
		#endregion Private Fields
		
		#region Constructors
		/// <summary>
		/// Starts with the ids at int.MinValue, the time at DateTime.MinValue, the nullable values
		/// flagged as null and all arrays null, which is the same reset that DeserializeValues
		/// does.
		/// </summary>
		public ShipmentPickupDoc()
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_ORIGIN_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_DEST_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_DEST_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_PICKUP_DATETIME = DateTime.MinValue;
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
		/// Reverses GetObjectData: it takes the bytes stored under "data", removes the outer length
		/// prefix, reads the reference id, and then fills the fields.
		/// </summary>
		public ShipmentPickupDoc(SerializationInfo info, StreamingContext context)
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_ORIGIN_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_DEST_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_DEST_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_PICKUP_DATETIME = DateTime.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_SHIPMENTS = null;
			m_Signatures = null;
			m_StopServices = null;
			m_ShipmentServices = null;
			m_AUDITS = null;
			
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			
			System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
			// UTF8Encoding(false, true) writes no byte order mark and throws on invalid bytes, and
			// it matches the encoding the writers use.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			
			// ReadBytes returns fewer bytes than asked for if the stream ends early, and the reads
			// after it then fail.
			int objectLength = reader.ReadInt32();
			ms = new System.IO.MemoryStream(reader.ReadBytes(objectLength));
			reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			
			uint objectReference = reader.ReadUInt32();
			
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// The reference id is registered before the values are read, so any nested item that
			// points back to this id resolves to this instance and does not create a copy.
			serializationContext.AddObject(objectReference, this);
			
			DeserializeValues(reader, serializationContext);
		}
		#endregion Constructors
		
		#region Public Properties
		public int BUSINESS_UNIT_ID
		{
			set
			{
				m_BUSINESS_UNIT_ID = value;
			}
			get
			{
				return m_BUSINESS_UNIT_ID;
			}
		}
		
		public int TRIP_INSTANCE_ID
		{
			set
			{
				m_TRIP_INSTANCE_ID = value;
			}
			get
			{
				return m_TRIP_INSTANCE_ID;
			}
		}
		
		public int ORIGIN_STOP_DETAIL_INSTANCE_ID
		{
			set
			{
				m_ORIGIN_STOP_DETAIL_INSTANCE_ID = value;
			}
			get
			{
				return m_ORIGIN_STOP_DETAIL_INSTANCE_ID;
			}
		}
		
		/// <summary>
		/// Setting a value also clears the null flag. The getter does not check the flag, so while
		/// the flag is true it returns whatever value is held, int.MinValue after construction.
		/// </summary>
		public int DEST_STOP_DETAIL_INSTANCE_ID
		{
			set
			{
				m_DEST_STOP_DETAIL_INSTANCE_ID = value;
				m_DEST_STOP_DETAIL_INSTANCE_IDIsNull = false;
			}
			get
			{
				return m_DEST_STOP_DETAIL_INSTANCE_ID;
			}
		}
		
		public bool DEST_STOP_DETAIL_INSTANCE_IDIsNull
		{
			set
			{
				m_DEST_STOP_DETAIL_INSTANCE_IDIsNull = value;
			}
			get
			{
				return m_DEST_STOP_DETAIL_INSTANCE_IDIsNull;
			}
		}
		
		public DateTime PICKUP_DATETIME
		{
			set
			{
				m_PICKUP_DATETIME = value;
			}
			get
			{
				return m_PICKUP_DATETIME;
			}
		}
		
		/// <summary>
		/// Keeps HANDHELD_EQUIPMENT_IDIsNull in step with the value: null sets it to true and any
		/// other string, even an empty one, sets it to false.
		/// </summary>
		public string HANDHELD_EQUIPMENT_ID
		{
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
			get
			{
				return m_HANDHELD_EQUIPMENT_ID;
			}
		}
		
		public bool HANDHELD_EQUIPMENT_IDIsNull
		{
			set
			{
				m_HANDHELD_EQUIPMENT_IDIsNull = value;
			}
			get
			{
				return m_HANDHELD_EQUIPMENT_IDIsNull;
			}
		}
		
		public string AUTHOR
		{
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
			get
			{
				return m_AUTHOR;
			}
		}
		
		public bool AUTHORIsNull
		{
			set
			{
				m_AUTHORIsNull = value;
			}
			get
			{
				return m_AUTHORIsNull;
			}
		}
		
		public Shipment[] SHIPMENTS
		{
			set
			{
				m_SHIPMENTS = value;
			}
			get
			{
				return m_SHIPMENTS;
			}
		}
		
		public StopSignature[] Signatures
		{
			set
			{
				m_Signatures = value;
			}
			get
			{
				return m_Signatures;
			}
		}
		
		public ServiceInstance[] StopServices
		{
			set
			{
				m_StopServices = value;
			}
			get
			{
				return m_StopServices;
			}
		}
		
		public ServiceInstance[] ShipmentServices
		{
			set
			{
				m_ShipmentServices = value;
			}
			get
			{
				return m_ShipmentServices;
			}
		}
		
		public MBLAudit[] AUDITS
		{
			set
			{
				m_AUDITS = value;
			}
			get
			{
				return m_AUDITS;
			}
		}
		
		public override string TypeName
	 {
		 get
		 {
	 		 return "ShipmentPickupDoc";
	 	 }
	 }

		/// <summary>
		/// Serialize writes this string at the start of the scalar block, and DeserializeValues
		/// compares the stored string to choose its read branch.
		/// </summary>
		public override string Version
	 {
		 get
		 {
			 return "1.2.0.0";
		 }
	 }
		#endregion Public Properties
		
		#region Public Methods
		/// <summary>
		/// Fills this existing instance from one record written by Serialize. It uses a fresh
		/// context, so ids are resolved only within this record.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int objectLength = info.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(objectLength));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			
			uint objectReference = reader.ReadUInt32();
			
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectReference, this);
			DeserializeValues(reader, serializationContext);
		}
		
		/// <summary>
		/// Used for nested reads that share the caller's context. If the reference id is already
		/// known, the record holds nothing more than the id, and the object registered earlier is
		/// returned.
		/// </summary>
		public static ShipmentPickupDoc Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int objectLength = info.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(objectLength));
			info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			
			uint objectReference = info.ReadUInt32();
			object objectReferenceValue = serializationContext.GetObjectById(objectReference);
			
			if (objectReferenceValue != null)
			{
				return (ShipmentPickupDoc)objectReferenceValue;
			}
			
			// A new instance is registered before its values are read, so any back references
			// inside its own items point to it.
			ShipmentPickupDoc obj = new ShipmentPickupDoc();
			serializationContext.AddObject(objectReference, obj);
			obj.DeserializeValues(info, serializationContext);
			return obj;
		}
		
		/// <summary>
		/// Expects to be positioned at the scalar block length. It reads the scalar fields from
		/// that block alone, and then reads the arrays from the stream it was given.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Clears every field first, so arrays that an older version does not store stay null
			// and no earlier values remain.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_ORIGIN_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_DEST_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_DEST_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_PICKUP_DATETIME = DateTime.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_SHIPMENTS = null;
			m_Signatures = null;
			m_StopServices = null;
			m_ShipmentServices = null;
			m_AUDITS = null;
			
			int objectLength = reader.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(objectLength));
			System.IO.BinaryReader info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			
			string version = info.ReadString();
			
			if (version == "1.0.0.0")
			{
				m_BUSINESS_UNIT_ID = info.ReadInt32();
				m_TRIP_INSTANCE_ID = info.ReadInt32();
				m_ORIGIN_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_DEST_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_DEST_STOP_DETAIL_INSTANCE_IDIsNull = info.ReadBoolean();
				// The time is stored as Ticks, so the DateTime built from it has an unspecified
				// Kind, whatever Kind the original value had.
				m_PICKUP_DATETIME = new DateTime(info.ReadInt64());
				
				// A string is stored as a presence flag (true means null) followed, when present,
				// by the string itself, and then its separate IsNull flag. For example, a null
				// AUTHOR with AUTHORIsNull true is stored as true, true.
				bool valueIsNull = info.ReadBoolean();
				m_HANDHELD_EQUIPMENT_ID = valueIsNull ? null : info.ReadString();
				m_HANDHELD_EQUIPMENT_IDIsNull = info.ReadBoolean();
				
				valueIsNull = info.ReadBoolean();
				m_AUTHOR = valueIsNull ? null : info.ReadString();
				m_AUTHORIsNull = info.ReadBoolean();
				
				// The scalar block has been read in full, and the arrays were written after it
				// into the outer object stream, so reading switches back to the outer reader.
				info = reader;
				m_SHIPMENTS = null;
				int m_SHIPMENTSArrayLength = info.ReadInt32();
				// A count of -1 leaves the array null and a count of 0 gives an empty array. Each
				// item reads its own length-prefixed record through the shared context.
				if (m_SHIPMENTSArrayLength >= 0)
				{
					m_SHIPMENTS = new Shipment[m_SHIPMENTSArrayLength];
					for (int i = 0; i < m_SHIPMENTSArrayLength; i++)
					{
						m_SHIPMENTS[i] = Shipment.Deserialize(info, serializationContext);
					}
				}
			}
			else if (version == "1.1.0.0")
			{
				m_BUSINESS_UNIT_ID = info.ReadInt32();
				m_TRIP_INSTANCE_ID = info.ReadInt32();
				m_ORIGIN_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_DEST_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_DEST_STOP_DETAIL_INSTANCE_IDIsNull = info.ReadBoolean();
				m_PICKUP_DATETIME = new DateTime(info.ReadInt64());
				
				bool valueIsNull = info.ReadBoolean();
				m_HANDHELD_EQUIPMENT_ID = valueIsNull ? null : info.ReadString();
				m_HANDHELD_EQUIPMENT_IDIsNull = info.ReadBoolean();
				
				valueIsNull = info.ReadBoolean();
				m_AUTHOR = valueIsNull ? null : info.ReadString();
				m_AUTHORIsNull = info.ReadBoolean();
				
				info = reader;
				m_SHIPMENTS = null;
				m_Signatures = null;
				m_StopServices = null;
				m_ShipmentServices = null;
				int m_SHIPMENTSArrayLength = info.ReadInt32();
				if (m_SHIPMENTSArrayLength >= 0)
				{
					m_SHIPMENTS = new Shipment[m_SHIPMENTSArrayLength];
					for (int i = 0; i < m_SHIPMENTSArrayLength; i++)
					{
						m_SHIPMENTS[i] = Shipment.Deserialize(info, serializationContext);
					}
				}
				int m_SignaturesArrayLength = info.ReadInt32();
				if (m_SignaturesArrayLength >= 0)
				{
					m_Signatures = new StopSignature[m_SignaturesArrayLength];
					for (int i = 0; i < m_SignaturesArrayLength; i++)
					{
						m_Signatures[i] = StopSignature.Deserialize(info, serializationContext);
					}
				}
				int m_StopServicesArrayLength = info.ReadInt32();
				if (m_StopServicesArrayLength >= 0)
				{
					m_StopServices = new ServiceInstance[m_StopServicesArrayLength];
					for (int i = 0; i < m_StopServicesArrayLength; i++)
					{
						m_StopServices[i] = ServiceInstance.Deserialize(info, serializationContext);
					}
				}
				int m_ShipmentServicesArrayLength = info.ReadInt32();
				if (m_ShipmentServicesArrayLength >= 0)
				{
					m_ShipmentServices = new ServiceInstance[m_ShipmentServicesArrayLength];
					for (int i = 0; i < m_ShipmentServicesArrayLength; i++)
					{
						m_ShipmentServices[i] = ServiceInstance.Deserialize(info, serializationContext);
					}
				}
				if (info.BaseStream.Position < info.BaseStream.Length)
				{
					int m_AUDITSArrayLength = info.ReadInt32();
					if (m_AUDITSArrayLength >= 0)
					{
						m_AUDITS = new MBLAudit[m_AUDITSArrayLength];
						for (int i = 0; i < m_AUDITSArrayLength; i++)
						{
							m_AUDITS[i] = MBLAudit.Deserialize(info, serializationContext);
						}
					}
				}
			}
			else
			{
				// Unlike the 1.0.0.0 branch, this one also reads the audit array after the
				// shipment services.
				m_BUSINESS_UNIT_ID = info.ReadInt32();
				m_TRIP_INSTANCE_ID = info.ReadInt32();
				m_ORIGIN_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_DEST_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_DEST_STOP_DETAIL_INSTANCE_IDIsNull = info.ReadBoolean();
				m_PICKUP_DATETIME = new DateTime(info.ReadInt64());
				
				bool valueIsNull = info.ReadBoolean();
				m_HANDHELD_EQUIPMENT_ID = valueIsNull ? null : info.ReadString();
				m_HANDHELD_EQUIPMENT_IDIsNull = info.ReadBoolean();
				
				valueIsNull = info.ReadBoolean();
				m_AUTHOR = valueIsNull ? null : info.ReadString();
				m_AUTHORIsNull = info.ReadBoolean();
				
				info = reader;
				m_SHIPMENTS = null;
				m_Signatures = null;
				m_StopServices = null;
				m_ShipmentServices = null;
				m_AUDITS = null;
				int m_SHIPMENTSArrayLength = info.ReadInt32();
				if (m_SHIPMENTSArrayLength >= 0)
				{
					m_SHIPMENTS = new Shipment[m_SHIPMENTSArrayLength];
					for (int i = 0; i < m_SHIPMENTSArrayLength; i++)
					{
						m_SHIPMENTS[i] = Shipment.Deserialize(info, serializationContext);
					}
				}
				int m_SignaturesArrayLength = info.ReadInt32();
				if (m_SignaturesArrayLength >= 0)
				{
					m_Signatures = new StopSignature[m_SignaturesArrayLength];
					for (int i = 0; i < m_SignaturesArrayLength; i++)
					{
						m_Signatures[i] = StopSignature.Deserialize(info, serializationContext);
					}
				}
				int m_StopServicesArrayLength = info.ReadInt32();
				if (m_StopServicesArrayLength >= 0)
				{
					m_StopServices = new ServiceInstance[m_StopServicesArrayLength];
					for (int i = 0; i < m_StopServicesArrayLength; i++)
					{
						m_StopServices[i] = ServiceInstance.Deserialize(info, serializationContext);
					}
				}
				int m_ShipmentServicesArrayLength = info.ReadInt32();
				if (m_ShipmentServicesArrayLength >= 0)
				{
					m_ShipmentServices = new ServiceInstance[m_ShipmentServicesArrayLength];
					for (int i = 0; i < m_ShipmentServicesArrayLength; i++)
					{
						m_ShipmentServices[i] = ServiceInstance.Deserialize(info, serializationContext);
					}
				}
				int m_AUDITSArrayLength = info.ReadInt32();
				if (m_AUDITSArrayLength >= 0)
				{
					m_AUDITS = new MBLAudit[m_AUDITSArrayLength];
					for (int i = 0; i < m_AUDITSArrayLength; i++)
					{
						m_AUDITS[i] = MBLAudit.Deserialize(info, serializationContext);
					}
				}
			}
		}
		
		/// <summary>
		/// Writes a whole record with a fresh context into a memory stream and stores the bytes
		/// under "data", the key that the serialization constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}
		
		/// <summary>
		/// The inner Serialize already adds the length prefix, so the bytes are passed on as they
		/// are and Deserialize(BinaryReader) can read them back.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(ms.ToArray());
		}
		
		/// <summary>
		/// Each record is written as an int length followed by that many bytes, so a reader can
		/// take in exactly one record before it parses it.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? n_objectReference = serializationContext.GetObjectId(this);
			System.IO.MemoryStream objectMs = new System.IO.MemoryStream();
			System.IO.BinaryWriter objectWriter = new System.IO.BinaryWriter(objectMs, new System.Text.UTF8Encoding(false, true));
			
			// Already written in this context: the record holds only the 4-byte id, so the length
			// is 4.
			if (n_objectReference != null)
			{
				objectWriter.Write((uint)n_objectReference);
				objectWriter.Flush();
				
				byte[] objectData = objectMs.ToArray();
				info.Write(objectData.Length);
				info.Write(objectData, 0, objectData.Length);
			}
			else
			{
				// This object is registered under the current index, and that index is written
				// before it goes up by one. For example, a context at 0 gives this object id 0,
				// and the next new object gets id 1.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				objectWriter.Write((uint)serializationContext.ObjectIndex++);
				
				// The scalar fields go into their own buffer, so their byte count can be written
				// ahead of them and a reader can take the block in one piece.
				System.IO.MemoryStream tempMemStream = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer = new System.IO.BinaryWriter(tempMemStream, new System.Text.UTF8Encoding(false, true));
				
				writer.Write(this.Version);
				
				writer.Write(m_BUSINESS_UNIT_ID);
				writer.Write(m_TRIP_INSTANCE_ID);
				writer.Write(m_ORIGIN_STOP_DETAIL_INSTANCE_ID);
				writer.Write(m_DEST_STOP_DETAIL_INSTANCE_ID);
				writer.Write(m_DEST_STOP_DETAIL_INSTANCE_IDIsNull);
				writer.Write(m_PICKUP_DATETIME.Ticks);
				// Writes the presence flag (true when null), then the string only when it is
				// present, and then the separate IsNull flag, in the order DeserializeValues reads
				// them.
				writer.Write(m_HANDHELD_EQUIPMENT_ID == null);
				if (m_HANDHELD_EQUIPMENT_ID != null)
				{
					writer.Write(m_HANDHELD_EQUIPMENT_ID);
				}
				writer.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
				writer.Write(m_AUTHOR == null);
				if (m_AUTHOR != null)
				{
					writer.Write(m_AUTHOR);
				}
				writer.Write(m_AUTHORIsNull);
				
				writer.Flush();
				
				byte[] data = tempMemStream.ToArray();
				int length = data.Length;
				objectWriter.Write(length);
				objectWriter.Write(data, 0, data.Length);
				// The arrays go straight after the scalar block, each as a count (-1 for null)
				// followed by each item's own record. Items already written in this context are
				// written only as their id.
				if (m_SHIPMENTS != null)
				{
					objectWriter.Write(SHIPMENTS.Length);
					for (int i = 0; i < m_SHIPMENTS.Length; i++)
					{
						m_SHIPMENTS[i].Serialize(objectWriter, serializationContext);
					}
				}
				else
				{
					objectWriter.Write((int)(-1));
				}
				if (m_Signatures != null)
				{
					objectWriter.Write(Signatures.Length);
					for (int i = 0; i < m_Signatures.Length; i++)
					{
						m_Signatures[i].Serialize(objectWriter, serializationContext);
					}
				}
				else
				{
					objectWriter.Write((int)(-1));
				}
				if (m_StopServices != null)
				{
					objectWriter.Write(StopServices.Length);
					for (int i = 0; i < m_StopServices.Length; i++)
					{
						m_StopServices[i].Serialize(objectWriter, serializationContext);
					}
				}
				else
				{
					objectWriter.Write((int)(-1));
				}
				if (m_ShipmentServices != null)
				{
					objectWriter.Write(ShipmentServices.Length);
					for (int i = 0; i < m_ShipmentServices.Length; i++)
					{
						m_ShipmentServices[i].Serialize(objectWriter, serializationContext);
					}
				}
				else
				{
					objectWriter.Write((int)(-1));
				}
				// Audits are written last, after the shipment services.
				if (m_AUDITS != null)
				{
					objectWriter.Write(AUDITS.Length);
					for (int i = 0; i < m_AUDITS.Length; i++)
					{
						m_AUDITS[i].Serialize(objectWriter, serializationContext);
					}
				}
				else
				{
					objectWriter.Write((int)(-1));
				}
				
				objectWriter.Flush();
				
				byte[] objectData = objectMs.ToArray();
				info.Write(objectData.Length);
				info.Write(objectData, 0, objectData.Length);
			}
		}
		
		/// <summary>
		/// Lists the version and the scalar fields one per line and then adds each array item's own
		/// text. The IsNull flags are not printed, and a null string shows as empty.
		/// </summary>
		public override string ToString()
		{
			string str = base.ToString() + "\n";
			str = str + "version = " + Version + "\n";
			str = str + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			str = str + "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			str = str + "m_ORIGIN_STOP_DETAIL_INSTANCE_ID = " + m_ORIGIN_STOP_DETAIL_INSTANCE_ID + "\n";
			str = str + "m_DEST_STOP_DETAIL_INSTANCE_ID = " + m_DEST_STOP_DETAIL_INSTANCE_ID + "\n";
			str = str + "m_PICKUP_DATETIME = " + m_PICKUP_DATETIME + "\n";
			str = str + "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			str = str + "m_AUTHOR = " + m_AUTHOR + "\n";
			if (m_SHIPMENTS != null)
			{
				foreach (Shipment value in m_SHIPMENTS)
				{
					str += value.ToString();
				}
			}
			if (m_Signatures != null)
			{
				foreach (StopSignature value in m_Signatures)
				{
					str += value.ToString();
				}
			}
			if (m_StopServices != null)
			{
				foreach (ServiceInstance value in m_StopServices)
				{
					str += value.ToString();
				}
			}
			if (m_ShipmentServices != null)
			{
				foreach (ServiceInstance value in m_ShipmentServices)
				{
					str += value.ToString();
				}
			}
			if (m_AUDITS != null)
			{
				foreach (MBLAudit value in m_AUDITS)
				{
					str += value.ToString();
				}
			}
			return str;
		}
		
		/// <summary>
		/// Checks nothing on this object itself. It calls Validate on every item of each array that
		/// is not null, in the same order the arrays are serialized.
		/// </summary>
		public override void Validate()
		{
			if (m_SHIPMENTS != null)
			{
				foreach (Shipment m_SHIPMENTSItem in m_SHIPMENTS)
				{
					m_SHIPMENTSItem.Validate();
				}
			}
			if (m_Signatures != null)
			{
				foreach (StopSignature m_SignaturesItem in m_Signatures)
				{
					m_SignaturesItem.Validate();
				}
			}
			if (m_StopServices != null)
			{
				foreach (ServiceInstance m_StopServicesItem in m_StopServices)
				{
					m_StopServicesItem.Validate();
				}
			}
			if (m_ShipmentServices != null)
			{
				foreach (ServiceInstance m_ShipmentServicesItem in m_ShipmentServices)
				{
					m_ShipmentServicesItem.Validate();
				}
			}
			if (m_AUDITS != null)
			{
				foreach (MBLAudit m_AUDITSItem in m_AUDITS)
				{
					m_AUDITSItem.Validate();
				}
			}
		}
		#endregion Public Methods
		
	}
}
