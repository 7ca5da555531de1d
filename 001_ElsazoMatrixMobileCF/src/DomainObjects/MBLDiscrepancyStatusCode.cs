using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;

using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Defines a reason for reporting a discrepancy
	/// </summary>
	[Serializable]
	public class MBLDiscrepancyStatusCode : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Int32.MinValue marks an unset id, since an int field cannot be null; the constructors
		/// and DeserializeValues all reset to it.
		/// </summary>
		private int m_DISCREPANCY_STATUS_CODE_ID;
		private string m_DESCRIPTION;
		/// <summary>
		/// Kept separately from the string and written to the stream on its own, so a reader gets
		/// back whatever flag was stored even if it disagrees with whether the string is null.
		/// </summary>
		private bool m_DESCRIPTIONIsNull;
		private string m_QUALIFIER;
		/// <summary>
		/// Default constructor
		/// </summary>
		public MBLDiscrepancyStatusCode() : base()
		{
			m_DISCREPANCY_STATUS_CODE_ID = Int32.MinValue;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_QUALIFIER = null;
		}
		/// <summary>
		/// Construct an instance from a serialization stream.
		/// </summary>
		/// <param name=""info"">Serialization data to use.</param>
		/// <param name=""context"">Streaming context to use.</param>
		public MBLDiscrepancyStatusCode(SerializationInfo info, StreamingContext context)
		{
			m_DISCREPANCY_STATUS_CODE_ID = Int32.MinValue;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_QUALIFIER = null;

			// The "data" entry holds exactly what GetObjectData stored: a length prefix, then a
			// block whose first four bytes are the object id.
			byte[] bytes = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream stream = new MemoryStream(bytes);
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			int blockSize = reader.ReadInt32();
			// Reading only blockSize bytes into a fresh stream keeps a short or malformed block
			// from reading past into the next object.
			stream = new MemoryStream(reader.ReadBytes(blockSize));
			reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			uint objid = reader.ReadUInt32();
			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
			// A fresh context is used, so ids can only refer back to objects inside this one
			// payload.
			context2.AddObject(objid, this);

			DeserializeValues(reader, context2);
		}
		/// <summary>
		/// Sets and retrieves the DISCREPANCY_STATUS_CODE_ID column value.
		/// </summary>
		public int DISCREPANCY_STATUS_CODE_ID
		{
			get{ return m_DISCREPANCY_STATUS_CODE_ID; }
			set{ m_DISCREPANCY_STATUS_CODE_ID = value; }
		}
		/// <summary>
		/// Sets and retrieves the DESCRIPTION column value.
		/// </summary>
		public string DESCRIPTION
		{
			get{ return m_DESCRIPTION; }
			// Setting a value also sets the null flag, but setting DESCRIPTIONIsNull directly does
			// not clear the string.
			set
			{
				m_DESCRIPTION = value;
				if (value == null)
					m_DESCRIPTIONIsNull = true;
				else
					m_DESCRIPTIONIsNull = false;
			}
		}
		/// <summary>
		/// Used to identify when the value of the column is null or exists.
		/// </summary>
		public bool DESCRIPTIONIsNull
		{
			get{ return m_DESCRIPTIONIsNull; }
			set{ m_DESCRIPTIONIsNull = value; }
		}
		/// <summary>
		/// Sets and retrieves the QUALIFIER column value.
		/// </summary>
		public string QUALIFIER
		{
			get{ return m_QUALIFIER; }
			set{ m_QUALIFIER = value; }
		}
		/// <summary>
		/// Gets the serialization type name.
		/// </summary>
		public override string TypeName
		{
			get { return "MBLDiscrepancyStatusCode"; }
		}
		/// <summary>
		/// Gets the data structure version.
		/// </summary>
		public override string Version
		{
			get { return "1.0.0.0"; }
		}
		/// <summary>
		/// Deserializes this instance from the given stream.
		/// </summary>
		/// <param name=""info"">Stream to deserialize from.</param>
		public void Deserialize(BinaryReader info)
		{
			int blockSize = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(blockSize));
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			uint objid = reader.ReadUInt32();
			DomainObjectSerializationContext context = new DomainObjectSerializationContext();
			context.AddObject(objid, this);

			DeserializeValues(reader, context);
		}
		/// <summary>
		/// Deserializes an instance of an object from the current stream.
		/// </summary>
		/// <param name=""info"">Stream to read instance from.</param>
		/// <param name=""serializationContext"">Context to use in serialization.</param>
		/// <returns>Instance of the object deserialized from the given stream.</returns>
		public static MBLDiscrepancyStatusCode Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int blockSize = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(blockSize));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));

			uint objid = info.ReadUInt32();
			// A nonzero id already in the context means this block is only a back-reference, so
			// the shared instance is returned and nothing more is read.
			object instance = serializationContext.GetObjectById(objid);
			if (instance != null)
				return (MBLDiscrepancyStatusCode) instance;

			MBLDiscrepancyStatusCode instance2 = new MBLDiscrepancyStatusCode();
			// The instance is registered before its values are read so that nested references to
			// the same id resolve to it rather than making a copy.
			serializationContext.AddObject(objid, instance2);
			instance2.DeserializeValues(info, serializationContext);
			return instance2;
		}
		/// <summary>
		/// Deserialize values from aBinaryReader into the current instance.
		/// </summary>
		/// <param name=""reader"">Stream to deserialize from.</param>
		/// <param name=""serializationContext"">Context to use in serialization.</param>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Fields are reset first so values from an earlier read do not survive if the block
			// ends early.
			m_DISCREPANCY_STATUS_CODE_ID = Int32.MinValue;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_QUALIFIER = null;

			int blockSize = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(blockSize));
			BinaryReader info = new BinaryReader(stream, new UTF8Encoding(false, true));

			// The version string is read only to advance the stream; no check is made against
			// Version.
			string dataVersion = info.ReadString();

			bool isNull;
			// Field order here must match Serialize exactly: id, null marker and DESCRIPTION, the
			// DESCRIPTIONIsNull flag, then null marker and QUALIFIER.
			m_DISCREPANCY_STATUS_CODE_ID = info.ReadInt32();
			{isNull = info.ReadBoolean();
			// The marker is true when the string is absent, so a null DESCRIPTION takes one byte
			// and no string.
			m_DESCRIPTION = isNull ? null : info.ReadString();
			m_DESCRIPTIONIsNull = info.ReadBoolean();
			}
			{isNull = info.ReadBoolean();
			m_QUALIFIER = isNull ? null : info.ReadString();
			}
		}
		/// <summary>
		/// Used to get the serialization data from this instance.
		/// </summary>
		/// <param name=""info"">The object that holds the serialization</param>
		/// <param name=""context"">The streaming context to use.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}
		/// <summary>
		/// Serialize this instance to the given stream.
		/// </summary>
		/// <param name=""info"">The stream to serialize to.</param>
		public void Serialize(BinaryWriter info)
		{
			// use a serialization context that will never find an
			// existing object in the context, causing all objects
			// to be written without any reference numbers.
			MemoryStream musteam = new MemoryStream();
			BinaryWriter muswriter = new BinaryWriter(musteam, new UTF8Encoding(false, true));
			// Every call starts a new context, so each object in the tree is written in full with
			// a fresh id rather than as a reference to an earlier write.
			Serialize(muswriter, new DomainObjectSerializationContext());
			muswriter.Flush();
			info.Write(musteam.ToArray());
		}
		/// <summary>
		/// Serialize this instance to the given stream.
		/// </summary>
		/// <param name=""info"">The stream to serialize to.</param>
		/// <param name=""serializationContext"">Context to use in serialization.</param>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objid = serializationContext.GetObjectId(this);
			MemoryStream blockstream = new MemoryStream();
			BinaryWriter blockwriter = new BinaryWriter(blockstream, new UTF8Encoding(false, true));

			if (objid != null)
			{
				// An object already written in this context is sent as only its four-byte id, for
				// example a block of length 4.
				blockwriter.Write(objid.Value);
				blockwriter.Flush();
				byte[] data = blockstream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
				return;
			}
			// The object is registered before its fields are written so that any later reference
			// to it in the same context is written as an id.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			blockwriter.Write(serializationContext.ObjectIndex++);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			// The inner payload is wrapped in its own length prefix so a reader can skip the
			// fields as one unit.
			writer.Write(Version);
			writer.Write(m_DISCREPANCY_STATUS_CODE_ID);
			writer.Write(m_DESCRIPTION == null);
			if (m_DESCRIPTION != null)
				writer.Write(m_DESCRIPTION);
			writer.Write(m_DESCRIPTIONIsNull);
			writer.Write(m_QUALIFIER == null);
			if (m_QUALIFIER != null)
				writer.Write(m_QUALIFIER);

			writer.Flush();
			byte[] bytes = stream.ToArray();
			int size = bytes.Length;
			blockwriter.Write(size);
			blockwriter.Write(bytes, 0, bytes.Length);

			blockwriter.Flush();
			byte[] blockbytes = blockstream.ToArray();
			// Layout: outer length, then id, then inner length and fields. For example, id 0 with
			// inner 20 bytes gives an outer block of 4 + 4 + 20 = 28 bytes.
			info.Write(blockbytes.Length);
			info.Write(blockbytes, 0, blockbytes.Length);
		}
		/// <summary>
		///  Returns a string representation of this object.
		/// </summary>
		/// <returns>A string representation as a name=value list of fields.</returns>
		public override string ToString()
		{
			string ret = base.ToString() + "\n";
			ret += "version = " + Version + "\n";

			ret += "m_DISCREPANCY_STATUS_CODE_ID = " + m_DISCREPANCY_STATUS_CODE_ID + "\n";
			ret += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
			ret += "m_QUALIFIER = " + m_QUALIFIER + "\n";
			return ret;
		}
		/// <summary>
		/// Validates this object instance.
		/// </summary>
		public override void Validate()
		{
			// Limits are 255 characters for DESCRIPTION and 30 for QUALIFIER; a null string always
			// passes.
			if (m_DESCRIPTION != null && m_DESCRIPTION.Length > 255)
				throw new StringLengthException(TypeName, Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);
			if (m_QUALIFIER != null && m_QUALIFIER.Length > 30)
				throw new StringLengthException(TypeName, Version, "m_QUALIFIER", 30, m_QUALIFIER.Length);
		}

	} // end of MBLDiscrepancyStatusCode
}
