using System;
using System.Data;
using System.IO;
using System.Text;

using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	/// <summary>
	/// Domain object for class GetTripsByConveyanceIDNumberAndDateParams.
	/// </summary>
	[Serializable()]
	public class GetTripsByConveyanceIDNumberAndDateParams : DomainObject, System.Runtime.Serialization.ISerializable , IBinarySerializable
	{

		/// <summary>
		/// Int32.MinValue in this field stands for "not set"; every constructor and
		/// DeserializeValues reset it to that before reading.
		/// </summary>
		int m_BUSINESS_UNIT_ID;
		/// <summary>
		/// A null conveyance id is kept as null across a round trip by a boolean flag written ahead
		/// of the string.
		/// </summary>
		string m_CONVEYANCE_ID_NUMBER;
		DateTime m_ROUTE_START_DATE_1;
		DateTime m_ROUTE_START_DATE_2;
		int m_LCID;
#region Initialize properites
		public GetTripsByConveyanceIDNumberAndDateParams()
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_CONVEYANCE_ID_NUMBER = null;
			m_ROUTE_START_DATE_1 = DateTime.MinValue;
			m_ROUTE_START_DATE_2 = DateTime.MinValue;
			// 1033 is the default LCID, used until a caller or the stream supplies another.
			m_LCID = 1033;

		}
#endregion
#region De-serializer
		/// <summary>
		/// Payload layout: Int32 length, then that many bytes holding a UInt32 reference index
		/// followed by the length-prefixed value block.
		/// </summary>
		public GetTripsByConveyanceIDNumberAndDateParams(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_CONVEYANCE_ID_NUMBER = null;
			m_ROUTE_START_DATE_1 = DateTime.MinValue;
			m_ROUTE_START_DATE_2 = DateTime.MinValue;
			m_LCID = 1033;

			// get the data from the serialization information
			byte[] data = (byte[]) info.GetValue("data",typeof(byte[]));

			// and create a new memory stream and binary reader for this
			MemoryStream ms = new MemoryStream(data);
			// The UTF8Encoding(false, true) here matches the writers; with throwOnInvalidBytes
			// true, malformed UTF-8 in the conveyance id throws on read.
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));

			// the object is going to be a given length, so read that
			int objectLength = reader.ReadInt32();
			// read an object of the length into a new memory stream
			ms = new MemoryStream(reader.ReadBytes(objectLength));

			// create a new binary reader and read the reference index for the object
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));
			uint objectReferenceIndex = reader.ReadUInt32();

			// create a de-serialization context and call the deserializevalues method.
			DomainObjectSerializationContext SerializationContext = new DomainObjectSerializationContext();
			// The object is registered under its index before its values are read, so any
			// reference back to it inside the stream resolves to this instance.
			SerializationContext.AddObject(objectReferenceIndex, this);
			this.DeserializeValues(reader, SerializationContext);
		}
#endregion
#region class properties
		public int BUSINESS_UNIT_ID
		{
			get
			{
				return m_BUSINESS_UNIT_ID;
			}
			set
			{
				m_BUSINESS_UNIT_ID = value;
			}
		}
		public string CONVEYANCE_ID_NUMBER
		{
			get
			{
				return m_CONVEYANCE_ID_NUMBER;
			}
			set
			{
				m_CONVEYANCE_ID_NUMBER = value;
			}
		}
		public DateTime ROUTE_START_DATE_1
		{
			get
			{
				return m_ROUTE_START_DATE_1;
			}
			set
			{
				m_ROUTE_START_DATE_1 = value;
			}
		}
		public DateTime ROUTE_START_DATE_2
		{
			get
			{
				return m_ROUTE_START_DATE_2;
			}
			set
			{
				m_ROUTE_START_DATE_2 = value;
			}
		}
		public int LCID
		{
			get
			{
				return m_LCID;
			}
			set
			{
				m_LCID = value;
			}
		}
