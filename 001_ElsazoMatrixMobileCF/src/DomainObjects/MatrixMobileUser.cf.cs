/*
 * Turns the signed-in user record into a nested, length-prefixed binary envelope and rebuilds it.
 * It works either through .NET serialization, under the single "data" entry, or directly on a
 * BinaryReader/BinaryWriter. Serialize(writer, context) does the work: it gives the object an id
 * in the shared DomainObjectSerializationContext and writes that id, a length-prefixed value block
 * and the security context items. If the same context has already written the object, it writes
 * only the id. Deserialize and the SerializationInfo constructor read the envelope and register
 * the instance under its id, then DeserializeValues fills the fields in exactly the order they
 * were written.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class MatrixMobileUser : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Fields

		private String m_UserName;
		private String m_FirstName;
		private String m_LastName;
		/// <summary>
		/// UserId starts at Int32.MinValue with UserIdIsNull true; the UserId setter clears the
		/// flag, but setting the flag back to true leaves the last id in place.
		/// </summary>
		private Int32 m_UserId;
		private bool m_UserIdIsNull;
		private Int32 m_Locale;
		private System.String[] m_Roles;
		private Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem[] m_SecurityContext;

		#endregion

		#region Constructor

		public MatrixMobileUser()
		{
			m_UserName = null;
			m_FirstName = null;
			m_LastName = null;
			m_UserId = Int32.MinValue;
			m_UserIdIsNull = true;
			m_Locale = Int32.MinValue;
			m_Roles = null;
			m_SecurityContext = null;
		}

		/// <summary>
		/// Rebuilds a user from the byte array that GetObjectData stored under "data", which holds
		/// the same envelope Serialize writes, using a fresh context.
		/// </summary>
		public MatrixMobileUser(SerializationInfo info, StreamingContext context)
		{
			m_UserName = null;
			m_FirstName = null;
			m_LastName = null;
			m_UserId = Int32.MinValue;
			m_UserIdIsNull = true;
			m_Locale = Int32.MinValue;
			m_Roles = null;
			m_SecurityContext = null;
			
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(data);
			// UTF8 with no byte order mark that throws on invalid bytes, matching the writers.
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			
			// The leading Int32 is the envelope length; copying the envelope out keeps later reads
			// from running past this object.
			int length = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));
		
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);			
			
			DeserializeValues(reader, serializationContext);
		}
		#endregion

		#region Properties
		public String UserName
		{
 			get { return m_UserName; }
 			set { m_UserName = value; }
		}

		public String FirstName
		{
 			get { return m_FirstName; }
 			set { m_FirstName = value; }
		}

		public String LastName
		{
 			get { return m_LastName; }
 			set { m_LastName = value; }
		}

		public Int32 UserId
		{
 			get { return m_UserId; }
 			set { m_UserId = value; m_UserIdIsNull = false;}
		}
		public bool UserIdIsNull
		{
 			get { return m_UserIdIsNull; }
 			set { m_UserIdIsNull = value; }
		}

		public Int32 Locale
		{
			get { return m_Locale; }
			set { m_Locale = value; }
		}

		public System.String[] Roles
		{
 			get { return m_Roles; }
 			set { m_Roles = value; }
		}

		public Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem[] SecurityContext
		{
 			get { return m_SecurityContext; }
 			set { m_SecurityContext = value; }
		}

		#endregion

		#region DomainObject overrides

		public override String TypeName
		{
			get { return "MatrixMobileUser";}
		}

		public override String Version
		{
			get { return "1.0.0.0";}
		}
		
		#endregion
		
		public void Deserialize (BinaryReader info)
		{
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
		
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);			
			
			DeserializeValues(reader, serializationContext);
		}
		
		/// <summary>
		/// Reads one envelope with a context shared across a larger graph; when the id is already
		/// known the envelope holds only that id, so the registered instance is returned and
		/// nothing more is read.
		/// </summary>
		public static MatrixMobileUser Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
		
			uint objectId = info.ReadUInt32();
			
			object obj = serializationContext.GetObjectById(objectId);
			if (obj != null)
				return (MatrixMobileUser)obj;
			
			// Registering before reading values means the same id met again inside them resolves
			// to this instance rather than a second copy.
			MatrixMobileUser newObject = new MatrixMobileUser();
			serializationContext.AddObject(objectId, newObject);
			newObject.DeserializeValues(info, serializationContext);
			return newObject;
		}
		
		/// <summary>
		/// Resets every field, then reads in the order Serialize writes: version, three strings
		/// each led by a Boolean that is true for null, UserId, UserIdIsNull, Locale and Roles.
		/// </summary>
		public virtual void DeserializeValues (BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_UserName = null;
			m_FirstName = null;
			m_LastName = null;
			m_UserId = Int32.MinValue;
			m_UserIdIsNull = true;
			m_Locale = Int32.MinValue;
			m_Roles = null;
			m_SecurityContext = null;
			
			int length = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(length));
			BinaryReader data = new BinaryReader(ms, new UTF8Encoding(false, true));
			// The version is read only to advance the stream; its value is not checked.
			string localVersion = data.ReadString();
			int count;
			bool isOK = false;

			if(!data.ReadBoolean())
				m_UserName = data.ReadString();
			
			if(!data.ReadBoolean())
				m_FirstName = data.ReadString();
			
			if(!data.ReadBoolean())
				m_LastName = data.ReadString();
						m_UserId = data.ReadInt32();
						m_UserIdIsNull = data.ReadBoolean();
						m_Locale = data.ReadInt32();
			count = data.ReadInt32();
			// A count of -1 marks a null array, so Roles stays null; 0 gives an empty array.
			isOK = count >= 0;
			if (isOK) 
			{
				m_Roles = new System.String[count];
				for (int i = 0; i < count; i++)
					m_Roles[i] = data.ReadString();
			}
			// Security context items were written after the value block inside the envelope, so
			// reading switches back to the envelope reader here.
			data = reader;
			m_SecurityContext = null;
			count = data.ReadInt32();
			isOK = count >= 0;
			if (isOK) 
			{
				m_SecurityContext = new Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem[count];
				for (int i = 0; i < count; i++)
					m_SecurityContext[i] = Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem.Deserialize(data, serializationContext);
			}
		}
		
		public override void Validate()
		{
			if (m_SecurityContext != null)
			{
				foreach(Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem arrayItem in m_SecurityContext)
					arrayItem.Validate();
			}
		}
		
		
		#region Serialization code
		
		/// <summary>
		/// Each call uses a new context, so ids restart for every call.
		/// </summary>
		public void GetObjectData (SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", (object)ms.ToArray(), typeof(byte[]));
		}
		
		public void Serialize (BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// Write(byte[]) adds no length prefix; the envelope already starts with its own
			// length, which Deserialize(BinaryReader) reads first.
			info.Write(ms.ToArray());
		}
		
		public void Serialize (BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{		
			uint? objectId = serializationContext.GetObjectId(this);

			MemoryStream tempMs = new MemoryStream();
			BinaryWriter tempWriter = new BinaryWriter(tempMs, new UTF8Encoding(false, true));

			// An object this context has already seen is written as its id alone, so a repeated
			// reference is not written twice.
			if (objectId.HasValue)
			{
				tempWriter.Write(objectId.Value);

				tempWriter.Flush();
				byte[] idBuff = tempMs.ToArray();
				info.Write(idBuff.Length);
				info.Write(idBuff, 0, idBuff.Length);
			}
			else
			{
				// The object is registered under the current ObjectIndex before the increment, so
				// registry and written id agree; with ObjectIndex at 5 the id written is 5 and the
				// next object gets 6.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);

				objectId = serializationContext.ObjectIndex ++;
				tempWriter.Write(objectId.Value);
				MemoryStream dataBuffer = new MemoryStream();
				BinaryWriter dataWriter = new BinaryWriter(dataBuffer, new UTF8Encoding(false, true));
				dataWriter.Write(Version);
			// A null string is written as a true flag with no text; a non-null string as false
			// followed by its length-prefixed text.
			if(m_UserName == null)
				dataWriter.Write(true);
			else
			{
				dataWriter.Write(false);
				dataWriter.Write(m_UserName);
			}
			
			if(m_FirstName == null)
				dataWriter.Write(true);
			else
			{
				dataWriter.Write(false);
				dataWriter.Write(m_FirstName);
			}
			
			if(m_LastName == null)
				dataWriter.Write(true);
			else
			{
				dataWriter.Write(false);
				dataWriter.Write(m_LastName);
			}
		dataWriter.Write(m_UserId);
		dataWriter.Write(m_UserIdIsNull);
		dataWriter.Write(m_Locale);
			if (m_Roles != null)
			{
				dataWriter.Write(m_Roles.Length);
				for (int i = 0; i < m_Roles.Length; i++)
					dataWriter.Write(m_Roles[i]);
			}
			else
				dataWriter.Write(-1);
				dataWriter.Flush();
				byte[] buffer = dataBuffer.ToArray();
				int length = buffer.Length;
				tempWriter.Write(length);
				tempWriter.Write(buffer,0,buffer.Length);
			// Items are written into the envelope after the value block through the shared
			// context, which is why DeserializeValues reads them from the envelope reader.
			if (m_SecurityContext != null)
			{
				tempWriter.Write(SecurityContext.Length);
				for (int i = 0; i < m_SecurityContext.Length; i++)
					m_SecurityContext[i].Serialize(tempWriter, serializationContext);
			}
			else
				tempWriter.Write(-1);
				tempWriter.Flush();
				byte[] buff = tempMs.ToArray();
				info.Write(buff.Length);
				info.Write(buff, 0, buff.Length);
			}
		}

		#endregion
		
		public override String ToString()
		{
			string s = base.ToString() + "\n";
			s += ("version = " + Version + "\n");
			s += ("m_UserName = " + m_UserName + "\n");
			s += ("m_FirstName = " + m_FirstName + "\n");
			s += ("m_LastName = " + m_LastName + "\n");
			s += ("m_UserId = " + m_UserId + "\n");
			s += ("m_Locale = " + m_Locale + "\n");
			s += ("m_Roles = " + m_Roles + "\n");
			if (m_SecurityContext != null)
			{
				foreach(Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem arrayItem in m_SecurityContext)
					s += arrayItem;
			}
			return s;
		}
	}
}
