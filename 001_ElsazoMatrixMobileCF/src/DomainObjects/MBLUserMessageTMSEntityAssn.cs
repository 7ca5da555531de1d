/*
 * Holds four int values and converts them to and from a nested, length-prefixed binary layout,
 * either directly through a BinaryReader or BinaryWriter or through SerializationInfo under the
 * key "data". Each written object is an int32 length followed by an envelope. The envelope starts
 * with a uint32 object id. The first time an instance is written in a
 * DomainObjectSerializationContext, the envelope goes on with an int32 length and a payload
 * holding the version string and the four ints. A repeat write of the same instance in that
 * context emits only the id, and the static Deserialize returns the instance already built for a
 * known id. DeserializeValues must read fields in exactly the order Serialize writes them.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using System.Text;

namespace Elsazo.MatrixMobile.CF.DomainObjects {
    /// <summary>
    /// Domain object representation of MBLUserMessageTMSEntityAssn.
    /// </summary>
    [ Serializable() ]
    public class MBLUserMessageTMSEntityAssn : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable {
        #region private data fields
	    /// <summary>
	    /// Every int field starts at int.MinValue, and DeserializeValues resets them to it before
	    /// reading, so int.MinValue is what remains for any value never assigned.
	    /// </summary>
	    private int m_USER_MESSAGE_TMS_ENTITY_ASSN_ID;
	    private int m_USER_MESSAGE_ID;
	    private int m_TMS_ENTITY_TYPE_ID;
	    private int m_TMS_ENTITY_ID;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the MBLUserMessageTMSEntityAssn class.
        /// </summary>
        public MBLUserMessageTMSEntityAssn() {
	        m_USER_MESSAGE_TMS_ENTITY_ASSN_ID = int.MinValue;
	        m_USER_MESSAGE_ID = int.MinValue;
	        m_TMS_ENTITY_TYPE_ID = int.MinValue;
	        m_TMS_ENTITY_ID = int.MinValue;
        }

        /// <summary>
        /// Initializes a new instance of the MBLUserMessageTMSEntityAssn class.
        /// </summary>
        /// <param name="info">The SerializationInfo to use to deserialize the MBLUserMessageTMSEntityAssn.</param>
        /// <param name="context">The StreamingContext to use to deserialize the MBLUserMessageTMSEntityAssn.</param>
        public MBLUserMessageTMSEntityAssn( SerializationInfo info, StreamingContext context ) {
	        // This constructor does not chain to the parameterless one, so it repeats the same
	        // int.MinValue defaults itself.
	        m_USER_MESSAGE_TMS_ENTITY_ASSN_ID = int.MinValue;
	        m_USER_MESSAGE_ID = int.MinValue;
	        m_TMS_ENTITY_TYPE_ID = int.MinValue;
	        m_TMS_ENTITY_ID = int.MinValue;
            // The "data" bytes are what GetObjectData stores: an int32 length followed by the
            // envelope, which is why the length is read first.
            byte[] data = ( byte[] )info.GetValue( "data", typeof( byte[] ) );
            System.IO.MemoryStream ms = new System.IO.MemoryStream( data );
            System.IO.BinaryReader sr = new System.IO.BinaryReader( ms, new System.Text.UTF8Encoding( false, true ) );
		int length = sr.ReadInt32();
		// Copying exactly length bytes into a separate stream confines later reads to this
		// envelope; ReadBytes returns fewer bytes when data is short, and the reads after it then
		// throw EndOfStreamException.
		ms = new System.IO.MemoryStream(sr.ReadBytes(length));
		sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		    uint objectId = sr.ReadUInt32();
            DomainObjectSerializationContext serializationContext= new DomainObjectSerializationContext();
            // The instance is registered under the id from the envelope before its values are
            // read, in a context that belongs to this call alone.
            serializationContext.AddObject( objectId, this );
            this.DeserializeValues( sr, serializationContext );
        }
        #endregion

        #region public properties
	    public int USER_MESSAGE_TMS_ENTITY_ASSN_ID {
		    get { return m_USER_MESSAGE_TMS_ENTITY_ASSN_ID; }
		    set { m_USER_MESSAGE_TMS_ENTITY_ASSN_ID = value; }
	    }
	    public int USER_MESSAGE_ID {
		    get { return m_USER_MESSAGE_ID; }
		    set { m_USER_MESSAGE_ID = value; }
	    }
	    public int TMS_ENTITY_TYPE_ID {
		    get { return m_TMS_ENTITY_TYPE_ID; }
		    set { m_TMS_ENTITY_TYPE_ID = value; }
	    }
	    public int TMS_ENTITY_ID {
		    get { return m_TMS_ENTITY_ID; }
		    set { m_TMS_ENTITY_ID = value; }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the TypeName of the MBLUserMessageTMSEntityAssn.
        /// </summary>
        public override string TypeName {
            get { return "MBLUserMessageTMSEntityAssn"; }
        }
        /// <summary>
        /// Gets the Version of the MBLUserMessageTMSEntityAssn.
        /// </summary>
        public override string Version {
            // Serialize writes this string first in every full payload; BinaryWriter gives it a
            // one-byte length prefix, so it takes 8 bytes.
            get { return "1.0.0.0"; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Deserializes the MBLUserMessageTMSEntityAssn.
        /// </summary>
        /// <param name="info">The info to use to deserialize the MBLUserMessageTMSEntityAssn.</param>
        public void Deserialize( System.IO.BinaryReader info ) {
		int length = info.ReadInt32();
		System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(length));
		System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		uint objectId = sr.ReadUInt32();
            DomainObjectSerializationContext serializationContext= new DomainObjectSerializationContext();
            // A new context is made on every call, so ids from earlier reads are never recognised
            // here and this instance is always the one filled in.
            serializationContext.AddObject( objectId, this );
            this.DeserializeValues( sr, serializationContext );
        }

        /// <summary>
        /// Reads one object written by the context-taking Serialize. When several objects are read
        /// from one stream with the same context, a repeated id yields the same instance rather
        /// than a new copy.
        /// </summary>
        public static MBLUserMessageTMSEntityAssn Deserialize( System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext ) {
		int length = info.ReadInt32();
		System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(length));
		System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		uint objectId = sr.ReadUInt32();
            object existingDomainObject= serializationContext.GetObjectById( objectId );
            // A known id returns the earlier instance without reading the rest of this envelope;
            // the outer reader still sits after the envelope because ReadBytes already took all of
            // it.
            if( existingDomainObject != null ) {
                return (MBLUserMessageTMSEntityAssn)existingDomainObject;
            } else {
                MBLUserMessageTMSEntityAssn newMBLUserMessageTMSEntityAssn = new MBLUserMessageTMSEntityAssn();
                // The new instance is registered before its values are read, the same order
                // Serialize uses when it assigns an id.
                serializationContext.AddObject( objectId, newMBLUserMessageTMSEntityAssn );
                newMBLUserMessageTMSEntityAssn.DeserializeValues( sr, serializationContext );
                return newMBLUserMessageTMSEntityAssn;
            }
        }

        /// <summary>
        /// Expects the reader to sit just after the object id: reads an int32 payload length,
        /// copies that many bytes, then reads the version string and the four ints.
        /// </summary>
        public virtual void DeserializeValues( System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext ) {
	            // Resetting first means that if a read below throws, the fields it did not reach
	            // hold int.MinValue rather than values from an earlier read.
	            m_USER_MESSAGE_TMS_ENTITY_ASSN_ID = int.MinValue;
	            m_USER_MESSAGE_ID = int.MinValue;
	            m_TMS_ENTITY_TYPE_ID = int.MinValue;
	            m_TMS_ENTITY_ID = int.MinValue;
            int length = reader.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(length));
            System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            // The version string is read off first so the int reads line up with what Serialize
            // wrote after it.
            string version = sr.ReadString();
		 // These reads must keep the order and types of the writes in Serialize; swapping two
		 // would exchange their values without any error.
		 m_USER_MESSAGE_TMS_ENTITY_ASSN_ID = sr.ReadInt32();
		 m_USER_MESSAGE_ID = sr.ReadInt32();
		 m_TMS_ENTITY_TYPE_ID = sr.ReadInt32();
		 m_TMS_ENTITY_ID = sr.ReadInt32();
        }

        /// <summary>
        /// Serializes the MBLUserMessageTMSEntityAssn.
        /// </summary>
        /// <param name="info">The SerializationInfo to use to serialize the MBLUserMessageTMSEntityAssn.</param>
        /// <param name="context">The StreamingContext to use to serialize the MBLUserMessageTMSEntityAssn.</param>
        public void GetObjectData( SerializationInfo info, StreamingContext context ) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            // Serialize writes the length prefix and envelope into this buffer, and the whole
            // buffer becomes the "data" value the deserialization constructor reads.
            this.Serialize( sw, new DomainObjectSerializationContext() );
            sw.Flush();
            info.AddValue( "data", ms.ToArray(), typeof( byte[] ) );
            return;
        }

        /// <summary>
        /// Serializes the MBLUserMessageTMSEntityAssn.
        /// </summary>
        /// <param name="info">The info to use to serialize the MBLUserMessageTMSEntityAssn.</param>
        public void Serialize( System.IO.BinaryWriter info ) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            // The inner call already writes the length prefix, and BinaryWriter.Write(byte[]) adds
            // none of its own, so info receives exactly the layout Deserialize(BinaryReader)
            // reads.
            this.Serialize( sw, new DomainObjectSerializationContext() );
            sw.Flush();
            info.Write( ms.ToArray() );
        }

        /// <summary>
        /// Serializes the MBLUserMessageTMSEntityAssn.
        /// </summary>
        /// <param name="info">The BinaryWriter to use to serialize the MBLUserMessageTMSEntityAssn.</param>
        /// <param name="serializationContext">DomainObjectSerializationContext to be used for back-references.</param>
        public void Serialize( System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext) {
            // Whether the context already holds an id for this instance decides between writing a
            // full payload and writing only a back-reference id.
            uint? objectHashCode= serializationContext.GetObjectId( this );
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            // Back-reference case: the envelope is just the 4-byte id, so info receives 8 bytes
            // including the length prefix.
            if( objectHashCode.HasValue ) {
                sw.Write( objectHashCode.Value );
                sw.Flush();
                byte [] outputForSwToWrite = ms.ToArray();
                info.Write(outputForSwToWrite.Length);
                info.Write( outputForSwToWrite, 0, outputForSwToWrite.Length);
            } else {
                serializationContext.AddObject( serializationContext.ObjectIndex, this );
                // The current ObjectIndex serves as both the registered and the written id and is
                // then incremented: with ObjectIndex at 0, this instance becomes id 0 and the next
                // new object gets 1.
                sw.Write( serializationContext.ObjectIndex++ );
                // The payload goes to its own stream so that its length is known before it is
                // written.
                System.IO.MemoryStream msForthis = new System.IO.MemoryStream();
                System.IO.BinaryWriter swForThis = new System.IO.BinaryWriter( msForthis, new System.Text.UTF8Encoding( false, true ) );
                swForThis.Write( this.Version );
                 swForThis.Write( m_USER_MESSAGE_TMS_ENTITY_ASSN_ID );
                 swForThis.Write( m_USER_MESSAGE_ID );
                 swForThis.Write( m_TMS_ENTITY_TYPE_ID );
                 swForThis.Write( m_TMS_ENTITY_ID );
                swForThis.Flush();
                byte [] outputForSwForThisToWrite = msForthis.ToArray();
         // Worked size: version 8 bytes plus four ints at 16 gives a 24-byte payload, an envelope
         // of 4 + 4 + 24 = 32, and 36 bytes sent to info.
         int lengthForThis = outputForSwForThisToWrite.Length ;
         sw.Write(lengthForThis);
                sw.Write( outputForSwForThisToWrite, 0, outputForSwForThisToWrite.Length);
                sw.Flush();
                byte [] outputForSwToWrite = ms.ToArray();
                info.Write(outputForSwToWrite.Length);
                info.Write( outputForSwToWrite, 0, outputForSwToWrite.Length );
            }
        }

        /// <summary>
        /// Returns the String representation of the MBLUserMessageTMSEntityAssn.
        /// </summary>
        /// <returns>The String representation of the MBLUserMessageTMSEntityAssn.</returns>
        public override string ToString() {
            // Unset fields print as -2147483648, the value of int.MinValue.
            string result= base.ToString() + "\n";
            result += "version = " + this.Version + "\n";
	        result += "m_USER_MESSAGE_TMS_ENTITY_ASSN_ID = " + m_USER_MESSAGE_TMS_ENTITY_ASSN_ID + "\n";
	        result += "m_USER_MESSAGE_ID = " + m_USER_MESSAGE_ID + "\n";
	        result += "m_TMS_ENTITY_TYPE_ID = " + m_TMS_ENTITY_TYPE_ID + "\n";
	        result += "m_TMS_ENTITY_ID = " + m_TMS_ENTITY_ID + "\n";
            return result;
        }

        /// <summary>
        /// Validate the MBLUserMessageTMSEntityAssn.
        /// </summary>
        public override void Validate() {
        }
        #endregion
    }
}
