/*
 * Exposes the Mobile XDock configuration group as typed read-only members over the base class's
 * ConfigResponse. Each value is looked up by a MobileXDockKeys key on every access; nothing is
 * cached here. Most keys are read two ways: as a plain string or bool, and as a
 * ConfigurationProcessingAttributeValue. The two warning methods take such an attribute value as
 * input. The static Deserialize rebuilds an instance from a length-prefixed block and an object
 * id, reusing any instance already registered under that id in the serialization context.
 */
using System;
using System.IO;
using System.Text;
using Elsazo.CF.Configuration;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF;


namespace Elsazo.MatrixMobile.CF.DomainObjects.Configuration
{
    /// <summary>
	/// This class represents the configuration response for the Mobile XDock configuration group.
    /// </summary>
	[Serializable()]
	public class MobileXDockResponse : ConfigurationResponseWrapper
    {
		#region Construction		
		/// <summary>
		/// Deserialize uses this parameterless form to create the instance it then registers and
		/// fills.
		/// </summary>
		public MobileXDockResponse()
		{
		}
		/// <summary>
		/// Construct a new instance of a MobileXDockResponse object.
		/// </summary>
		public MobileXDockResponse(ConfigurationInstanceProcessingCtx cipCtx) : base (cipCtx)
		{ }	
			                               
        #endregion
                        
        #region Getters
        public virtual string MASTER_PREAMBLE 
        { 
        	// Reads the string stored under the MASTER_PREAMBLE key.
        	get { return base.ConfigResponse.GetStringValue((Int32)MobileXDockKeys.MASTER_PREAMBLE); }    
        }
        
        public virtual ConfigurationProcessingAttributeValue MASTER_PREAMBLE_MANUAL_ENTRY 
        { 
        	// Uses the same key as MASTER_PREAMBLE but returns the attribute value rather than the
        	// string.
        	get { return base.ConfigResponse.GetConfigurationProcessingAttributeValue((Int32) MobileXDockKeys.MASTER_PREAMBLE); }    
        }
        
        public virtual string MIXED_MASTER_CONSOL 
        { 
        	get { return base.ConfigResponse.GetStringValue((Int32)MobileXDockKeys.MIXED_MASTER_CONSOL); }    
        }
        
        public virtual ConfigurationProcessingAttributeValue MIXED_MASTER_CONSOL_VALUE_LIST 
        { 
        	// Same key as MIXED_MASTER_CONSOL, returned as an attribute value.
        	get { return base.ConfigResponse.GetConfigurationProcessingAttributeValue((Int32) MobileXDockKeys.MIXED_MASTER_CONSOL); }    
        }

        public virtual bool ALLOW_AD_HOC_PACKAGES 
        { 
        	get 
        	{ 
        		bool value = true;
        		// The result comes from GetBoolValue itself. The out argument receives a value
        		// from the call, which replaces the initial true, and the property does not read
        		// it afterwards.
        		return base.ConfigResponse.GetBoolValue((Int32)MobileXDockKeys.ALLOW_AD_HOC_PACKAGES, out value); 
        	}    
        }
        
        public virtual ConfigurationProcessingAttributeValue ALLOW_AD_HOC_PACKAGES_MANUAL_ENTRY 
        { 
        	get { return base.ConfigResponse.GetConfigurationProcessingAttributeValue((Int32) MobileXDockKeys.ALLOW_AD_HOC_PACKAGES); }    
        }
        
        public virtual bool PACKAGE_NOT_RECEIVED_VISIBILITY 
        { 
        	get 
        	{ 
        		bool value = true;
        		return base.ConfigResponse.GetBoolValue((Int32)MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY, out value); 
        	}    
        }
        
        public virtual ConfigurationProcessingAttributeValue PACKAGE_NOT_RECEIVED_VISIBILITY_VALUE_LIST 
        { 
        	// Same key as PACKAGE_NOT_RECEIVED_VISIBILITY, returned as an attribute value.
        	get { return base.ConfigResponse.GetConfigurationProcessingAttributeValue((Int32) MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY); }    
        }
        
        public virtual bool PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_SCAN(ConfigurationProcessingAttributeValue cpav) 
        { 
        	bool value = true;
        	// Unlike the property getters, the lookup also takes the caller's attribute value,
        	// which is passed through to GetBoolValue.
        	return base.ConfigResponse.GetBoolValue((Int32)MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_SCAN, cpav, out value); 
        }
        
        public virtual bool PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_UPLOAD(ConfigurationProcessingAttributeValue cpav) 
        { 
        	bool value = true;
        	return base.ConfigResponse.GetBoolValue((Int32)MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_UPLOAD, cpav, out value); 
        }
        #endregion

		#region Static Serialization
		/// <summary>
		/// Deserialize an instance of a MobileXDockResponse object.
		/// </summary>
		public static MobileXDockResponse Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
		    int length;
		    MemoryStream memoryStream;
		    object objectInstance;
		    uint objectId;
		    
		    MobileXDockResponse returnValue;
		    
		    // The Int32 length and the block that follows are read first, and the id and values
		    // are then read only from inside that block.
		    length = info.ReadInt32();
		    memoryStream = new MemoryStream(info.ReadBytes(length));
		    info = new BinaryReader(memoryStream, new UTF8Encoding(false, true));
		    
		    objectId = info.ReadUInt32();
		    objectInstance = serializationContext.GetObjectById(objectId);
		    
		    // A registered id means this object was already read earlier in the same payload, so
		    // that instance is returned and nothing more is read.
		    if (objectInstance != null)
		    {
		        returnValue = (MobileXDockResponse) objectInstance;
		    }
		    else
		    {
				returnValue = new MobileXDockResponse();
				// The instance is registered before its values are read, so a reference to the
				// same id met while reading them resolves to this object.
				serializationContext.AddObject(objectId, returnValue);
				returnValue.DeserializeValues(info, serializationContext); 
			}

			return returnValue;
		}
        #endregion
    }
}
