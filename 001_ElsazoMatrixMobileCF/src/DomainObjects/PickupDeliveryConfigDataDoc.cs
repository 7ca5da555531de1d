/*
 * Holds pickup-and-delivery configuration data and converts it to and from a versioned,
 * length-prefixed binary format. The data is two nullable integer ids plus nine child references,
 * eight of them arrays. Serialize writes each object once per DomainObjectSerializationContext.
 * The first time, it writes an id, then a sized header with the version string and both ids with
 * their null flags, then every child in a fixed order; any later time, it writes only the id. The
 * Deserialize methods and the serialization constructor read the outer length and id, register the
 * instance in the context, and hand off to DeserializeValues, which picks a field layout by the
 * stored version string. GetObjectData and the serialization constructor carry the same bytes as a
 * "data" entry for .NET runtime serialization.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
    #region
    using System;
    using System.IO;
    using System.Text;
    using PELVAVIO.Common.CompactFramework;
    #endregion

    ///<summary>
    /// Domain object holding the configuration data required to run the Pickup and Delivery application.
    ///</summary>
    [Serializable]
   public  class PickupDeliveryConfigDataDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        /// <summary>
        /// Forms a nullable integer together with m_ProfileIdIsNull. Int32.MinValue is only a
        /// placeholder while the flag is true, and Serialize writes both values as a pair into the
        /// header.
        /// </summary>
        private Int32 m_ProfileId;
        /// <summary>
        /// True means ProfileId holds no value. The ProfileId setter clears it, but setting it back
        /// to true does not reset the stored number.
        /// </summary>
        private Boolean m_ProfileIdIsNull;
        private Int32 m_EMPLOYMENT_TYPE_ID;
        private Boolean m_EMPLOYMENT_TYPE_IDIsNull;
        /// <summary>
        /// Each child array keeps null and empty apart. Serialize writes -1 for null and the
        /// element count, possibly 0, otherwise; DeserializeValues turns any negative count back
        /// into null.
        /// </summary>
        private Service[] m_Services;
        private BusinessUnitServiceConfig[] m_BusinessUnitServiceConfigs;
        private ReasonCode[] m_ReasonCodes;
		private Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse m_ConfigResponse;
        private MBLCustomerReasonCode[] m_CustomerReasonCodes;
        private MBLExtendedTextListItem[] m_ExtendedText;
        private MBLRCGroup[] m_ReasonCodeGroups;
        private MBLRCGroupAssn[] m_ReasonCodeGroupAssns;
        private MBLSCMFileType[] m_MBLSCMFileTypes;
        /// <summary>
        /// Starts with both ids marked null at Int32.MinValue and every child reference null, the
        /// same state DeserializeValues resets to before it reads.
        /// </summary>
        public PickupDeliveryConfigDataDoc() {
            m_ProfileId = Int32.MinValue;
            m_ProfileIdIsNull = true;
            m_EMPLOYMENT_TYPE_ID = Int32.MinValue;
            m_EMPLOYMENT_TYPE_IDIsNull = true;
            m_Services = null;
            m_BusinessUnitServiceConfigs = null;
            m_ReasonCodes = null;
			m_ConfigResponse = null;
            m_CustomerReasonCodes = null;
            m_ExtendedText = null;
            m_ReasonCodeGroups = null;
            m_ReasonCodeGroupAssns = null;
            m_MBLSCMFileTypes = null;
        }
        /// <summary>
        /// Runtime serialization constructor. It reads back the byte array GetObjectData stored,
        /// which begins with the Int32 length written by Serialize(writer, context), and rebuilds
        /// the object with a context of its own.
        /// </summary>
        public PickupDeliveryConfigDataDoc(SerializationInfo info, StreamingContext context) {
            m_ProfileId = Int32.MinValue;
            m_ProfileIdIsNull = true;
            m_EMPLOYMENT_TYPE_ID = Int32.MinValue;
            m_EMPLOYMENT_TYPE_IDIsNull = true;
            m_Services = null;
            m_BusinessUnitServiceConfigs = null;
            m_ReasonCodes = null;
			m_ConfigResponse = null;
            m_CustomerReasonCodes = null;
            m_ExtendedText = null;
            m_ReasonCodeGroups = null;
            m_ReasonCodeGroupAssns = null;
            m_MBLSCMFileTypes = null;
            // The key must match the one GetObjectData stores the bytes under.
            Byte[] data = (Byte[])info.GetValue("data", typeof(Byte[]));
            MemoryStream ms = new MemoryStream(data);
            // UTF8Encoding(false, true) matches the writer side: no byte order mark, and invalid
            // UTF-8 in any string read later throws instead of being replaced.
            BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
            Int32 len = reader.ReadInt32();
            // The block after the length prefix goes into its own stream, so reads for this object
            // cannot run past its bytes.
            ms = new MemoryStream(reader.ReadBytes(len));
            reader = new BinaryReader(ms, new UTF8Encoding(false, true));
            UInt32 objectId = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            // This instance is registered under its id before any values are read, so children
            // that refer back to it by id resolve to this same object.
            serializationContext.AddObject(objectId, this);
            DeserializeValues(reader, serializationContext);
        }
        /// <summary>
        /// Setting a value also marks it present; to clear it, set ProfileIdIsNull to true.
        /// </summary>
        public Int32 ProfileId {
            get {
                return m_ProfileId;
            }
            set {
                m_ProfileId = value;
                m_ProfileIdIsNull = false;
            }
        }
        public Boolean ProfileIdIsNull {
            get {
                return m_ProfileIdIsNull;
            }
            // Setting this to false without assigning ProfileId exposes the Int32.MinValue
            // placeholder, or whatever value was last stored.
            set {
                m_ProfileIdIsNull = value;
            }
        }
        public Int32 EMPLOYMENT_TYPE_ID {
            get {
                return m_EMPLOYMENT_TYPE_ID;
            }
            set {
                m_EMPLOYMENT_TYPE_ID = value;
                m_EMPLOYMENT_TYPE_IDIsNull = false;
            }
        }
        public Boolean EMPLOYMENT_TYPE_IDIsNull {
            get {
                return m_EMPLOYMENT_TYPE_IDIsNull;
            }
            set {
                m_EMPLOYMENT_TYPE_IDIsNull = value;
            }
        }
        /// <summary>
        /// The setter stores the caller's array reference, so later changes to that array are seen
        /// by Serialize, ToString and Validate.
        /// </summary>
        public Service[] Services {
            get {
                return m_Services;
            }
            set {
                m_Services = value;
            }
        }
        public BusinessUnitServiceConfig[] BusinessUnitServiceConfigs {
            get {
                return m_BusinessUnitServiceConfigs;
            }
            set {
                m_BusinessUnitServiceConfigs = value;
            }
        }
        public ReasonCode[] ReasonCodes {
            get {
                return m_ReasonCodes;
            }
            set {
                m_ReasonCodes = value;
            }
        }
		public Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse ConfigResponse {
			get {
				return m_ConfigResponse;
			}
			set {
				m_ConfigResponse = value;
			}
		}
		public MBLCustomerReasonCode[] CustomerReasonCodes {
            get {
                return m_CustomerReasonCodes;
            }
            set {
                m_CustomerReasonCodes = value;
            }
        }
        public MBLExtendedTextListItem[] ExtendedText {
            get {
                return m_ExtendedText;
            }
            set {
                m_ExtendedText = value;
            }
        }
        public MBLRCGroup[] ReasonCodeGroups {
            get {
                return m_ReasonCodeGroups;
            }
            set {
                m_ReasonCodeGroups = value;
            }
        }
        public MBLRCGroupAssn[] ReasonCodeGroupAssns {
            get {
                return m_ReasonCodeGroupAssns;
            }
            set {
                m_ReasonCodeGroupAssns = value;
            }
        }
        public MBLSCMFileType[] MBLSCMFileTypes {
            get {
                return m_MBLSCMFileTypes;
            }
            set {
                m_MBLSCMFileTypes = value;
            }
        }
		/// <summary>
		/// Gets the type name (e.g. Address).  
		/// </summary>
		public override string TypeName {
			// Constant string that the binary format never writes; only Version goes into the
			// serialized header.
			get {
				return "PickupDeliveryConfigDataDoc";
			}
		}
		/// <summary>
		/// Gets the version (e.g. '1.0.0.0').  
		/// </summary>
		public override string Version {
			get {
				return "2.8.0.0";
			}
		}
        /// <summary>
        /// Reads one object written by Serialize and replaces this instance's contents with it. It
        /// uses a new context, so ids inside the block resolve only against objects read during
        /// this call.
        /// </summary>
        public void Deserialize(BinaryReader info) {
            Int32 dataLen = info.ReadInt32();
            MemoryStream ms = new MemoryStream(info.ReadBytes(dataLen));
            BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
            UInt32 objectId = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objectId, this);
            DeserializeValues(reader, serializationContext);
        }
        /// <summary>
        /// Reads one object from a stream that may hold other objects: the Int32 length, then the
        /// id. If the context already knows the id, the existing instance is returned and nothing
        /// more is read, so an object referenced twice or in a cycle comes back as one instance.
        /// </summary>
        public static PickupDeliveryConfigDataDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext) {
            Int32 dataLen = info.ReadInt32();
            MemoryStream ms = new MemoryStream(info.ReadBytes(dataLen));
            // Reassigning the parameter confines all further reads to this object's block. The
            // caller's reader is already positioned just past it by the ReadBytes call.
            info = new BinaryReader(ms, new UTF8Encoding(false, true));
            UInt32 objectId = info.ReadUInt32();
            Object obj = serializationContext.GetObjectById(objectId);
            // A back-reference block from Serialize holds only the 4-byte id, so returning here
            // has consumed the whole block.
            if (obj != null) {
                return (PickupDeliveryConfigDataDoc)obj;
            }
            else {
                PickupDeliveryConfigDataDoc rv = new PickupDeliveryConfigDataDoc();
                // The new instance is registered before its values are read, so nested children
                // that point back at it get this object rather than a second copy.
                serializationContext.AddObject(objectId, rv);
                rv.DeserializeValues(info, serializationContext);
                return rv;
            }
        }
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext) {
            // Resetting first means any field a layout does not contain ends up null, or
            // Int32.MinValue with its flag true, rather than keeping data from before the call.
            m_ProfileId = Int32.MinValue;
            m_ProfileIdIsNull = true;
            m_EMPLOYMENT_TYPE_ID = Int32.MinValue;
            m_EMPLOYMENT_TYPE_IDIsNull = true;
            m_Services = null;
            m_BusinessUnitServiceConfigs = null;
            m_ReasonCodes = null;
			m_ConfigResponse = null;
            m_CustomerReasonCodes = null;
            m_ExtendedText = null;
            m_ReasonCodeGroups = null;
            m_ReasonCodeGroupAssns = null;
            m_MBLSCMFileTypes = null;
            Int32 dataLen = reader.ReadInt32();
            MemoryStream ms = new MemoryStream(reader.ReadBytes(dataLen));
            BinaryReader info = new BinaryReader(ms, new UTF8Encoding(false, true));
            // BinaryReader.ReadString matches BinaryWriter.Write(String): a length prefix followed
            // by the UTF-8 bytes.
            String version = info.ReadString();
            if (version == "2.0.0.0") {
                // From here on, reads come from the outer reader rather than the header stream,
                // because Serialize writes the children directly after the header block.
                info = reader;
                m_Services = null;
                m_BusinessUnitServiceConfigs = null;
                // A count of -1, which Serialize writes for null, or any other negative value
                // leaves the array null; 0 gives an empty array. Each element is read through its
                // type's static Deserialize with the shared context, so repeated references
                // resolve by id.
                Int32 ctr11 = info.ReadInt32();
                if (ctr11 >= 0) {
                    m_Services = new Service[ctr11];
                    for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
                        m_Services[ctr12] = Service.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr21 = info.ReadInt32();
                if (ctr21 >= 0) {
                    m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
                    for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
                        m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
                    }
                }
            }
            else if (version == "2.1.0.0") {
                info = reader;
                m_Services = null;
                m_BusinessUnitServiceConfigs = null;
                m_ReasonCodes = null;
                Int32 ctr11 = info.ReadInt32();
                if (ctr11 >= 0) {
                    m_Services = new Service[ctr11];
                    for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
                        m_Services[ctr12] = Service.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr21 = info.ReadInt32();
                if (ctr21 >= 0) {
                    m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
                    for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
                        m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr31 = info.ReadInt32();
                if (ctr31 >= 0) {
                    m_ReasonCodes = new ReasonCode[ctr31];
                    for (Int32 ctr32 = 0; (ctr32 < ctr31); ctr32 = (ctr32 + 1)) {
                        m_ReasonCodes[ctr32] = ReasonCode.Deserialize(info, serializationContext);
                    }
                }
            }
			else if (version == "2.2.0.0") {
				info = reader;
				m_Services = null;
				m_BusinessUnitServiceConfigs = null;
				m_ReasonCodes = null;
				m_ConfigResponse = null;
				Int32 ctr11 = info.ReadInt32();
				if (ctr11 >= 0) {
					m_Services = new Service[ctr11];
					for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
						m_Services[ctr12] = Service.Deserialize(info, serializationContext);
					}
				}
				Int32 ctr21 = info.ReadInt32();
				if (ctr21 >= 0) {
					m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
					for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
						m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
					}
				}
				Int32 ctr31 = info.ReadInt32();
				if (ctr31 >= 0) {
					m_ReasonCodes = new ReasonCode[ctr31];
					for (Int32 ctr32 = 0; (ctr32 < ctr31); ctr32 = (ctr32 + 1)) {
						m_ReasonCodes[ctr32] = ReasonCode.Deserialize(info, serializationContext);
					}
				}
				// The flag is true when the writer had no ConfigResponse, so the object follows
				// only when it is false.
				bool ctr45 = info.ReadBoolean();
				if (!ctr45) {
					m_ConfigResponse = Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse.Deserialize(info, serializationContext);
				}
			}
			else if (version == "2.3.0.0") {
				info = reader;
				m_Services = null;
				m_BusinessUnitServiceConfigs = null;
				m_ReasonCodes = null;
				m_ConfigResponse = null;
				Int32 ctr11 = info.ReadInt32();
				if (ctr11 >= 0) {
					m_Services = new Service[ctr11];
					for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
						m_Services[ctr12] = Service.Deserialize(info, serializationContext);
					}
				}
				Int32 ctr21 = info.ReadInt32();
				if (ctr21 >= 0) {
					m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
					for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
						m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
					}
				}
				Int32 ctr31 = info.ReadInt32();
				if (ctr31 >= 0) {
					m_ReasonCodes = new ReasonCode[ctr31];
					for (Int32 ctr32 = 0; (ctr32 < ctr31); ctr32 = (ctr32 + 1)) {
						m_ReasonCodes[ctr32] = ReasonCode.Deserialize(info, serializationContext);
					}
				}
				bool ctr45 = info.ReadBoolean();
				if (!ctr45) {
					m_ConfigResponse = Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse.Deserialize(info, serializationContext);
				}
			}
			else if (version == "2.4.0.0") {
				m_ProfileId = info.ReadInt32();
				m_ProfileIdIsNull = info.ReadBoolean();
                info = reader;
                m_Services = null;
                m_BusinessUnitServiceConfigs = null;
                m_ReasonCodes = null;
				m_ConfigResponse = null;
                m_CustomerReasonCodes = null;
                Int32 ctr11 = info.ReadInt32();
                if (ctr11 >= 0) {
                    m_Services = new Service[ctr11];
                    for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
                        m_Services[ctr12] = Service.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr21 = info.ReadInt32();
                if (ctr21 >= 0) {
                    m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
                    for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
                        m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr31 = info.ReadInt32();
                if (ctr31 >= 0) {
                    m_ReasonCodes = new ReasonCode[ctr31];
                    for (Int32 ctr32 = 0; (ctr32 < ctr31); ctr32 = (ctr32 + 1)) {
                        m_ReasonCodes[ctr32] = ReasonCode.Deserialize(info, serializationContext);
                    }
                }
				bool ctr45 = info.ReadBoolean();
				if (!ctr45) {
					m_ConfigResponse = Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse.Deserialize(info, serializationContext);
				}
				Int32 ctr51 = info.ReadInt32();
                if (ctr51 >= 0) {
                    m_CustomerReasonCodes = new MBLCustomerReasonCode[ctr51];
                    for (Int32 ctr52 = 0; (ctr52 < ctr51); ctr52 = (ctr52 + 1)) {
                        m_CustomerReasonCodes[ctr52] = MBLCustomerReasonCode.Deserialize(info, serializationContext);
                    }
                }
            }
            else if (version == "2.5.0.0") {
                m_ProfileId = info.ReadInt32();
                m_ProfileIdIsNull = info.ReadBoolean();
                info = reader;
                m_Services = null;
                m_BusinessUnitServiceConfigs = null;
                m_ReasonCodes = null;
				m_ConfigResponse = null;
                m_CustomerReasonCodes = null;
                m_ExtendedText = null;
                Int32 ctr11 = info.ReadInt32();
                if (ctr11 >= 0) {
                    m_Services = new Service[ctr11];
                    for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
                        m_Services[ctr12] = Service.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr21 = info.ReadInt32();
                if (ctr21 >= 0) {
                    m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
                    for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
                        m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr31 = info.ReadInt32();
                if (ctr31 >= 0) {
                    m_ReasonCodes = new ReasonCode[ctr31];
                    for (Int32 ctr32 = 0; (ctr32 < ctr31); ctr32 = (ctr32 + 1)) {
                        m_ReasonCodes[ctr32] = ReasonCode.Deserialize(info, serializationContext);
                    }
                }
				bool ctr45 = info.ReadBoolean();
				if (!ctr45) {
					m_ConfigResponse = Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse.Deserialize(info, serializationContext);
				}
				Int32 ctr51 = info.ReadInt32();
                if (ctr51 >= 0) {
                    m_CustomerReasonCodes = new MBLCustomerReasonCode[ctr51];
                    for (Int32 ctr52 = 0; (ctr52 < ctr51); ctr52 = (ctr52 + 1)) {
                        m_CustomerReasonCodes[ctr52] = MBLCustomerReasonCode.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr61 = info.ReadInt32();
                if (ctr61 >= 0) {
                    m_ExtendedText = new MBLExtendedTextListItem[ctr61];
                    for (Int32 ctr62 = 0; (ctr62 < ctr61); ctr62 = (ctr62 + 1)) {
                        m_ExtendedText[ctr62] = MBLExtendedTextListItem.Deserialize(info, serializationContext);
                    }
                }
            }
            else if (version == "2.6.0.0") {
                m_ProfileId = info.ReadInt32();
                m_ProfileIdIsNull = info.ReadBoolean();
                info = reader;
                m_Services = null;
                m_BusinessUnitServiceConfigs = null;
                m_ReasonCodes = null;
				m_ConfigResponse = null;
                m_CustomerReasonCodes = null;
                m_ExtendedText = null;
                m_ReasonCodeGroups = null;
                m_ReasonCodeGroupAssns = null;
                Int32 ctr11 = info.ReadInt32();
                if (ctr11 >= 0) {
                    m_Services = new Service[ctr11];
                    for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
                        m_Services[ctr12] = Service.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr21 = info.ReadInt32();
                if (ctr21 >= 0) {
                    m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
                    for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
                        m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr31 = info.ReadInt32();
                if (ctr31 >= 0) {
                    m_ReasonCodes = new ReasonCode[ctr31];
                    for (Int32 ctr32 = 0; (ctr32 < ctr31); ctr32 = (ctr32 + 1)) {
                        m_ReasonCodes[ctr32] = ReasonCode.Deserialize(info, serializationContext);
                    }
                }
				bool ctr45 = info.ReadBoolean();
				if (!ctr45) {
					m_ConfigResponse = Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse.Deserialize(info, serializationContext);
				}
				Int32 ctr51 = info.ReadInt32();
                if (ctr51 >= 0) {
                    m_CustomerReasonCodes = new MBLCustomerReasonCode[ctr51];
                    for (Int32 ctr52 = 0; (ctr52 < ctr51); ctr52 = (ctr52 + 1)) {
                        m_CustomerReasonCodes[ctr52] = MBLCustomerReasonCode.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr61 = info.ReadInt32();
                if (ctr61 >= 0) {
                    m_ExtendedText = new MBLExtendedTextListItem[ctr61];
                    for (Int32 ctr62 = 0; (ctr62 < ctr61); ctr62 = (ctr62 + 1)) {
                        m_ExtendedText[ctr62] = MBLExtendedTextListItem.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr71 = info.ReadInt32();
                if (ctr71 >= 0) {
                    m_ReasonCodeGroups = new MBLRCGroup[ctr71];
                    for (Int32 ctr72 = 0; (ctr72 < ctr71); ctr72 = (ctr72 + 1)) {
                        m_ReasonCodeGroups[ctr72] = MBLRCGroup.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr81 = info.ReadInt32();
                if (ctr81 >= 0) {
                    m_ReasonCodeGroupAssns = new MBLRCGroupAssn[ctr81];
                    for (Int32 ctr82 = 0; (ctr82 < ctr81); ctr82 = (ctr82 + 1)) {
                        m_ReasonCodeGroupAssns[ctr82] = MBLRCGroupAssn.Deserialize(info, serializationContext);
                    }
                }
            }
            else if (version == "2.7.0.0") {
                m_ProfileId = info.ReadInt32();
                m_ProfileIdIsNull = info.ReadBoolean();
                m_EMPLOYMENT_TYPE_ID = info.ReadInt32();
                m_EMPLOYMENT_TYPE_IDIsNull = info.ReadBoolean();
                info = reader;
                m_Services = null;
                m_BusinessUnitServiceConfigs = null;
                m_ReasonCodes = null;
				m_ConfigResponse = null;
                m_CustomerReasonCodes = null;
                m_ExtendedText = null;
                m_ReasonCodeGroups = null;
                m_ReasonCodeGroupAssns = null;
                Int32 ctr11 = info.ReadInt32();
                if (ctr11 >= 0) {
                    m_Services = new Service[ctr11];
                    for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
                        m_Services[ctr12] = Service.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr21 = info.ReadInt32();
                if (ctr21 >= 0) {
                    m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
                    for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
                        m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr31 = info.ReadInt32();
                if (ctr31 >= 0) {
                    m_ReasonCodes = new ReasonCode[ctr31];
                    for (Int32 ctr32 = 0; (ctr32 < ctr31); ctr32 = (ctr32 + 1)) {
                        m_ReasonCodes[ctr32] = ReasonCode.Deserialize(info, serializationContext);
                    }
                }
				bool ctr45 = info.ReadBoolean();
				if (!ctr45) {
					m_ConfigResponse = Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse.Deserialize(info, serializationContext);
				}
				Int32 ctr51 = info.ReadInt32();
                if (ctr51 >= 0) {
                    m_CustomerReasonCodes = new MBLCustomerReasonCode[ctr51];
                    for (Int32 ctr52 = 0; (ctr52 < ctr51); ctr52 = (ctr52 + 1)) {
                        m_CustomerReasonCodes[ctr52] = MBLCustomerReasonCode.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr61 = info.ReadInt32();
                if (ctr61 >= 0) {
                    m_ExtendedText = new MBLExtendedTextListItem[ctr61];
                    for (Int32 ctr62 = 0; (ctr62 < ctr61); ctr62 = (ctr62 + 1)) {
                        m_ExtendedText[ctr62] = MBLExtendedTextListItem.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr71 = info.ReadInt32();
                if (ctr71 >= 0) {
                    m_ReasonCodeGroups = new MBLRCGroup[ctr71];
                    for (Int32 ctr72 = 0; (ctr72 < ctr71); ctr72 = (ctr72 + 1)) {
                        m_ReasonCodeGroups[ctr72] = MBLRCGroup.Deserialize(info, serializationContext);
                    }
                }
                Int32 ctr81 = info.ReadInt32();
                if (ctr81 >= 0) {
                    m_ReasonCodeGroupAssns = new MBLRCGroupAssn[ctr81];
                    for (Int32 ctr82 = 0; (ctr82 < ctr81); ctr82 = (ctr82 + 1)) {
                        m_ReasonCodeGroupAssns[ctr82] = MBLRCGroupAssn.Deserialize(info, serializationContext);
                    }
                }
            }
            else {
                    m_ProfileId = info.ReadInt32();
                    m_ProfileIdIsNull = info.ReadBoolean();
                    m_EMPLOYMENT_TYPE_ID = info.ReadInt32();
                    m_EMPLOYMENT_TYPE_IDIsNull = info.ReadBoolean();
                    info = reader;
                    m_Services = null;
                    m_BusinessUnitServiceConfigs = null;
                    m_ReasonCodes = null;
					m_ConfigResponse = null;
                    m_CustomerReasonCodes = null;
                    m_ExtendedText = null;
                    m_ReasonCodeGroups = null;
                    m_ReasonCodeGroupAssns = null;
                    m_MBLSCMFileTypes = null;
                    Int32 ctr11 = info.ReadInt32();
                    if (ctr11 >= 0) {
                        m_Services = new Service[ctr11];
                        for (Int32 ctr12 = 0; (ctr12 < ctr11); ctr12 = (ctr12 + 1)) {
                            m_Services[ctr12] = Service.Deserialize(info, serializationContext);
                        }
                    }
                    Int32 ctr21 = info.ReadInt32();
                    if (ctr21 >= 0) {
                        m_BusinessUnitServiceConfigs = new BusinessUnitServiceConfig[ctr21];
                        for (Int32 ctr22 = 0; (ctr22 < ctr21); ctr22 = (ctr22 + 1)) {
                            m_BusinessUnitServiceConfigs[ctr22] = BusinessUnitServiceConfig.Deserialize(info, serializationContext);
                        }
                    }
                    Int32 ctr31 = info.ReadInt32();
                    if (ctr31 >= 0) {
                        m_ReasonCodes = new ReasonCode[ctr31];
                        for (Int32 ctr32 = 0; (ctr32 < ctr31); ctr32 = (ctr32 + 1)) {
                            m_ReasonCodes[ctr32] = ReasonCode.Deserialize(info, serializationContext);
                        }
                    }
					bool ctr45 = info.ReadBoolean();
					if (!ctr45) {
						m_ConfigResponse = Elsazo.MatrixMobile.CF.DomainObjects.Configuration.PickupDeliveryResponse.Deserialize(info, serializationContext);
					}
					Int32 ctr51 = info.ReadInt32();
                    if (ctr51 >= 0) {
                        m_CustomerReasonCodes = new MBLCustomerReasonCode[ctr51];
                        for (Int32 ctr52 = 0; (ctr52 < ctr51); ctr52 = (ctr52 + 1)) {
                            m_CustomerReasonCodes[ctr52] = MBLCustomerReasonCode.Deserialize(info, serializationContext);
                        }
                    }
                    Int32 ctr61 = info.ReadInt32();
                    if (ctr61 >= 0) {
                        m_ExtendedText = new MBLExtendedTextListItem[ctr61];
                        for (Int32 ctr62 = 0; (ctr62 < ctr61); ctr62 = (ctr62 + 1)) {
                            m_ExtendedText[ctr62] = MBLExtendedTextListItem.Deserialize(info, serializationContext);
                        }
                    }
                    Int32 ctr71 = info.ReadInt32();
                    if (ctr71 >= 0) {
                        m_ReasonCodeGroups = new MBLRCGroup[ctr71];
                        for (Int32 ctr72 = 0; (ctr72 < ctr71); ctr72 = (ctr72 + 1)) {
                            m_ReasonCodeGroups[ctr72] = MBLRCGroup.Deserialize(info, serializationContext);
                        }
                    }
                    Int32 ctr81 = info.ReadInt32();
                    if (ctr81 >= 0) {
                        m_ReasonCodeGroupAssns = new MBLRCGroupAssn[ctr81];
                        for (Int32 ctr82 = 0; (ctr82 < ctr81); ctr82 = (ctr82 + 1)) {
                            m_ReasonCodeGroupAssns[ctr82] = MBLRCGroupAssn.Deserialize(info, serializationContext);
                        }
                    }
                    // MBLSCMFileTypes is read only in this layout, as the last field after the
                    // reason code group associations.
                    Int32 ctr91 = info.ReadInt32();
                    if (ctr91 >= 0) {
                        m_MBLSCMFileTypes = new MBLSCMFileType[ctr91];
                        for (Int32 ctr92 = 0; (ctr92 < ctr91); ctr92 = (ctr92 + 1)) {
                            m_MBLSCMFileTypes[ctr92] = MBLSCMFileType.Deserialize(info, serializationContext);
                        }
                    }
            }
        }
        /// <summary>
        /// Runtime serialization hook. It writes this object with a fresh context into memory and
        /// stores the resulting bytes, Int32 length prefix included, for the serialization
        /// constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", ms.ToArray(), typeof(Byte[]));
        }
        /// <summary>
        /// Writes this object with a fresh context, then copies the bytes raw, since Write(Byte[])
        /// adds no prefix. The reader relies on the length prefix Serialize already put in front,
        /// which Deserialize(BinaryReader) reads.
        /// </summary>
        public void Serialize(BinaryWriter info) {
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(ms.ToArray());
        }
        /// <summary>
        /// Writes one length-prefixed block. The context tracks objects already written: a repeat
        /// writes only the id, while a first write registers the object and writes the id, the
        /// sized header and all children. Children are written in the order the final branch of
        /// DeserializeValues reads them, each through its own Serialize with the same context.
        /// </summary>
        public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext) {
            Nullable<UInt32> objId = serializationContext.GetObjectId(this);
            MemoryStream ms = new MemoryStream();
            // Everything goes into a memory buffer first because the block's total length has to
            // be written before its content.
            BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
            if (objId.HasValue) {
                // Back-reference block: 4 bytes of id, so the caller writes a length of 4 followed
                // by the id.
                writer.Write(objId.Value);
                writer.Flush();
                Byte[] data = ms.ToArray();
                info.Write(data.Length);
                info.Write(data, 0, data.Length);
            }
            else {
                // Registration happens before children are written, so a child that refers back to
                // this object writes only the id instead of recursing forever.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                // Post-increment: the object is registered and written under the current
                // ObjectIndex, and the next new object gets the following value. For example, with
                // ObjectIndex 5 this object becomes id 5 and the index moves to 6. Readers read
                // this id back as a UInt32.
                writer.Write((serializationContext.ObjectIndex++));
                // The header fields go into a separate buffer so they can carry their own length,
                // which lets DeserializeValues skip any header fields a given layout does not
                // read.
                MemoryStream tmpStream = new MemoryStream();
                BinaryWriter tmp = new BinaryWriter(tmpStream, new UTF8Encoding(false, true));
                tmp.Write(this.Version);
                // The id values are written even when their null flags are true, so a null id
                // travels as Int32.MinValue or as whatever value was last set.
                tmp.Write(m_ProfileId);
                tmp.Write(m_ProfileIdIsNull);
                tmp.Write(m_EMPLOYMENT_TYPE_ID);
                tmp.Write(m_EMPLOYMENT_TYPE_IDIsNull);
                tmp.Flush();
                Byte[] tmpData = tmpStream.ToArray();
                Int32 dataLen = tmpData.Length;
                writer.Write(dataLen);
                writer.Write(tmpData, 0, tmpData.Length);
                // Each array is written as a count followed by its elements, or -1 for null. Every
                // element must be non-null, since Serialize is called on each one directly.
                if ((m_Services != null)) {
					writer.Write(Services.Length);
					for (Int32 ctr11 = 0; (ctr11 < m_Services.Length); ctr11 = (ctr11 + 1)) {
                        m_Services[ctr11].Serialize(writer, serializationContext);
                    }
                }
                else {
                    writer.Write(-1);
                }
                if ((m_BusinessUnitServiceConfigs != null)) {
					writer.Write(BusinessUnitServiceConfigs.Length);
					for (Int32 ctr21 = 0; (ctr21 < m_BusinessUnitServiceConfigs.Length); ctr21 = (ctr21 + 1)) {
                        m_BusinessUnitServiceConfigs[ctr21].Serialize(writer, serializationContext);
                    }
                }
                else {
                    writer.Write(-1);
                }
                if ((m_ReasonCodes != null)) {
					writer.Write(ReasonCodes.Length);
					for (Int32 ctr31 = 0; (ctr31 < m_ReasonCodes.Length); ctr31 = (ctr31 + 1)) {
                        m_ReasonCodes[ctr31].Serialize(writer, serializationContext);
                    }
                }
                else {
                    writer.Write(-1);
                }
				// This Boolean is true for a missing ConfigResponse, the reverse of a "present"
				// flag; DeserializeValues reads the object only when it is false.
				writer.Write((m_ConfigResponse == null));
				if ((m_ConfigResponse != null)) {
					m_ConfigResponse.Serialize(writer, serializationContext);
				}
				if ((m_CustomerReasonCodes != null)) {
					writer.Write(CustomerReasonCodes.Length);
					for (Int32 ctr51 = 0; (ctr51 < m_CustomerReasonCodes.Length); ctr51 = (ctr51 + 1)) {
                        m_CustomerReasonCodes[ctr51].Serialize(writer, serializationContext);
                    }
                }
                else {
                    writer.Write(-1);
                }
                if ((m_ExtendedText != null)) {
					writer.Write(ExtendedText.Length);
					for (Int32 ctr61 = 0; (ctr61 < m_ExtendedText.Length); ctr61 = (ctr61 + 1)) {
                        m_ExtendedText[ctr61].Serialize(writer, serializationContext);
                    }
                }
                else {
                    writer.Write(-1);
                }
                if ((m_ReasonCodeGroups != null)) {
					writer.Write(ReasonCodeGroups.Length);
					for (Int32 ctr71 = 0; (ctr71 < m_ReasonCodeGroups.Length); ctr71 = (ctr71 + 1)) {
                        m_ReasonCodeGroups[ctr71].Serialize(writer, serializationContext);
                    }
                }
                else {
                    writer.Write(-1);
                }
                if ((m_ReasonCodeGroupAssns != null)) {
					writer.Write(ReasonCodeGroupAssns.Length);
					for (Int32 ctr81 = 0; (ctr81 < m_ReasonCodeGroupAssns.Length); ctr81 = (ctr81 + 1)) {
                        m_ReasonCodeGroupAssns[ctr81].Serialize(writer, serializationContext);
                    }
                }
                else {
                    writer.Write(-1);
                }
                // Written last, so only the final branch of DeserializeValues reads it; every
                // named older layout stops before it.
                if ((m_MBLSCMFileTypes != null)) {
					writer.Write(MBLSCMFileTypes.Length);
					for (Int32 ctr91 = 0; (ctr91 < m_MBLSCMFileTypes.Length); ctr91 = (ctr91 + 1)) {
                        m_MBLSCMFileTypes[ctr91].Serialize(writer, serializationContext);
                    }
                }
                else {
                    writer.Write(-1);
                }
                // Flushing before ToArray makes sure the writer has pushed every byte into the
                // memory stream.
                writer.Flush();
                Byte[] data = ms.ToArray();
                // The outer length prefix lets readers confine themselves to exactly this object's
                // bytes.
                info.Write(data.Length);
                info.Write(data, 0, data.Length);
            }
        }
        /// <summary>
        /// Builds debug text: the base text, the version, and both id values, printed even when
        /// their null flag is set. Each child's own ToString is then appended back to back with no
        /// separator, in serialization order.
        /// </summary>
        public override String ToString() {
            String value = ((base.ToString() + "\n"));
			value = value + "version = " + Version + "\n";
			value = (value + ("m_ProfileId = " + m_ProfileId + "\n"));
			value = (value + ("m_EMPLOYMENT_TYPE_ID = " + m_EMPLOYMENT_TYPE_ID + "\n"));
            if ((m_Services != null)) {
                foreach (Service x in m_Services) {
                    value = (value + x.ToString() );
                }
            }
            if ((m_BusinessUnitServiceConfigs != null)) {
                foreach (BusinessUnitServiceConfig x in m_BusinessUnitServiceConfigs) {
                    value = (value + x.ToString());
                }
            }
            if ((m_ReasonCodes != null)) {
                foreach (ReasonCode x in m_ReasonCodes) {
                    value = (value + x.ToString());
                }
            }
			if ((m_ConfigResponse != null)) {
				value = (value + m_ConfigResponse.ToString());
			}
			if ((m_CustomerReasonCodes != null)) {
                foreach (MBLCustomerReasonCode x in m_CustomerReasonCodes) {
                    value = (value + x.ToString());
                }
            }
            if ((m_ExtendedText != null)) {
                foreach (MBLExtendedTextListItem x in m_ExtendedText) {
                    value = (value + x.ToString());
                }
            }
            if ((m_ReasonCodeGroups != null)) {
                foreach (MBLRCGroup x in m_ReasonCodeGroups) {
                    value = (value + x.ToString());
                }
            }
            if ((m_ReasonCodeGroupAssns != null)) {
                foreach (MBLRCGroupAssn x in m_ReasonCodeGroupAssns) {
                    value = (value + x.ToString());
                }
            }
            if ((m_MBLSCMFileTypes != null)) {
                foreach (MBLSCMFileType x in m_MBLSCMFileTypes) {
                    value = (value + x.ToString());
                }
            }
            return value;
        }
        /// <summary>
        /// Checks only the children: each element of every non-null array and the ConfigResponse,
        /// while the ids themselves are not checked. Null arrays are skipped, but a null element
        /// inside an array would throw when Validate is called on it.
        /// </summary>
        public override void Validate() {
            if ((m_Services != null)) {
                foreach (Service x in m_Services) {
                    x.Validate();
                }
            }
            if ((m_BusinessUnitServiceConfigs != null)) {
                foreach (BusinessUnitServiceConfig x in m_BusinessUnitServiceConfigs) {
                    x.Validate();
                }
            }
            if ((m_ReasonCodes != null)) {
                foreach (ReasonCode x in m_ReasonCodes) {
                    x.Validate();
                }
            }
			if ((m_ConfigResponse != null)) {
				((DomainObject)m_ConfigResponse).Validate();
			}
			if ((m_CustomerReasonCodes != null)) {
                foreach (MBLCustomerReasonCode x in m_CustomerReasonCodes) {
                    x.Validate();
                }
            }
            if ((m_ExtendedText != null)) {
                foreach (MBLExtendedTextListItem x in m_ExtendedText) {
                    x.Validate();
                }
            }
            if ((m_ReasonCodeGroups != null)) {
                foreach (MBLRCGroup x in m_ReasonCodeGroups) {
                    x.Validate();
                }
            }
            if ((m_ReasonCodeGroupAssns != null)) {
                foreach (MBLRCGroupAssn x in m_ReasonCodeGroupAssns) {
                    x.Validate();
                }
            }
            if ((m_MBLSCMFileTypes != null)) {
                foreach (MBLSCMFileType x in m_MBLSCMFileTypes) {
                    x.Validate();
                }
            }
        }
    }
}
