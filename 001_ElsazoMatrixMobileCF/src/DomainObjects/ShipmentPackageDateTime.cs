using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    [Serializable]
    public class ShipmentPackageDateTime : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
				#region Member variables
				/// <summary>
				/// The three ids default to int.MinValue to mark them as unset. They are serialized
				/// as plain ints.
				/// </summary>
				private int m_EM_SHIPMENT_PACKAGE_DATETIME_ID;
				private int m_EM_SHIPMENT_PACKAGE_ID;
				private int m_DATETIME_TYPE_ID;
				private string m_DATETIME_TYPE_DESCRIPTION;
				/// <summary>
				/// Tracks whether the description is null. The description setter keeps it in step,
				/// but the public IsNull setter can change it alone, and both values are written
				/// and read separately.
				/// </summary>
				private bool m_DATETIME_TYPE_DESCRIPTIONIsNull;
				/// <summary>
				/// Both DateTimes are stored as ticks only, so their DateTimeKind is lost and
				/// values read back have Kind Unspecified.
				/// </summary>
				private DateTime m_DATETIME_VALUE;
				private DateTime m_REVISION_DATETIME;
				#endregion

        #region Constructors
        public ShipmentPackageDateTime() : base()
        {
			m_EM_SHIPMENT_PACKAGE_DATETIME_ID = int.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = int.MinValue;
			m_DATETIME_TYPE_ID = int.MinValue;
			m_DATETIME_TYPE_DESCRIPTION = null;
			m_DATETIME_TYPE_DESCRIPTIONIsNull = true;
			m_DATETIME_VALUE = DateTime.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
		}

				#region Serialization Support
		/// <summary>
		/// Resets the defaults, then reads the frame GetObjectData stored under "data". The fields
		/// are filled using a fresh context that holds only this object under the frame's id.
		/// </summary>
		public ShipmentPackageDateTime(SerializationInfo info, StreamingContext context) : base()
		{
			m_EM_SHIPMENT_PACKAGE_DATETIME_ID = int.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = int.MinValue;
			m_DATETIME_TYPE_ID = int.MinValue;
			m_DATETIME_TYPE_DESCRIPTION = null;
			m_DATETIME_TYPE_DESCRIPTIONIsNull = true;
			m_DATETIME_VALUE = DateTime.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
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
		public int EM_SHIPMENT_PACKAGE_DATETIME_ID
		{
			get {return m_EM_SHIPMENT_PACKAGE_DATETIME_ID;}
			set {m_EM_SHIPMENT_PACKAGE_DATETIME_ID = value;}
		}
		public int EM_SHIPMENT_PACKAGE_ID
		{
			get {return m_EM_SHIPMENT_PACKAGE_ID;}
			set {m_EM_SHIPMENT_PACKAGE_ID = value;}
		}
		public int DATETIME_TYPE_ID
		{
			get {return m_DATETIME_TYPE_ID;}
			set {m_DATETIME_TYPE_ID = value;}
		}
		public string DATETIME_TYPE_DESCRIPTION
		{
			get {return m_DATETIME_TYPE_DESCRIPTION;}
			// Assigning the description always resets the null flag to match it. Code that sets
			// the flag afterwards can make the two disagree.
			set 
			{
				m_DATETIME_TYPE_DESCRIPTION = value;
				if (value == null) m_DATETIME_TYPE_DESCRIPTIONIsNull = true;
				else m_DATETIME_TYPE_DESCRIPTIONIsNull = false;
			}
		}
				/// <summary>
				/// Setting this does not change the description. Its value is serialized as given
				/// and restored as given.
				/// </summary>
				public bool DATETIME_TYPE_DESCRIPTIONIsNull
				{
					get {return m_DATETIME_TYPE_DESCRIPTIONIsNull;}
					set {m_DATETIME_TYPE_DESCRIPTIONIsNull = value;}
				}
		public DateTime DATETIME_VALUE
		{
			get {return m_DATETIME_VALUE;}
			set {m_DATETIME_VALUE = value;}
		}
		public DateTime REVISION_DATETIME
		{
			get {return m_REVISION_DATETIME;}
			set {m_REVISION_DATETIME = value;}
		}

        public override string TypeName { get {return "ShipmentPackageDateTime";} }
        /// <summary>
        /// Written as the first item of every block. DeserializeValues reads it without checking
        /// it.
        /// </summary>
        public override string Version { get {return "2.0.0.0";} }

        #endregion

        #region Serialization Methods
        /// <summary>
        /// Fills this instance from a frame written by the one-argument Serialize, using a fresh
        /// context seeded with the frame's id.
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
        /// Consumes one length-prefixed frame from the shared reader. A known id returns the
        /// existing instance; otherwise a new one is built and registered before its fields are
        /// read.
        /// </summary>
        public static ShipmentPackageDateTime Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
        {
            int size = info.ReadInt32();
            MemoryStream outerStream = new MemoryStream( info.ReadBytes(size) );
            info = new BinaryReader(outerStream, new UTF8Encoding(false, true));
            uint dataBufferId = info.ReadUInt32();
            Object returnObject = serializationContext.GetObjectById( dataBufferId );
            // An id already in the context means the frame holds only that id, so no field bytes
            // follow.
            if( returnObject != null ) return (ShipmentPackageDateTime)returnObject;
            ShipmentPackageDateTime target = new ShipmentPackageDateTime();
            // Registering first means a later reference to the same id resolves to this instance.
            serializationContext.AddObject( dataBufferId, target );
            target.DeserializeValues( info, serializationContext );
            return target;
        }
				
        /// <summary>
        /// Resets every field, then reads the bounded block in the order Serialize writes it:
        /// version, three ints, description null flag, optional string, IsNull flag, then two tick
        /// counts.
        /// </summary>
        public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
        {
			m_EM_SHIPMENT_PACKAGE_DATETIME_ID = int.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = int.MinValue;
			m_DATETIME_TYPE_ID = int.MinValue;
			m_DATETIME_TYPE_DESCRIPTION = null;
			m_DATETIME_TYPE_DESCRIPTIONIsNull = true;
			m_DATETIME_VALUE = DateTime.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
				int size = reader.ReadInt32();
				// Takes only the declared block length from the caller's reader, so a block longer
				// than the fields read here still leaves the caller at the next frame.
				MemoryStream outerStream = new MemoryStream( reader.ReadBytes(size) );
				BinaryReader outerReader = new BinaryReader(outerStream, new UTF8Encoding(false, true));

            String objectVersion = outerReader.ReadString();
			bool recordNull=false;


			m_EM_SHIPMENT_PACKAGE_DATETIME_ID = outerReader.ReadInt32();
			m_EM_SHIPMENT_PACKAGE_ID = outerReader.ReadInt32();
			m_DATETIME_TYPE_ID = outerReader.ReadInt32();
			// This flag decides whether string bytes follow. It is separate from the IsNull flag
			// read after it.
			recordNull = outerReader.ReadBoolean();
			m_DATETIME_TYPE_DESCRIPTION = recordNull ? null : outerReader.ReadString();
			// Restored from the stream rather than derived from the description, so any mismatch
			// written by Serialize is kept.
			m_DATETIME_TYPE_DESCRIPTIONIsNull = outerReader.ReadBoolean();
			m_DATETIME_VALUE = new DateTime(outerReader.ReadInt64());
			m_REVISION_DATETIME = new DateTime(outerReader.ReadInt64());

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
        /// BinaryWriter.Write(byte[]) adds no prefix, so info receives the same bytes a
        /// two-argument call with a new context would write.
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
        /// Example with description "Pickup": block = version 8 + three ints 12 + null flag 1 +
        /// string 7 (1 length byte + 6 chars) + IsNull flag 1 + two ticks 16 = 45 bytes. The frame
        /// is id 4 + length 4 + 45 = 53, and info gets the int 53 plus those bytes, 57 in all.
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
                // Reference case: the frame holds only the 4-byte id, framed with length 4.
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
				dataBufferWriter.Write(m_EM_SHIPMENT_PACKAGE_DATETIME_ID);
				dataBufferWriter.Write(m_EM_SHIPMENT_PACKAGE_ID);
				dataBufferWriter.Write(m_DATETIME_TYPE_ID);
				// This flag is computed from the description itself. The IsNull field is written
				// separately after the string.
				dataBufferWriter.Write(m_DATETIME_TYPE_DESCRIPTION == null);
				if(m_DATETIME_TYPE_DESCRIPTION != null) dataBufferWriter.Write(m_DATETIME_TYPE_DESCRIPTION);
				dataBufferWriter.Write(m_DATETIME_TYPE_DESCRIPTIONIsNull);
				dataBufferWriter.Write(m_DATETIME_VALUE.Ticks);
				dataBufferWriter.Write(m_REVISION_DATETIME.Ticks);


                dataBufferWriter.Flush();
                byte[] outerArray = dataBufferStream.ToArray();
				//Signal where the object ends and write it to the stream.
				int dataBufferLength = outerArray.Length;
				// The block length lets DeserializeValues take exactly this block and stop at its
				// end.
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
        /// The IsNull flag is not included. A null description prints as empty text.
        /// </summary>
        public override string ToString()
        {
            string outString = base.ToString() + "\n";
            outString += "version = " + this.Version + "\n";
			outString += "m_EM_SHIPMENT_PACKAGE_DATETIME_ID = " + m_EM_SHIPMENT_PACKAGE_DATETIME_ID + "\n";
			outString += "m_EM_SHIPMENT_PACKAGE_ID = " + m_EM_SHIPMENT_PACKAGE_ID + "\n";
			outString += "m_DATETIME_TYPE_ID = " + m_DATETIME_TYPE_ID + "\n";
			outString += "m_DATETIME_TYPE_DESCRIPTION = " + m_DATETIME_TYPE_DESCRIPTION + "\n";
			outString += "m_DATETIME_VALUE = " + m_DATETIME_VALUE + "\n";
			outString += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
            return outString;
        }
        public override void Validate()
        {

			// Null passes, and so does any string of up to 255 characters, counted as UTF-16 chars
			// rather than encoded bytes. A 300-character description throws with limit 255 and
			// length 300.
			if (!(m_DATETIME_TYPE_DESCRIPTION == null || m_DATETIME_TYPE_DESCRIPTION.Length <= 255))
			{
				throw new StringLengthException(this.TypeName, this.Version,"m_DATETIME_TYPE_DESCRIPTION",255,m_DATETIME_TYPE_DESCRIPTION.Length);
			}
        }
    }
}
