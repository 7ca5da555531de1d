/*
 * Holds two ints, two strings, an int, a bool and two null flags, and converts them to and from a
 * nested, length-prefixed binary form. An object is written as an int32 length and an envelope
 * holding a uint32 id and, for an instance new to the DomainObjectSerializationContext, an int32
 * length and a payload. The payload holds the version string and then the fields. A null string is
 * marked by a leading true bool with no text after it. The RESPONSE_COMMENTSIsNull and
 * RESPONSE_REASON_CODE_IDIsNull flags are written as their own bools next to the values, so
 * whatever they hold comes back unchanged. DeserializeValues must read in the order Serialize
 * writes.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using System.Text;

namespace Elsazo.MatrixMobile.CF.DomainObjects {
    /// <summary>
    /// Domain object representation of ProfileTenderResponse.
    /// </summary>
    [ Serializable() ]
    public class ProfileTenderResponse : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable {
        #region private data fields
        /// <summary>
        /// Defaults are int.MinValue for the ints, null for both strings, true for both IsNull
        /// flags and false for m_ACCEPT; DeserializeValues resets to these same values before
        /// reading.
        /// </summary>
        private int m_BUSINESS_UNIT_ID;
        private int m_PROFILE_TENDER_ID;
        private string m_RESPONSE_AUTHOR;
        private string m_RESPONSE_COMMENTS;
        /// <summary>
        /// Tracks null for m_RESPONSE_COMMENTS; the RESPONSE_COMMENTS setter keeps it in step, but
        /// its own setter can change it without touching the string.
        /// </summary>
        private bool m_RESPONSE_COMMENTSIsNull;
        private int m_RESPONSE_REASON_CODE_ID;
        /// <summary>
        /// Stands in for null on an int, which cannot itself be null; m_RESPONSE_REASON_CODE_ID
        /// keeps a value (int.MinValue by default) whatever this flag says.
        /// </summary>
        private bool m_RESPONSE_REASON_CODE_IDIsNull;
        private bool m_ACCEPT;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the ProfileTenderResponse class.
        /// </summary>
        public ProfileTenderResponse() {
            m_BUSINESS_UNIT_ID = int.MinValue;
            m_PROFILE_TENDER_ID = int.MinValue;
            m_RESPONSE_AUTHOR = null;
            m_RESPONSE_COMMENTS = null;
            m_RESPONSE_COMMENTSIsNull = true;
            m_RESPONSE_REASON_CODE_ID = int.MinValue;
            m_RESPONSE_REASON_CODE_IDIsNull = true;
            m_ACCEPT = false;
        }

        /// <summary>
        /// Initializes a new instance of the ProfileTenderResponse class.
        /// </summary>
        /// <param name="info">The SerializationInfo to use to deserialize the ProfileTenderResponse.</param>
        /// <param name="context">The StreamingContext to use to deserialize the ProfileTenderResponse.</param>
        public ProfileTenderResponse( SerializationInfo info, StreamingContext context ) {
            // This constructor does not chain to the parameterless one, so it sets the same
            // defaults itself before unpacking "data".
            m_BUSINESS_UNIT_ID = int.MinValue;
            m_PROFILE_TENDER_ID = int.MinValue;
            m_RESPONSE_AUTHOR = null;
            m_RESPONSE_COMMENTS = null;
            m_RESPONSE_COMMENTSIsNull = true;
            m_RESPONSE_REASON_CODE_ID = int.MinValue;
            m_RESPONSE_REASON_CODE_IDIsNull = true;
            m_ACCEPT = false;
            // "data" holds an int32 length and the envelope, as written by GetObjectData, so the
            // length is read first.
            byte[] data = ( byte[] )info.GetValue( "data", typeof( byte[] ) );
            System.IO.MemoryStream ms = new System.IO.MemoryStream( data );
            System.IO.BinaryReader sr = new System.IO.BinaryReader( ms, new System.Text.UTF8Encoding( false, true ) );
            int length = sr.ReadInt32();
            // Exactly length bytes are copied so later reads stay inside this envelope; short data
            // makes ReadBytes return fewer bytes and a later read throws EndOfStreamException.
            ms = new System.IO.MemoryStream( sr.ReadBytes( length ) );
            sr = new System.IO.BinaryReader( ms, new System.Text.UTF8Encoding( false, true ) );
            uint objectId = sr.ReadUInt32();
            DomainObjectSerializationContext serializationContext= new DomainObjectSerializationContext();
            // The instance is registered under the read id before its fields are filled, in a
            // context owned by this call.
            serializationContext.AddObject( objectId, this );
            this.DeserializeValues( sr, serializationContext );
        }
        #endregion

        #region public properties
        public int BUSINESS_UNIT_ID {
            get { return m_BUSINESS_UNIT_ID; }
            set { m_BUSINESS_UNIT_ID = value; }
        }
        public int PROFILE_TENDER_ID {
            get { return m_PROFILE_TENDER_ID; }
            set { m_PROFILE_TENDER_ID = value; }
        }
        /// <summary>
        /// Has no IsNull flag; Serialize records its null-ness with a marker bool instead.
        /// </summary>
        public string RESPONSE_AUTHOR {
            get { return m_RESPONSE_AUTHOR; }
            set { m_RESPONSE_AUTHOR = value; }
        }
        public string RESPONSE_COMMENTS {
            get { return m_RESPONSE_COMMENTS; }
            // Assigning null sets the flag to true and any other string sets it to false, so using
            // this setter keeps the two in agreement.
            set {
                m_RESPONSE_COMMENTS = value;
                if( value == null ) {
                    m_RESPONSE_COMMENTSIsNull = true;
                } else {
                    m_RESPONSE_COMMENTSIsNull = false;
                }
            }
        }
        public bool RESPONSE_COMMENTSIsNull {
            get { return m_RESPONSE_COMMENTSIsNull; }
            // Setting the flag alone leaves m_RESPONSE_COMMENTS unchanged, so the flag and the
            // string can disagree afterwards.
            set { m_RESPONSE_COMMENTSIsNull = value; }
        }
        public int RESPONSE_REASON_CODE_ID {
            get { return m_RESPONSE_REASON_CODE_ID; }
            // Any assignment, int.MinValue included, clears the null flag; only
            // RESPONSE_REASON_CODE_IDIsNull can set it back to true.
            set {
                m_RESPONSE_REASON_CODE_ID = value;
                m_RESPONSE_REASON_CODE_IDIsNull = false;
            }
        }
        public bool RESPONSE_REASON_CODE_IDIsNull {
            get { return m_RESPONSE_REASON_CODE_IDIsNull; }
            set { m_RESPONSE_REASON_CODE_IDIsNull = value; }
        }
        public bool ACCEPT {
            get { return m_ACCEPT; }
            set { m_ACCEPT = value; }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the TypeName of the ProfileTenderResponse.
        /// </summary>
        public override string TypeName {
            get { return "ProfileTenderResponse"; }
        }
        /// <summary>
        /// Gets the Version of the ProfileTenderResponse.
        /// </summary>
        public override string Version {
            // Written first in every full payload, taking 8 bytes: a one-byte length prefix and
            // seven characters.
            get { return "1.0.0.0"; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Deserializes the ProfileTenderResponse.
        /// </summary>
        /// <param name="info">The info to use to deserialize the ProfileTenderResponse.</param>
        public void Deserialize( System.IO.BinaryReader info ) {
		int length = info.ReadInt32();
		System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(length));
		System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		uint objectId = sr.ReadUInt32();
            // A fresh context per call means no earlier id can match, so this instance is always
            // the one filled in.
            DomainObjectSerializationContext serializationContext= new DomainObjectSerializationContext();
            serializationContext.AddObject( objectId, this );
            this.DeserializeValues( sr, serializationContext );
        }

        /// <summary>
        /// Reads with the caller's context so a repeated id returns the instance already built; one
        /// context must cover the whole stream for this to hold.
        /// </summary>
        public static ProfileTenderResponse Deserialize( System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext ) {
		int length = info.ReadInt32();
		System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(length));
		System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		uint objectId = sr.ReadUInt32();
            object existingDomainObject= serializationContext.GetObjectById( objectId );
            // For a known id the remaining envelope bytes are not read; the outer reader is
            // already past them because ReadBytes took the whole envelope.
            if( existingDomainObject != null ) {
                return (ProfileTenderResponse)existingDomainObject;
            } else {
                ProfileTenderResponse newProfileTenderResponse = new ProfileTenderResponse();
                // The new object is registered before its fields are read, the order Serialize
                // follows when it assigns ids.
                serializationContext.AddObject( objectId, newProfileTenderResponse );
                newProfileTenderResponse.DeserializeValues( sr, serializationContext );
                return newProfileTenderResponse;
            }
        }

        /// <summary>
        /// The reader must sit just after the object id; this reads the inner length, slices out
        /// the payload and then reads the version and the fields.
        /// </summary>
        public virtual void DeserializeValues( System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext ) {
            // Resetting first means a read that throws leaves the defaults, not values from an
            // earlier read, in the fields it did not reach.
            m_BUSINESS_UNIT_ID = int.MinValue;
            m_PROFILE_TENDER_ID = int.MinValue;
            m_RESPONSE_AUTHOR = null;
            m_RESPONSE_COMMENTS = null;
            m_RESPONSE_COMMENTSIsNull = true;
            m_RESPONSE_REASON_CODE_ID = int.MinValue;
            m_RESPONSE_REASON_CODE_IDIsNull = true;
            m_ACCEPT = false;
            int length = reader.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(length));
            System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            // Taken off the stream so the field reads that follow line up with what Serialize
            // wrote after the version.
            string version = sr.ReadString();
            bool nullReference;
            m_BUSINESS_UNIT_ID = sr.ReadInt32();
            m_PROFILE_TENDER_ID = sr.ReadInt32();
            // A true marker means the string was null and no string bytes follow; false means a
            // length-prefixed string comes next.
            nullReference = sr.ReadBoolean();
            m_RESPONSE_AUTHOR = ( nullReference ? null : sr.ReadString() );
            nullReference = sr.ReadBoolean();
            m_RESPONSE_COMMENTS = ( nullReference ? null : sr.ReadString() );
            // Read from its own bool rather than worked out from m_RESPONSE_COMMENTS, so the flag
            // comes back exactly as written even if it disagreed with the string.
            m_RESPONSE_COMMENTSIsNull = sr.ReadBoolean();
            // The int is always present in the payload, even when the flag below says null.
            m_RESPONSE_REASON_CODE_ID = sr.ReadInt32();
            m_RESPONSE_REASON_CODE_IDIsNull = sr.ReadBoolean();
            m_ACCEPT = sr.ReadBoolean();
        }

        /// <summary>
        /// Serializes the ProfileTenderResponse.
        /// </summary>
        /// <param name="info">The SerializationInfo to use to serialize the ProfileTenderResponse.</param>
        /// <param name="context">The StreamingContext to use to serialize the ProfileTenderResponse.</param>
        public void GetObjectData( SerializationInfo info, StreamingContext context ) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            // Serialize puts the length prefix and envelope into this buffer, and the whole buffer
            // becomes "data" for the SerializationInfo constructor.
            this.Serialize( sw, new DomainObjectSerializationContext() );
            sw.Flush();
            info.AddValue( "data", ms.ToArray(), typeof( byte[] ) );
            return;
        }

        /// <summary>
        /// Serializes the ProfileTenderResponse.
        /// </summary>
        /// <param name="info">The info to use to serialize the ProfileTenderResponse.</param>
        public void Serialize( System.IO.BinaryWriter info ) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            this.Serialize( sw, new DomainObjectSerializationContext() );
            sw.Flush();
            // The inner call already wrote the length prefix, and Write(byte[]) adds none, so the
            // result is what the instance Deserialize expects.
            info.Write( ms.ToArray() );
        }

        /// <summary>
        /// Serializes the ProfileTenderResponse.
        /// </summary>
        /// <param name="info">The BinaryWriter to use to serialize the ProfileTenderResponse.</param>
        /// <param name="serializationContext">DomainObjectSerializationContext to be used for back-references.</param>
        public void Serialize( System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext) {
            // Whether the context already holds an id for this instance decides between a full
            // payload and an id-only back-reference.
            uint? objectHashCode= serializationContext.GetObjectId( this );
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            // Back-reference case: only the 4-byte id is in the envelope, so 8 bytes in all go to
            // info.
            if( objectHashCode.HasValue ) {
                sw.Write( objectHashCode.Value );
                sw.Flush();
                byte [] outputForSwToWrite = ms.ToArray();
                info.Write(outputForSwToWrite.Length);
                info.Write( outputForSwToWrite, 0, outputForSwToWrite.Length);
            } else {
                serializationContext.AddObject( serializationContext.ObjectIndex, this );
                // The id written is the value ObjectIndex had before the increment, the same one
                // just registered, so each new object in a context gets the next number.
                sw.Write( serializationContext.ObjectIndex++ );
                System.IO.MemoryStream msForthis = new System.IO.MemoryStream();
                System.IO.BinaryWriter swForThis = new System.IO.BinaryWriter( msForthis, new System.Text.UTF8Encoding( false, true ) );
                swForThis.Write( this.Version );
                swForThis.Write( m_BUSINESS_UNIT_ID );
                swForThis.Write( m_PROFILE_TENDER_ID );
                // Casting to object makes the test a plain reference check against null; true here
                // tells the reader that no string follows.
                swForThis.Write( ( object )m_RESPONSE_AUTHOR == null );
                if( ( object )m_RESPONSE_AUTHOR != null ) {
                    // BinaryWriter writes a 7-bit-encoded length and then UTF-8 bytes, so "abc"
                    // takes 4 bytes; this UTF8Encoding throws on invalid surrogates instead of
                    // replacing them.
                    swForThis.Write( m_RESPONSE_AUTHOR );
                }
                swForThis.Write( ( object )m_RESPONSE_COMMENTS == null );
                if( ( object )m_RESPONSE_COMMENTS != null ) {
                    swForThis.Write( m_RESPONSE_COMMENTS );
                }
                // The flag is written as stored, independent of the marker just written for the
                // string.
                swForThis.Write( m_RESPONSE_COMMENTSIsNull );
                // Written even when the flag says null, so the reader always finds four bytes
                // here.
                swForThis.Write( m_RESPONSE_REASON_CODE_ID );
                swForThis.Write( m_RESPONSE_REASON_CODE_IDIsNull );
                swForThis.Write( m_ACCEPT );
                swForThis.Flush();
                byte [] outputForSwForThisToWrite = msForthis.ToArray();
         // Worked size: with both strings null the payload is 8 + 4 + 4 + 1 + 1 + 1 + 4 + 1 + 1 =
         // 25 bytes; setting the author to "abc" adds 4, giving 29, a 37-byte envelope and 41
         // bytes sent to info.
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
        /// Returns the String representation of the ProfileTenderResponse.
        /// </summary>
        /// <returns>The String representation of the ProfileTenderResponse.</returns>
        public override string ToString() {
            // The two IsNull flags are not listed, and a null string prints as empty text because
            // concatenation treats null as empty.
            string result= base.ToString() + "\n";
            result += "version = " + this.Version + "\n";
            result += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
            result += "m_PROFILE_TENDER_ID = " + m_PROFILE_TENDER_ID + "\n";
            result += "m_RESPONSE_AUTHOR = " + m_RESPONSE_AUTHOR + "\n";
            result += "m_RESPONSE_COMMENTS = " + m_RESPONSE_COMMENTS + "\n";
            result += "m_RESPONSE_REASON_CODE_ID = " + m_RESPONSE_REASON_CODE_ID + "\n";
            result += "m_ACCEPT = " + m_ACCEPT + "\n";
            return result;
        }

        /// <summary>
        /// Validate the ProfileTenderResponse.
        /// </summary>
        public override void Validate() {
        }
        #endregion
    }
}
