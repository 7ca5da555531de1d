/*
 * Holds one reason-code record and converts it to and from a length-prefixed binary frame, either
 * directly through a BinaryWriter/BinaryReader or wrapped in a SerializationInfo under the key
 * "data". Serialize writes an outer frame holding a uint object id, then an inner block with the
 * version string and every field. The static Deserialize and the instance entry points read that
 * frame back and hand the inner block to DeserializeValues. A DomainObjectSerializationContext
 * maps ids to instances on both sides, so an instance met again in the same context is written as
 * its id alone and read back as the instance already registered. The field order in Serialize and
 * DeserializeValues must match exactly, or every later field is misread.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Each nullable field pairs a value with a separate IsNull flag, and both are serialized, so
	/// they round-trip independently even when they disagree.
	/// </summary>
	[Serializable()]
	public class ReasonCode : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{

		#region Private Variables

		int m_BUSINESS_UNIT_ID;
		bool m_REQUIRE_COMMENT;
		/// <summary>
		/// The bool alone cannot tell an unset false from a stored false, so this flag carries
		/// presence.
		/// </summary>
		bool m_REQUIRE_COMMENTIsNull;
		int m_REASON_CODE_ID;
		int m_REASON_CODE_CATEGORY_ID;
		int m_REASON_CODE_SUBCATEGORY_ID;
		string m_REASON_CODE_QUALIFIER;
		/// <summary>
		/// Follows the string's nullness through the property setter, but can also be changed on
		/// its own through REASON_CODE_QUALIFIERIsNull.
		/// </summary>
		bool m_REASON_CODE_QUALIFIERIsNull;
		string m_REASON_CODE_DESCRIPTION;
		bool m_REASON_CODE_DESCRIPTIONIsNull;

		#endregion

		#region Construction

		/// <summary>
		/// Integer fields start at Int32.MinValue and every flag reports null; the serialization
		/// constructor and DeserializeValues reset to these same values before reading.
		/// </summary>
		public ReasonCode() : base()
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_REQUIRE_COMMENT = false;
			m_REQUIRE_COMMENTIsNull = true;
			m_REASON_CODE_ID = Int32.MinValue;
			m_REASON_CODE_CATEGORY_ID = Int32.MinValue;
			m_REASON_CODE_SUBCATEGORY_ID = Int32.MinValue;
			m_REASON_CODE_QUALIFIER = null;
			m_REASON_CODE_QUALIFIERIsNull = true;
			m_REASON_CODE_DESCRIPTION = null;
			m_REASON_CODE_DESCRIPTIONIsNull = true;
		}

		#endregion

		#region Serialization Construction

		public ReasonCode(SerializationInfo info, StreamingContext context)
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_REQUIRE_COMMENT = false;
			m_REQUIRE_COMMENTIsNull = true;
			m_REASON_CODE_ID = Int32.MinValue;
			m_REASON_CODE_CATEGORY_ID = Int32.MinValue;
			m_REASON_CODE_SUBCATEGORY_ID = Int32.MinValue;
			m_REASON_CODE_QUALIFIER = null;
			m_REASON_CODE_QUALIFIERIsNull = true;
			m_REASON_CODE_DESCRIPTION = null;
			m_REASON_CODE_DESCRIPTIONIsNull = true;
			// Expects the bytes produced by GetObjectData: an int length, then that many bytes
			// starting with the uint id and followed by the inner block that DeserializeValues
			// reads.
			byte [] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream dataStream = new MemoryStream(data);
			BinaryReader d = new BinaryReader(dataStream, new UTF8Encoding(false, true));
			int objectByteSize = d.ReadInt32();
			dataStream = new MemoryStream(d.ReadBytes(objectByteSize));
			d = new BinaryReader(dataStream, new UTF8Encoding(false, true));
			uint objectUniqueId = d.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// A fresh context registers this instance under the stored id before its fields are
			// read.
			serializationContext.AddObject(objectUniqueId, this);
			DeserializeValues(d, serializationContext);
		}

		#endregion

		#region Public Properties

		public int BUSINESS_UNIT_ID
		{
			set { m_BUSINESS_UNIT_ID = value; }
			get { return m_BUSINESS_UNIT_ID; }
		}
		public bool REQUIRE_COMMENT
		{
			set
			{
				m_REQUIRE_COMMENT = value;
				// Assigning any value, false included, marks the flag as present.
				m_REQUIRE_COMMENTIsNull = false;
			}
			get { return m_REQUIRE_COMMENT; }
		}
		public bool REQUIRE_COMMENTIsNull
		{
			set { m_REQUIRE_COMMENTIsNull = value; }
			get { return m_REQUIRE_COMMENTIsNull; }
		}
		public int REASON_CODE_ID
		{
			set { m_REASON_CODE_ID = value; }
			get { return m_REASON_CODE_ID; }
		}
		public int REASON_CODE_CATEGORY_ID
		{
			set { m_REASON_CODE_CATEGORY_ID = value; }
			get { return m_REASON_CODE_CATEGORY_ID; }
		}
		public int REASON_CODE_SUBCATEGORY_ID
		{
			set { m_REASON_CODE_SUBCATEGORY_ID = value; }
			get { return m_REASON_CODE_SUBCATEGORY_ID; }
		}
		public string REASON_CODE_QUALIFIER
		{
			set
			{
				m_REASON_CODE_QUALIFIER = value;
				// Keeps the null flag in step with the value; an empty string counts as present.
				if (m_REASON_CODE_QUALIFIER == null)
					m_REASON_CODE_QUALIFIERIsNull = true;
				else
					m_REASON_CODE_QUALIFIERIsNull = false;
			}
			get { return m_REASON_CODE_QUALIFIER; }
		}
		public bool REASON_CODE_QUALIFIERIsNull
		{
			// Writing this flag directly leaves the string untouched, so flag and value can
			// disagree.
			set { m_REASON_CODE_QUALIFIERIsNull = value; }
			get { return m_REASON_CODE_QUALIFIERIsNull; }
		}
		public string REASON_CODE_DESCRIPTION
		{
			set
			{
				m_REASON_CODE_DESCRIPTION = value;
				if (m_REASON_CODE_DESCRIPTION == null)
					m_REASON_CODE_DESCRIPTIONIsNull = true;
				else
					m_REASON_CODE_DESCRIPTIONIsNull = false;
			}
			get { return m_REASON_CODE_DESCRIPTION; }
		}
		public bool REASON_CODE_DESCRIPTIONIsNull
		{
			set { m_REASON_CODE_DESCRIPTIONIsNull = value; }
			get { return m_REASON_CODE_DESCRIPTIONIsNull; }
		}

		#endregion

		#region Public Methods

		#region Object Overrides

		/// <summary>
		/// Lists the field values but not the IsNull flags, so an unset integer prints as
		/// -2147483648.
		/// </summary>
		public override string ToString()
		{
			string returnValue = base.ToString() + "\n";
			returnValue += "version = " + Version + "\n";
			returnValue += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			returnValue += "m_REQUIRE_COMMENT = " + m_REQUIRE_COMMENT + "\n";
			returnValue += "m_REASON_CODE_ID = " + m_REASON_CODE_ID + "\n";
			returnValue += "m_REASON_CODE_CATEGORY_ID = " + m_REASON_CODE_CATEGORY_ID + "\n";
			returnValue += "m_REASON_CODE_SUBCATEGORY_ID = " + m_REASON_CODE_SUBCATEGORY_ID + "\n";
			returnValue += "m_REASON_CODE_QUALIFIER = " + m_REASON_CODE_QUALIFIER + "\n";
			returnValue += "m_REASON_CODE_DESCRIPTION = " + m_REASON_CODE_DESCRIPTION + "\n";
			return returnValue;
		}

		#endregion

		#region Serialization

		public override string TypeName
		{
			get { return "ReasonCode"; }
		}
		public override string Version
		{
			get { return "1.0.0.0"; }
		}

		/// <summary>
		/// Reads the framing written by Serialize(BinaryWriter), in this order: outer int length,
		/// uint id, then the inner block, using a context owned by this call.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int objectByteSize = info.ReadInt32();
			MemoryStream dataStream = new MemoryStream(info.ReadBytes(objectByteSize));
			BinaryReader d = new BinaryReader(dataStream, new UTF8Encoding(false, true));
			uint objectUniqueId = d.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectUniqueId, this);
			DeserializeValues(d, serializationContext);
		}

		/// <summary>
		/// Reads one outer frame; if its id is already in the context, the frame holds only that id
		/// and the registered instance is returned, so a reference seen twice yields one object.
		/// </summary>
		public static new ReasonCode Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{

			int objectByteSize = info.ReadInt32();
			MemoryStream dataStream = new MemoryStream(info.ReadBytes(objectByteSize));
			info = new BinaryReader(dataStream, new UTF8Encoding(false, true)); // replace info reader with byte reader
			uint objectIndex = info.ReadUInt32();
			object existingObject = serializationContext.GetObjectById(objectIndex);
			if (existingObject != null)
				return (ReasonCode)existingObject;
			ReasonCode newObject = new ReasonCode();
			// Registered before its fields are read, so later frames in this context that carry
			// the same id resolve to this instance.
			serializationContext.AddObject(objectIndex, newObject);
			newObject.DeserializeValues(info, serializationContext);
			return newObject;
		}

		/// <summary>
		/// Resets every field, then reads an int length and exactly that many bytes, leaving the
		/// outer stream just past this object's block; inside it the version string comes first and
		/// the fields follow in Serialize's order.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_BUSINESS_UNIT_ID = Int32.MinValue;
			this.m_REQUIRE_COMMENT = false;
			this.m_REQUIRE_COMMENTIsNull = true;
			this.m_REASON_CODE_ID = Int32.MinValue;
			this.m_REASON_CODE_CATEGORY_ID = Int32.MinValue;
			this.m_REASON_CODE_SUBCATEGORY_ID = Int32.MinValue;
			this.m_REASON_CODE_QUALIFIER = null;
			this.m_REASON_CODE_QUALIFIERIsNull = true;
			this.m_REASON_CODE_DESCRIPTION = null;
			this.m_REASON_CODE_DESCRIPTIONIsNull = true;

			// Read in the byte array for this object, this is pulling from the stream for the super object and storing
			// the byte array for this object in it's own stream
			int objectByteSize = reader.ReadInt32();
			// ReadBytes returns fewer bytes if the stream ends early; the shortfall then surfaces
			// as EndOfStreamException from the field reads below.
			MemoryStream dataStream = new MemoryStream(reader.ReadBytes(objectByteSize));
			// The strict UTF8Encoding (no byte-order mark, throw on invalid bytes) makes a
			// malformed string throw instead of decoding to replacement characters.
			BinaryReader d = new BinaryReader(dataStream, new UTF8Encoding(false, true)); // replace info reader with byte reader
			string objectVersion = d.ReadString();

			// Store the current stream
			BinaryReader tmpReader = reader;

			// Replace the reader object with this object's new reader, everything is exactly the same after this point
			// for this object
			reader = d;

			bool isNull = false;

			// Read in local variables
			this.m_BUSINESS_UNIT_ID = reader.ReadInt32();
			this.m_REQUIRE_COMMENT = reader.ReadBoolean();
			this.m_REQUIRE_COMMENTIsNull = reader.ReadBoolean();
			this.m_REASON_CODE_ID = reader.ReadInt32();
			this.m_REASON_CODE_CATEGORY_ID = reader.ReadInt32();
			this.m_REASON_CODE_SUBCATEGORY_ID = reader.ReadInt32();
			// Each string is preceded by a bool that is true when the value was null; when it is
			// true no string bytes follow, so the next read is the IsNull flag.
			isNull = reader.ReadBoolean();
			this.m_REASON_CODE_QUALIFIER = isNull ? null : reader.ReadString();
			this.m_REASON_CODE_QUALIFIERIsNull = reader.ReadBoolean();
			isNull = reader.ReadBoolean();
			this.m_REASON_CODE_DESCRIPTION = isNull ? null : reader.ReadString();
			this.m_REASON_CODE_DESCRIPTIONIsNull = reader.ReadBoolean();

			// Replace the reader so that this object is now done
			reader = tmpReader;
		}

		/// <summary>
		/// Stores the same bytes Serialize(BinaryWriter) produces, under the key the serialization
		/// constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream dataStream = new MemoryStream();
			BinaryWriter d = new BinaryWriter(dataStream, new UTF8Encoding(false, true));
			Serialize(d, new DomainObjectSerializationContext());
			d.Flush();
			info.AddValue("data", dataStream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// The inner call already length-prefixes its output, so the bytes are written raw here;
		/// the new context means ids are numbered afresh on each call.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			MemoryStream dataStream = new MemoryStream();
			BinaryWriter d = new BinaryWriter(dataStream, new UTF8Encoding(false, true));
			Serialize(d, new DomainObjectSerializationContext());
			d.Flush();
			info.Write(dataStream.ToArray());
		}

		/// <summary>
		/// Deep serialization will occurr with this method providing methods for cyclic reference detection
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// Get the object index, if it exists this has already been serialized
			uint? objectId = serializationContext.GetObjectId(this);

			MemoryStream dataStream = new MemoryStream();
			BinaryWriter d = new BinaryWriter(dataStream, new UTF8Encoding(false, true));
			// Back-reference frame: for an instance already in this context only its uint id is
			// written, giving an outer length of 4 plus the id, 8 bytes in all.
			if (objectId != null)
			{
				// Already serialized but we will write the object id out to signify cyclical reference
				d.Write(objectId.Value);
				d.Flush();
				byte[] data = dataStream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				// Add the current object to the serialization context
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// The instance is registered before its fields are written and the shared counter
				// is advanced, so each new instance in one context gets a distinct id.
				d.Write(serializationContext.ObjectIndex++);

				// Create a separate byte array for this object
				MemoryStream objectDataStream = new MemoryStream();
				BinaryWriter objectData = new BinaryWriter(objectDataStream, new UTF8Encoding(false, true));
				objectData.Write(Version); // write the version, we'll know what we're doing when we deserialized it

				// Write out the local variables
				objectData.Write(this.m_BUSINESS_UNIT_ID);
				objectData.Write(this.m_REQUIRE_COMMENT);
				objectData.Write(this.m_REQUIRE_COMMENTIsNull);
				objectData.Write(this.m_REASON_CODE_ID);
				objectData.Write(this.m_REASON_CODE_CATEGORY_ID);
				objectData.Write(this.m_REASON_CODE_SUBCATEGORY_ID);
				// Writes true when the qualifier is null and then omits the string, matching the
				// reader's isNull check.
				objectData.Write((this.m_REASON_CODE_QUALIFIER == null));
				if (this.m_REASON_CODE_QUALIFIER != null)
					objectData.Write(this.m_REASON_CODE_QUALIFIER);
				objectData.Write(this.m_REASON_CODE_QUALIFIERIsNull);
				objectData.Write((this.m_REASON_CODE_DESCRIPTION == null));
				if (this.m_REASON_CODE_DESCRIPTION != null)
					objectData.Write(this.m_REASON_CODE_DESCRIPTION);
				objectData.Write(this.m_REASON_CODE_DESCRIPTIONIsNull);

				// Continue with the normal objet serialization stuff
				objectData.Flush();
				byte[] objectByteArray = objectDataStream.ToArray();
				int objectByteSize = objectByteArray.Length;
				// Worked size with both strings null: 8 version bytes + 16 for four ints + 6 bools
				// = 30, so d holds 4 + 4 + 30 = 38 bytes and the outer frame is 42.
				d.Write(objectByteSize); // This is the byte size of this object, we will leave this method using this size to move on
				d.Write(objectByteArray, 0, objectByteArray.Length); // Write the byte data
				d.Flush();
				byte[] data = dataStream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}

		#endregion

		public override void Validate()
		{
			// Null strings pass; a 31-character qualifier throws StringLengthException reporting
			// limit 30 and length 31, and the description limit is 255.
			if (m_REASON_CODE_QUALIFIER != null && m_REASON_CODE_QUALIFIER.Length > 30)
				throw new StringLengthException(TypeName, Version, "m_REASON_CODE_QUALIFIER", 30, m_REASON_CODE_QUALIFIER.Length);
			if (m_REASON_CODE_DESCRIPTION != null && m_REASON_CODE_DESCRIPTION.Length > 255)
				throw new StringLengthException(TypeName, Version, "m_REASON_CODE_DESCRIPTION", 255, m_REASON_CODE_DESCRIPTION.Length);
		}

		#endregion

	}
}
