/*
 * Holds one package record as paired value and null-flag fields plus an optional array of
 * AdHocPackageDetail children, and converts it to and from a versioned, length-prefixed binary
 * form. Serialize writes an object id into a block. The first time an object is written with a
 * DomainObjectSerializationContext, the block also carries a length-prefixed value sub-block that
 * starts with the Version string, then the detail count and each detail's own serialized block;
 * later sightings in the same context write only the id. The two Deserialize methods and the
 * SerializationInfo constructor unwrap the outer block, register the id in a context, and hand the
 * rest to DeserializeValues, which picks a field layout by the stored version string.
 * GetObjectData and the SerializationInfo constructor carry the same bytes under the key "data".
 */
using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF;
using System.Text;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	//-----------------------------------------------------------------------
	//
	// Classname : AdHocPackage 
	//
	//-----------------------------------------------------------------------
	[Serializable]
	public class AdHocPackage : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{

		// Constructor
		public AdHocPackage()
		{
			
			// Every value-type field starts at its type's MinValue (or false) with its IsNull flag
			// true, and every string starts null, so a new object reads as all-null until a setter
			// or deserialization fills it.
			this.m_QUANTITY = int.MinValue;
			this.m_QUANTITYIsNull = true;
			
			this.m_CONTAINMENT_TYPE_ID = int.MinValue;
			this.m_CONTAINMENT_TYPE_IDIsNull = true;
			
			this.m_PACKAGE_LABEL = null;
			this.m_PACKAGE_LABELIsNull = true;
			
			this.m_PARENT_PACKAGE_LABEL = null;
			this.m_PARENT_PACKAGE_LABELIsNull = true;
			
			this.m_PACKAGE_DESCRIPTION = null;
			this.m_PACKAGE_DESCRIPTIONIsNull = true;
			
			this.m_PACKAGE_WEIGHT = double.MinValue;
			this.m_PACKAGE_WEIGHTIsNull = true;
			
			this.m_PACKAGE_CUBE = double.MinValue;
			this.m_PACKAGE_CUBEIsNull = true;
			
			this.m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			this.m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			
			this.m_EM_SHIPMENT_PACKAGE_ID = int.MinValue;
			this.m_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			
			this.m_MANUAL_ENTRY = null;
			this.m_MANUAL_ENTRYIsNull = true;
			
			this.m_CONTAINER_TYPE = null;
			this.m_CONTAINER_TYPEIsNull = true;
			
			this.m_PACKAGE_TYPE_ID = int.MinValue;
			this.m_PACKAGE_TYPE_IDIsNull = true;
			
			this.m_PACKAGE_PREAMBLE = null;
			this.m_PACKAGE_PREAMBLEIsNull = true;
			
			this.m_FREIGHT_STAGING_SHIPMENT_CREATED = false;
			this.m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull = true;
			
			this.m_Details = null;
			
		}
        
		// DeSerialize
		public AdHocPackage(SerializationInfo info, StreamingContext context) 
		{     
			
			// Fields are reset exactly as in the parameterless constructor before parsing, so any
			// field the stored version does not carry keeps the null defaults.
			this.m_QUANTITY = int.MinValue;
			this.m_QUANTITYIsNull = true;
			
			this.m_CONTAINMENT_TYPE_ID = int.MinValue;
			this.m_CONTAINMENT_TYPE_IDIsNull = true;
			
			this.m_PACKAGE_LABEL = null;
			this.m_PACKAGE_LABELIsNull = true;
			
			this.m_PARENT_PACKAGE_LABEL = null;
			this.m_PARENT_PACKAGE_LABELIsNull = true;
			
			this.m_PACKAGE_DESCRIPTION = null;
			this.m_PACKAGE_DESCRIPTIONIsNull = true;
			
			this.m_PACKAGE_WEIGHT = double.MinValue;
			this.m_PACKAGE_WEIGHTIsNull = true;
			
			this.m_PACKAGE_CUBE = double.MinValue;
			this.m_PACKAGE_CUBEIsNull = true;
			
			this.m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			this.m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			
			this.m_EM_SHIPMENT_PACKAGE_ID = int.MinValue;
			this.m_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			
			this.m_MANUAL_ENTRY = null;
			this.m_MANUAL_ENTRYIsNull = true;
			
			this.m_CONTAINER_TYPE = null;
			this.m_CONTAINER_TYPEIsNull = true;
			
			this.m_PACKAGE_TYPE_ID = int.MinValue;
			this.m_PACKAGE_TYPE_IDIsNull = true;
			
			this.m_PACKAGE_PREAMBLE = null;
			this.m_PACKAGE_PREAMBLEIsNull = true;
			
			this.m_FREIGHT_STAGING_SHIPMENT_CREATED = false;
			this.m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull = true;
			
			this.m_Details = null;
			
			// The byte array stored by GetObjectData under "data" holds the same framing Serialize
			// writes: an Int32 length followed by that many bytes of id block.
			byte[] data = (byte[]) info.GetValue("data",typeof(byte[]));
			MemoryStream stream = new MemoryStream(data);
			// UTF8Encoding(false, true) emits no byte-order mark and throws on invalid bytes
			// instead of substituting characters; it matches the encoding used on the writing side
			// so string length prefixes line up.
			BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false,true));

			// read objects from serialized data and associate with the correct objects
			int size = reader.ReadInt32();
			// Only the bytes announced by the length prefix go into a fresh reader, so the rest of
			// this object's data is read from that bounded block.
			stream = new MemoryStream(reader.ReadBytes(size));
			reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false,true));
			// The first four bytes of the block are the object id assigned by Serialize.
			uint id = (uint)reader.ReadUInt32();

			// A fresh context is created here, so ids are matched only within this one object
			// graph, and the registration maps the stored id to this instance.
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(id, this);

			// DeserializeValues reads the remainder of the block: the value sub-block and then the
			// detail list.
			DeserializeValues(reader, serializationContext);
	        
		}   
            	
		// -----------------------------------------------------------

		// Fields

		private int m_QUANTITY;
		/// <summary>
		/// Each field is paired with an IsNull flag; the flag, not the sentinel value, records
		/// whether the field has a value, and both are serialized, so a value and its flag can
		/// disagree if the flag setter is used directly.
		/// </summary>
		private bool m_QUANTITYIsNull;
		// primitive
		
		private int m_CONTAINMENT_TYPE_ID;
		private bool m_CONTAINMENT_TYPE_IDIsNull;
		// primitive
		
		private string m_PACKAGE_LABEL;
		private bool m_PACKAGE_LABELIsNull;
		// primitive
		
		private string m_PARENT_PACKAGE_LABEL;
		private bool m_PARENT_PACKAGE_LABELIsNull;
		// primitive
		
		private string m_PACKAGE_DESCRIPTION;
		private bool m_PACKAGE_DESCRIPTIONIsNull;
		// primitive
		
		private double m_PACKAGE_WEIGHT;
		private bool m_PACKAGE_WEIGHTIsNull;
		// primitive
		
		private double m_PACKAGE_CUBE;
		private bool m_PACKAGE_CUBEIsNull;
		// primitive
		
		private DateTime m_PACKAGE_SCANNED_DATETIME;
		private bool m_PACKAGE_SCANNED_DATETIMEIsNull;
		// primitive
		
		private int m_EM_SHIPMENT_PACKAGE_ID;
		private bool m_EM_SHIPMENT_PACKAGE_IDIsNull;
		// primitive
		
		private string m_MANUAL_ENTRY;
		private bool m_MANUAL_ENTRYIsNull;
		// primitive
		
		private string m_CONTAINER_TYPE;
		private bool m_CONTAINER_TYPEIsNull;
		// primitive
		
		private int m_PACKAGE_TYPE_ID;
		private bool m_PACKAGE_TYPE_IDIsNull;
		// primitive
		
		private string m_PACKAGE_PREAMBLE;
		private bool m_PACKAGE_PREAMBLEIsNull;
		// primitive
		
		private bool m_FREIGHT_STAGING_SHIPMENT_CREATED;
		private bool m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull;
		// primitive
		
		private AdHocPackageDetail[] m_Details;
		// simple array

		// Accessors
        		
		public int QUANTITY
		{
			get 
			{ 
				return m_QUANTITY; 
			}
			// Assigning any value, including int.MinValue, clears the null flag; the only way back
			// to null is setting QUANTITYIsNull to true, which leaves the stored number unchanged.
			set
			{
				m_QUANTITY = value;
                m_QUANTITYIsNull = false;
			}
		}

		/// <summary>
		/// The flag setter changes only the flag, so setting it to false on a new object exposes
		/// the int.MinValue sentinel as if it were a real value.
		/// </summary>
		public bool QUANTITYIsNull
		{
			get { return m_QUANTITYIsNull;  }
			set { m_QUANTITYIsNull = value; }
		}
        		
		public int CONTAINMENT_TYPE_ID
		{
			get 
			{ 
				return m_CONTAINMENT_TYPE_ID; 
			}
			set
			{
				m_CONTAINMENT_TYPE_ID = value;
                m_CONTAINMENT_TYPE_IDIsNull = false;
			}
		}

		public bool CONTAINMENT_TYPE_IDIsNull
		{
			get { return m_CONTAINMENT_TYPE_IDIsNull;  }
			set { m_CONTAINMENT_TYPE_IDIsNull = value; }
		}
        		
		public string PACKAGE_LABEL
		{
			get 
			{ 
				return m_PACKAGE_LABEL; 
			}
			set
			{
				// For strings the flag follows the assigned reference: null sets it and any
				// non-null string clears it.
				m_PACKAGE_LABEL = value;
                if (value == null) {
                    m_PACKAGE_LABELIsNull = true;
                }
                else {
				    m_PACKAGE_LABELIsNull = false;
                }
			}
		}

		public bool PACKAGE_LABELIsNull
		{
			get { return m_PACKAGE_LABELIsNull;  }
			set { m_PACKAGE_LABELIsNull = value; }
		}
        		
		public string PARENT_PACKAGE_LABEL
		{
			get 
			{ 
				return m_PARENT_PACKAGE_LABEL; 
			}
			set
			{
				m_PARENT_PACKAGE_LABEL = value;
                if (value == null) {
                    m_PARENT_PACKAGE_LABELIsNull = true;
                }
                else {
				    m_PARENT_PACKAGE_LABELIsNull = false;
                }
			}
		}

		public bool PARENT_PACKAGE_LABELIsNull
		{
			get { return m_PARENT_PACKAGE_LABELIsNull;  }
			set { m_PARENT_PACKAGE_LABELIsNull = value; }
		}
        		
		public string PACKAGE_DESCRIPTION
		{
			get 
			{ 
				return m_PACKAGE_DESCRIPTION; 
			}
			set
			{
				m_PACKAGE_DESCRIPTION = value;
                if (value == null) {
                    m_PACKAGE_DESCRIPTIONIsNull = true;
                }
                else {
				    m_PACKAGE_DESCRIPTIONIsNull = false;
                }
			}
		}

		public bool PACKAGE_DESCRIPTIONIsNull
		{
			get { return m_PACKAGE_DESCRIPTIONIsNull;  }
			set { m_PACKAGE_DESCRIPTIONIsNull = value; }
		}
        		
		public double PACKAGE_WEIGHT
		{
			get 
			{ 
				return m_PACKAGE_WEIGHT; 
			}
			set
			{
				m_PACKAGE_WEIGHT = value;
                m_PACKAGE_WEIGHTIsNull = false;
			}
		}

		public bool PACKAGE_WEIGHTIsNull
		{
			get { return m_PACKAGE_WEIGHTIsNull;  }
			set { m_PACKAGE_WEIGHTIsNull = value; }
		}
        		
		public double PACKAGE_CUBE
		{
			get 
			{ 
				return m_PACKAGE_CUBE; 
			}
			set
			{
				m_PACKAGE_CUBE = value;
                m_PACKAGE_CUBEIsNull = false;
			}
		}

		public bool PACKAGE_CUBEIsNull
		{
			get { return m_PACKAGE_CUBEIsNull;  }
			set { m_PACKAGE_CUBEIsNull = value; }
		}
        		
		public DateTime PACKAGE_SCANNED_DATETIME
		{
			get 
			{ 
				return m_PACKAGE_SCANNED_DATETIME; 
			}
			set
			{
				// The stored DateTime is later written as its Ticks only, so its Kind is not
				// carried through serialization.
				m_PACKAGE_SCANNED_DATETIME = value;
                m_PACKAGE_SCANNED_DATETIMEIsNull = false;
			}
		}

		public bool PACKAGE_SCANNED_DATETIMEIsNull
		{
			get { return m_PACKAGE_SCANNED_DATETIMEIsNull;  }
			set { m_PACKAGE_SCANNED_DATETIMEIsNull = value; }
		}
        		
		public int EM_SHIPMENT_PACKAGE_ID
		{
			get 
			{ 
				return m_EM_SHIPMENT_PACKAGE_ID; 
			}
			set
			{
				m_EM_SHIPMENT_PACKAGE_ID = value;
                m_EM_SHIPMENT_PACKAGE_IDIsNull = false;
			}
		}

		public bool EM_SHIPMENT_PACKAGE_IDIsNull
		{
			get { return m_EM_SHIPMENT_PACKAGE_IDIsNull;  }
			set { m_EM_SHIPMENT_PACKAGE_IDIsNull = value; }
		}
        		
		public string MANUAL_ENTRY
		{
			get 
			{ 
				return m_MANUAL_ENTRY; 
			}
			set
			{
				m_MANUAL_ENTRY = value;
                if (value == null) {
                    m_MANUAL_ENTRYIsNull = true;
                }
                else {
				    m_MANUAL_ENTRYIsNull = false;
                }
			}
		}

		public bool MANUAL_ENTRYIsNull
		{
			get { return m_MANUAL_ENTRYIsNull;  }
			set { m_MANUAL_ENTRYIsNull = value; }
		}
        		
		public string CONTAINER_TYPE
		{
			get 
			{ 
				return m_CONTAINER_TYPE; 
			}
			set
			{
				m_CONTAINER_TYPE = value;
                if (value == null) {
                    m_CONTAINER_TYPEIsNull = true;
                }
                else {
				    m_CONTAINER_TYPEIsNull = false;
                }
			}
		}

		public bool CONTAINER_TYPEIsNull
		{
			get { return m_CONTAINER_TYPEIsNull;  }
			set { m_CONTAINER_TYPEIsNull = value; }
		}
        		
		public int PACKAGE_TYPE_ID
		{
			get 
			{ 
				return m_PACKAGE_TYPE_ID; 
			}
			set
			{
				m_PACKAGE_TYPE_ID = value;
                m_PACKAGE_TYPE_IDIsNull = false;
			}
		}

		public bool PACKAGE_TYPE_IDIsNull
		{
			get { return m_PACKAGE_TYPE_IDIsNull;  }
			set { m_PACKAGE_TYPE_IDIsNull = value; }
		}
        		
		public string PACKAGE_PREAMBLE
		{
			get 
			{ 
				return m_PACKAGE_PREAMBLE; 
			}
			set
			{
				m_PACKAGE_PREAMBLE = value;
                if (value == null) {
                    m_PACKAGE_PREAMBLEIsNull = true;
                }
                else {
				    m_PACKAGE_PREAMBLEIsNull = false;
                }
			}
		}

		public bool PACKAGE_PREAMBLEIsNull
		{
			get { return m_PACKAGE_PREAMBLEIsNull;  }
			set { m_PACKAGE_PREAMBLEIsNull = value; }
		}
        		
		public bool FREIGHT_STAGING_SHIPMENT_CREATED
		{
			get 
			{ 
				return m_FREIGHT_STAGING_SHIPMENT_CREATED; 
			}
			set
			{
				m_FREIGHT_STAGING_SHIPMENT_CREATED = value;
                m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull = false;
			}
		}

		public bool FREIGHT_STAGING_SHIPMENT_CREATEDIsNull
		{
			get { return m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull;  }
			set { m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull = value; }
		}
        		
		/// <summary>
		/// Details has no null flag; a null array and a zero-length array are serialized
		/// differently (-1 versus 0) and come back as null and as an empty array respectively.
		/// </summary>
		public AdHocPackageDetail[] Details
		{
			get 
			{ 
				return m_Details; 
			}
			set
			{
				m_Details = value;
			}
		}

		/// <summary>
		/// Returned as a constant; this class does not write it into the serialized bytes.
		/// </summary>
		public override string TypeName
		{
			get{ return "AdHocPackage"; }
		}

		/// <summary>
		/// Serialize writes this string at the start of every value block, and DeserializeValues
		/// reads it, like any string other than the three older versions it names, with the newest
		/// layout that includes the freight flag.
		/// </summary>
		public override string Version
		{
			get{ return "2.3.0.0"; }
		}

		// Stream to Object
        public void Deserialize(BinaryReader info) 
		{
			// read objects from serialized data and associate with the correct objects
			int size = info.ReadInt32();
			// Expects the framing produced by either Serialize overload: an Int32 length and then
			// the block; if the stream ends early, ReadBytes returns a shorter array and a later
			// read from the block throws EndOfStreamException.
			MemoryStream stream = new MemoryStream(info.ReadBytes(size));
			BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false,true));
			// Unlike the static factory, this instance method never looks the id up, so it always
			// fills this object even if the id was seen before.
			uint id = (uint)reader.ReadUInt32();

			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// not really necessary, but keep context updated
			serializationContext.AddObject(id, this);

            // The same local context is passed on, through DeserializeValues, to the detail
            // deserializers.
            DeserializeValues(reader, serializationContext);
		}

		// Factory methods

		public static AdHocPackage Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// get the object id
			int size = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(size));
			// The reader parameter is replaced by a reader over the bounded block, so every later
			// read here and in DeserializeValues stays inside this object's bytes, while the
			// caller's reader has already advanced past the whole block.
			info = new BinaryReader(stream, new System.Text.UTF8Encoding(false,true));
			uint id = (uint)info.ReadUInt32();
            
			// check to see if this object has already been parsed and returned
			object o = serializationContext.GetObjectById(id);

			// When the id is already in the context, the block holds just the id (the short form
			// Serialize writes), so returning the registered object reads nothing more; the cast
			// throws InvalidCastException if that id was registered for another type.
			if(o != null)
			{	
				return (AdHocPackage)o;
			}
			
			// The new object is registered before its values are read, so later references to this
			// id in the stream resolve to this same instance.
			AdHocPackage retObj = new AdHocPackage();

			// keep context updated
			serializationContext.AddObject(id, retObj);
			
			retObj.DeserializeValues(info, serializationContext);
	
            return retObj;
		}

		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{

			this.m_QUANTITY = int.MinValue;
			this.m_QUANTITYIsNull = true;
			
			this.m_CONTAINMENT_TYPE_ID = int.MinValue;
			this.m_CONTAINMENT_TYPE_IDIsNull = true;
			
			this.m_PACKAGE_LABEL = null;
			this.m_PACKAGE_LABELIsNull = true;
			
			this.m_PARENT_PACKAGE_LABEL = null;
			this.m_PARENT_PACKAGE_LABELIsNull = true;
			
			this.m_PACKAGE_DESCRIPTION = null;
			this.m_PACKAGE_DESCRIPTIONIsNull = true;
			
			this.m_PACKAGE_WEIGHT = double.MinValue;
			this.m_PACKAGE_WEIGHTIsNull = true;
			
			this.m_PACKAGE_CUBE = double.MinValue;
			this.m_PACKAGE_CUBEIsNull = true;
			
			this.m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			this.m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			
			this.m_EM_SHIPMENT_PACKAGE_ID = int.MinValue;
			this.m_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			
			this.m_MANUAL_ENTRY = null;
			this.m_MANUAL_ENTRYIsNull = true;
			
			this.m_CONTAINER_TYPE = null;
			this.m_CONTAINER_TYPEIsNull = true;
			
			this.m_PACKAGE_TYPE_ID = int.MinValue;
			this.m_PACKAGE_TYPE_IDIsNull = true;
			
			this.m_PACKAGE_PREAMBLE = null;
			this.m_PACKAGE_PREAMBLEIsNull = true;
			
			this.m_FREIGHT_STAGING_SHIPMENT_CREATED = false;
			this.m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull = true;
			
			this.m_Details = null;
			
			// The values live in their own length-prefixed sub-block; reading it whole means the
			// enclosing reader lands on the detail count however many fields a branch parses from
			// the sub-block.
			int size = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(size));
			// The enclosing reader is kept so each branch can switch back to it once the fixed
			// fields are read, because the detail count and detail blocks follow the value
			// sub-block rather than sitting inside it.
			BinaryReader outerReader = reader;
			reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false,true));

			// read the version number from the serialized object to determine how to deserialize the rest
			string version = reader.ReadString();

			// The version string chooses the field layout; each later layout appends to the
			// previous one, so the branches differ only in how many trailing fields they read and
			// whether a detail list follows.
			if (version == "2.0.0.0")
			{
				// read each value in the order each was written in the Serialize function
				m_QUANTITY = reader.ReadInt32();
				m_QUANTITYIsNull = reader.ReadBoolean();
				m_CONTAINMENT_TYPE_ID = reader.ReadInt32();
				m_CONTAINMENT_TYPE_IDIsNull = reader.ReadBoolean();
				// Strings use a leading marker: true means null and no string follows, false means
				// a length-prefixed UTF-8 string follows; the separate IsNull flag is read after
				// it in both cases.
				m_PACKAGE_LABEL = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_LABELIsNull = reader.ReadBoolean();
				m_PARENT_PACKAGE_LABEL = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PARENT_PACKAGE_LABELIsNull = reader.ReadBoolean();
				m_PACKAGE_DESCRIPTION = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_DESCRIPTIONIsNull = reader.ReadBoolean();
				m_PACKAGE_WEIGHT = reader.ReadDouble();
				m_PACKAGE_WEIGHTIsNull = reader.ReadBoolean();
				m_PACKAGE_CUBE = reader.ReadDouble();
				m_PACKAGE_CUBEIsNull = reader.ReadBoolean();
				// The DateTime is rebuilt from its tick count, so the result's Kind is Unspecified
				// whatever it was when written.
				m_PACKAGE_SCANNED_DATETIME = new System.DateTime(reader.ReadInt64());
				m_PACKAGE_SCANNED_DATETIMEIsNull = reader.ReadBoolean();
				m_EM_SHIPMENT_PACKAGE_ID = reader.ReadInt32();
				m_EM_SHIPMENT_PACKAGE_IDIsNull = reader.ReadBoolean();
				m_MANUAL_ENTRY = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_MANUAL_ENTRYIsNull = reader.ReadBoolean();
				m_CONTAINER_TYPE = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_CONTAINER_TYPEIsNull = reader.ReadBoolean();
				m_PACKAGE_TYPE_ID = reader.ReadInt32();
				m_PACKAGE_TYPE_IDIsNull = reader.ReadBoolean();
				reader = outerReader;
			}
			else if (version == "2.1.0.0")
			{
				// read each value in the order each was written in the Serialize function
				m_QUANTITY = reader.ReadInt32();
				m_QUANTITYIsNull = reader.ReadBoolean();
				m_CONTAINMENT_TYPE_ID = reader.ReadInt32();
				m_CONTAINMENT_TYPE_IDIsNull = reader.ReadBoolean();
				m_PACKAGE_LABEL = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_LABELIsNull = reader.ReadBoolean();
				m_PARENT_PACKAGE_LABEL = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PARENT_PACKAGE_LABELIsNull = reader.ReadBoolean();
				m_PACKAGE_DESCRIPTION = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_DESCRIPTIONIsNull = reader.ReadBoolean();
				m_PACKAGE_WEIGHT = reader.ReadDouble();
				m_PACKAGE_WEIGHTIsNull = reader.ReadBoolean();
				m_PACKAGE_CUBE = reader.ReadDouble();
				m_PACKAGE_CUBEIsNull = reader.ReadBoolean();
				m_PACKAGE_SCANNED_DATETIME = new System.DateTime(reader.ReadInt64());
				m_PACKAGE_SCANNED_DATETIMEIsNull = reader.ReadBoolean();
				m_EM_SHIPMENT_PACKAGE_ID = reader.ReadInt32();
				m_EM_SHIPMENT_PACKAGE_IDIsNull = reader.ReadBoolean();
				m_MANUAL_ENTRY = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_MANUAL_ENTRYIsNull = reader.ReadBoolean();
				m_CONTAINER_TYPE = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_CONTAINER_TYPEIsNull = reader.ReadBoolean();
				m_PACKAGE_TYPE_ID = reader.ReadInt32();
				m_PACKAGE_TYPE_IDIsNull = reader.ReadBoolean();
				reader = outerReader;
				m_Details = null;
				// A count of -1 leaves Details null and a count of 0 yields an empty array; for
				// example, a count of 2 reads two consecutive detail blocks from the enclosing
				// reader.
				size = reader.ReadInt32();
				if(size >= 0)
				{
					m_Details = new AdHocPackageDetail[size];
					for(int i = 0; i < size; i ++)
					{
						m_Details[i] = AdHocPackageDetail.Deserialize(reader, serializationContext);
					}
				}
			}
			else if (version == "2.2.0.0")
			{
				// read each value in the order each was written in the Serialize function
				m_QUANTITY = reader.ReadInt32();
				m_QUANTITYIsNull = reader.ReadBoolean();
				m_CONTAINMENT_TYPE_ID = reader.ReadInt32();
				m_CONTAINMENT_TYPE_IDIsNull = reader.ReadBoolean();
				m_PACKAGE_LABEL = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_LABELIsNull = reader.ReadBoolean();
				m_PARENT_PACKAGE_LABEL = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PARENT_PACKAGE_LABELIsNull = reader.ReadBoolean();
				m_PACKAGE_DESCRIPTION = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_DESCRIPTIONIsNull = reader.ReadBoolean();
				m_PACKAGE_WEIGHT = reader.ReadDouble();
				m_PACKAGE_WEIGHTIsNull = reader.ReadBoolean();
				m_PACKAGE_CUBE = reader.ReadDouble();
				m_PACKAGE_CUBEIsNull = reader.ReadBoolean();
				m_PACKAGE_SCANNED_DATETIME = new System.DateTime(reader.ReadInt64());
				m_PACKAGE_SCANNED_DATETIMEIsNull = reader.ReadBoolean();
				m_EM_SHIPMENT_PACKAGE_ID = reader.ReadInt32();
				m_EM_SHIPMENT_PACKAGE_IDIsNull = reader.ReadBoolean();
				m_MANUAL_ENTRY = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_MANUAL_ENTRYIsNull = reader.ReadBoolean();
				m_CONTAINER_TYPE = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_CONTAINER_TYPEIsNull = reader.ReadBoolean();
				m_PACKAGE_TYPE_ID = reader.ReadInt32();
				m_PACKAGE_TYPE_IDIsNull = reader.ReadBoolean();
				m_PACKAGE_PREAMBLE = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_PREAMBLEIsNull = reader.ReadBoolean();
				reader = outerReader;
				m_Details = null;
				size = reader.ReadInt32();
				if(size >= 0)
				{
					m_Details = new AdHocPackageDetail[size];
					for(int i = 0; i < size; i ++)
					{
						m_Details[i] = AdHocPackageDetail.Deserialize(reader, serializationContext);
					}
				}
			}
			else
			{
				// read each value in the order each was written in the Serialize function
				m_QUANTITY = reader.ReadInt32();
				m_QUANTITYIsNull = reader.ReadBoolean();
				m_CONTAINMENT_TYPE_ID = reader.ReadInt32();
				m_CONTAINMENT_TYPE_IDIsNull = reader.ReadBoolean();
				m_PACKAGE_LABEL = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_LABELIsNull = reader.ReadBoolean();
				m_PARENT_PACKAGE_LABEL = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PARENT_PACKAGE_LABELIsNull = reader.ReadBoolean();
				m_PACKAGE_DESCRIPTION = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_DESCRIPTIONIsNull = reader.ReadBoolean();
				m_PACKAGE_WEIGHT = reader.ReadDouble();
				m_PACKAGE_WEIGHTIsNull = reader.ReadBoolean();
				m_PACKAGE_CUBE = reader.ReadDouble();
				m_PACKAGE_CUBEIsNull = reader.ReadBoolean();
				m_PACKAGE_SCANNED_DATETIME = new System.DateTime(reader.ReadInt64());
				m_PACKAGE_SCANNED_DATETIMEIsNull = reader.ReadBoolean();
				m_EM_SHIPMENT_PACKAGE_ID = reader.ReadInt32();
				m_EM_SHIPMENT_PACKAGE_IDIsNull = reader.ReadBoolean();
				m_MANUAL_ENTRY = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_MANUAL_ENTRYIsNull = reader.ReadBoolean();
				m_CONTAINER_TYPE = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_CONTAINER_TYPEIsNull = reader.ReadBoolean();
				m_PACKAGE_TYPE_ID = reader.ReadInt32();
				m_PACKAGE_TYPE_IDIsNull = reader.ReadBoolean();
				m_PACKAGE_PREAMBLE = (reader.ReadBoolean()) ? null : reader.ReadString();
				m_PACKAGE_PREAMBLEIsNull = reader.ReadBoolean();
				// The freight flag is the last field of the newest layout and is written last by
				// Serialize.
				m_FREIGHT_STAGING_SHIPMENT_CREATED = reader.ReadBoolean();
				m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull = reader.ReadBoolean();
				
				reader = outerReader;
				m_Details = null;
				size = reader.ReadInt32();
				if(size >= 0)
				{
					m_Details = new AdHocPackageDetail[size];
					for(int i = 0; i < size; i ++)
					{
						m_Details[i] = AdHocPackageDetail.Deserialize(reader, serializationContext);
					}
				}
			}
		}
		    
		/// <summary>
		/// Serializes into a private byte array with a fresh context and stores it under "data",
		/// the key the SerializationInfo constructor reads back; the bytes include the outer Int32
		/// length prefix.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false,true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));  
		}
		
		// object to stream
		public void Serialize(BinaryWriter info) 
		{
			MemoryStream tempStream = new MemoryStream();
			BinaryWriter tempInfo = new BinaryWriter(tempStream, new System.Text.UTF8Encoding(false,true));

			// The inner call already writes the Int32 length and the block, so the result equals
			// calling Serialize with a fresh context directly on the target writer.
			Serialize(tempInfo, new DomainObjectSerializationContext());

			tempInfo.Flush();
			byte[] serializedData = tempStream.ToArray();
			// BinaryWriter.Write(byte[]) copies the bytes without adding a length, so no second
			// prefix appears and Deserialize(BinaryReader) can read this output.
			info.Write(serializedData);
		}
		// Object to Stream
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext) 
		{
			// GetObjectId returns a value only for objects already written with this context,
			// which is how a shared reference is written once and referred to afterwards by id.
			uint? id = serializationContext.GetObjectId(this);

            // Everything for this object is first built in a temporary stream so its total length
            // can be written in front of it.
            MemoryStream tempStream = new MemoryStream();
			BinaryWriter tempInfo = new BinaryWriter(tempStream, new System.Text.UTF8Encoding(false,true));

			// we've got an id, so we have written out all the data already
			if(id != null)
			{
				// Short form: the block holds only the four-byte id, so the output is the length 4
				// followed by those four bytes; the static Deserialize recognizes it by finding
				// the id in its context.
				tempInfo.Write(id.Value);
				
				tempInfo.Flush();
				byte[] serializedId = tempStream.ToArray();
				info.Write(serializedId.Length);
				info.Write(serializedId, 0, serializedId.Length);
			}
			else
			{
				// assign it an id, and write out the data
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// The id is registered and written before the values and details, so a detail that
				// reaches this object again finds it and writes the short form; for example, with
				// ObjectIndex at 5 the object is registered as 5, 5 is written, and the next
				// object gets 6.
				tempInfo.Write((uint)(serializationContext.ObjectIndex++));
				
				// serialize the values of this object
				
				MemoryStream tempStream1 = new MemoryStream();
				BinaryWriter tempInfo1 = new BinaryWriter(tempStream1, new System.Text.UTF8Encoding(false,true));
				
				// Version goes first so DeserializeValues can choose the layout; the field order
				// below must match its newest branch exactly.
				tempInfo1.Write(this.Version);
				
				tempInfo1.Write(m_QUANTITY);
				tempInfo1.Write(m_QUANTITYIsNull);
				
				tempInfo1.Write(m_CONTAINMENT_TYPE_ID);
				tempInfo1.Write(m_CONTAINMENT_TYPE_IDIsNull);
				
				// Strings are written as a null marker, then the text only when not null, then the
				// IsNull flag, matching the conditional reads on the other side.
				tempInfo1.Write(m_PACKAGE_LABEL == null);
				if(m_PACKAGE_LABEL != null)
					tempInfo1.Write(m_PACKAGE_LABEL);
				
				tempInfo1.Write(m_PACKAGE_LABELIsNull);
				
				tempInfo1.Write(m_PARENT_PACKAGE_LABEL == null);
				if(m_PARENT_PACKAGE_LABEL != null)
					tempInfo1.Write(m_PARENT_PACKAGE_LABEL);
				
				tempInfo1.Write(m_PARENT_PACKAGE_LABELIsNull);
				
				tempInfo1.Write(m_PACKAGE_DESCRIPTION == null);
				if(m_PACKAGE_DESCRIPTION != null)
					tempInfo1.Write(m_PACKAGE_DESCRIPTION);
				
				tempInfo1.Write(m_PACKAGE_DESCRIPTIONIsNull);
				
				tempInfo1.Write(m_PACKAGE_WEIGHT);
				tempInfo1.Write(m_PACKAGE_WEIGHTIsNull);
				
				tempInfo1.Write(m_PACKAGE_CUBE);
				tempInfo1.Write(m_PACKAGE_CUBEIsNull);
				
				tempInfo1.Write(m_PACKAGE_SCANNED_DATETIME.Ticks);
				tempInfo1.Write(m_PACKAGE_SCANNED_DATETIMEIsNull);
				
				tempInfo1.Write(m_EM_SHIPMENT_PACKAGE_ID);
				tempInfo1.Write(m_EM_SHIPMENT_PACKAGE_IDIsNull);
				
				tempInfo1.Write(m_MANUAL_ENTRY == null);
				if(m_MANUAL_ENTRY != null)
					tempInfo1.Write(m_MANUAL_ENTRY);
				
				tempInfo1.Write(m_MANUAL_ENTRYIsNull);
				
				tempInfo1.Write(m_CONTAINER_TYPE == null);
				if(m_CONTAINER_TYPE != null)
					tempInfo1.Write(m_CONTAINER_TYPE);
				
				tempInfo1.Write(m_CONTAINER_TYPEIsNull);
				
				tempInfo1.Write(m_PACKAGE_TYPE_ID);
				tempInfo1.Write(m_PACKAGE_TYPE_IDIsNull);
				
				tempInfo1.Write(m_PACKAGE_PREAMBLE == null);
				if(m_PACKAGE_PREAMBLE != null)
					tempInfo1.Write(m_PACKAGE_PREAMBLE);
				
				tempInfo1.Write(m_PACKAGE_PREAMBLEIsNull);
				
				tempInfo1.Write(m_FREIGHT_STAGING_SHIPMENT_CREATED);
				tempInfo1.Write(m_FREIGHT_STAGING_SHIPMENT_CREATEDIsNull);
				
				// The value sub-block is flushed and length-prefixed so a reader of any version
				// can skip fields it does not parse and land on the detail count.
				tempInfo1.Flush();
				byte[] serializedValues = tempStream1.ToArray();
				int totalSize = serializedValues.Length;
				tempInfo.Write(totalSize);
				tempInfo.Write(serializedValues, 0, serializedValues.Length);
				
				// Details follow the value sub-block inside this object's block, each in its own
				// length-prefixed form written with the shared context.
				if(m_Details != null)
				{
					tempInfo.Write(Details.Length);
					for(int i = 0; i < m_Details.Length; i ++)
					{
						m_Details[i].Serialize(tempInfo, serializationContext);
					}
				}
				else {
					// -1 stands for a null array so the reader can tell it from an empty one.
					tempInfo.Write(-1);
				}
				
				tempInfo.Flush();
				byte[] serializedData = tempStream.ToArray();
				// The outer Int32 length lets a reader take exactly this object's bytes, nested
				// details included, with one ReadBytes.
				info.Write(serializedData.Length);
				info.Write(serializedData, 0, serializedData.Length);
			}
		}

		/// <summary>
		/// Lists raw field values without their IsNull flags, so null value-type fields show their
		/// MinValue sentinel and null strings show as nothing; details are appended in array order.
		/// </summary>
		public override string ToString() 
		{
			String str = base.ToString() + "\n";
			
			str += "version = " + Version + "\n";
			
			str += "m_QUANTITY = " + m_QUANTITY + "\n";
			str += "m_CONTAINMENT_TYPE_ID = " + m_CONTAINMENT_TYPE_ID + "\n";
			str += "m_PACKAGE_LABEL = " + m_PACKAGE_LABEL + "\n";
			str += "m_PARENT_PACKAGE_LABEL = " + m_PARENT_PACKAGE_LABEL + "\n";
			str += "m_PACKAGE_DESCRIPTION = " + m_PACKAGE_DESCRIPTION + "\n";
			str += "m_PACKAGE_WEIGHT = " + m_PACKAGE_WEIGHT + "\n";
			str += "m_PACKAGE_CUBE = " + m_PACKAGE_CUBE + "\n";
			str += "m_PACKAGE_SCANNED_DATETIME = " + m_PACKAGE_SCANNED_DATETIME + "\n";
			str += "m_EM_SHIPMENT_PACKAGE_ID = " + m_EM_SHIPMENT_PACKAGE_ID + "\n";
			str += "m_MANUAL_ENTRY = " + m_MANUAL_ENTRY + "\n";
			str += "m_CONTAINER_TYPE = " + m_CONTAINER_TYPE + "\n";
			str += "m_PACKAGE_TYPE_ID = " + m_PACKAGE_TYPE_ID + "\n";
			str += "m_PACKAGE_PREAMBLE = " + m_PACKAGE_PREAMBLE + "\n";
			str += "m_FREIGHT_STAGING_SHIPMENT_CREATED = " + m_FREIGHT_STAGING_SHIPMENT_CREATED + "\n";
			if(m_Details != null)
			{
				foreach(AdHocPackageDetail lineItem in m_Details)
				{
					str += lineItem.ToString();
				}
			}
			
			return str;
		}
		
		/// <summary>
		/// Adds no checks on its own fields; it only calls Validate on each detail when Details is
		/// set.
		/// </summary>
		public override void Validate() 
		{
			if(m_Details != null)
			{
				foreach(AdHocPackageDetail lineItem in m_Details)
				{
					lineItem.Validate();
				}
			}
		}
	}
}
