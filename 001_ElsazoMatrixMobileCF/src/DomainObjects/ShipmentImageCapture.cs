/*
 * Holds one image record tied to a shipment, optionally to a detail line and a package, and turns
 * it into and back from a nested, length-prefixed binary layout. Serialize writes an outer block
 * holding an object id. For an object not yet seen in the shared DomainObjectSerializationContext,
 * that block also holds an inner block starting with the version string and then every field in a
 * fixed order, which DeserializeValues reads back in the same order. The formatter path
 * (GetObjectData and the SerializationInfo constructor) carries the same bytes under a "data"
 * entry. Validate checks the string length limits separately.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable()]
	public class ShipmentImageCapture : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Int values use Int32.MinValue as their "unset" marker; the detail and package ids also
		/// carry separate IsNull flags because an int cannot itself be null.
		/// </summary>
		private int m_EM_SHIPMENT_IMAGE_CAPTURE_ID;
		private int m_EM_SHIPMENT_ID;
		private int m_EM_SHIPMENT_DETAIL_ID;
		private bool m_EM_SHIPMENT_DETAIL_IDIsNull;
		private int m_EM_SHIPMENT_PACKAGE_ID;
		private bool m_EM_SHIPMENT_PACKAGE_IDIsNull;
		private int m_IMAGE_TYPE_ID;
		private byte[] m_IMAGE_DATA;
		private DateTime m_CAPTURED_DATETIME;
		private string m_DESCRIPTION;
		private string m_AUTHOR;

        /// <summary>
        /// Puts every field in its unset state: ints at Int32.MinValue, both optional ids flagged
        /// null, references null and the date at DateTime.MinValue.
        /// </summary>
        public ShipmentImageCapture() : base()
		{
			m_EM_SHIPMENT_IMAGE_CAPTURE_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_IDIsNull = true;
			m_EM_SHIPMENT_PACKAGE_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			m_IMAGE_TYPE_ID = System.Int32.MinValue;
			m_IMAGE_DATA = null;
			m_CAPTURED_DATETIME = System.DateTime.MinValue;
			m_DESCRIPTION = null;
			m_AUTHOR = null;

		}

		/// <summary>
		/// Constructor for binary formatter
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public ShipmentImageCapture(SerializationInfo info, StreamingContext context): base()
		{
			m_EM_SHIPMENT_IMAGE_CAPTURE_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_IDIsNull = true;
			m_EM_SHIPMENT_PACKAGE_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			m_IMAGE_TYPE_ID = System.Int32.MinValue;
			m_IMAGE_DATA = null;
			m_CAPTURED_DATETIME = System.DateTime.MinValue;
			m_DESCRIPTION = null;
			m_AUTHOR = null;

			// The "data" bytes come from Serialize(writer, context), laid out as [outer
			// length][object id][inner length][inner block], so the outer length prefix is
			// stripped here before the id is read.
			byte[] buffArray = (byte[])info.GetValue("data", typeof(byte[]));
			System.IO.MemoryStream strmMemory = new System.IO.MemoryStream(buffArray);
			// The UTF8Encoding arguments mean no byte order mark and an exception on invalid
			// bytes, matching the writers used by Serialize.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(strmMemory, new System.Text.UTF8Encoding(false, true));

			int buffArraySize = reader.ReadInt32();
			buffArray = reader.ReadBytes(buffArraySize);
			strmMemory = new System.IO.MemoryStream(buffArray);
            reader = new System.IO.BinaryReader(strmMemory, new System.Text.UTF8Encoding(false, true));
				
			uint objectId = reader.ReadUInt32();
			// A fresh context registers this instance under its own id, so a nested reference to
			// the same id resolves to this object rather than a new one.
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		public int EM_SHIPMENT_IMAGE_CAPTURE_ID
		{
			get
			{
				return m_EM_SHIPMENT_IMAGE_CAPTURE_ID;
			}
			set
			{
				m_EM_SHIPMENT_IMAGE_CAPTURE_ID = value;
			}
		}
		public int EM_SHIPMENT_ID
		{
			get
			{
				return m_EM_SHIPMENT_ID;
			}
			set
			{
				m_EM_SHIPMENT_ID = value;
			}
		}
		public int EM_SHIPMENT_DETAIL_ID
		{
			get
			{
				return m_EM_SHIPMENT_DETAIL_ID;
			}
			set
			{
				// Assigning any value, even Int32.MinValue, marks the detail id as present;
				// setting EM_SHIPMENT_DETAIL_IDIsNull to true afterwards keeps the value but flags
				// it null.
				m_EM_SHIPMENT_DETAIL_ID = value;
				m_EM_SHIPMENT_DETAIL_IDIsNull = false;
			}
		}
		public bool EM_SHIPMENT_DETAIL_IDIsNull
		{
			get
			{
				return m_EM_SHIPMENT_DETAIL_IDIsNull;
			}
			set
			{
				m_EM_SHIPMENT_DETAIL_IDIsNull = value;
			}
		}
		public int EM_SHIPMENT_PACKAGE_ID
		{
			get
			{
				return m_EM_SHIPMENT_PACKAGE_ID;
			}
			set
			{
				// Assigning the package id clears its null flag in the same way as the detail id
				// does.
				m_EM_SHIPMENT_PACKAGE_ID = value;
				m_EM_SHIPMENT_PACKAGE_IDIsNull = false;
			}
		}
		public bool EM_SHIPMENT_PACKAGE_IDIsNull
		{
			get
			{
				return m_EM_SHIPMENT_PACKAGE_IDIsNull;
			}
			set
			{
				m_EM_SHIPMENT_PACKAGE_IDIsNull = value;
			}
		}
		public int IMAGE_TYPE_ID
		{
			get
			{
				return m_IMAGE_TYPE_ID;
			}
			set
			{
				m_IMAGE_TYPE_ID = value;

			}
		}
		public byte[] IMAGE_DATA
		{
			get
			{
				return m_IMAGE_DATA;
			}
			set
			{
				m_IMAGE_DATA = value;

			}
		}
		public System.DateTime CAPTURED_DATETIME
		{
			get
			{
				return m_CAPTURED_DATETIME;
			}
			set
			{
				m_CAPTURED_DATETIME = value;
			}
		}
		public string DESCRIPTION
		{
			get
			{
				return m_DESCRIPTION;
			}
			set
			{
				m_DESCRIPTION = value;
			}
		}
		public string AUTHOR
		{
			get
			{
				return m_AUTHOR;
			}
			set
			{
				m_AUTHOR = value;
			}
		}

        public override string TypeName
		{
			get
			{
				return "ShipmentImageCapture";
			}
		}
        public override string Version
		{
			get
			{
				return "2.0.0.0";
			}
		}
		
		/// <summary>
		/// Reads the layout written by Serialize(BinaryWriter): that method writes the raw bytes of
		/// [outer length][id][inner length][inner], so the Int32 read first is the outer length.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int buffArraySize = info.ReadInt32();
			byte[] buffArray = info.ReadBytes(buffArraySize);
			System.IO.MemoryStream strmMemory = new System.IO.MemoryStream(buffArray);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(strmMemory, new System.Text.UTF8Encoding(false, true));
				
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		
		/// <summary>
		/// If the context already holds an object under this id, that object is returned and no
		/// values are read. The whole outer block has already been consumed, so the caller's reader
		/// still ends up just past this record.
		/// </summary>
		public static ShipmentImageCapture Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int buffArraySize = info.ReadInt32();
			byte[] buffArray = info.ReadBytes(buffArraySize);
			System.IO.MemoryStream strmMemory = new System.IO.MemoryStream(buffArray);
			info = new System.IO.BinaryReader(strmMemory, new System.Text.UTF8Encoding(false, true));

			uint objectId = info.ReadUInt32();
			object newObj = serializationContext.GetObjectById(objectId);
			if(newObj != null)
				return (ShipmentImageCapture)newObj;
			else
			{
				// The new object is registered before its values are read, so a later reference to
				// the same id inside the stream returns this instance.
				ShipmentImageCapture newDomObj = new ShipmentImageCapture();
				serializationContext.AddObject(objectId, newDomObj);
				newDomObj.DeserializeValues(info, serializationContext);

				return newDomObj;
			}
		}
		
		/// <summary>
		/// Every field is reset first, so each call starts from the same defaults as a new object.
		/// The inner block is then read whole into its own reader, which leaves the caller's reader
		/// right after the block whatever the field reads consume.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, 
                                              DomainObjectSerializationContext serializationContext)
		{
			m_EM_SHIPMENT_IMAGE_CAPTURE_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_DETAIL_IDIsNull = true;
			m_EM_SHIPMENT_PACKAGE_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			m_IMAGE_TYPE_ID = System.Int32.MinValue;
			m_IMAGE_DATA = null;
			m_CAPTURED_DATETIME = System.DateTime.MinValue;
			m_DESCRIPTION = null;
			m_AUTHOR = null;

			int buffArraySize = reader.ReadInt32();
			
			byte[] buffArray = reader.ReadBytes(buffArraySize);
			
			System.IO.MemoryStream strmMemory = new System.IO.MemoryStream(buffArray);
            System.IO.BinaryReader info = new System.IO.BinaryReader(strmMemory, new System.Text.UTF8Encoding(false, true));
				
			string version = info.ReadString();
			bool isNull;
			
			
			int arraySize; 
			bool zeroArray = false;
			
			m_EM_SHIPMENT_IMAGE_CAPTURE_ID = info.ReadInt32();
			m_EM_SHIPMENT_ID = info.ReadInt32();
			m_EM_SHIPMENT_DETAIL_ID = info.ReadInt32();
			m_EM_SHIPMENT_DETAIL_IDIsNull = info.ReadBoolean();
			m_EM_SHIPMENT_PACKAGE_ID = info.ReadInt32();
			m_EM_SHIPMENT_PACKAGE_IDIsNull = info.ReadBoolean();
			m_IMAGE_TYPE_ID = info.ReadInt32();
			// A length of zero or less leaves m_IMAGE_DATA null; because Serialize writes 0 for a
			// null array, an empty array also reads back as null.
			arraySize = info.ReadInt32();
			zeroArray = arraySize <= 0;
			if(zeroArray == false)
				m_IMAGE_DATA = info.ReadBytes(arraySize);
			// Only the ticks are stored, so the DateTime kind comes back as Unspecified.
			m_CAPTURED_DATETIME = new System.DateTime(info.ReadInt64());
			// Each string is preceded by a flag that is true when the value was null; the string
			// itself is read only when the flag is false.
			isNull = info.ReadBoolean();
			m_DESCRIPTION = (isNull) ? null : info.ReadString();
			isNull = info.ReadBoolean();
			m_AUTHOR = (isNull) ? null : info.ReadString();
			
		}
		/// <summary>
		/// A new context is used on every call, so the object is always written in full, never as a
		/// bare id.
		/// </summary>
		public void GetObjectData(SerializationInfo info,StreamingContext context)
		{
			System.IO.MemoryStream mem = new System.IO.MemoryStream();
			System.IO.BinaryWriter wtr = new System.IO.BinaryWriter(mem, new System.Text.UTF8Encoding(false, true));
			Serialize(wtr, new DomainObjectSerializationContext());
			wtr.Flush();
			info.AddValue("data", mem.ToArray(), typeof(byte[]));
		}
		/// <summary>
		/// BinaryWriter.Write(byte[]) adds no length of its own; the Int32 length Deserialize reads
		/// first is already inside these bytes.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			System.IO.MemoryStream mem = new System.IO.MemoryStream();
			System.IO.BinaryWriter wtr = new System.IO.BinaryWriter(mem, new System.Text.UTF8Encoding(false, true));
			Serialize(wtr, new DomainObjectSerializationContext());
			wtr.Flush();
			info.Write(mem.ToArray());
		}
		
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written in this context, so only its id
			// is emitted.
			uint? objectId = serializationContext.GetObjectId(this);
			System.IO.MemoryStream tmpMem = new System.IO.MemoryStream();
			System.IO.BinaryWriter tmpWtr = new System.IO.BinaryWriter(tmpMem, new System.Text.UTF8Encoding(false, true));
			
			if(objectId != null)
			{
				// If we already know about this object then just return an id of it is so that
				// the structure can be rebuilt upon deserialization
				tmpWtr.Write(objectId.Value);
				tmpWtr.Flush();
				byte[] tmpBuffArray = tmpMem.ToArray();
				// A repeated reference produces an outer length of 4 followed by the 4-byte id and
				// nothing else.
				info.Write(tmpBuffArray.Length);
				info.Write(tmpBuffArray, 0, tmpBuffArray.Length);
			}
			else
			{
				// It's not a loop so let's serialize it from here
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
                // The current ObjectIndex is written as this object's id and then incremented, so
                // the next new object gets the following index.
                tmpWtr.Write(serializationContext.ObjectIndex++);
				
				System.IO.MemoryStream mem = new System.IO.MemoryStream();
				System.IO.BinaryWriter wtr = new System.IO.BinaryWriter(mem, new System.Text.UTF8Encoding(false, true));
				// Fields must be written in exactly the order DeserializeValues reads them; adding
				// or moving one means changing both methods together.
				wtr.Write(this.Version);
				wtr.Write(m_EM_SHIPMENT_IMAGE_CAPTURE_ID);
				wtr.Write(m_EM_SHIPMENT_ID);
				wtr.Write(m_EM_SHIPMENT_DETAIL_ID);
				wtr.Write(m_EM_SHIPMENT_DETAIL_IDIsNull);
				wtr.Write(m_EM_SHIPMENT_PACKAGE_ID);
				wtr.Write(m_EM_SHIPMENT_PACKAGE_IDIsNull);
				wtr.Write(m_IMAGE_TYPE_ID);
				// A null image writes only a zero length, with no bytes after it.
				if(IMAGE_DATA != null)
				{
					wtr.Write(IMAGE_DATA.Length);
					wtr.Write(m_IMAGE_DATA);
				}
				else
					wtr.Write(0);
				wtr.Write(m_CAPTURED_DATETIME.Ticks);
				// The flag is written as "is null" (true when absent), matching the check in
				// DeserializeValues.
				wtr.Write(m_DESCRIPTION == null);
				if(m_DESCRIPTION != null)
					wtr.Write(m_DESCRIPTION);
				wtr.Write(m_AUTHOR == null);
				if(m_AUTHOR != null)
					wtr.Write(m_AUTHOR);
				wtr.Flush();
				// The inner block gets its own length prefix. The id plus inner block are then
				// prefixed again, giving [outer length][id][inner length][inner].
				byte[] buffArray = mem.ToArray();
				int arraySize = buffArray.Length;
				tmpWtr.Write(arraySize);
				tmpWtr.Write(buffArray, 0, buffArray.Length);
				tmpWtr.Flush();
				
				byte[] buffMemstr = tmpMem.ToArray();
				info.Write(buffMemstr.Length);
				info.Write(buffMemstr, 0, buffMemstr.Length);
			}
		}
		/// <summary>
		/// IMAGE_DATA appears only as the array's type name, not its bytes, and the two IsNull
		/// flags are not printed.
		/// </summary>
		public override string ToString()
		{
			string output = base.ToString() + "\n";
			output += "version = " + this.Version + "\n";
			output += "m_EM_SHIPMENT_IMAGE_CAPTURE_ID = " + m_EM_SHIPMENT_IMAGE_CAPTURE_ID + "\n";
			output += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
			output += "m_EM_SHIPMENT_DETAIL_ID = " + m_EM_SHIPMENT_DETAIL_ID + "\n";
			output += "m_EM_SHIPMENT_PACKAGE_ID = " + m_EM_SHIPMENT_PACKAGE_ID + "\n";
			output += "m_IMAGE_TYPE_ID = " + m_IMAGE_TYPE_ID + "\n";
			output += "m_IMAGE_DATA = " + m_IMAGE_DATA + "\n";
			output += "m_CAPTURED_DATETIME = " + m_CAPTURED_DATETIME + "\n";
			output += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
			output += "m_AUTHOR = " + m_AUTHOR + "\n";
			return output;
		}
		
		/// <summary>
		/// Null strings pass. The description is checked before the author, so only the first
		/// failure is reported, giving the field name, limit and actual length; for example, a
		/// 51-character description throws with limit 50 and length 51.
		/// </summary>
		public override void Validate()
		{
			if(m_DESCRIPTION != null && m_DESCRIPTION.Length > 50)
				throw new StringLengthException(TypeName, Version, "m_DESCRIPTION", 50, m_DESCRIPTION.Length);
			if(m_AUTHOR != null && m_AUTHOR.Length > 30)
				throw new StringLengthException(TypeName, Version, "m_AUTHOR", 30, m_AUTHOR.Length);
		}
	}
}
