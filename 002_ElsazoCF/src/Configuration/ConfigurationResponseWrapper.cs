/*
 * Wraps a ConfigurationInstanceProcessingCtx held in ConfigResponse and exposes its parts with
 * fallbacks. Missing action or attribute lists come back as empty arrays, a missing menu as null,
 * and an unset type id as int.MinValue. The constructor rejects a null context, but ConfigResponse
 * can be set to null afterwards, so every getter checks it again.
 */
using System;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF.MessageQueueManager;

namespace Elsazo.CF.Configuration
{
	public partial class ConfigurationResponseWrapper 
	{
		
		public ConfigurationResponseWrapper(ConfigurationInstanceProcessingCtx cipCtx)
		{
			if( cipCtx == null )
			{
				// Failing here means a wrapper built through this constructor always starts with a
				// context.
				throw new ApplicationException("A null configuration response was received from the system");
			}
			this.ConfigResponse = cipCtx;
		}

        public ConfigurationInstanceAction[] ConfigurationInstanceActions
        {
            get
            {
                if (this.ConfigResponse != null && this.ConfigResponse.ConfigurationInstanceActions != null)
                {
                    return this.ConfigResponse.ConfigurationInstanceActions;
                }

                // Returns a new empty array on each call, so callers can loop over the result
                // without a null check.
                return new ConfigurationInstanceAction[]{};
            }
        }

        public Menu ConfigurationInstanceMenu
        {
            get
            {
                if (this.ConfigResponse != null && this.ConfigResponse.ConfigurationInstanceMenu != null)
                {
                    return this.ConfigResponse.ConfigurationInstanceMenu;
                }

                return null;
            }
        }

        public int CONFIGURATION_IMPLEMENTATION_TYPE_ID
        {
            get
            {
                if( this.ConfigResponse != null && !this.ConfigResponse.CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull)
                {
                    return this.ConfigResponse.CONFIGURATION_IMPLEMENTATION_TYPE_ID;
                }

                // int.MinValue means no id; test CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull rather
                // than comparing against this value.
                return int.MinValue;
            }
        }
        /// <summary>
        /// True exactly when CONFIGURATION_IMPLEMENTATION_TYPE_ID falls back to int.MinValue:
        /// either no context is held, or the context flags the id as null.
        /// </summary>
        public bool CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull
        {
            get
            {
                if (this.ConfigResponse == null || this.ConfigResponse.CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull)
                {
                    return true;
                }

                return false;
            }
        }

        public ConfigurationProcessingAttribute[] ConfigurationProcessingAttributes
        {
            get
            {
                if (this.ConfigResponse != null && this.ConfigResponse.ConfigurationProcessingAttributes != null)
                {
                    return this.ConfigResponse.ConfigurationProcessingAttributes;
                }

                // The same empty-array fallback as ConfigurationInstanceActions, so missing
                // attributes look like none.
                return new ConfigurationProcessingAttribute[]{};
            }
        }

    }
}