#endregion
#region class properties overrrides
		public override string TypeName
		{
			get { return "GetTripsByConveyanceIDNumberAndDateParams"; }
		}

		public override string Version
		{
			get { return "2.0.0.0"; }
		}
#endregion
#region Manual Serialization support methods
		/// <summary>
		/// Fills this existing instance from the stream using a fresh context, so reference indexes
		/// from earlier reads are not shared.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{

			// the object is going to be a given length, so read that
			int objectLength = info.ReadInt32();
			// read an object of the length into a new memory stream
			MemoryStream ms = new MemoryStream(info.ReadBytes(objectLength));

			// create a new binary reader and read the reference index for the object
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));
			uint objectReferenceIndex = reader.ReadUInt32();

			// create a de-serialization context and call the deserializevalues method.
			DomainObjectSerializationContext SerializationContext = new DomainObjectSerializationContext();
			SerializationContext.AddObject(objectReferenceIndex, this);
			this.DeserializeValues(reader, SerializationContext);


		}
		/// <summary>
		/// Returns the instance already registered under the read index when there is one;
		/// otherwise it builds and registers a new one.
		/// </summary>
		public static GetTripsByConveyanceIDNumberAndDateParams Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// the object is going to be a given length, so read that
			int objectLength = info.ReadInt32();
			// read an object of the length into a new memory stream
			MemoryStream ms = new MemoryStream(info.ReadBytes(objectLength));

			// create a new binary reader and read the reference index for the object
			info = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));
			uint objectReferenceIndex = info.ReadUInt32();

			// check if this object has already been de-serialized.
			object result = serializationContext.GetObjectById(objectReferenceIndex);
			if ( result != null )
			{
				return (GetTripsByConveyanceIDNumberAndDateParams) result;
			}

			// if we get here then the object has not been found to exist in the
			// serialization contex, so need to create a new one.

			GetTripsByConveyanceIDNumberAndDateParams objToReturn = new GetTripsByConveyanceIDNumberAndDateParams();

			// add this to the index
			serializationContext.AddObject(objectReferenceIndex, objToReturn);

			// deserialize it
			objToReturn.DeserializeValues(info, serializationContext);

			return objToReturn;
		}
		/// <summary>
		/// Field order must match Serialize exactly: version, Int32 unit id, null flag, optional
		/// string, two Int64 ticks, Int32 LCID.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_CONVEYANCE_ID_NUMBER = null;
			m_ROUTE_START_DATE_1 = DateTime.MinValue;
			m_ROUTE_START_DATE_2 = DateTime.MinValue;
			m_LCID = 1033;

			// the object is going to be a given length, so read that
			int objectLength = reader.ReadInt32();
			// read an object of the length into a new memory stream
			MemoryStream ms = new MemoryStream(reader.ReadBytes(objectLength));

			// create a new binary reader
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));
			// The version string is read to step past it; nothing is checked against it.
			string TheVersion = reader.ReadString();

			bool nullflag = false;

			m_BUSINESS_UNIT_ID = reader.ReadInt32();
			// A true flag means no string follows. Reading a string anyway would shift every later
			// field.
			nullflag = reader.ReadBoolean(); // Read Null value indicator
			m_CONVEYANCE_ID_NUMBER = nullflag ? null : reader.ReadString();
			// Dates go over the wire as raw ticks, so Kind always reads back as Unspecified.
			m_ROUTE_START_DATE_1 = new DateTime(reader.ReadInt64());
			m_ROUTE_START_DATE_2 = new DateTime(reader.ReadInt64());
			m_LCID = reader.ReadInt32();

		}
