using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	/// <summary>
	/// Upload parameter carrying an array of files. The files are written after this object's own
	/// version block, inside the same length-prefixed data.
	/// </summary>
	[Serializable()]
	public class SCMDocumentUploadParam : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{

		#region Private Variables

		private MBLSCMFile[] m_MBLSCMFiles;

		#endregion

		#region Construction

		public SCMDocumentUploadParam() : base()
		{
			this.m_MBLSCMFiles = null;
		}

		#endregion

		#region Serialization Construction

		/// <summary>
		/// Rebuilds from the "data" value written by GetObjectData, using a fresh reference context
		/// rooted at this instance.
		/// </summary>
		public SCMDocumentUploadParam(SerializationInfo info, StreamingContext context)
		{
			this.m_MBLSCMFiles = null;
			byte [] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream dataStream = new MemoryStream(data);
			BinaryReader d = new BinaryReader(dataStream, new UTF8Encoding(false, true));
			int objectByteSize = d.ReadInt32();
			dataStream = new MemoryStream(d.ReadBytes(objectByteSize));
			d = new BinaryReader(dataStream, new UTF8Encoding(false, true));
			uint objectUniqueId = d.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectUniqueId, this);
			DeserializeValues(d, serializationContext);
		}

		#endregion

		#region Public Properties

		public MBLSCMFile[] MBLSCMFiles
		{
			set
			{
				m_MBLSCMFiles = value;
			}
			get
			{
				return m_MBLSCMFiles;
			}
		}

		#endregion

		#region Public Methods

		#region Serialization

		public override string TypeName
		{
			get { return "SCMDocumentUploadParam"; }
		}
		public override string Version
		{
			get { return "1.0.0.0"; }
		}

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
		/// When the id has already been read, the existing instance is returned and no file array
		/// is read. The reference form holds only the id.
		/// </summary>
		public static new SCMDocumentUploadParam Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int objectByteSize = info.ReadInt32();
			MemoryStream dataStream = new MemoryStream(info.ReadBytes(objectByteSize));
			info = new BinaryReader(dataStream, new UTF8Encoding(false, true)); // replace info reader with byte reader
			uint objectIndex = info.ReadUInt32();
			object existingObject = serializationContext.GetObjectById(objectIndex);
			if (existingObject != null)
				return (SCMDocumentUploadParam)existingObject;
			SCMDocumentUploadParam newObject = new SCMDocumentUploadParam();
			serializationContext.AddObject(objectIndex, newObject);
			newObject.DeserializeValues(info, serializationContext);
			return newObject;
		}

		/// <summary>
		/// The reader passed in is limited to this object's data. The version block is read from
		/// its own sub-stream, while the file count and the files come from the same reader after
		/// that block.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_MBLSCMFiles = null;
			// Read in the byte array for this object, this is pulling from the stream for the super object and storing
			// the byte array for this object in it's own stream
			int objectByteSize = reader.ReadInt32();
			MemoryStream dataStream = new MemoryStream(reader.ReadBytes(objectByteSize));
			BinaryReader d = new BinaryReader(dataStream, new UTF8Encoding(false, true));
			string objectVersion = d.ReadString();

			int array_len = 0;
			bool isNull = false;

			// Read in the files, which follow this object's byte array in the outer stream
			this.m_MBLSCMFiles = null;
			array_len = reader.ReadInt32();
			// A negative count means the array was null. Zero gives an empty array.
			isNull = (array_len < 0);
			if (!isNull)
			{
				// Every file entry starts with at least its own length prefix, so the count cannot exceed what is left
				Stream source = reader.BaseStream;
				// A count larger than the remaining bytes divided by 4 is rejected before
				// allocating. Example: with 40 bytes left, any count above 10 throws. On a stream
				// that cannot seek, this check is skipped.
				if (source.CanSeek && array_len > (source.Length - source.Position) / sizeof(int))
					throw new EndOfStreamException();
				this.m_MBLSCMFiles = new MBLSCMFile[array_len];
				for (int i = 0; i < array_len; i++)
				{
					// Each file is read through the shared context, so a file that appears more
					// than once comes back as the same instance.
					this.m_MBLSCMFiles[i] = MBLSCMFile.Deserialize(reader, serializationContext);
				}
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream dataStream = new MemoryStream();
			BinaryWriter d = new BinaryWriter(dataStream, new UTF8Encoding(false, true));
			Serialize(d, new DomainObjectSerializationContext());
			d.Flush();
			info.AddValue("data", dataStream.ToArray(), typeof(byte[]));
		}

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
				d.Write(serializationContext.ObjectIndex++);

				// Create a separate byte array for this object
				MemoryStream objectDataStream = new MemoryStream();
				BinaryWriter objectData = new BinaryWriter(objectDataStream, new UTF8Encoding(false, true));
				// Only the version goes into this object's block. The file array is written
				// outside it, so it is not covered by this size prefix.
				objectData.Write(Version); // write the version, we'll know what we're doing when we deserialized it

				objectData.Flush();
				byte[] objectByteArray = objectDataStream.ToArray();
				int objectByteSize = objectByteArray.Length;
				d.Write(objectByteSize); // This is the byte size of this object, we will leave this method using this size to move on
				d.Write(objectByteArray, 0, objectByteArray.Length); // Write the byte data

				// Write out the files after this object's byte array
				if (this.m_MBLSCMFiles != null)
				{
					// The count comes before the files. A null array is written as -1. Null
					// elements are not handled and would throw when Serialize is called on them.
					d.Write(this.m_MBLSCMFiles.Length);
					for (int i = 0; i < m_MBLSCMFiles.Length; i++)
					{
						// The shared context is passed along, so a file that appears twice is
						// written in full once and as its id after that.
						m_MBLSCMFiles[i].Serialize(d, serializationContext);
					}
				}
				else
				{
					d.Write(-1);
				}

				d.Flush();
				byte[] data = dataStream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}

		public override string ToString()
		{
			string returnValue = base.ToString() + "\n";
			returnValue += "version = " + Version + "\n";
			if (m_MBLSCMFiles != null) foreach(MBLSCMFile sObj in m_MBLSCMFiles) returnValue += sObj.ToString();
			return returnValue;
		}

		#endregion

		/// <summary>
		/// Validation passes on to each file. A null array passes, and a null element throws.
		/// </summary>
		public override void Validate()
		{
			if (m_MBLSCMFiles != null) foreach(MBLSCMFile sObj in m_MBLSCMFiles) sObj.Validate();
		}

		#endregion

	}
}
