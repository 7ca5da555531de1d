/*
 * Holds one record of a driver's dispatch availability and device position, and converts it to and
 * from a length-prefixed binary layout. Most nullable fields pair a value with an IsNull flag:
 * value-type setters clear the flag, and string setters set it from the null check. Serialize
 * registers the object in a DomainObjectSerializationContext and writes either the full field
 * block or, if the object is already registered, only its index. The Deserialize paths and the
 * deserialization constructor read that layout back through DeserializeValues, whose field order
 * must mirror Serialize exactly. GetObjectData and the deserialization constructor carry the same
 * bytes under the key "data".
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System; 
	using System.IO; 
	using System.Text; 
	using System.Globalization; 
	using PELVAVIO.Common.CompactFramework; 

	[Serializable()]
	public class DriverProfileAvailability : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Member Variables

		// m_DRIVER_ID

		private string m_DRIVER_ID;

		// m_AVAILABLE_FOR_DISPATCH

		private bool m_AVAILABLE_FOR_DISPATCH;
		/// <summary>
		/// A bool cannot hold null, so this companion flag records whether the value is meaningful;
		/// the other IsNull fields below follow the same pattern, while DRIVER_ID has no flag and
		/// its null state is the reference itself.
		/// </summary>
		private bool m_AVAILABLE_FOR_DISPATCHIsNull;

		// m_DEVICE_ID

		private string m_DEVICE_ID;
		private bool m_DEVICE_IDIsNull;

		// m_DEVICE_IP_ADDRESS

		private string m_DEVICE_IP_ADDRESS;
		private bool m_DEVICE_IP_ADDRESSIsNull;

		// m_PROFILE_ID

		private int m_PROFILE_ID;
		private bool m_PROFILE_IDIsNull;

		// m_DEVICE_LATITUDE

		private decimal m_DEVICE_LATITUDE;
		private bool m_DEVICE_LATITUDEIsNull;

		// m_DEVICE_LONGITUDE

		private decimal m_DEVICE_LONGITUDE;
		private bool m_DEVICE_LONGITUDEIsNull;

		#endregion

		#region Interface Methods

		// Constructor
		public DriverProfileAvailability()
			: base()
		{
			// m_DRIVER_ID
			m_DRIVER_ID = null;

			// m_AVAILABLE_FOR_DISPATCH
			m_AVAILABLE_FOR_DISPATCH = false;
			m_AVAILABLE_FOR_DISPATCHIsNull = true;

			// m_DEVICE_ID
			m_DEVICE_ID = null;
			m_DEVICE_IDIsNull = true;

			// m_DEVICE_IP_ADDRESS
			m_DEVICE_IP_ADDRESS = null;
			m_DEVICE_IP_ADDRESSIsNull = true;

			// m_PROFILE_ID
			m_PROFILE_ID = Int32.MinValue;
			// Int32.MinValue and Decimal.MinValue are placeholders while the IsNull flags are
			// true; Serialize still writes them and DeserializeValues reads them back unchanged.
			m_PROFILE_IDIsNull = true;

			// m_DEVICE_LATITUDE
			m_DEVICE_LATITUDE = Decimal.MinValue;
			m_DEVICE_LATITUDEIsNull = true;

			// m_DEVICE_LONGITUDE
			m_DEVICE_LONGITUDE = Decimal.MinValue;
			m_DEVICE_LONGITUDEIsNull = true;

		}

		// Deserialization Constructor
		public DriverProfileAvailability(SerializationInfo info, StreamingContext context)
		{
			// m_DRIVER_ID
			m_DRIVER_ID = null;

			// m_AVAILABLE_FOR_DISPATCH
			m_AVAILABLE_FOR_DISPATCH = false;
			m_AVAILABLE_FOR_DISPATCHIsNull = true;

			// m_DEVICE_ID
			m_DEVICE_ID = null;
			m_DEVICE_IDIsNull = true;

			// m_DEVICE_IP_ADDRESS
			m_DEVICE_IP_ADDRESS = null;
			m_DEVICE_IP_ADDRESSIsNull = true;

			// m_PROFILE_ID
			m_PROFILE_ID = Int32.MinValue;
			m_PROFILE_IDIsNull = true;

			// m_DEVICE_LATITUDE
			m_DEVICE_LATITUDE = Decimal.MinValue;
			m_DEVICE_LATITUDEIsNull = true;

			// m_DEVICE_LONGITUDE
			m_DEVICE_LONGITUDE = Decimal.MinValue;
			m_DEVICE_LONGITUDEIsNull = true;

			// The "data" entry holds the bytes produced by GetObjectData: an Int32 block length,
			// then a block whose first four bytes are the object index.
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			int size = reader.ReadInt32();
			// Narrows reading to exactly the block named by the length prefix.
			ms = new MemoryStream(reader.ReadBytes(size));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objIndex = reader.ReadUInt32();

			// A fresh context registers this instance under the stored index before its values are
			// read, in the same order Serialize registers before writing.
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objIndex, this);

			DeserializeValues(reader, serializationContext);

		}

		// Properties

		public string DRIVER_ID
		{
			get { return m_DRIVER_ID; }
			set { m_DRIVER_ID = value; }
		}

		public bool AVAILABLE_FOR_DISPATCH
		{
			get { return m_AVAILABLE_FOR_DISPATCH; }
			// Assigning any value, including false, marks the field as present; only the IsNull
			// setter makes it null again, and that leaves the stored value untouched.
			set { m_AVAILABLE_FOR_DISPATCH = value; m_AVAILABLE_FOR_DISPATCHIsNull = false; }
		}

		public bool AVAILABLE_FOR_DISPATCHIsNull
		{
			get { return m_AVAILABLE_FOR_DISPATCHIsNull; }
			set { m_AVAILABLE_FOR_DISPATCHIsNull = value; }
		}

		public string DEVICE_ID
		{
			get { return m_DEVICE_ID; }
			set
			{
				m_DEVICE_ID = value;
				// For strings the flag follows the reference: assigning null sets it, and any
				// other string, even an empty one, clears it.
				m_DEVICE_IDIsNull = value == null;
			}
		}

		public bool DEVICE_IDIsNull
		{
			get { return m_DEVICE_IDIsNull; }
			set { m_DEVICE_IDIsNull = value; }
		}

		public string DEVICE_IP_ADDRESS
		{
			get { return m_DEVICE_IP_ADDRESS; }
			set
			{
				m_DEVICE_IP_ADDRESS = value;
				m_DEVICE_IP_ADDRESSIsNull = value == null;
			}
		}

		public bool DEVICE_IP_ADDRESSIsNull
		{
			get { return m_DEVICE_IP_ADDRESSIsNull; }
			set { m_DEVICE_IP_ADDRESSIsNull = value; }
		}

		public int PROFILE_ID
		{
			get { return m_PROFILE_ID; }
			set { m_PROFILE_ID = value; m_PROFILE_IDIsNull = false; }
		}

		public bool PROFILE_IDIsNull
		{
			get { return m_PROFILE_IDIsNull; }
			set { m_PROFILE_IDIsNull = value; }
		}

		public decimal DEVICE_LATITUDE
		{
			get { return m_DEVICE_LATITUDE; }
			set { m_DEVICE_LATITUDE = value; m_DEVICE_LATITUDEIsNull = false; }
		}

		public bool DEVICE_LATITUDEIsNull
		{
			get { return m_DEVICE_LATITUDEIsNull; }
			set { m_DEVICE_LATITUDEIsNull = value; }
		}

		public decimal DEVICE_LONGITUDE
		{
			get { return m_DEVICE_LONGITUDE; }
			set { m_DEVICE_LONGITUDE = value; m_DEVICE_LONGITUDEIsNull = false; }
		}

		public bool DEVICE_LONGITUDEIsNull
		{
			get { return m_DEVICE_LONGITUDEIsNull; }
			set { m_DEVICE_LONGITUDEIsNull = value; }
		}


		// Database Table Name
		public override string TypeName
		{
			get { return "DriverProfileAvailability"; }
		}

		// Database Schema Version
		public override string Version
		{
			// Written as the first item of every serialized field block; DeserializeValues reads
			// it before the fields.
			get { return "1.0.0.0"; }
		}

		#region Serialization Interface Method Implementations

		// Deserialization method
		public void Deserialize(BinaryReader info)
		{
			// Fills this instance from the layout written by Serialize(BinaryWriter); it uses its
			// own new context, so indexes are not shared with other objects read from the same
			// stream.
			int size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));

			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objIndex = reader.ReadUInt32();

			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objIndex, this);

			DeserializeValues(reader, serializationContext);
		}

		// Static Deserialize method 
		public static DriverProfileAvailability Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// Reads the block and its index; if the shared context already holds an object at that
			// index, the block is a back-reference and the existing instance is returned without
			// reading further. Example: an object written twice through one context produces a
			// full block at index n, then an 8-byte block (length 4, index n), and both reads
			// return the same instance.
			int size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objIndex = info.ReadUInt32();
			object o = serializationContext.GetObjectById(objIndex);
			if (o != null)
			{
				return (DriverProfileAvailability)o;
			}
			DriverProfileAvailability instance = new DriverProfileAvailability();
			// Registered before DeserializeValues so that later lookups of this index in the same
			// context find this instance.
			serializationContext.AddObject(objIndex, instance);

			instance.DeserializeValues(info, serializationContext);

			return instance;
		}

		// DeserializeValues 
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// m_DRIVER_ID
			m_DRIVER_ID = null;

			// m_AVAILABLE_FOR_DISPATCH
			m_AVAILABLE_FOR_DISPATCH = false;
			// Every field is reset to the constructor defaults before the stream is read.
			m_AVAILABLE_FOR_DISPATCHIsNull = true;

			// m_DEVICE_ID
			m_DEVICE_ID = null;
			m_DEVICE_IDIsNull = true;

			// m_DEVICE_IP_ADDRESS
			m_DEVICE_IP_ADDRESS = null;
			m_DEVICE_IP_ADDRESSIsNull = true;

			// m_PROFILE_ID
			m_PROFILE_ID = Int32.MinValue;
			m_PROFILE_IDIsNull = true;

			// m_DEVICE_LATITUDE
			m_DEVICE_LATITUDE = Decimal.MinValue;
			m_DEVICE_LATITUDEIsNull = true;

			// m_DEVICE_LONGITUDE
			m_DEVICE_LONGITUDE = Decimal.MinValue;
			m_DEVICE_LONGITUDEIsNull = true;

			// The field block carries its own Int32 length prefix after the index, so the reader
			// is narrowed to it.
			int size = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(size));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));

			// The schema version string comes first and must be consumed to reach the fields.
			string version = reader.ReadString();
			bool isNull;

			// m_DRIVER_ID
			isNull = reader.ReadBoolean();
			// A nullable string is stored as a null-marker bool, followed by the string only when
			// the marker is false.
			m_DRIVER_ID = isNull ? null : reader.ReadString();

			// m_AVAILABLE_FOR_DISPATCH
			m_AVAILABLE_FOR_DISPATCH = reader.ReadBoolean();
			m_AVAILABLE_FOR_DISPATCHIsNull = reader.ReadBoolean();

			// m_DEVICE_ID
			isNull = reader.ReadBoolean();
			m_DEVICE_ID = isNull ? null : reader.ReadString();
			// The null marker and the IsNull flag are stored and read separately, so a flag set
			// directly through its property survives the round trip as set.
			m_DEVICE_IDIsNull = reader.ReadBoolean();

			// m_DEVICE_IP_ADDRESS
			isNull = reader.ReadBoolean();
			m_DEVICE_IP_ADDRESS = isNull ? null : reader.ReadString();
			m_DEVICE_IP_ADDRESSIsNull = reader.ReadBoolean();

			// m_PROFILE_ID
			m_PROFILE_ID = reader.ReadInt32();
			m_PROFILE_IDIsNull = reader.ReadBoolean();

			// m_DEVICE_LATITUDE
			m_DEVICE_LATITUDE = Decimal.Parse(reader.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
			// The latitude text above is parsed with the invariant number format, the same format
			// Serialize writes, so the device culture's decimal separator does not affect it.
			m_DEVICE_LATITUDEIsNull = reader.ReadBoolean();

			// m_DEVICE_LONGITUDE
			m_DEVICE_LONGITUDE = Decimal.Parse(reader.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
			m_DEVICE_LONGITUDEIsNull = reader.ReadBoolean();
		}

		// ISerializable methods. 
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serializes into memory with a fresh context and stores the bytes under "data", which
			// the deserialization constructor reads back.
			MemoryStream ms = new MemoryStream();
			BinaryWriter dataWriter = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(dataWriter, new DomainObjectSerializationContext());
			dataWriter.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}

		// IBinarySerializable methods 
		public void Serialize(BinaryWriter info)
		{
			// BinaryWriter.Write(byte[]) adds no length of its own, so the stream receives exactly
			// the layout from the Serialize overload, starting with its block length, which is
			// what Deserialize(BinaryReader) expects.
			MemoryStream ms = new MemoryStream();
			BinaryWriter dataWriter = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(dataWriter, new DomainObjectSerializationContext());
			dataWriter.Flush();
			info.Write(ms.ToArray());
		}

		// Serialize 
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written through the same context, so
			// only its index is emitted.
			uint? objId = serializationContext.GetObjectId(this);

			MemoryStream ms;
			BinaryWriter bw;
			if (objId != null)
			{
				bw = new BinaryWriter(new MemoryStream(), new UTF8Encoding(false, true));
				bw.Write(objId.Value);
				bw.Flush();
				byte[] objIdData = ((MemoryStream)bw.BaseStream).ToArray();
				// Back-reference block: an Int32 length of 4, then the four index bytes.
				info.Write(objIdData.Length);
				info.Write(objIdData, 0, objIdData.Length);
			}
			else
			{
				// Registers this object at the current ObjectIndex, writes that index, then
				// advances the counter; with ObjectIndex at 2, this object becomes index 2 and the
				// next new object gets 3.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				bw = new BinaryWriter(new MemoryStream(), new UTF8Encoding(false, true));
				bw.Write(serializationContext.ObjectIndex++);
				ms = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));

				// Write Schema Version
				writer.Write(Version);

				// m_DRIVER_ID
				writer.Write(m_DRIVER_ID == null);
				// The null marker precedes the string, and the string is written only when
				// present; DeserializeValues relies on this order.
				if (m_DRIVER_ID != null) writer.Write(m_DRIVER_ID);

				// m_AVAILABLE_FOR_DISPATCH
				writer.Write(m_AVAILABLE_FOR_DISPATCH);
				writer.Write(m_AVAILABLE_FOR_DISPATCHIsNull);

				// m_DEVICE_ID
				writer.Write(m_DEVICE_ID == null);
				if (m_DEVICE_ID != null) writer.Write(m_DEVICE_ID);
				writer.Write(m_DEVICE_IDIsNull);

				// m_DEVICE_IP_ADDRESS
				writer.Write(m_DEVICE_IP_ADDRESS == null);
				if (m_DEVICE_IP_ADDRESS != null) writer.Write(m_DEVICE_IP_ADDRESS);
				writer.Write(m_DEVICE_IP_ADDRESSIsNull);

				// m_PROFILE_ID
				writer.Write(m_PROFILE_ID);
				writer.Write(m_PROFILE_IDIsNull);

				// m_DEVICE_LATITUDE
				writer.Write(m_DEVICE_LATITUDE.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
				// The format "0.################" gives at least one integer digit, up to 16
				// decimals, no grouping and an invariant point: 12.50 becomes "12.5", and the
				// Decimal.MinValue placeholder becomes "-79228162514264337593543950335", which
				// Decimal.Parse accepts.
				writer.Write(m_DEVICE_LATITUDEIsNull);

				// m_DEVICE_LONGITUDE
				writer.Write(m_DEVICE_LONGITUDE.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
				writer.Write(m_DEVICE_LONGITUDEIsNull);

				writer.Flush();
				byte[] data = ms.ToArray();
				int dataLen = data.Length;
				// A full block is an Int32 outer length, the UInt32 index, an Int32 field-block
				// length, then the field block starting with the version string.
				bw.Write(dataLen);
				bw.Write(data, 0, data.Length);
				bw.Flush();

				byte[] objData = ((MemoryStream)bw.BaseStream).ToArray();
				// Outer length = 4 (index) + 4 (dataLen) + dataLen; a 40-byte field block gives
				// 48.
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
			// Lists raw field values, so unset numbers print their placeholders (PROFILE_ID as
			// -2147483648) and the IsNull flags are not shown; decimals are formatted with the
			// current culture here.
			string retVal = base.ToString() + "\n";
			retVal += "version = " + Version + "\n";

			// m_DRIVER_ID
			retVal += "m_DRIVER_ID = " + m_DRIVER_ID + "\n";

			// m_AVAILABLE_FOR_DISPATCH
			retVal += "m_AVAILABLE_FOR_DISPATCH = " + m_AVAILABLE_FOR_DISPATCH + "\n";

			// m_DEVICE_ID
			retVal += "m_DEVICE_ID = " + m_DEVICE_ID + "\n";

			// m_DEVICE_IP_ADDRESS
			retVal += "m_DEVICE_IP_ADDRESS = " + m_DEVICE_IP_ADDRESS + "\n";

			// m_PROFILE_ID
			retVal += "m_PROFILE_ID = " + m_PROFILE_ID + "\n";

			// m_DEVICE_LATITUDE
			retVal += "m_DEVICE_LATITUDE = " + m_DEVICE_LATITUDE + "\n";

			// m_DEVICE_LONGITUDE
			retVal += "m_DEVICE_LONGITUDE = " + m_DEVICE_LONGITUDE + "\n";

			return retVal;
		}

		public override void Validate()
		{
		}

		#endregion // Overrides


	}
}