#endregion
#region Serialization methods

		#region MS Serialization support methdos
		/// <summary>
		/// Method called by the Serialization framework to get the object data for this instance.
		/// </summary>
		/// <param name="info">The SerializationInfo instance to populate with data = null.</param>
		/// <param name="context">The place holder for the destination of this serialized stream = null.</param>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// create a new memory stream
			MemoryStream ms = new MemoryStream();
			//declare a new binary writer - as this over-ride has the possibility to cross
			//platforms, we pass it UTF-8
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding (false, true));

			// and serialize this object to the memory stream
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			// and add the memory stream to the serialization information
			info.AddValue ("data", ms.ToArray(), typeof (byte[]) );
		}

		#endregion
		#region manual Serialization support methods

		/// <summary>
		/// Method overload to call Serialize with the streaming context default = no cross object references are being called.
		/// </summary>
		/// <param name="info">The BinaryWriter instance to populate with data = null.</param>
		public void Serialize(BinaryWriter info)
		{
			// create a new memory stream
			MemoryStream ms = new MemoryStream();
			//declare a new binary writer - as this over-ride has the possibility to cross
			//platforms, we pass it UTF-8
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding (false, true));

			// and serialize this object to the memory stream
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			// and serialize this object to the serialization information writer
			info.Write (ms.ToArray());
		}

		/// <summary>
		/// Method called manually to populate a BinaryWriter with the data needed to serialize the GetTripsByConveyanceIDNumberAndDateParams.
		/// </summary>
		/// <param name="info">The BinaryWriter instance to populate with data = null.</param>
		/// <param name="serializationContext">The context that tracks objects already serialized.</param>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// create a new memory stream to hold the values

			uint? objectReferenceId = serializationContext.GetObjectId(this);

			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding (false, true));

			// if the object is being referenced
			if ( objectReferenceId.HasValue)
			{
				// Reference-only record: the reader must find this index already in its context.
				writer.Write(objectReferenceId.Value);

				// serialize the stream
				writer.Flush();
				byte[] array = ms.ToArray();
				info.Write(array.Length);
				info.Write(array, 0, array.Length);
			}
			else
			{
				// add this to the object index
				serializationContext.AddObject(serializationContext.ObjectIndex, this);

				// write the object reference number
				writer.Write(serializationContext.ObjectIndex++);

				// write the object values into a new stream
				MemoryStream tempMs = new MemoryStream();
				BinaryWriter tempWriter = new BinaryWriter(tempMs, new System.Text.UTF8Encoding (false, true));


				tempWriter.Write(Version);
				tempWriter.Write(m_BUSINESS_UNIT_ID);
				// The flag is true when the id is null. An empty string is not null, so it is
				// written as a zero-length string and reads back as empty, not null.
				tempWriter.Write( m_CONVEYANCE_ID_NUMBER == null );
				if ( m_CONVEYANCE_ID_NUMBER != null)
				{
					tempWriter.Write( m_CONVEYANCE_ID_NUMBER );
				}

				tempWriter.Write(m_ROUTE_START_DATE_1.Ticks);
				tempWriter.Write(m_ROUTE_START_DATE_2.Ticks);
				tempWriter.Write(m_LCID);

				tempWriter.Flush();

				byte[] tempArray = tempMs.ToArray();
				int length = tempArray.Length;


				// Example with id "AB": version 8 + Int32 4 + flag 1 + string 3 + ticks 16 + LCID
				// 4 = 36 bytes; a null id gives 33.
				writer.Write(length);
				writer.Write(tempArray, 0, tempArray.Length);


				// serialize the stream
				writer.Flush();

				// write the results to the serialization information.
				byte[] array = ms.ToArray();
				info.Write(array.Length);
				info.Write(array, 0, array.Length);

			}
		}
#endregion
#endregion

		public override String ToString()
		{
			string s = "";
			s = base.ToString() + "\n";
			s = s + "version = " + Version + "\n";
			s = s + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			s = s + "m_CONVEYANCE_ID_NUMBER = " + m_CONVEYANCE_ID_NUMBER + "\n";
			s = s + "m_ROUTE_START_DATE_1 = " + m_ROUTE_START_DATE_1 + "\n";
			s = s + "m_ROUTE_START_DATE_2 = " + m_ROUTE_START_DATE_2 + "\n";
			s = s + "m_LCID = " + m_LCID + "\n";
			return s;
		}

		public override void Validate()
		{

		}
	}
}
