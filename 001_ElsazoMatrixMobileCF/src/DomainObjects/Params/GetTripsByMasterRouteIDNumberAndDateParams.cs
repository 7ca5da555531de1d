/*
 * Holds BUSINESS_UNIT_ID, MASTER_ROUTE_ID_NUMBER, two route start dates and LCID, and writes them
 * as one length-prefixed binary frame. Serialize puts the version and every field, in a fixed
 * order, into a bounded block inside a frame that starts with an object id. DeserializeValues
 * reads them back in that same order, so the two field lists must change together. A
 * DomainObjectSerializationContext shared across calls turns a repeated object into an id-only
 * frame. GetObjectData and the SerializationInfo constructor carry the same frame as one "data"
 * byte array.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;
namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
    [Serializable]
    public class GetTripsByMasterRouteIDNumberAndDateParams : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
				#region Member variables
				/// <summary>
				/// int.MinValue marks an unset id. It is written and read like any other int, not
				/// as a null marker.
				/// </summary>
				private int m_BUSINESS_UNIT_ID;
				private string m_MASTER_ROUTE_ID_NUMBER;
				/// <summary>
				/// Both dates travel as raw ticks only, so DateTimeKind is not kept. Values read
				/// back have Kind Unspecified.
				/// </summary>
				private DateTime m_ROUTE_START_DATE_1;
				private DateTime m_ROUTE_START_DATE_2;
				/// <summary>
				/// Defaults to 1033 in both constructors and again before each read.
				/// </summary>
				private int m_LCID;
				#endregion

        #region Constructors
        public GetTripsByMasterRouteIDNumberAndDateParams() : base()
        {
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_MASTER_ROUTE_ID_NUMBER = null;
			m_ROUTE_START_DATE_1 = DateTime.MinValue;
			m_ROUTE_START_DATE_2 = DateTime.MinValue;
			m_LCID = 1033;
		}

				#region Serialization Support
		/// <summary>
		/// Resets the defaults, then reads the frame GetObjectData stored under "data". The fields
		/// are filled with a fresh context whose only entry is this object under the frame's id.
		/// </summary>
		public GetTripsByMasterRouteIDNumberAndDateParams(SerializationInfo info, StreamingContext context) : base()
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_MASTER_ROUTE_ID_NUMBER = null;
			m_ROUTE_START_DATE_1 = DateTime.MinValue;
			m_ROUTE_START_DATE_2 = DateTime.MinValue;
			m_LCID = 1033;
			byte[] data = (byte[])info.GetValue("data",typeof(byte[]));
			MemoryStream outerStream = new MemoryStream(data);
			BinaryReader outerReader = new BinaryReader(outerStream, new UTF8Encoding(false,true));
			int size = outerReader.ReadInt32();
			// Restrict the reader to the size in the header
			outerStream = new MemoryStream(outerReader.ReadBytes(size));
			outerReader = new BinaryReader(outerStream, new UTF8Encoding(false,true));
			uint id = outerReader.ReadUInt32();
			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
			context2.AddObject(id, this);
			this.DeserializeValues(outerReader, context2);
		}

				#endregion
				#endregion

        #region Properties
		public int BUSINESS_UNIT_ID
		{
			get {return m_BUSINESS_UNIT_ID;}
			set {m_BUSINESS_UNIT_ID = value;}
		}
		public string MASTER_ROUTE_ID_NUMBER
		{
			get {return m_MASTER_ROUTE_ID_NUMBER;}
			set {m_MASTER_ROUTE_ID_NUMBER = value;}
		}
		public DateTime ROUTE_START_DATE_1
		{
			get {return m_ROUTE_START_DATE_1;}
			set {m_ROUTE_START_DATE_1 = value;}
		}
		public DateTime ROUTE_START_DATE_2
		{
			get {return m_ROUTE_START_DATE_2;}
			set {m_ROUTE_START_DATE_2 = value;}
		}
		public int LCID
		{
			get {return m_LCID;}
			set {m_LCID = value;}
		}

        public override string TypeName { get {return "GetTripsByMasterRouteIDNumberAndDateParams";} }
        public override string Version { get {return "1.0.0.0";} }

        #endregion

        #region Serialization Methods
        /// <summary>
        /// Fills this existing instance from a frame written by the one-argument Serialize, so the
        /// context holds only this object.
        /// </summary>
        public void Deserialize( BinaryReader info )
        {
            int size = info.ReadInt32();
            MemoryStream outerStream = new MemoryStream( info.ReadBytes(size) );
            BinaryReader outerReader = new BinaryReader(outerStream, new UTF8Encoding(false, true));
            uint id = outerReader.ReadUInt32();
            DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
            context2.AddObject( id, this );
            DeserializeValues( outerReader, context2 );
        }
        /// <summary>
        /// Consumes exactly one length-prefixed frame from the shared reader. If the id inside is
        /// already known, it returns that instance without reading a body.
        /// </summary>
        public static GetTripsByMasterRouteIDNumberAndDateParams Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
        {
            int size = info.ReadInt32();
            MemoryStream outerStream = new MemoryStream( info.ReadBytes(size) );
            info = new BinaryReader(outerStream, new UTF8Encoding(false, true));
            uint dataBufferId = info.ReadUInt32();
            Object returnObject = serializationContext.GetObjectById( dataBufferId );
            // A known id means the writer emitted an id-only reference frame, so there are no
            // field bytes to read.
            if( returnObject != null ) return (GetTripsByMasterRouteIDNumberAndDateParams)returnObject;
            GetTripsByMasterRouteIDNumberAndDateParams target = new GetTripsByMasterRouteIDNumberAndDateParams();
            // The object is added before its values are read, so any later reference to the same
            // id resolves to this instance.
            serializationContext.AddObject( dataBufferId, target );
            target.DeserializeValues( info, serializationContext );
            return target;
        }
				
        /// <summary>
        /// Every field is reset first, so nothing stale survives from an earlier read. The block is
        /// then read in exactly the order Serialize writes it.
        /// </summary>
        public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
        {
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_MASTER_ROUTE_ID_NUMBER = null;
			m_ROUTE_START_DATE_1 = DateTime.MinValue;
			m_ROUTE_START_DATE_2 = DateTime.MinValue;
			m_LCID = 1033;
				int size = reader.ReadInt32();
				// Only the declared block length is taken from the caller's reader. Fields are
				// decoded from this copy, and UTF8Encoding(false, true) throws on invalid string
				// bytes.
				MemoryStream outerStream = new MemoryStream( reader.ReadBytes(size) );
				BinaryReader outerReader = new BinaryReader(outerStream, new UTF8Encoding(false, true));

            // Read only to move past it; no field is read differently based on the version.
            String objectVersion = outerReader.ReadString();
			bool recordNull=false;


			m_BUSINESS_UNIT_ID = outerReader.ReadInt32();
			// A true flag means the string was null when written and no string bytes follow it.
			recordNull = outerReader.ReadBoolean();
			m_MASTER_ROUTE_ID_NUMBER = recordNull ? null : outerReader.ReadString();
			m_ROUTE_START_DATE_1 = new DateTime(outerReader.ReadInt64());
			m_ROUTE_START_DATE_2 = new DateTime(outerReader.ReadInt64());
			m_LCID = outerReader.ReadInt32();

			reader = outerReader;
        }

				#region CF SerializationSupport

		/// <summary>
		/// Serializes with a fresh context and stores the framed bytes under "data", the key the
		/// matching constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream data = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(data, new UTF8Encoding(false,true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data",data.ToArray(),typeof(byte[]));

		}
		#endregion


        /// <summary>
        /// BinaryWriter.Write(byte[]) writes raw bytes with no extra prefix, so the result equals a
        /// two-argument call with a new context.
        /// </summary>
        public void Serialize( BinaryWriter info)
        {
			MemoryStream ordinalStream = new MemoryStream();
			BinaryWriter ordinalWriter = new BinaryWriter(ordinalStream, new UTF8Encoding(false,true));
            this.Serialize( ordinalWriter, new DomainObjectSerializationContext() );
            ordinalWriter.Flush();
            info.Write(ordinalStream.ToArray());
        }

        /// <summary>
        /// Example with a null route number: block = version 8 (1 length byte + 7 chars) + id 4 +
        /// flag 1 + two ticks 16 + LCID 4 = 33 bytes, and frame = id 4 + length 4 + 33 = 41. With
        /// "R12" the string adds 1 + 3 bytes, giving a block of 37, a frame of 45, and 49 bytes in
        /// info.
        /// </summary>
        public void Serialize( BinaryWriter info, DomainObjectSerializationContext serializationContext )
        {
            //If we already serialized this object, just place a ref marker in the buffer
            //Marker format is a uint
            uint? dataBufferId = serializationContext.GetObjectId( this );
			MemoryStream dataBufferRefStream = new MemoryStream();
			BinaryWriter dataBufferRefWriter = new BinaryWriter(dataBufferRefStream, new UTF8Encoding(false,true));
            if( dataBufferId != null )
            {
                // Reference case: only the 4-byte id is framed, with length 4.
                dataBufferRefWriter.Write( dataBufferId.Value );
                dataBufferRefWriter.Flush();
				byte[] refByteArray = dataBufferRefStream.ToArray();
				info.Write(refByteArray.Length);
				info.Write(refByteArray, 0, refByteArray.Length);
            }
            else
            {
				//Store a reference to the object in the serialization context.
                serializationContext.AddObject( serializationContext.ObjectIndex, this );
                //Store a reference in the buffer as well
				dataBufferRefWriter.Write(serializationContext.ObjectIndex++);

				MemoryStream dataBufferStream = new MemoryStream();
				BinaryWriter dataBufferWriter = new BinaryWriter(dataBufferStream, new UTF8Encoding(false,true));

                dataBufferWriter.Write( this.Version );
				dataBufferWriter.Write(m_BUSINESS_UNIT_ID);
				// The flag written is "is null", so a string follows only when it is false. This
				// matches how DeserializeValues reads it.
				dataBufferWriter.Write(m_MASTER_ROUTE_ID_NUMBER == null);
				if(m_MASTER_ROUTE_ID_NUMBER != null) dataBufferWriter.Write(m_MASTER_ROUTE_ID_NUMBER);
				dataBufferWriter.Write(m_ROUTE_START_DATE_1.Ticks);
				dataBufferWriter.Write(m_ROUTE_START_DATE_2.Ticks);
				dataBufferWriter.Write(m_LCID);


                dataBufferWriter.Flush();
                byte[] outerArray = dataBufferStream.ToArray();
				//Signal where the object ends and write it to the stream.
				int dataBufferLength = outerArray.Length;
				// The block length lets a reader take exactly these bytes and leave the stream at
				// the next frame.
				dataBufferRefWriter.Write(dataBufferLength);
                dataBufferRefWriter.Write(outerArray, 0, outerArray.Length);
				dataBufferRefWriter.Flush();
				byte[] innerArray = dataBufferRefStream.ToArray();
				info.Write(innerArray.Length);
				info.Write(innerArray, 0, innerArray.Length);
            }
        }
        #endregion

        /// <summary>
        /// A null route number prints as empty text. Unset numbers print their int.MinValue or
        /// DateTime.MinValue defaults.
        /// </summary>
        public override string ToString()
        {
            string outString = base.ToString() + "\n";
            outString += "version = " + this.Version + "\n";
			outString += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			outString += "m_MASTER_ROUTE_ID_NUMBER = " + m_MASTER_ROUTE_ID_NUMBER + "\n";
			outString += "m_ROUTE_START_DATE_1 = " + m_ROUTE_START_DATE_1 + "\n";
			outString += "m_ROUTE_START_DATE_2 = " + m_ROUTE_START_DATE_2 + "\n";
			outString += "m_LCID = " + m_LCID + "\n";
            return outString;
        }
        /// <summary>
        /// Performs no checks, so every value passes, including the defaults.
        /// </summary>
        public override void Validate()
        {
        }
    }
}
