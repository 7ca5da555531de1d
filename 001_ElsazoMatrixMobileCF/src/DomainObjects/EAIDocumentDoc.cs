/*
 * Carries two arrays, EAI documents and document references, and converts them to and from the
 * same length-prefixed binary envelope the other domain objects use, with each child's own
 * envelope nested inside. Serialize(writer, context) writes an id and a version block, then for
 * each array a count followed by its children, passing the one context to every child's Serialize.
 * The deserializing entry points unwrap the envelope, register the id and call DeserializeValues,
 * which reads the version block and then the counts and children in the same order. A count of -1
 * stands for a null array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Mobile Domain Object
	/// </summary>
	[Serializable]
	public class EAIDocumentDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Member Variables
		/// <summary>
		/// Null and empty differ on the wire: a null array is written as count -1 and read back as
		/// null, while an empty array is written as count 0 and read back empty.
		/// </summary>
		private EAIDocument[] m_EAIDocuments;
		private EAIDocumentReference[] m_EAIDocumentReferences;
		#endregion
		/// <summary>
		/// Constructor
		/// </summary>
		public EAIDocumentDoc() : base()
		{
			m_EAIDocuments = null;
			m_EAIDocumentReferences = null;
		}

		/// <summary>
		/// Object Initialization Contructor. Receives initialization data in a serialized format and
		/// initializes the object.
		/// </summary>
		/// <param name="info">Serialized intialization data</param>
		/// <param name="context">Serialization context</param>
		public EAIDocumentDoc(SerializationInfo info, StreamingContext context) : base()
		{
			m_EAIDocuments = null;
			m_EAIDocumentReferences = null;
			// The "data" blob is the exact output of Serialize(writer, context), so unwrapping
			// here mirrors the instance Deserialize.
			byte[] data = (byte[])info.GetValue("data",typeof(byte[]));
			MemoryStream ms = new MemoryStream(data);
			BinaryReader br = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			int iLength = br.ReadInt32();
			ms = new MemoryStream(br.ReadBytes(iLength));
			br = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint iContextId = br.ReadUInt32();
			DomainObjectSerializationContext context2= new DomainObjectSerializationContext();
			// Registered first, so a lookup of this id made while the children are read finds this
			// instance.
			context2.AddObject(iContextId, this);
			this.DeserializeValues(br, context2);
		}
		#region Member Properties
		public EAIDocument[] EAIDocuments
		{
			get { return m_EAIDocuments; }
			set { m_EAIDocuments = value; }
		}
		public EAIDocumentReference[] EAIDocumentReferences
		{
			get { return m_EAIDocumentReferences; }
			set { m_EAIDocumentReferences = value; }
		}
		public override string TypeName
		{
			get { return "EAIDocumentDoc"; }
		}
		public override string Version
		{
			get { return "1.0.0.0"; }
		}
		#endregion
		#region ISerializable Members
		/// <summary>
		/// Method to get domain object data elements
		/// </summary>
		/// <param name="info">Serialization info object for storing serialized data elements</param>
		/// <param name="context">Serialization context</param>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false, true));
			// A fresh context means everything below this object is written out in full, with ids
			// counted from that context's starting index.
			this.Serialize(bw, new DomainObjectSerializationContext());
			bw.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}
		#endregion
		#region ICustomSerializable Members
		/// <summary>
		/// Method to deserialize and intialize this object using a stream
		/// </summary>
		/// <param name="info">stream containing serialized object</param>
		public void Deserialize(BinaryReader info)
		{
			int iLength = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(iLength));
			BinaryReader br = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint iContextId = br.ReadUInt32();
			DomainObjectSerializationContext context2= new DomainObjectSerializationContext();
			context2.AddObject(iContextId, this);
			this.DeserializeValues(br, context2);
		}
		/// <summary>
		/// Allows for object instance to use existing matching object, if any.
		/// </summary>
		/// <param name="info">stream containing serialized object</param>
		/// <param name="serializationContext">Objects already deserialized</param>
		public static EAIDocumentDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int iLength = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(iLength));
			// Rebinding info to the envelope means the children are read from inside this object's
			// own length-bounded bytes.
			info = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint iContextId = info.ReadUInt32();
			// A hit returns the instance already built for this id in this context rather than a
			// second copy.
			object instance = serializationContext.GetObjectById(iContextId);
			if(instance != null)
			{
				return(EAIDocumentDoc)instance;
			}
			else 
			{
				EAIDocumentDoc result = new EAIDocumentDoc();
				serializationContext.AddObject(iContextId, result);
				result.DeserializeValues(info, serializationContext);
				return result;
			}
		}
		/// <summary>
		/// Deserializes the raw values into the object
		/// </summary>
		/// <param name="reader">stream containing the serialized values of the object</param>
		/// <param name="serializationContext">Objects already deserialized</param>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_EAIDocuments = null;
			m_EAIDocumentReferences = null;
			int iLength = reader.ReadInt32();
			// Only the version string lives in this length-prefixed block. The counts and children
			// follow it in the enclosing envelope.
			MemoryStream ms = new MemoryStream(reader.ReadBytes(iLength));
			BinaryReader br = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			string serializedVersion = br.ReadString();
			bool hasError = false;
			// Switches back to the enclosing reader, now just past the version block, because
			// Serialize writes the counts and child envelopes after that block, not inside it.
			br = reader;
			m_EAIDocuments = null;
			m_EAIDocumentReferences = null;
			int iEAIDocumentCount = br.ReadInt32();
			// A negative count leaves the field null; Serialize writes -1 for a null array. A
			// count of zero yields an empty array.
			hasError = iEAIDocumentCount < 0;
			if(!hasError)
			{
				List<EAIDocument> eaiDocuments = new List<EAIDocument>();
				for(int i = 0; i < iEAIDocumentCount; i++)
				{
					// Children are read in written order with the same context, so ids assigned
					// while writing match the lookups made while reading.
					eaiDocuments.Add(EAIDocument.Deserialize(br, serializationContext));
				}
				m_EAIDocuments = eaiDocuments.ToArray();
			}
			// Always read, even when the document section was null, because -1 takes the place of
			// that section's list.
			int iEAIDocumentReferenceCount = br.ReadInt32();
			hasError = iEAIDocumentReferenceCount < 0;
			if(!hasError)
			{
				List<EAIDocumentReference> eaiDocumentReferences = new List<EAIDocumentReference>();
				for(int i = 0; i < iEAIDocumentReferenceCount; i++)
				{
					eaiDocumentReferences.Add(EAIDocumentReference.Deserialize(br, serializationContext));
				}
				m_EAIDocumentReferences = eaiDocumentReferences.ToArray();
			}
		}
		/// <summary>
		/// Method to serialize this objects data elemenets
		/// </summary>
		/// <param name="info">Stream for serializing this object onto</param>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false, true));
			this.Serialize(bw, new DomainObjectSerializationContext());
			bw.Flush();
			info.Write(ms.ToArray());
		}
		/// <summary>
		/// Serializes the object but insures any objects currently in the object graph, are not serialized a second time.
		/// </summary>
		/// <param name="info">Stream to serialize this object onto</param>
		/// <param name="serializationContext">Objects already serialized</param>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? iContextId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			if(iContextId.HasValue)
			{
				bw.Write(iContextId.Value);
				bw.Flush();
				byte[] data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// The registered and written ids match, and ObjectIndex moves on before any child
				// is written, so children get later ids. If ObjectIndex is 5, this object is 5 and
				// the first new child is 6.
				bw.Write(serializationContext.ObjectIndex++);
				MemoryStream serializationBuffer = new MemoryStream();
				BinaryWriter bw1 = new BinaryWriter(serializationBuffer, new System.Text.UTF8Encoding(false, true));
				bw1.Write(this.Version);
				bw1.Flush();
				byte[] data = serializationBuffer.ToArray();
				int length = data.Length;
				bw.Write(length);
				bw.Write(data, 0, data.Length);
				// Each child writes its own length-prefixed envelope into bw, placing it after the
				// version block inside this envelope. A null array writes -1 instead, and a null
				// element throws NullReferenceException.
				if(m_EAIDocuments != null)
				{
					bw.Write(EAIDocuments.Length);
					for(int i = 0; i < m_EAIDocuments.Length; i++)
					{
						this.m_EAIDocuments[i].Serialize(bw, serializationContext);
					}
				}
				else
					bw.Write(-1);
				// The references section is always written, even after a -1, to match the
				// unconditional read in DeserializeValues.
				if(m_EAIDocumentReferences != null)
				{
					bw.Write(EAIDocumentReferences.Length);
					for(int i = 0; i < m_EAIDocumentReferences.Length; i++)
					{
						this.m_EAIDocumentReferences[i].Serialize(bw, serializationContext);
					}
				}
				else
					bw.Write(-1);
				bw.Flush();
				// The length prefix covers the id, the version block and all children. Example:
				// two documents of 30 bytes each, prefixes included, with null references give 4 +
				// 4 + 8 + 4 + 60 + 4 = 84 bytes.
				data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}
		#endregion
		public override string ToString()
		{
			string returnValue = base.ToString() + "\n";
			returnValue += "version = " + this.Version + "\n";
			if(m_EAIDocuments != null)
			foreach(EAIDocument returnObject in m_EAIDocuments)
			{
				returnValue += ((EAIDocument)returnObject).ToString();
			}
			if(m_EAIDocumentReferences != null)
			foreach(EAIDocumentReference returnObject1 in m_EAIDocumentReferences)
			{
				returnValue += ((EAIDocumentReference)returnObject1).ToString();
			}
			return returnValue;
		}
		public override void Validate()
		{
			// Validation is passed to each child in array order. Null arrays are skipped, but a
			// null element throws NullReferenceException.
			if(m_EAIDocuments != null)
				foreach(EAIDocument returnObject in m_EAIDocuments)
				{
					((EAIDocument)returnObject).Validate();
				}
			if(m_EAIDocumentReferences != null)
				foreach(EAIDocumentReference returnObject1 in m_EAIDocumentReferences)
				{
					((EAIDocumentReference)returnObject1).Validate();
				}
		}
	}
}
