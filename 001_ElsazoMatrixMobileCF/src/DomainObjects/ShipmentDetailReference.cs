/*
 * Holds a shipment-detail reference, made of three integer ids and a reference number of up to 30
 * characters, converted to and from a length-prefixed binary record. The context-aware Serialize
 * writes an id-only record for an object its context already holds, or otherwise a full record
 * with the field blob. The static Deserialize and DeserializeValues read that layout back,
 * registering each new object before filling it, so repeated references return one shared
 * instance. The parameterless Serialize and GetObjectData wrap the same record using a fresh
 * context.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class ShipmentDetailReference : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		private Int32			m_EM_SHIPMENT_DETAIL_REFERENCE_ID;
		private Int32			m_EM_SHIPMENT_DETAIL_ID;
		private Int32			m_REFERENCE_TYPE_ID;
		private String			m_REFERENCE_NUMBER;

		/*
		 * Default Constructor
		 */
		public ShipmentDetailReference() : base()
		{
			// The integer ids start at Int32.MinValue. They carry no null flag and are written as
			// plain four-byte values.
			m_EM_SHIPMENT_DETAIL_REFERENCE_ID = Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_ID = Int32.MinValue;
			m_REFERENCE_TYPE_ID = Int32.MinValue;
			m_REFERENCE_NUMBER = null;
		}

		/// <summary>
		/// Reads the byte array GetObjectData stored under "data": a length prefix, then the id,
		/// registered for this instance in a fresh context, then the field blob.
		/// </summary>
		public ShipmentDetailReference(SerializationInfo info, StreamingContext context)
		{
			m_EM_SHIPMENT_DETAIL_REFERENCE_ID = Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_ID = Int32.MinValue;
			m_REFERENCE_TYPE_ID = Int32.MinValue;
			m_REFERENCE_NUMBER = null;

			byte[] soap = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(soap);
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));

			Int32 size = br.ReadInt32();
			ms = new MemoryStream(br.ReadBytes(size));
			br = new BinaryReader(ms, new UTF8Encoding(false, true));
			UInt32 objectID = br.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectID, this);
			this.DeserializeValues(br, serializationContext);
		}

		/*
		 * EM_SHIPMENT_DETAIL_REFERENCE_ID
		 */
		public Int32 EM_SHIPMENT_DETAIL_REFERENCE_ID
		{
			set
			{
				this.m_EM_SHIPMENT_DETAIL_REFERENCE_ID = value;
			}
			get
			{
				return this.m_EM_SHIPMENT_DETAIL_REFERENCE_ID;
			}
		}

		/*
		 * EM_SHIPMENT_DETAIL_ID
		 */
		public Int32 EM_SHIPMENT_DETAIL_ID
		{
			set
			{
				this.m_EM_SHIPMENT_DETAIL_ID = value;
			}
			get
			{
				return this.m_EM_SHIPMENT_DETAIL_ID;
			}
		}

		/*
		 * REFERENCE_TYPE_ID
		 */
		public Int32 REFERENCE_TYPE_ID
		{
			set
			{
				this.m_REFERENCE_TYPE_ID = value;
			}
			get
			{
				return this.m_REFERENCE_TYPE_ID;
			}
		}

		/*
		 * REFERENCE_NUMBER
		 * This property has a MaxLength of 30 Characters
		 */
		public String REFERENCE_NUMBER
		{
			set
			{
				this.m_REFERENCE_NUMBER = value;
			}
			get
			{
				return this.m_REFERENCE_NUMBER;
			}
		}

		public override String TypeName { get { return "ShipmentDetailReference"; } }
		
		public override String Version { get { return "2.0.0.0"; } }

		/// <summary>
		/// Fills this instance from a record written by Serialize(BinaryWriter). The id is
		/// registered, not looked up, so the input must be a full record and not an id-only one.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			Int32 size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));
			UInt32 objectID = br.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectID, this);
			this.DeserializeValues(br, serializationContext);
		}

		/// <summary>
		/// When the id is already in the context, the shared instance is returned and nothing more
		/// is read, since an id-only record is just its length 4 and the id.
		/// </summary>
		public static ShipmentDetailReference Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			Int32 size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			UInt32 objectID = info.ReadUInt32();
			
			Object alreadyDeserialized = serializationContext.GetObjectById(objectID);
			if(alreadyDeserialized != null)
			{
				return ((ShipmentDetailReference)alreadyDeserialized);
			}

			ShipmentDetailReference newObj = new ShipmentDetailReference();
            // Registration precedes reading the values, so any later record carrying this id
            // resolves to newObj.
            serializationContext.AddObject(objectID, newObj);
			newObj.DeserializeValues(info, serializationContext);

			return newObj;
		}

		/// <summary>
		/// Resets the fields and reads the length-prefixed blob in the order Serialize wrote it:
		/// the version string (read only to skip it), the three ids, then the null flag and
		/// REFERENCE_NUMBER. No fields sit outside the blob, so the outer reader ends right after
		/// it.
		/// </summary>
		public virtual void DeserializeValues (BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_EM_SHIPMENT_DETAIL_REFERENCE_ID = Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_ID = Int32.MinValue;
			m_REFERENCE_TYPE_ID = Int32.MinValue;
			m_REFERENCE_NUMBER = null;

			int size = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(size));
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));
			String version = br.ReadString();
			Boolean isNull;
			
			m_EM_SHIPMENT_DETAIL_REFERENCE_ID = br.ReadInt32();
			m_EM_SHIPMENT_DETAIL_ID = br.ReadInt32();
			m_REFERENCE_TYPE_ID = br.ReadInt32();
			isNull = br.ReadBoolean();
			// The flag is true when the number is absent, so null and an empty string are told
			// apart.
			m_REFERENCE_NUMBER = isNull == true ? null : br.ReadString();
		}

		/// <summary>
		/// The whole record, length prefix included, is stored under the key that the deserializing
		/// constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream headerdata = new MemoryStream();
			BinaryWriter headerWriter = new BinaryWriter(headerdata, new UTF8Encoding(false, true));
			this.Serialize(headerWriter, new DomainObjectSerializationContext());
			headerWriter.Flush();

			info.AddValue("data", headerdata.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// The inner call writes its own length prefix, so the bytes are copied without adding
		/// another.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream headerdata = new MemoryStream();
			BinaryWriter headerWriter = new BinaryWriter(headerdata, new UTF8Encoding(false, true));
			this.Serialize(headerWriter, new DomainObjectSerializationContext());
			headerWriter.Flush();

			info.Write(headerdata.ToArray());
		}

		/// <summary>
		/// Example: ids 1, 2, 3 and REFERENCE_NUMBER "X1" give a 24-byte blob (8 for the version
		/// string, 12 for the ids, 1 for the flag, 3 for the string). The record body is then 32
		/// bytes (id 4, size 4, blob 24), and 36 bytes go to info. With a null number the blob is
		/// 21 bytes and the total is 33.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			UInt32? objectId = serializationContext.GetObjectId(this);
			
			MemoryStream headerdata = new MemoryStream();
			BinaryWriter headerWriter = new BinaryWriter(headerdata, new UTF8Encoding(false, true));
			if(objectId != null)
			{
				headerWriter.Write(objectId.Value);
				headerWriter.Flush();

				byte[] data = headerdata.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				// Registering under the current index before writing and incrementing it keeps the
				// written id equal to the context's key. A second Serialize of this object in the
				// same context then takes the id-only branch.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				headerWriter.Write(serializationContext.ObjectIndex++);
				MemoryStream m = new MemoryStream();
				BinaryWriter bw = new BinaryWriter(m, new UTF8Encoding(false, true));
				bw.Write(Version);
				bw.Write(m_EM_SHIPMENT_DETAIL_REFERENCE_ID);
				bw.Write(m_EM_SHIPMENT_DETAIL_ID);
				bw.Write(m_REFERENCE_TYPE_ID);
				bw.Write(m_REFERENCE_NUMBER == null);
				if(m_REFERENCE_NUMBER != null)
				{
					bw.Write(m_REFERENCE_NUMBER);
				}
				bw.Flush();
				byte[] data = m.ToArray();
				int size = data.Length;

				headerWriter.Write(size);
				headerWriter.Write(data, 0, data.Length);
				headerWriter.Flush();

				data = headerdata.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}

        /// <summary>
        /// Lists each field on its own line after the base text. A null REFERENCE_NUMBER prints as
        /// an empty value.
        /// </summary>
        public override String ToString()
        {
            String ret  = base.ToString() + "\n";
            ret = ret + "version = " + Version + "\n";
            ret = ret + "m_EM_SHIPMENT_DETAIL_REFERENCE_ID = " + m_EM_SHIPMENT_DETAIL_REFERENCE_ID + "\n";
            ret = ret + "m_EM_SHIPMENT_DETAIL_ID = " + m_EM_SHIPMENT_DETAIL_ID + "\n";
            ret = ret + "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
            ret = ret + "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
            return ret;
        }

        /// <summary>
        /// A null number passes. One longer than 30 characters throws StringLengthException with
        /// the type, version, field name, limit and actual length.
        /// </summary>
        public override void Validate()
        {
			if(m_REFERENCE_NUMBER != null && m_REFERENCE_NUMBER.Length > 30)
			{
				throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER", 30, m_REFERENCE_NUMBER.Length);
			}
        }
	}
}
