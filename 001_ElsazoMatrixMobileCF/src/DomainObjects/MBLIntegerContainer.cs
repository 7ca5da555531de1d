/*
 * Holds an optional array of 32-bit integers and converts it to and from a length-framed binary
 * record. Every write goes through the three-argument Serialize. It emits an outer Int32 length
 * and then a UInt32 object id. The first time the instance appears in a context, it also emits an
 * Int32 length and a values block holding the Version string, the element count (or -1 for null)
 * and the elements. The readers peel these layers in the same order, and the static Deserialize
 * shares a context so that a repeated id yields the instance already built.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Elsazo.CF;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	#region Summary

	/// <summary>
	/// MBLIntegerContainer
	/// 
	/// 
	/// 
	/// </summary>

	#endregion
	[Serializable]
    public class MBLIntegerContainer : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Null and empty stay distinct on the wire: null is written as count -1 and an empty array
		/// as count 0.
		/// </summary>
		private Int32[] m_INT_VALUES;

		
		//serialization constructor
		public MBLIntegerContainer ()
		{
			m_INT_VALUES = null;
		}



		/// <summary>
		/// Reads back the bytes GetObjectData stored under "data". It strips the outer length
		/// frame, registers this instance under the id it reads in a fresh context, then fills the
		/// array from the values block.
		/// </summary>
		public MBLIntegerContainer (PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_INT_VALUES = null;
			byte[] data = (byte[]) info.GetValue("data", typeof(byte[]));
			MemoryStream stream = new MemoryStream(data);
			// UTF-8 without a byte order mark that throws on invalid bytes, matching every writer
			// here, so the Version string round-trips.
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			Int32 dataSize = reader.ReadInt32();
			stream = new MemoryStream(reader.ReadBytes(dataSize));
			reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			UInt32 objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}

		public Int32[] INT_VALUES
		{
			get
			{
				return  m_INT_VALUES;
			}
			set
			{
				m_INT_VALUES = value;
			}
		}

		public override String TypeName
		{
			get
			{
				return "MBLIntegerContainer";
			}
		}

		public override String Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		
		/// <summary>
		/// Fills this instance from one full record as written by Serialize, using a new context,
		/// so ids are never shared with other calls.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			Int32 dataSize = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(dataSize));
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			UInt32 objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		
		public static MBLIntegerContainer Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			Int32 dataSize = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(dataSize));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));

			UInt32 objectId = info.ReadUInt32();

			// A known id means the record holds only the id, so the earlier instance is returned
			// and no values block is read.
			object alreadyDeserializedObject = serializationContext.GetObjectById(objectId);

			if (alreadyDeserializedObject != null)
			{
				return (MBLIntegerContainer) alreadyDeserializedObject;
			}

			MBLIntegerContainer objectToDeserializeTo = new MBLIntegerContainer();
			// Registering before the values are read lets a later reference to the same id resolve
			// to this instance.
			serializationContext.AddObject(objectId, objectToDeserializeTo);

			objectToDeserializeTo.DeserializeValues(info, serializationContext);

			return objectToDeserializeTo;
		}
		
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_INT_VALUES = null;
			Int32 dataSize = reader.ReadInt32();
			// The values block is copied into its own stream, so reads cannot run on into the next
			// record.
			MemoryStream stream = new MemoryStream(reader.ReadBytes(dataSize));
			BinaryReader dataReader = new BinaryReader(stream, new UTF8Encoding(false, true));

			String serializedVersion = dataReader.ReadString();

			Int32 arraySize;
			Boolean isArrayOfBitsNull;

			arraySize = dataReader.ReadInt32();
			isArrayOfBitsNull = arraySize < 0;
			if (!isArrayOfBitsNull)
			{
				// Rejects a count larger than the remaining bytes allow before allocating. For
				// example, with 12 bytes left the limit is 12 / 4 = 3, so a count of 5 throws
				// EndOfStreamException.
				if (arraySize > (stream.Length - stream.Position) / sizeof(Int32))
				{
					throw new EndOfStreamException();
				}
				m_INT_VALUES = new Int32[arraySize];
				for (Int32 iCtr = 0; iCtr < arraySize; iCtr++)
				{
					m_INT_VALUES[iCtr] = dataReader.ReadInt32();
				}
			}
			

			dataReader = reader;
		}
		
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}
		
		/// <summary>
		/// BinaryWriter.Write(byte[]) adds no length prefix, so the output is exactly one record
		/// from the three-argument Serialize under a fresh context.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));

			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}
		
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			UInt32? objectId;
			byte[] data;
			objectId = serializationContext.GetObjectId(this);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			
			// An instance already written in this context is emitted as its id alone, still inside
			// the outer length frame (length 4).
			if (objectId != null)
			{
				writer.Write(objectId.Value);
				writer.Flush();
				data = stream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				// The id is registered and written before the post-increment moves ObjectIndex on.
				// With ObjectIndex at 4, this instance gets 4 and the next new object gets 5.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
		
				MemoryStream serializedValues = new MemoryStream();
				BinaryWriter serializedValueWriter = new BinaryWriter(serializedValues, new UTF8Encoding(false, true));
				serializedValueWriter.Write(Version);
				if (m_INT_VALUES != null)
				{
					serializedValueWriter.Write(m_INT_VALUES.Length);
					for (Int32 iCtr = 0; iCtr < m_INT_VALUES.Length; iCtr++)
					{
						serializedValueWriter.Write(m_INT_VALUES[iCtr]);
					}
				}
				else
				{
					serializedValueWriter.Write(-1);
				}
				serializedValueWriter.Flush();
				byte[] serializedValueData = serializedValues.ToArray();
				Int32 serializedValueLength = serializedValueData.Length;
				writer.Write(serializedValueLength);
				writer.Write(serializedValueData, 0, serializedValueData.Length);
				writer.Flush();
				data = stream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}

		public override String ToString()
		{
			String outStr = base.ToString() + "\n";
			outStr += "version = " + Version + "\n";
			// Concatenating an array prints its type name, not its elements, and a null array adds
			// nothing.
			outStr += "m_INT_VALUES = " + m_INT_VALUES + "\n";
			return outStr;
		}	

		public override void Validate()
		{
		}
	} // End of MBLIntegerContainer
}
