/*
 * Holds a measurement type id, a unit-of-measure type id and a decimal value with a separate null
 * marker, and round-trips them through a nested, length-prefixed binary layout. In a context's
 * first write of an instance, an outer length and object id are followed by an inner length and a
 * member block. The block carries the version string, both ids, the value as invariant-culture
 * text, then the marker. A repeated instance is written as its id alone, resolved by the static
 * Deserialize through the shared context. The decimal goes through text rather than raw bits, so
 * precision follows the format string.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF;
using System.Runtime.Serialization;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using System.Text;
using System.Globalization;

// BO Package includes:
using System;



namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable()]
	public class MBLMeasure : DomainObject, ISerializable, IBinarySerializable
	{

		#region member variables

		private int m_MEASUREMENT_TYPE_ID;

		private int m_UOM_TYPE_ID;

		private decimal m_VALUE;
		/// <summary>
		/// Not tied to the value field: the VALUE setter clears it, but setting it true leaves the
		/// last value in place.
		/// </summary>
		private bool m_VALUEIsNull;

	

		#endregion
		
		#region constructors

		public MBLMeasure()
		{
			this.m_MEASUREMENT_TYPE_ID = int.MinValue;
			this.m_UOM_TYPE_ID = int.MinValue;
			// Decimal.MinValue is the starting value while the marker says null.
			this.m_VALUE = Decimal.MinValue;
			this.m_VALUEIsNull = true;
		}

		/// <summary>
		/// Reads the "data" bytes from GetObjectData, registers this instance under the stream's id
		/// in a new context, then reads the members.
		/// </summary>
		public MBLMeasure(SerializationInfo info, StreamingContext context)
		{
			this.m_MEASUREMENT_TYPE_ID = int.MinValue;
			this.m_UOM_TYPE_ID = int.MinValue;
			this.m_VALUE = Decimal.MinValue;
			this.m_VALUEIsNull = true;
			byte[] data = (byte[]) info.GetValue("data", typeof(byte[]));
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			stream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		#endregion


		#region attribute properties

		public int MEASUREMENT_TYPE_ID
		{
			get
			{
				return m_MEASUREMENT_TYPE_ID;
			}
			set
			{
				m_MEASUREMENT_TYPE_ID = value;
			}
		}
		
		public int UOM_TYPE_ID
		{
			get
			{
				return m_UOM_TYPE_ID;
			}
			set
			{
				m_UOM_TYPE_ID = value;
			}
		}
		
		public decimal VALUE
		{
			get
			{
				return m_VALUE;
			}
			set
			{
				// Any assignment, zero included, marks the value as present.
				m_VALUE = value;
				m_VALUEIsNull = false;
			}
		}
		
		public bool VALUEIsNull
		{
			get
			{
				return m_VALUEIsNull;
			}
			set
			{
				m_VALUEIsNull = value;
			}
		}

		#endregion
		
		#region implementation of DomainObject abstract properties

		public override string TypeName
		{
			get
			{
				return "MBLMeasure";
			}
		}


		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		#endregion

	#region implementation of IBinarySerializable
		public void Deserialize(BinaryReader info)
		{
			int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		/// <summary>
		/// A known id returns the existing object without reading the rest; otherwise a new
		/// instance is registered before DeserializeValues fills it.
		/// </summary>
		public static MBLMeasure Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			object objectById = serializationContext.GetObjectById(objectId);
			if (objectById != null)
			{
				return (MBLMeasure) objectById;
			}
			else
			{
				MBLMeasure newMBLMeasure = new MBLMeasure();
				serializationContext.AddObject(objectId, newMBLMeasure);
				newMBLMeasure.DeserializeValues(info, serializationContext);
				return newMBLMeasure;
			}
		}

		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_MEASUREMENT_TYPE_ID = int.MinValue;
			this.m_UOM_TYPE_ID = int.MinValue;
			this.m_VALUE = Decimal.MinValue;
			this.m_VALUEIsNull = true;
			int length = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader memberReader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			string version = memberReader.ReadString();
			this.m_MEASUREMENT_TYPE_ID = memberReader.ReadInt32();
			this.m_UOM_TYPE_ID = memberReader.ReadInt32();
			// Parsing with the invariant format reads back what Serialize wrote, so "-12.5"
			// becomes -12.5m whatever the device culture.
			this.m_VALUE = System.Decimal.Parse(memberReader.ReadString(), NumberFormatInfo.InvariantInfo);
			// Read after the value, as written; the marker can be true while a value string was
			// still present.
			this.m_VALUEIsNull = memberReader.ReadBoolean();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}


		public void Serialize(BinaryWriter info)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this instance was already written in the context, so only [int
			// 4][uint id] goes out.
			uint? objectRef = serializationContext.GetObjectId(this);
			MemoryStream memStream = new MemoryStream();
			BinaryWriter memberWriter = new BinaryWriter(memStream, new System.Text.UTF8Encoding(false, true));
			if (objectRef != null)
			{
				memberWriter.Write((uint) objectRef);
				memberWriter.Flush();
				byte[] byteArray = memStream.ToArray();
				info.Write(byteArray.Length);
				info.Write(byteArray, 0, byteArray.Length);
				return;
			}
			// Registration happens before the index is advanced, so the id written matches the
			// context entry.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			memberWriter.Write(serializationContext.ObjectIndex++);
			MemoryStream stream1 = new MemoryStream();
			BinaryWriter writer1 = new BinaryWriter(stream1, new System.Text.UTF8Encoding(false, true));
			writer1.Write(Version);
			writer1.Write(this.m_MEASUREMENT_TYPE_ID);
			writer1.Write(this.m_UOM_TYPE_ID);
			// Fixed point with up to 16 decimals and a "." separator: 12.50m becomes "12.5", 7m
			// becomes "7", and more decimals are rounded to 16. The value is written even when the
			// marker is true, so the default goes out as "-79228162514264337593543950335".
			writer1.Write(this.m_VALUE.ToString("0.################", NumberFormatInfo.InvariantInfo));
			writer1.Write(this.m_VALUEIsNull);
			writer1.Flush();
			byte[] dataArray1 = stream1.ToArray();
			int length = dataArray1.Length;
			// The inner length lets DeserializeValues slice exactly this member block before
			// reading fields.
			memberWriter.Write(length);
			memberWriter.Write(dataArray1, 0, dataArray1.Length);
			memberWriter.Flush();
			byte[] dataArray = memStream.ToArray();
			info.Write(dataArray.Length);
			info.Write(dataArray, 0, dataArray.Length);
					}
		#endregion

		#region implementation of ToString

		public override string ToString()
		{
			string result = base.ToString() + "\n";
			result += "version = " + this.Version + "\n";
			result +=  "m_MEASUREMENT_TYPE_ID = " +  m_MEASUREMENT_TYPE_ID  + "\n";
			result +=  "m_UOM_TYPE_ID = " +  m_UOM_TYPE_ID  + "\n";
			// Uses the current culture, unlike the serialized form, and leaves out the null
			// marker.
			result +=  "m_VALUE = " +  m_VALUE  + "\n";
			return result;
		}
		#endregion

		#region implementation of Validate

		public override void Validate()
		{
		}
		#endregion
	}
}
