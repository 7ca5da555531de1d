/*
 * Three domain objects write themselves as nested, length-prefixed binary blocks and rebuild
 * themselves from those blocks. They can do this through a BinaryReader/BinaryWriter pair or
 * through the runtime's ISerializable hooks, which carry the same bytes under one "data" entry.
 * Every block starts with an object index from a shared DomainObjectSerializationContext. An
 * object the context already knows is written as that index alone, and on reading it resolves to
 * the instance already built, so shared references come back as one object. New objects follow the
 * index with a version block; the two list types then write an item count and the items, while the
 * response type packs all its fields inside the version block.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	///<summary>Business Objects: ITemList</summary>
	[Serializable]
	public class ProfileTenderList : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable                                    
	{

		#region Public Properties

		/// <summary>
		/// Null and empty are kept apart on the wire: null is written as a count of -1 and read
		/// back as null, while an empty array is written as count 0 and read back as an empty
		/// array.
		/// </summary>
		private MBLProfileTenderListItem[]   m_MBLProfileTenderListItems;
		public MBLProfileTenderListItem[]  MBLProfileTenderListItems
		{
			get { return m_MBLProfileTenderListItems; }
			set { m_MBLProfileTenderListItems = value; }
		}



		#endregion

		/// <summary>
		/// The array stays null until a caller sets it or DeserializeValues fills it.
		/// </summary>
		public ProfileTenderList()
		{			
			m_MBLProfileTenderListItems = null;
		}

        /// <summary>
        /// Runtime deserialization entry point, paired with GetObjectData: "data" holds an int
        /// length followed by the object's block, so this unwraps that frame, reads the index and
        /// registers this instance in a fresh context before filling fields. The context is new, so
        /// unlike the static Deserialize there is no existing object to look up.
        /// </summary>
        public ProfileTenderList(SerializationInfo info, StreamingContext context)
		{
			m_MBLProfileTenderListItems = null;
            byte[] arBuffer = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream mStream = new MemoryStream(arBuffer);
            BinaryReader reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            // ReadBytes returns fewer bytes than requested when the stream ends early, so a
            // truncated buffer surfaces later as a read past the end of the inner stream.
            int nLen = reader.ReadInt32();
            mStream = new MemoryStream(reader.ReadBytes(nLen));
            reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            uint objIndex = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objIndex, this);

			this.DeserializeValues(reader, serializationContext);
		}


		#region Public Properties

		public override string TypeName
		{
			get
			{
				return "ProfileTenderList";
			}
		}
		
		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		#endregion
		#region BinaryDeserializer

		/// <summary>
		/// Instance counterpart of Serialize(BinaryWriter): it reads the int length and the block
		/// it frames, then fills this instance rather than creating one. A fresh context per call
		/// keeps indices from separate calls from mixing.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
            int nLen = info.ReadInt32();
            MemoryStream mStream = new MemoryStream(info.ReadBytes(nLen));
            BinaryReader reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            uint objIndex = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objIndex, this);

			this.DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// Used when this list is nested in another object's graph and shares the caller's context.
		/// The whole block is read up front through its length, so even when the index matches an
		/// existing object and the method returns early, the outer reader has already moved past
		/// this block. A list written a second time in one graph arrives as length 4 plus its uint
		/// index and comes back as the instance built the first time.
		/// </summary>
		public static ProfileTenderList Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
            int nLen = info.ReadInt32();
            MemoryStream mStream = new MemoryStream(info.ReadBytes(nLen));
            info = new BinaryReader(mStream, new UTF8Encoding(false, true));
			uint objIndex = info.ReadUInt32();
			object existingObject = serializationContext.GetObjectById(objIndex);
			if(existingObject != null)
				return (ProfileTenderList)existingObject;

			ProfileTenderList newObj = new ProfileTenderList();
			// Registering before DeserializeValues lets anything in the items that refers back to
			// this list find it while it is still being filled.
			serializationContext.AddObject(objIndex, newObj);
			newObj.DeserializeValues(info, serializationContext);
			return newObj;
		}

		/// <summary>
		/// Reads what Serialize writes after the object index: a length-prefixed version block,
		/// then, on the same reader, an item count and that many item blocks. The version block
		/// gets its own reader and is consumed whole, so the count is read from where the block
		/// ends regardless of what the block holds.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_MBLProfileTenderListItems = null;

            int nLen = reader.ReadInt32();
            MemoryStream mStream = new MemoryStream(reader.ReadBytes(nLen));
            BinaryReader info = new BinaryReader(mStream, new UTF8Encoding(false, true));
            string version = info.ReadString();

			bool isNullArray;
			int arraySize;
			int i;
			
			m_MBLProfileTenderListItems = null;
			// Read from the outer reader, not the version-block reader, because Serialize writes
			// the count after the version block rather than inside it.
			arraySize = reader.ReadInt32();
			// Any negative count, not only -1, produces a null array; zero produces an empty one.
			isNullArray = arraySize < 0;
			if(!isNullArray)
			{
				List<Elsazo.MatrixMobile.CF.DomainObjects.MBLProfileTenderListItem> items = new List<Elsazo.MatrixMobile.CF.DomainObjects.MBLProfileTenderListItem>();
				i = 0;
				while(i < arraySize)
				{
					// Each item reads its own framed block through the shared context, so an item
					// already seen in this graph comes back as the same instance.
					items.Add(Elsazo.MatrixMobile.CF.DomainObjects.MBLProfileTenderListItem.Deserialize(reader, serializationContext));
					i+=1;
				}
				m_MBLProfileTenderListItems = items.ToArray();
			}
		}
		
		#endregion
        
		#region ISerializable Members

		/// <summary>
		/// Packs the full binary form, length prefix included, into the single "data" entry that
		/// the SerializationInfo constructor reads. Every call starts a fresh context, so object
		/// indices begin again.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            MemoryStream mStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", mStream.ToArray(), typeof(byte[]));
        }


		#endregion
		#region BinarySerializer

		/// <summary>
		/// Write(byte[]) adds no prefix of its own, so the output is the block's int length
		/// followed by the block, exactly what Deserialize(BinaryReader) reads.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
            MemoryStream mStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(mStream.ToArray());
        }

		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objId = serializationContext.GetObjectId(this);
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			// An object the context already knows is written as a back-reference holding only its
			// index, with no version or items: 8 bytes in info, the length 4 and the index.
			if(objId != null)
			{
				writer.Write((uint)objId);
                writer.Flush();
                byte[] arBuffer1 = stream.ToArray();
                info.Write(arBuffer1.Length);
                info.Write(arBuffer1, 0, arBuffer1.Length);
            }
			else
			{
                // Registering before the items are written means a repeated reference to this list
                // inside the items becomes a back-reference. ObjectIndex is used for registration
                // and then post-incremented as it is written, so both use the same number and the
                // next new object gets the following one.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                writer.Write((uint)serializationContext.ObjectIndex++);

				MemoryStream mStream = new MemoryStream();
				BinaryWriter innerWriter = new BinaryWriter(mStream, new UTF8Encoding(false, true));

                // The version goes alone into an inner block whose length is written first, so the
                // reader takes that block as a unit.
                innerWriter.Write(this.Version);
                innerWriter.Flush();
                byte[] arBuffer = mStream.ToArray();
                int nLen = arBuffer.Length;
                writer.Write(nLen);
                writer.Write(arBuffer, 0, arBuffer.Length);

				if(m_MBLProfileTenderListItems != null)
				{
					// The count comes first; each element then writes its own length-prefixed
					// block into the same stream through the shared context. Elements are
					// dereferenced, so the array must hold no null entries.
					writer.Write(MBLProfileTenderListItems.Length);
					for(int i = 0; i < m_MBLProfileTenderListItems.Length; i++)
					{
						m_MBLProfileTenderListItems[i].Serialize(writer, serializationContext);
					}
				}
				else
					writer.Write((int)-1);

				 writer.Flush();
                byte[] arBuffer1 = stream.ToArray();
                info.Write(arBuffer1.Length);
                info.Write(arBuffer1, 0, arBuffer1.Length);
			}
		}

		#endregion    
		
		/// <summary>
		/// Builds the text from the base text, the version line and each item's own ToString; a
		/// null array adds nothing after the version line.
		/// </summary>
		public override string ToString()
		{
			string s = base.ToString() + "\n";
			s += ("version = " + this.Version + "\n");
			if(m_MBLProfileTenderListItems != null)
				foreach(MBLProfileTenderListItem item in m_MBLProfileTenderListItems)
					s += item.ToString();
			return s;
		}

		#region Business Object
		/// <summary>
		/// Checks are delegated to each item; a null array passes with none.
		/// </summary>
		public override void Validate()
		{
			if(m_MBLProfileTenderListItems != null)
				foreach(MBLProfileTenderListItem item in m_MBLProfileTenderListItems)
					item.Validate();
		}
		#endregion


	}


    /// <summary>
    /// A single response record whose fields all travel inside the version block. It is marked
    /// obsolete without making its use an error.
    /// </summary>
    [Serializable]
    [Obsolete("Profile Upgrade", false)]
    public class PersonnelTenderResponse : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
    {

        #region Public Properties

        private int m_BUSINESS_UNIT_ID;
        public int BUSINESS_UNIT_ID
        {
            get { return m_BUSINESS_UNIT_ID; }
            set { m_BUSINESS_UNIT_ID = value; }
        }

        private int m_PERSONNEL_TENDER_ID;
        public int PERSONNEL_TENDER_ID
        {
            get { return m_PERSONNEL_TENDER_ID; }
            set { m_PERSONNEL_TENDER_ID = value; }
        }

        /// <summary>
        /// No separate null flag exists for the author; its nullness travels only as the marker
        /// written before it.
        /// </summary>
        private string m_RESPONSE_AUTHOR;
        public string RESPONSE_AUTHOR
        {
            get { return m_RESPONSE_AUTHOR; }
            set { m_RESPONSE_AUTHOR = value; }
        }

        private string m_RESPONSE_COMMENTS;
        public string RESPONSE_COMMENTS
        {
            get { return m_RESPONSE_COMMENTS; }
            // The setter keeps RESPONSE_COMMENTSIsNull in step with the string, true exactly when
            // null is assigned.
            set
            {
                m_RESPONSE_COMMENTS = value;
                if (value == null)
                {
                    m_RESPONSE_COMMENTSIsNull = true;
                }
                else
                {
                    m_RESPONSE_COMMENTSIsNull = false;
                }
            }
        }

        /// <summary>
        /// The flag can also be set directly, so it may disagree with the string; both are
        /// serialized separately and restored as written.
        /// </summary>
        private bool m_RESPONSE_COMMENTSIsNull;
        public bool RESPONSE_COMMENTSIsNull
        {
            get { return m_RESPONSE_COMMENTSIsNull; }
            set { m_RESPONSE_COMMENTSIsNull = value; }
        }

        private int m_RESPONSE_REASON_CODE_ID;
        public int RESPONSE_REASON_CODE_ID
        {
            get { return m_RESPONSE_REASON_CODE_ID; }
            // Assigning any value, int.MinValue included, clears the null flag; only the flag's
            // own setter or a reset marks it null again.
            set
            {
                m_RESPONSE_REASON_CODE_ID = value;
                m_RESPONSE_REASON_CODE_IDIsNull = false;
            }
        }

        /// <summary>
        /// The int is written whether or not this flag is set, so the flag alone tells a missing
        /// code from a present one.
        /// </summary>
        private bool m_RESPONSE_REASON_CODE_IDIsNull;
        public bool RESPONSE_REASON_CODE_IDIsNull
        {
            get { return m_RESPONSE_REASON_CODE_IDIsNull; }
            set { m_RESPONSE_REASON_CODE_IDIsNull = value; }
        }

        private bool m_ACCEPT;
        public bool ACCEPT
        {
            get { return m_ACCEPT; }
            set { m_ACCEPT = value; }
        }

        #endregion

        /// <summary>
        /// Ints start at int.MinValue, strings at null with their flags true, and ACCEPT at false.
        /// The same set is repeated in the SerializationInfo constructor and in DeserializeValues,
        /// so every path starts from the same state.
        /// </summary>
        public PersonnelTenderResponse()
        {
            m_BUSINESS_UNIT_ID = int.MinValue;
            m_PERSONNEL_TENDER_ID = int.MinValue;
            m_RESPONSE_AUTHOR = null;
            m_RESPONSE_COMMENTS = null;
            m_RESPONSE_COMMENTSIsNull = true;
            m_RESPONSE_REASON_CODE_ID = int.MinValue;
            m_RESPONSE_REASON_CODE_IDIsNull = true;
            m_ACCEPT = false;
        }

        /// <summary>
        /// Same frame handling as the list types: unwrap "data", read the length and block,
        /// register this instance under the index in a fresh context, then fill the fields.
        /// </summary>
        public PersonnelTenderResponse(SerializationInfo info, StreamingContext context)
        {
            m_BUSINESS_UNIT_ID = int.MinValue;
            m_PERSONNEL_TENDER_ID = int.MinValue;
            m_RESPONSE_AUTHOR = null;
            m_RESPONSE_COMMENTS = null;
            m_RESPONSE_COMMENTSIsNull = true;
            m_RESPONSE_REASON_CODE_ID = int.MinValue;
            m_RESPONSE_REASON_CODE_IDIsNull = true;
            m_ACCEPT = false;

            byte[] arBuffer = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream mStream = new MemoryStream(arBuffer);
            BinaryReader reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            int nLen = reader.ReadInt32();
            mStream = new MemoryStream(reader.ReadBytes(nLen));
            reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            uint objIndex = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objIndex, this);

            this.DeserializeValues(reader, serializationContext);
        }


        #region Public Properties

        public override string TypeName
        {
            get
            {
                return "PersonnelTenderResponse";
            }
        }

        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }
        #endregion
        #region BinaryDeserializer

        public void Deserialize(System.IO.BinaryReader info)
        {
            int nLen = info.ReadInt32();
            MemoryStream mStream = new MemoryStream(info.ReadBytes(nLen));
            BinaryReader reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            uint objIndex = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objIndex, this);

            this.DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// Nested read with the caller's context. The block is consumed whole before the index
        /// lookup, so an early return for a known object still leaves the outer reader past this
        /// block.
        /// </summary>
        public static PersonnelTenderResponse Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int nLen = info.ReadInt32();
            MemoryStream mStream = new MemoryStream(info.ReadBytes(nLen));
            info = new BinaryReader(mStream, new UTF8Encoding(false, true));
            uint objIndex = info.ReadUInt32();
            object existingObject = serializationContext.GetObjectById(objIndex);
            if (existingObject != null)
                return (PersonnelTenderResponse)existingObject;

            PersonnelTenderResponse newObj = new PersonnelTenderResponse();
            serializationContext.AddObject(objIndex, newObj);
            newObj.DeserializeValues(info, serializationContext);
            return newObj;
        }

        /// <summary>
        /// Unlike the list types, every field is read from the version block. The order must mirror
        /// Serialize exactly: two ints, the author marker and string, the comments marker and
        /// string, the comments flag, the reason code, the reason flag and ACCEPT.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_BUSINESS_UNIT_ID = int.MinValue;
            m_PERSONNEL_TENDER_ID = int.MinValue;
            m_RESPONSE_AUTHOR = null;
            m_RESPONSE_COMMENTS = null;
            m_RESPONSE_COMMENTSIsNull = true;
            m_RESPONSE_REASON_CODE_ID = int.MinValue;
            m_RESPONSE_REASON_CODE_IDIsNull = true;
            m_ACCEPT = false;

            int nLen = reader.ReadInt32();
            MemoryStream mStream = new MemoryStream(reader.ReadBytes(nLen));
            BinaryReader info = new BinaryReader(mStream, new UTF8Encoding(false, true));
            string version = info.ReadString();

            bool isNull;
            // From here on every read comes from the version block; the outer reader is already
            // positioned at that block's end.
            reader = info;

            m_BUSINESS_UNIT_ID = reader.ReadInt32();

            m_PERSONNEL_TENDER_ID = reader.ReadInt32();

            // A true marker means null, and no string follows it; BinaryWriter strings carry their
            // own length prefix, so no extra framing is needed.
            isNull = reader.ReadBoolean();
            m_RESPONSE_AUTHOR = isNull ? null : reader.ReadString();

            isNull = reader.ReadBoolean();
            m_RESPONSE_COMMENTS = isNull ? null : reader.ReadString();

            // Read after the string and not derived from it, so a flag that disagreed with the
            // string when written is restored unchanged.
            m_RESPONSE_COMMENTSIsNull = reader.ReadBoolean();

            m_RESPONSE_REASON_CODE_ID = reader.ReadInt32();

            m_RESPONSE_REASON_CODE_IDIsNull = reader.ReadBoolean();

            m_ACCEPT = reader.ReadBoolean();
        }

        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            MemoryStream mStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", mStream.ToArray(), typeof(byte[]));
        }


        #endregion
        #region BinarySerializer

        public void Serialize(System.IO.BinaryWriter info)
        {
            MemoryStream mStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(mStream.ToArray());
        }

        /// <summary>
        /// With both strings null, the version block holds 25 bytes: 8 for the version, 4 and 4 for
        /// the two ints, 1 for each of the two markers, 1 for the comments flag, 4 for the reason
        /// code and 1 each for its flag and ACCEPT. With the 4-byte index and the 4-byte block
        /// length, info receives the int 33 and 33 bytes.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            uint? objId = serializationContext.GetObjectId(this);
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
            if (objId != null)
            {
                writer.Write((uint)objId);
                writer.Flush();
                byte[] arBuffer1 = stream.ToArray();
                info.Write(arBuffer1.Length);
                info.Write(arBuffer1, 0, arBuffer1.Length);
            }
            else
            {
                // Registering before writing means a later reference to this same response in the
                // graph is written as an index only.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                writer.Write((uint)serializationContext.ObjectIndex++);

                MemoryStream mStream = new MemoryStream();
                BinaryWriter innerWriter = new BinaryWriter(mStream, new UTF8Encoding(false, true));

                innerWriter.Write(this.Version);


                innerWriter.Write(m_BUSINESS_UNIT_ID);

                innerWriter.Write(m_PERSONNEL_TENDER_ID);

                // The marker is true for null, matching the reader's isNull test.
                innerWriter.Write(m_RESPONSE_AUTHOR == null);
                if (m_RESPONSE_AUTHOR != null)
                {
                    innerWriter.Write(m_RESPONSE_AUTHOR);
                }

                innerWriter.Write(m_RESPONSE_COMMENTS == null);
                if (m_RESPONSE_COMMENTS != null)
                {
                    innerWriter.Write(m_RESPONSE_COMMENTS);
                }

                // Written in addition to the marker above, so both the string's actual nullness
                // and the separately settable flag survive a round trip.
                innerWriter.Write(m_RESPONSE_COMMENTSIsNull);

                innerWriter.Write(m_RESPONSE_REASON_CODE_ID);

                innerWriter.Write(m_RESPONSE_REASON_CODE_IDIsNull);

                innerWriter.Write(m_ACCEPT);

                innerWriter.Flush();
                byte[] arBuffer = mStream.ToArray();
                int nLen = arBuffer.Length;
                writer.Write(nLen);
                writer.Write(arBuffer, 0, arBuffer.Length);

                writer.Flush();
                byte[] arBuffer1 = stream.ToArray();
                info.Write(arBuffer1.Length);
                info.Write(arBuffer1, 0, arBuffer1.Length);
            }
        }

        #endregion

        public override string ToString()
        {
            // The two null flags are left out. A null string prints as nothing after its equals
            // sign, because string concatenation treats null as empty.
            string s = base.ToString() + "\n";
            s += ("version = " + this.Version + "\n");

            s += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";

            s += "m_PERSONNEL_TENDER_ID = " + m_PERSONNEL_TENDER_ID + "\n";

            s += "m_RESPONSE_AUTHOR = " + m_RESPONSE_AUTHOR + "\n";

            s += "m_RESPONSE_COMMENTS = " + m_RESPONSE_COMMENTS + "\n";

            s += "m_RESPONSE_REASON_CODE_ID = " + m_RESPONSE_REASON_CODE_ID + "\n";

            s += "m_ACCEPT  = " + m_ACCEPT + "\n";
            return s;
        }

        #region Business Object
        public override void Validate()
        {
        }
        #endregion


    }


    /// <summary>
    /// Same wire layout and context handling as ProfileTenderList, with MBLPersonnelTenderListItem
    /// elements; also marked obsolete without making its use an error.
    /// </summary>
    [Serializable]
    [Obsolete("Profile Upgrade", false)]
    public class PersonnelTenderList : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
    {

        #region Public Properties

        /// <summary>
        /// A null array is written as count -1 and an empty one as count 0, and each comes back
        /// unchanged.
        /// </summary>
        private MBLPersonnelTenderListItem[] m_MBLPersonnelTenderListItems;
        public MBLPersonnelTenderListItem[] MBLPersonnelTenderListItems
        {
            get { return m_MBLPersonnelTenderListItems; }
            set { m_MBLPersonnelTenderListItems = value; }
        }



        #endregion

        public PersonnelTenderList()
        {
            m_MBLPersonnelTenderListItems = null;
        }

        /// <summary>
        /// Unwraps the "data" frame that GetObjectData stores, then registers this instance in a
        /// fresh context before reading the items.
        /// </summary>
        public PersonnelTenderList(SerializationInfo info, StreamingContext context)
        {
            m_MBLPersonnelTenderListItems = null;
            byte[] arBuffer = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream mStream = new MemoryStream(arBuffer);
            BinaryReader reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            int nLen = reader.ReadInt32();
            mStream = new MemoryStream(reader.ReadBytes(nLen));
            reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            uint objIndex = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objIndex, this);

            this.DeserializeValues(reader, serializationContext);
        }


        #region Public Properties

        public override string TypeName
        {
            get
            {
                return "PersonnelTenderList";
            }
        }

        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }
        #endregion
        #region BinaryDeserializer

        /// <summary>
        /// Reads one framed block into this instance with a fresh context, the counterpart of the
        /// one-argument Serialize.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
            int nLen = info.ReadInt32();
            MemoryStream mStream = new MemoryStream(info.ReadBytes(nLen));
            BinaryReader reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

            uint objIndex = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objIndex, this);

            this.DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// The whole block is read through its length before the index lookup, so returning a known
        /// instance still advances the outer reader past the block.
        /// </summary>
        public static PersonnelTenderList Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int nLen = info.ReadInt32();
            MemoryStream mStream = new MemoryStream(info.ReadBytes(nLen));
            info = new BinaryReader(mStream, new UTF8Encoding(false, true));
            uint objIndex = info.ReadUInt32();
            object existingObject = serializationContext.GetObjectById(objIndex);
            if (existingObject != null)
                return (PersonnelTenderList)existingObject;

            PersonnelTenderList newObj = new PersonnelTenderList();
            serializationContext.AddObject(objIndex, newObj);
            newObj.DeserializeValues(info, serializationContext);
            return newObj;
        }

        /// <summary>
        /// The version block is consumed whole through its own reader; the count and items then
        /// follow on the outer reader, in the order Serialize writes them.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_MBLPersonnelTenderListItems = null;

            int nLen = reader.ReadInt32();
            MemoryStream mStream = new MemoryStream(reader.ReadBytes(nLen));
            BinaryReader info = new BinaryReader(mStream, new UTF8Encoding(false, true));
            string version = info.ReadString();

            bool isNullArray;
            int arraySize;
            int i;

            m_MBLPersonnelTenderListItems = null;
            arraySize = reader.ReadInt32();
            // Any negative count gives a null array; zero gives an empty array.
            isNullArray = arraySize < 0;
            if (!isNullArray)
            {
                List<Elsazo.MatrixMobile.CF.DomainObjects.MBLPersonnelTenderListItem> items = new List<Elsazo.MatrixMobile.CF.DomainObjects.MBLPersonnelTenderListItem>();
                i = 0;
                while (i < arraySize)
                {
                    // Each element reads its own framed block through the shared context, so
                    // repeated elements resolve to one instance.
                    items.Add(Elsazo.MatrixMobile.CF.DomainObjects.MBLPersonnelTenderListItem.Deserialize(reader, serializationContext));
                    i += 1;
                }
                m_MBLPersonnelTenderListItems = items.ToArray();
            }
        }

        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            MemoryStream mStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", mStream.ToArray(), typeof(byte[]));
        }


        #endregion
        #region BinarySerializer

        public void Serialize(System.IO.BinaryWriter info)
        {
            MemoryStream mStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(mStream.ToArray());
        }

        /// <summary>
        /// With a null array the block is 20 bytes: index 4, version length 4, version 8 and count
        /// 4. Info receives the int 20 followed by those bytes; a known object costs only the int 4
        /// and its index.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            uint? objId = serializationContext.GetObjectId(this);
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
            if (objId != null)
            {
                writer.Write((uint)objId);
                writer.Flush();
                byte[] arBuffer1 = stream.ToArray();
                info.Write(arBuffer1.Length);
                info.Write(arBuffer1, 0, arBuffer1.Length);
            }
            else
            {
                // Register first, then write the same ObjectIndex and post-increment it, so the
                // next new object in the graph gets the next number.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                writer.Write((uint)serializationContext.ObjectIndex++);

                MemoryStream mStream = new MemoryStream();
                BinaryWriter innerWriter = new BinaryWriter(mStream, new UTF8Encoding(false, true));

                innerWriter.Write(this.Version);
                innerWriter.Flush();
                byte[] arBuffer = mStream.ToArray();
                int nLen = arBuffer.Length;
                writer.Write(nLen);
                writer.Write(arBuffer, 0, arBuffer.Length);

                if (m_MBLPersonnelTenderListItems != null)
                {
                    // Elements are dereferenced one by one, so the array must hold no null
                    // entries.
                    writer.Write(MBLPersonnelTenderListItems.Length);
                    for (int i = 0; i < m_MBLPersonnelTenderListItems.Length; i++)
                    {
                        m_MBLPersonnelTenderListItems[i].Serialize(writer, serializationContext);
                    }
                }
                else
                    writer.Write((int)-1);

                writer.Flush();
                byte[] arBuffer1 = stream.ToArray();
                info.Write(arBuffer1.Length);
                info.Write(arBuffer1, 0, arBuffer1.Length);
            }
        }

        #endregion

        /// <summary>
        /// A null array leaves only the base text and the version line.
        /// </summary>
        public override string ToString()
        {
            string s = base.ToString() + "\n";
            s += ("version = " + this.Version + "\n");
            if (m_MBLPersonnelTenderListItems != null)
                foreach (MBLPersonnelTenderListItem item in m_MBLPersonnelTenderListItems)
                    s += item.ToString();
            return s;
        }

        #region Business Object
        /// <summary>
        /// Each item validates itself; a null array is accepted without checks.
        /// </summary>
        public override void Validate()
        {
            if (m_MBLPersonnelTenderListItems != null)
                foreach (MBLPersonnelTenderListItem item in m_MBLPersonnelTenderListItems)
                    item.Validate();
        }
        #endregion


    }


}
