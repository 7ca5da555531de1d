/*
 * Holds a reason code group record (an integer id, a name and a description) on the device and
 * converts it to and from a nested, length-prefixed binary format. Serialize writes an object id
 * followed by a length-prefixed block holding the version string and the fields. A shared
 * DomainObjectSerializationContext maps ids to objects, so an object already written in the same
 * pass is emitted as its id alone. Deserialize and the SerializationInfo constructor unwrap the
 * same layers in reverse and pass the inner reader to DeserializeValues, which must read fields in
 * exactly the order Serialize writes them.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Permissions;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF;
// User defined using's start
using Elsazo.MatrixMobile.CF.DomainObjects;
// User defined using's end

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Elsazo.MatrixMobile.CF.DomainObjects.MBLRCGroup
	/// Device client side Domain Object for the backend Business Object MBLRCGroup.
	/// </summary>
	public class MBLRCGroup : PELVAVIO.Common.CompactFramework.DomainObject, 
																				System.Runtime.Serialization.ISerializable,
																				PELVAVIO.Common.CompactFramework.IBinarySerializable
	{

		#region ATTRIBUTE MEMBERS

		/// <summary>
		/// Starts at int.MinValue; the constructors and DeserializeValues reset it to this value
		/// before anything is read.
		/// </summary>
		private int m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = int.MinValue;
		private string m_GROUP_NAME = null;
		private string m_GROUP_DESCRIPTION = null;

		#endregion

		#region CONSTRUCTORS

		public MBLRCGroup()
		{
			this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = int.MinValue;
			this.m_GROUP_NAME = null;
			this.m_GROUP_DESCRIPTION = null;
		}

		public MBLRCGroup(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = int.MinValue;
			this.m_GROUP_NAME = null;
			this.m_GROUP_DESCRIPTION = null;

			// The "data" array is the one GetObjectData stores, laid out as an int length, then
			// that many bytes holding the object id and the value block.
			byte[] buffer = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream memoryStream = new MemoryStream(buffer);
			// The encoding writes no byte order mark and throws on invalid UTF-8 instead of
			// silently replacing characters.
			BinaryReader reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
			int stateLength = reader.ReadInt32();

			// Reading exactly stateLength bytes into a new stream confines the following reads to
			// this object's block.
			memoryStream = new MemoryStream(reader.ReadBytes(stateLength));
			reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext loadContext = new DomainObjectSerializationContext();
			// Registers this instance under its id before its values are read, as the static
			// Deserialize does for a new object.
			loadContext.AddObject(objectId, this);
			DeserializeValues(reader, loadContext);

		}

		#endregion

		#region PROPERTIES

		public int BUSINESS_UNIT_REASON_CODE_GROUP_ID { get { return this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID; } set { this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = value; }   }
		public string GROUP_NAME { get { return this.m_GROUP_NAME; } set { this.m_GROUP_NAME = value; } }
		public string GROUP_DESCRIPTION { get { return this.m_GROUP_DESCRIPTION; } set { this.m_GROUP_DESCRIPTION = value; } }

		public override string TypeName { get { return "MBLRCGroup"; } }
		public override string Version { get { return "1.0.0.0"; } }

		#endregion

		#region METHODS

		// Deserializer
		public void Deserialize(BinaryReader info)
		{
			int stateLength = info.ReadInt32();

			MemoryStream memoryStream = new MemoryStream(info.ReadBytes(stateLength));
			BinaryReader reader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext loadContext = new DomainObjectSerializationContext();
			loadContext.AddObject(objectId, this);
			DeserializeValues(reader, loadContext);
		}

		// Deserializer
		public static MBLRCGroup Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int stateLength = info.ReadInt32();

			MemoryStream memoryStream = new MemoryStream(info.ReadBytes(stateLength));
			info = new BinaryReader(memoryStream, new UTF8Encoding(false, true));

			uint objectId = info.ReadUInt32();
			// An id already in the context means Serialize wrote only the id for a repeat object,
			// so the existing instance is returned and nothing further is read.
			object o = serializationContext.GetObjectById(objectId);
			if (o != null)
			{
				return (MBLRCGroup) o;
			}

			MBLRCGroup l_obj = new MBLRCGroup();
			// Added before its values are read, so later references to the same id in this context
			// resolve to this instance.
			serializationContext.AddObject(objectId, l_obj);
			l_obj.DeserializeValues(info, serializationContext);
			
			return l_obj;
		}

		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = int.MinValue;
			this.m_GROUP_NAME = null;
			this.m_GROUP_DESCRIPTION = null;

			#region CHILD BINARY DATA COUNT AND LENGTH
			// Reads the value block length written by Serialize as totalMemoryLength.
			int stateLength = reader.ReadInt32();
			MemoryStream memoryStream = new MemoryStream(reader.ReadBytes(stateLength));
			BinaryReader childReader = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
			#endregion

			#region DomainObject ATTRIBUTES
			// The version string is read to advance the stream but is never compared or used.
			string objVersion = childReader.ReadString();

			bool isNull;

			// The id is written without a null flag, so int.MinValue round-trips unchanged.
			this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = childReader.ReadInt32();

			// A true flag means the string was null and nothing follows it; otherwise a
			// length-prefixed string comes next.
			isNull = childReader.ReadBoolean();
			this.m_GROUP_NAME = isNull ? null : childReader.ReadString();

			isNull = childReader.ReadBoolean();
			this.m_GROUP_DESCRIPTION = isNull ? null : childReader.ReadString();

			#endregion
		}

		// GetObjectData - SerializationInfo
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));

			// A fresh context means no object counts as already written, so the full value block
			// is always produced.
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			info.AddValue("data", memoryStream.ToArray(), typeof(byte[]));
		}

		// Serialize - BinaryWriter
		public void Serialize(BinaryWriter info)
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			// Write(byte[]) adds no length of its own; the array already begins with the outer
			// length prefix, which Deserialize(BinaryReader) reads first.
			info.Write(memoryStream.ToArray());
		}

		// Serialize - BinaryWriter
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// Null means this object has not yet been written in this context.
			uint? objectId = serializationContext.GetObjectId(this);

			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));

			if (objectId != null)
			{
				// A repeat object is written as a 4-byte block: info receives the int 4, then the
				// id.
				writer.Write((uint) objectId);
				writer.Flush();
				byte[] buffer = memoryStream.ToArray();

				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);		
			}
			else
			{
				// Takes the current index as this object's id, then increments it; with
				// ObjectIndex at 0, this object gets 0 and the next new object gets 1.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write((uint) serializationContext.ObjectIndex++);
				
				#region CHILD BINARY WRITER START
				MemoryStream childMemoryStream = new MemoryStream();
				BinaryWriter childWriter = new BinaryWriter(childMemoryStream, new UTF8Encoding(false, true));
				#endregion

				#region DomainObject ATTRIBUTES

				// These writes must stay in the same order as the reads in DeserializeValues, or
				// every later field is misread.
				childWriter.Write(this.Version);

				childWriter.Write(this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID);

				childWriter.Write(this.m_GROUP_NAME == null);
				if (this.m_GROUP_NAME != null)
				{
					childWriter.Write(this.m_GROUP_NAME);
				}

				childWriter.Write(this.m_GROUP_DESCRIPTION == null);
				if (this.m_GROUP_DESCRIPTION != null)
				{
					childWriter.Write(this.m_GROUP_DESCRIPTION);
				}

				#endregion

				#region CHILD BINARY WRITER PRE END
				childWriter.Flush();
				byte[] buffer = childMemoryStream.ToArray();
				int totalMemoryLength = buffer.Length;
				// Length prefix of the value block, read back as stateLength in DeserializeValues.
				writer.Write(totalMemoryLength);
				writer.Write(buffer, 0, buffer.Length);
				
				writer.Flush();
				buffer = memoryStream.ToArray();
				
				// Outer length prefix covering the id and the value block, read back as
				// stateLength by Deserialize and the constructor.
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
				#endregion
			}
		}

		public override string ToString()
		{
			// Null strings print as empty text because string concatenation treats null as empty.
			string parentToString = base.ToString() + "\n";
			parentToString += "version = " + this.Version + "\n";
			parentToString += "m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = " + m_BUSINESS_UNIT_REASON_CODE_GROUP_ID + "\n";
			parentToString += "m_GROUP_NAME = " + m_GROUP_NAME + "\n";
			parentToString += "m_GROUP_DESCRIPTION = " + m_GROUP_DESCRIPTION + "\n";
			return parentToString;
		}
		
		public override void Validate()
		{
			// Null is accepted; limits are 80 characters for the name and 255 for the description,
			// counted in UTF-16 chars rather than bytes.
			if (this.m_GROUP_NAME != null && this.m_GROUP_NAME.Length > 80)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_GROUP_NAME", 80, this.m_GROUP_NAME.Length);
			}

			if (this.m_GROUP_DESCRIPTION != null && this.m_GROUP_DESCRIPTION.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_GROUP_DESCRIPTION", 255, this.m_GROUP_DESCRIPTION.Length);
			}

		}

		#endregion

	}

}
