/*
 * Holds two decimals, a DateTime, three doubles each with a null flag, two nullable strings and an
 * int, and converts them to and from a length-prefixed binary record. Serialize(writer, context)
 * writes one of two forms: a back-reference holding only an object id, or a full record. The full
 * record is an int length, then a uint object id, an int inner length and an inner block that
 * starts with the Version string. The SerializationInfo constructor and both Deserialize methods
 * read the outer length and id, register the object in a DomainObjectSerializationContext, and
 * hand the rest to DeserializeValues. Decimals are stored as invariant-culture strings, the
 * DateTime as ticks, and each string after a bool that is true when it is null.
 */
using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using System.Runtime.Serialization;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Web;
using System.Text;
using System.Globalization;
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	/// <summary>
	/// Summary description for ProcessPositionByDeviceCodeAndVendorIdParams.
	/// </summary>
	[Serializable()]	
	public class ProcessPositionByDeviceCodeAndVendorIdParams : DomainObject, ISerializable, IBinarySerializable
	{	
		/// <summary>
		/// decimal.MinValue marks a coordinate unset; it survives a round trip, since the format in
		/// Serialize writes all its integer digits and Decimal.Parse reads them back.
		/// </summary>
		private decimal m_LATITUDE;

		private decimal m_LONGITUDE;

		/// <summary>
		/// Stored only as ticks, so DateTimeKind is not kept: a value read back has Kind
		/// Unspecified.
		/// </summary>
		private DateTime m_LOCALIZED_DATETIME;

		/// <summary>
		/// Each double is written and read together with its IsNull flag, so the flag alone says
		/// whether the value is present; while the flag is true the number is double.MinValue
		/// unless it was set directly.
		/// </summary>
		private double m_ALTITUDE;
		private bool m_ALTITUDEIsNull = false;

		private double m_DIRECTION;
		private bool m_DIRECTIONIsNull = false;

		private double m_SPEED;
		private bool m_SPEEDIsNull = false;

		/// <summary>
		/// Both strings use null for absent, with no separate field; in the record a leading bool
		/// marks the null.
		/// </summary>
		private string m_DEVICE_CODE;

		private int m_VENDOR_ID;

		private string m_AUTHOR;
	
		#region constructors

		public ProcessPositionByDeviceCodeAndVendorIdParams() 
		{
			m_LATITUDE = decimal.MinValue;

			m_LONGITUDE = decimal.MinValue;

			m_LOCALIZED_DATETIME = DateTime.MinValue;

			m_ALTITUDE = double.MinValue;
			m_ALTITUDEIsNull = true;

			m_DIRECTION = double.MinValue;
			m_DIRECTIONIsNull = true;

			m_SPEED = double.MinValue;
			m_SPEEDIsNull = true;

			m_DEVICE_CODE = null;

			m_VENDOR_ID = int.MinValue;

			m_AUTHOR = null;

		}


		public ProcessPositionByDeviceCodeAndVendorIdParams(SerializationInfo info, StreamingContext context)
		{
			m_LATITUDE = decimal.MinValue;

			m_LONGITUDE = decimal.MinValue;

			m_LOCALIZED_DATETIME = DateTime.MinValue;

			m_ALTITUDE = double.MinValue;
			m_ALTITUDEIsNull = true;

			m_DIRECTION = double.MinValue;
			m_DIRECTIONIsNull = true;

			m_SPEED = double.MinValue;
			m_SPEEDIsNull = true;

			m_DEVICE_CODE = null;

			m_VENDOR_ID = int.MinValue;

			m_AUTHOR = null;


			// The "data" array begins with the outer int length from Serialize, and the uint
			// object id opens the block it measures.
			byte[] buffer = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream outerInputStream = new MemoryStream(buffer);
			BinaryReader outerReader = new BinaryReader(outerInputStream,new UTF8Encoding(false, true));
			int innerLength = outerReader.ReadInt32();
			MemoryStream innerInputStream = new MemoryStream(outerReader.ReadBytes(innerLength));
			BinaryReader reader = new BinaryReader(innerInputStream,new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Registering before reading values lets any lookup of this id during
			// DeserializeValues return this instance.
			serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader,serializationContext);
		}
		
		#endregion

		#region public properties

		public decimal LATITUDE
		{
			get { return m_LATITUDE; }
			set { m_LATITUDE = value; }
		}

		public decimal LONGITUDE
		{
			get { return m_LONGITUDE; }
			set { m_LONGITUDE = value; }
		}

		public DateTime LOCALIZED_DATETIME
		{
			get { return m_LOCALIZED_DATETIME; }
			set { m_LOCALIZED_DATETIME = value; }
		}

		public double ALTITUDE
		{
			get { return m_ALTITUDE; }
			set 
			{ 
				// Setting a value clears its flag; setting the IsNull property to true later keeps
				// the old number.
				m_ALTITUDE = value;
				m_ALTITUDEIsNull = false;
			}
		}

		public bool ALTITUDEIsNull
		{
			get { return m_ALTITUDEIsNull; }
			set { m_ALTITUDEIsNull = value; }
		}		

		public double DIRECTION
		{
			get { return m_DIRECTION; }
			set 
			{ 
				m_DIRECTION = value;
				m_DIRECTIONIsNull = false;
			}
		}

		public bool DIRECTIONIsNull
		{
			get { return m_DIRECTIONIsNull; }
			set { m_DIRECTIONIsNull = value; }
		}		

		public double SPEED
		{
			get { return m_SPEED; }
			set 
			{ 
				m_SPEED = value;
				m_SPEEDIsNull = false;
			}
		}

		public bool SPEEDIsNull
		{
			get { return m_SPEEDIsNull; }
			set { m_SPEEDIsNull = value; }
		}		

		public string DEVICE_CODE
		{
			get { return m_DEVICE_CODE; }
			set { m_DEVICE_CODE = value; }
		}

		public int VENDOR_ID
		{
			get { return m_VENDOR_ID; }
			set { m_VENDOR_ID = value; }
		}

		public string AUTHOR
		{
			get { return m_AUTHOR; }
			set { m_AUTHOR = value; }
		}

		#endregion

		public override string TypeName
		{
			get { return "ProcessPositionByDeviceCodeAndVendorIdParams";}
		}

		public override string Version
		{
			get { return "2.0.0.0";}
		}

		#region IBinarySerializable Members
		
		public void Deserialize(BinaryReader info)
		{
			// Reads exactly the record length, so the stream ends at the next record; a new
			// context keeps ids separate from any other call.
			int innerLength = info.ReadInt32();
			MemoryStream innerInputStream = new MemoryStream(info.ReadBytes(innerLength));
			BinaryReader reader = new BinaryReader(innerInputStream,new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader,serializationContext);
		}

		public static ProcessPositionByDeviceCodeAndVendorIdParams Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int innerLength = info.ReadInt32();
			MemoryStream innerInputStream = new MemoryStream(info.ReadBytes(innerLength));
			info = new BinaryReader(innerInputStream,new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			// A known id means a back-reference with no values after it, so the registered object
			// is returned as it is; an entry of another type makes the cast throw
			// InvalidCastException.
			object obj = serializationContext.GetObjectById(objectId);
			if(obj != null)
			{
				return (ProcessPositionByDeviceCodeAndVendorIdParams)obj;
			}
			else
			{
				ProcessPositionByDeviceCodeAndVendorIdParams newObject = 
					new ProcessPositionByDeviceCodeAndVendorIdParams();
				// Registered before its values are read, so later records with the same id resolve
				// to it.
				serializationContext.AddObject(objectId, newObject);
				newObject.DeserializeValues(info,serializationContext);
				return newObject;
			}
		}

		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			
			// Resets all fields first, so nothing from an earlier state survives a failed or
			// partial read.
			m_LATITUDE = decimal.MinValue;

			m_LONGITUDE = decimal.MinValue;

			m_LOCALIZED_DATETIME = DateTime.MinValue;

			m_ALTITUDE = double.MinValue;
			m_ALTITUDEIsNull = true;

			m_DIRECTION = double.MinValue;
			m_DIRECTIONIsNull = true;

			m_SPEED = double.MinValue;
			m_SPEEDIsNull = true;

			m_DEVICE_CODE = null;

			m_VENDOR_ID = int.MinValue;

			m_AUTHOR = null;


			int innerLength = reader.ReadInt32();
			MemoryStream innerInputStream = new MemoryStream(reader.ReadBytes(innerLength));
			BinaryReader innerReader = new BinaryReader(innerInputStream,new UTF8Encoding(false, true));
			string dataStructVersion = innerReader.ReadString();
			bool valueIsNull;
			if(dataStructVersion == "1.0.0.0")
			{
				
				// Parsed with invariant format to match the ToString in Serialize; a string that
				// is not a number throws FormatException.
				m_LATITUDE = Decimal.Parse(innerReader.ReadString(), NumberFormatInfo.InvariantInfo);


				m_LONGITUDE = Decimal.Parse(innerReader.ReadString(), NumberFormatInfo.InvariantInfo);


				// Rebuilt from ticks alone; ticks outside the DateTime range make the constructor
				// throw ArgumentOutOfRangeException.
				m_LOCALIZED_DATETIME = new DateTime(innerReader.ReadInt64());


				m_ALTITUDE = innerReader.ReadDouble();
				m_ALTITUDEIsNull = innerReader.ReadBoolean();

				m_DIRECTION = innerReader.ReadDouble();
				m_DIRECTIONIsNull = innerReader.ReadBoolean();

				m_SPEED = innerReader.ReadDouble();
				m_SPEEDIsNull = innerReader.ReadBoolean();

				// The bool is true when the string was null; a length-prefixed string follows only
				// when it is false.
				valueIsNull = innerReader.ReadBoolean();
				m_DEVICE_CODE = valueIsNull ? null : innerReader.ReadString();


				m_VENDOR_ID = innerReader.ReadInt32();

				valueIsNull = innerReader.ReadBoolean();
				m_AUTHOR = valueIsNull ? null : innerReader.ReadString();

				innerReader = reader;
				return;
			}

			
			m_LATITUDE = Decimal.Parse(innerReader.ReadString(), NumberFormatInfo.InvariantInfo);


			m_LONGITUDE = Decimal.Parse(innerReader.ReadString(), NumberFormatInfo.InvariantInfo);


			m_LOCALIZED_DATETIME = new DateTime(innerReader.ReadInt64());


			m_ALTITUDE = innerReader.ReadDouble();
			m_ALTITUDEIsNull = innerReader.ReadBoolean();

			m_DIRECTION = innerReader.ReadDouble();
			m_DIRECTIONIsNull = innerReader.ReadBoolean();

			m_SPEED = innerReader.ReadDouble();
			m_SPEEDIsNull = innerReader.ReadBoolean();

			valueIsNull = innerReader.ReadBoolean();
			m_DEVICE_CODE = valueIsNull ? null : innerReader.ReadString();


			m_VENDOR_ID = innerReader.ReadInt32();

			valueIsNull = innerReader.ReadBoolean();
			m_AUTHOR = valueIsNull ? null : innerReader.ReadString();

			innerReader = reader;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)	
		{
			// The buffer gets the whole record, outer length included, and it is stored as one
			// "data" byte array for the SerializationInfo constructor.
			MemoryStream outputStream = new MemoryStream();    
			BinaryWriter writer = new BinaryWriter(outputStream,new UTF8Encoding(false, true));

			
			this.Serialize(writer,new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data",outputStream.ToArray(),typeof(byte[]));
		}

		public void Serialize(BinaryWriter info)
		{    
			MemoryStream outputStream = new MemoryStream();    
			BinaryWriter writer = new BinaryWriter(outputStream,new UTF8Encoding(false, true));
			
			this.Serialize(writer,new DomainObjectSerializationContext());
			writer.Flush();
			// Write(byte[]) adds no length prefix, so the output is the record exactly as built,
			// readable by Deserialize(BinaryReader).
			info.Write(outputStream.ToArray());
		}

		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{    
			// A known object gets an 8-byte back-reference: int 4, then its id. A new object gets
			// the full record, with its inner block holding each field once in the order
			// DeserializeValues reads them.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream outputStream = new MemoryStream();    
			BinaryWriter writer = new BinaryWriter(outputStream,new UTF8Encoding(false, true));
			byte[] buffer;

			if (objectId.HasValue)
			{
				writer.Write(objectId.Value);
				writer.Flush();

				buffer = outputStream.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer,0,buffer.Length);
			}
			else
			{
				// Registers this under the current ObjectIndex, writes that index, then increments
				// it for the next new object.
				serializationContext.AddObject(serializationContext.ObjectIndex,this);
				writer.Write(serializationContext.ObjectIndex++);

				MemoryStream innerOutputStream = new MemoryStream();    
				BinaryWriter innerWriter = new BinaryWriter(innerOutputStream,new UTF8Encoding(false, true));

				
				innerWriter.Write(this.Version);
				
				// "0.################" gives at least one integer digit and at most 16 fractional
				// digits, with trailing zeros dropped: 12.50m becomes "12.5", and
				// 0.12345678901234567m rounds to "0.1234567890123457".
				innerWriter.Write(m_LATITUDE.ToString("0.################", NumberFormatInfo.InvariantInfo));
				
				innerWriter.Write(m_LONGITUDE.ToString("0.################", NumberFormatInfo.InvariantInfo));
				
				// Only Ticks are written, so the Kind of the DateTime is lost.
				innerWriter.Write(m_LOCALIZED_DATETIME.Ticks);
				
				innerWriter.Write(m_ALTITUDE);
				innerWriter.Write(m_ALTITUDEIsNull);
				
				innerWriter.Write(m_DIRECTION);
				innerWriter.Write(m_DIRECTIONIsNull);
				
				innerWriter.Write(m_SPEED);
				innerWriter.Write(m_SPEEDIsNull);
				
				// true means null; the string follows only when false, matching the flag check in
				// DeserializeValues.
				innerWriter.Write(m_DEVICE_CODE == null);
				if(m_DEVICE_CODE != null)
				{
					innerWriter.Write(m_DEVICE_CODE);
				}
				
				innerWriter.Write(m_VENDOR_ID);
				
				innerWriter.Write(m_AUTHOR == null);
				if(m_AUTHOR != null)
				{
					innerWriter.Write(m_AUTHOR);
				}

				innerWriter.Flush();

				// The inner block is length-prefixed, so a reader can take the whole block without
				// knowing the layout of its version.
				byte[] buffer2 = innerOutputStream.ToArray();
				int length = buffer2.Length;
				writer.Write(length);
				writer.Write(buffer2,0,buffer2.Length);
				writer.Flush();

				buffer = outputStream.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer,0,buffer.Length);
			}
		}

		#endregion

		public override string ToString() 
		{
			// Null strings print as empty text and the IsNull flags are not shown; values use the
			// current culture, unlike the invariant format in Serialize.
			string s = base.ToString() + "\n";
			s = s + "version = " + this.Version + "\n";
			s = s + "m_LATITUDE = " + m_LATITUDE + "\n";
			s = s + "m_LONGITUDE = " + m_LONGITUDE + "\n";
			s = s + "m_LOCALIZED_DATETIME = " + m_LOCALIZED_DATETIME + "\n";
			s = s + "m_ALTITUDE = " + m_ALTITUDE + "\n";
			s = s + "m_DIRECTION = " + m_DIRECTION + "\n";
			s = s + "m_SPEED = " + m_SPEED + "\n";
			s = s + "m_DEVICE_CODE = " + m_DEVICE_CODE + "\n";
			s = s + "m_VENDOR_ID = " + m_VENDOR_ID + "\n";
			s = s + "m_AUTHOR = " + m_AUTHOR + "\n";
			
			return s;
		}

		public override void Validate()
		{
		}
	}
}
