/*
 * Holds three required integer ids and an optional fourth id with its own null flag, and converts
 * them to and from a length-prefixed binary record. Serialize(writer, context) writes one of two
 * forms: a back-reference holding only an object id, or a full record. The full record is an int
 * length, then a uint object id, an int inner length and an inner block that starts with the
 * Version string and then holds the field values. The SerializationInfo constructor and both
 * Deserialize methods read the outer length and object id, register the object in a
 * DomainObjectSerializationContext, then pass the rest to DeserializeValues. DeserializeValues
 * picks a field layout by the version string it reads. GetObjectData and the SerializationInfo
 * constructor pass the record between them as one "data" byte array.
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
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	/// <summary>
	/// Summary description for GetPendingPersonnelTendersForDriverParams.
	/// </summary>
	[Serializable()]	
	[Obsolete("Profile Upgrade")]
	public class GetPendingPersonnelTendersForDriverParams : DomainObject, ISerializable, IBinarySerializable
	{	
		/// <summary>
		/// The three ids below have no null flag; int.MinValue, set by both constructors and by
		/// DeserializeValues, stands for unset.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;

		private int m_PERSONNEL_ID;

		private int m_PERSONNEL_TENDER_TYPE_ID;

		/// <summary>
		/// The trip id is written and read even when its flag is true, so the flag, not the number,
		/// says whether an id is present.
		/// </summary>
		private int m_TRIP_INSTANCE_ID;
		private bool m_TRIP_INSTANCE_IDIsNull = false;
	
		#region constructors

		public GetPendingPersonnelTendersForDriverParams() 
		{
			m_BUSINESS_UNIT_ID = int.MinValue;

			m_PERSONNEL_ID = int.MinValue;

			m_PERSONNEL_TENDER_TYPE_ID = int.MinValue;

			m_TRIP_INSTANCE_ID = int.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;

		}


		public GetPendingPersonnelTendersForDriverParams(SerializationInfo info, StreamingContext context)
		{
			m_BUSINESS_UNIT_ID = int.MinValue;

			m_PERSONNEL_ID = int.MinValue;

			m_PERSONNEL_TENDER_TYPE_ID = int.MinValue;

			m_TRIP_INSTANCE_ID = int.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;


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
			// Registering this under the id before reading values lets any lookup of that id
			// during DeserializeValues return this instance.
			serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader,serializationContext);
		}
		
		#endregion

		#region public properties

		public int BUSINESS_UNIT_ID
		{
			get { return m_BUSINESS_UNIT_ID; }
			set { m_BUSINESS_UNIT_ID = value; }
		}

		public int PERSONNEL_ID
		{
			get { return m_PERSONNEL_ID; }
			set { m_PERSONNEL_ID = value; }
		}

		public int PERSONNEL_TENDER_TYPE_ID
		{
			get { return m_PERSONNEL_TENDER_TYPE_ID; }
			set { m_PERSONNEL_TENDER_TYPE_ID = value; }
		}

		public int TRIP_INSTANCE_ID
		{
			get { return m_TRIP_INSTANCE_ID; }
			set 
			{ 
				// Setting the id clears the null flag; setting TRIP_INSTANCE_IDIsNull back to true
				// leaves the stored number unchanged.
				m_TRIP_INSTANCE_ID = value;
				m_TRIP_INSTANCE_IDIsNull = false;
			}
		}

		public bool TRIP_INSTANCE_IDIsNull
		{
			get { return m_TRIP_INSTANCE_IDIsNull; }
			set { m_TRIP_INSTANCE_IDIsNull = value; }
		}		

		#endregion

		public override string TypeName
		{
			get { return "GetPendingPersonnelTendersForDriverParams";}
		}

		public override string Version
		{
			get { return "1.1.0.0";}
		}

		#region IBinarySerializable Members
		
		public void Deserialize(BinaryReader info)
		{
			// Reads exactly the record length, so the stream is left at the next record; a new
			// context means ids here are not shared with any other call.
			int innerLength = info.ReadInt32();
			MemoryStream innerInputStream = new MemoryStream(info.ReadBytes(innerLength));
			BinaryReader reader = new BinaryReader(innerInputStream,new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader,serializationContext);
		}

		public static GetPendingPersonnelTendersForDriverParams Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int innerLength = info.ReadInt32();
			MemoryStream innerInputStream = new MemoryStream(info.ReadBytes(innerLength));
			info = new BinaryReader(innerInputStream,new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			// A known id means the record is a back-reference holding nothing but the id, so the
			// registered object is returned and no values are read; an entry of another type makes
			// the cast throw InvalidCastException.
			object obj = serializationContext.GetObjectById(objectId);
			if(obj != null)
			{
				return (GetPendingPersonnelTendersForDriverParams)obj;
			}
			else
			{
				GetPendingPersonnelTendersForDriverParams newObject = 
					new GetPendingPersonnelTendersForDriverParams();
				// Registered before its values are read, so the same id met later in the stream
				// maps to this object.
				serializationContext.AddObject(objectId, newObject);
				newObject.DeserializeValues(info,serializationContext);
				return newObject;
			}
		}

		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			
			// Resets every field first, so a layout that lacks a field leaves it unset instead of
			// keeping an earlier value.
			m_BUSINESS_UNIT_ID = int.MinValue;

			m_PERSONNEL_ID = int.MinValue;

			m_PERSONNEL_TENDER_TYPE_ID = int.MinValue;

			m_TRIP_INSTANCE_ID = int.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;


			int innerLength = reader.ReadInt32();
			MemoryStream innerInputStream = new MemoryStream(reader.ReadBytes(innerLength));
			BinaryReader innerReader = new BinaryReader(innerInputStream,new UTF8Encoding(false, true));
			string dataStructVersion = innerReader.ReadString();
			if(dataStructVersion == "1.0.0.0")
			{
				
				m_BUSINESS_UNIT_ID = innerReader.ReadInt32();
				

				m_PERSONNEL_ID = innerReader.ReadInt32();
				

				m_PERSONNEL_TENDER_TYPE_ID = innerReader.ReadInt32();

				innerReader = reader;
				return;
			}

			
			m_BUSINESS_UNIT_ID = innerReader.ReadInt32();
			

			m_PERSONNEL_ID = innerReader.ReadInt32();
			

			m_PERSONNEL_TENDER_TYPE_ID = innerReader.ReadInt32();

			// An int then a one-byte bool, in the order Serialize writes them.
			m_TRIP_INSTANCE_ID = innerReader.ReadInt32();
			m_TRIP_INSTANCE_IDIsNull = innerReader.ReadBoolean();

			innerReader = reader;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)	
		{
			// The buffer gets the whole record, outer length included, and it is stored as one
			// byte array that the SerializationInfo constructor reads back.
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
			// Write(byte[]) adds no length of its own, so the output is the record exactly as
			// Serialize(writer, context) built it, which Deserialize(BinaryReader) reads.
			info.Write(outputStream.ToArray());
		}

		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{    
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
				// it, so the next new object gets the next number.
				serializationContext.AddObject(serializationContext.ObjectIndex,this);
				writer.Write(serializationContext.ObjectIndex++);

				MemoryStream innerOutputStream = new MemoryStream();    
				BinaryWriter innerWriter = new BinaryWriter(innerOutputStream,new UTF8Encoding(false, true));

				
				innerWriter.Write(this.Version);
				
				innerWriter.Write(m_BUSINESS_UNIT_ID);
				
				innerWriter.Write(m_PERSONNEL_ID);
				
				innerWriter.Write(m_PERSONNEL_TENDER_TYPE_ID);
				
				innerWriter.Write(m_TRIP_INSTANCE_ID);
				innerWriter.Write(m_TRIP_INSTANCE_IDIsNull);

				innerWriter.Flush();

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
			// Lists the values but not the null flag, so an unset trip id shows as int.MinValue.
			string s = base.ToString() + "\n";
			s = s + "version = " + this.Version + "\n";
			s = s + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			s = s + "m_PERSONNEL_ID = " + m_PERSONNEL_ID + "\n";
			s = s + "m_PERSONNEL_TENDER_TYPE_ID = " + m_PERSONNEL_TENDER_TYPE_ID + "\n";
			s = s + "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			
			return s;
		}

		public override void Validate()
		{
		}
	}
}
