/*
 * Turns one configuration response into typed, read-only settings, and can rebuild such an object
 * from a length-prefixed binary record. Every getter passes a fixed numeric attribute id to the
 * inherited ConfigResponse and returns whatever its string, int, bool or list reader yields. This
 * class holds no state of its own and caches nothing, so each read goes back to ConfigResponse.
 * Most top-level settings come in pairs that share one id: a typed value and the
 * ConfigurationProcessingAttributeValue behind it. Methods that take a
 * ConfigurationProcessingAttributeValue read further ids through the same readers, with that
 * object passed along. Deserialize creates an instance with the parameterless constructor,
 * registers it with the serialization context under its key, and then fills it through
 * DeserializeValues.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects.Configuration
{
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Xml.Serialization;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF.Configuration;

	/// <summary>
	/// Apart from the Serializable mark, instances are read back through the static Deserialize
	/// further down. That path needs the parameterless constructor and the inherited
	/// DeserializeValues, so both must stay in place.
	/// </summary>
	[Serializable]
	public class PickupDeliveryResponse
    : ConfigurationResponseWrapper
	{
        /// <summary>
        /// Deserialize calls this constructor before any data is read, and DeserializeValues
        /// supplies the state afterwards. Removing it or adding required arguments breaks the
        /// binary read path.
        /// </summary>
        public PickupDeliveryResponse()
        {
        }

		/// <summary>
		/// Hands the processing context to the base wrapper. Every getter in this class reads
		/// through the inherited ConfigResponse, and setting that up is left to the base
		/// constructor.
		/// </summary>
		public PickupDeliveryResponse(
            ConfigurationInstanceProcessingCtx cipCtx)
        :base(cipCtx)
		{
		}

		/// <summary>
		/// String settings pass only the id, because GetStringValue takes no out flag in this
		/// class. The next property reads the same id 102820 as an attribute object, so if the id
		/// changes it must change in both places.
		/// </summary>
		public virtual string LPN_PREAMBLE
		{
			get
			{
return ConfigResponse.GetStringValue(102820); 
			}
		}
	
        /// <summary>
        /// Returns the whole attribute value object for id 102820 rather than its text. The
        /// MANUAL_ENTRY suffix does not change the call: the VALUE_LIST members make the same
        /// GetConfigurationProcessingAttributeValue call, so the suffix alone says nothing about
        /// behaviour.
        /// </summary>
        public virtual ConfigurationProcessingAttributeValue LPN_PREAMBLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(102820);
            }
        }
	
		/// <summary>
		/// The minimum and maximum lengths use consecutive ids 102821 and 102822. Each is read
		/// separately, and the two are not compared with each other here.
		/// </summary>
		public virtual int LPN_MIN_LENGTH
		{
			get
			{
				// lookupValid starts as true only because it is declared before the call. C# makes
				// GetIntValue assign it as an out parameter, and the getter then returns just the
				// int and drops the flag.
				bool lookupValid = true;
return ConfigResponse.GetIntValue(102821, out lookupValid); 			}
		}
	
        /// <summary>
        /// Same id as LPN_MIN_LENGTH, but returns the attribute object instead of the parsed int,
        /// so callers can reach whatever else that object carries.
        /// </summary>
        public virtual ConfigurationProcessingAttributeValue LPN_MIN_LENGTH_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(102821);
            }
        }
	
		/// <summary>
		/// Reads id 102822 exactly as the minimum reads 102821. If a caller checks a scanned length
		/// against both values, the order of the bounds is not enforced by this class.
		/// </summary>
		public virtual int LPN_MAX_LENGTH
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetIntValue(102822, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue LPN_MAX_LENGTH_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(102822);
            }
        }
	
		/// <summary>
		/// Id 103005 is read as plain text. Any interpretation of that text, and any check that it
		/// is one of the listed options, happens outside this class.
		/// </summary>
		public virtual string PROFILE_USAGE
		{
			get
			{
return ConfigResponse.GetStringValue(103005); 
			}
		}
	
        /// <summary>
        /// The VALUE_LIST counterpart of PROFILE_USAGE. It goes through the same single-object
        /// reader as the MANUAL_ENTRY members, and only its name differs.
        /// </summary>
        public virtual ConfigurationProcessingAttributeValue PROFILE_USAGE_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103005);
            }
        }
	
		/// <summary>
		/// The master label settings repeat the preamble, minimum and maximum layout of the LPN
		/// settings, using ids 103441, 103442 and 103443 in that order.
		/// </summary>
		public virtual string MASTER_LABEL_PREAMBLE
		{
			get
			{
return ConfigResponse.GetStringValue(103441); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue MASTER_LABEL_PREAMBLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103441);
            }
        }
	
		/// <summary>
		/// The int comes from id 103442 through the same out-flag pattern as LPN_MIN_LENGTH. The
		/// flag is not passed on, so callers see only the returned number.
		/// </summary>
		public virtual int MASTER_LABEL_MIN_LENGTH
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetIntValue(103442, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue MASTER_LABEL_MIN_LENGTH_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103442);
            }
        }
	
		/// <summary>
		/// Upper length for master labels, read from id 103443. It is independent of the LPN
		/// bounds, so changing one set does not affect the other.
		/// </summary>
		public virtual int MASTER_LABEL_MAX_LENGTH
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetIntValue(103443, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue MASTER_LABEL_MAX_LENGTH_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103443);
            }
        }
	
		/// <summary>
		/// Bool settings follow the int pattern: GetBoolValue must fill the out flag, and the
		/// getter returns only the bool from id 103509.
		/// </summary>
		public virtual bool PACKAGE_ADDITION
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103509, out lookupValid); 			}
		}
	
        /// <summary>
        /// Gives the attribute object for id 103509, which callers may need when a bool alone is
        /// not enough.
        /// </summary>
        public virtual ConfigurationProcessingAttributeValue PACKAGE_ADDITION_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103509);
            }
        }
	
		/// <summary>
		/// Text setting read from id 103510. Its VALUE_LIST partner below reads the same id as an
		/// object.
		/// </summary>
		public virtual string SHIPMENT_TYPE
		{
			get
			{
return ConfigResponse.GetStringValue(103510); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue SHIPMENT_TYPE_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103510);
            }
        }
	
		/// <summary>
		/// Bool from id 103511. The VALUE_ADDED_SERVICES_ALLOW_ADD method further down reads a
		/// separate id, 105675, with a caller-supplied attribute object.
		/// </summary>
		public virtual bool VALUE_ADDED_SERVICES
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103511, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue VALUE_ADDED_SERVICES_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103511);
            }
        }
	
		/// <summary>
		/// Bool from id 103512. The per-object signature options further down use ids 105804,
		/// 106065 and 106510 rather than this one.
		/// </summary>
		public virtual bool SIGNATURE_CAPTURE
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103512, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue SIGNATURE_CAPTURE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103512);
            }
        }
	
		/// <summary>
		/// Bool from id 103513, read through the same discarded out-flag pattern as the other bool
		/// getters.
		/// </summary>
		public virtual bool SHIPMENT_IMAGE_CAPTURE
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103513, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue SHIPMENT_IMAGE_CAPTURE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103513);
            }
        }
	
		/// <summary>
		/// The four preamble texts for dealer, trip, stop and driver use ids 103515, 103516, 103517
		/// and 103518, each paired with an attribute-object getter on the same id.
		/// </summary>
		public virtual string DEALER_PREAMBLE
		{
			get
			{
return ConfigResponse.GetStringValue(103515); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue DEALER_PREAMBLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103515);
            }
        }
	
		/// <summary>
		/// Text from id 103516. Like every string getter here, it forwards whatever GetStringValue
		/// returns without trimming or checking.
		/// </summary>
		public virtual string TRIP_PREAMBLE
		{
			get
			{
return ConfigResponse.GetStringValue(103516); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue TRIP_PREAMBLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103516);
            }
        }
	
		/// <summary>
		/// Text from id 103517. The object for the same id is available from
		/// STOP_PREAMBLE_MANUAL_ENTRY.
		/// </summary>
		public virtual string STOP_PREAMBLE
		{
			get
			{
return ConfigResponse.GetStringValue(103517); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_PREAMBLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103517);
            }
        }
	
		/// <summary>
		/// Text from id 103518. It is the last of the consecutive preamble ids.
		/// </summary>
		public virtual string DRIVER_PREAMBLE
		{
			get
			{
return ConfigResponse.GetStringValue(103518); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue DRIVER_PREAMBLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103518);
            }
        }
	
		/// <summary>
		/// The int from id 103519 is returned as stored. No unit conversion, default or range check
		/// is applied in this class.
		/// </summary>
		public virtual int DEALER_SCAN_TIMEOUT
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetIntValue(103519, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue DEALER_SCAN_TIMEOUT_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103519);
            }
        }
	
		/// <summary>
		/// The stop-update flags use ids 103521 to 103525, one bool each, and each is paired with
		/// an attribute-object getter on the same id.
		/// </summary>
		public virtual bool STOP_UPDATE_DATETIME_OVERRIDE
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103521, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_UPDATE_DATETIME_OVERRIDE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103521);
            }
        }
	
		/// <summary>
		/// Bool from id 103522. The reason code lists tied to this setting are read per attribute
		/// object further down, from ids 106049 and 107075.
		/// </summary>
		public virtual bool STOP_UPDATE_REASON_CODE_ENTRY
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103522, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_UPDATE_REASON_CODE_ENTRY_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103522);
            }
        }
	
		/// <summary>
		/// Bool from id 103523. The arrival and departure flags are separate reads, so one can be
		/// on while the other is off.
		/// </summary>
		public virtual bool STOP_ARRIVAL_WITHOUT_PROMPT
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103523, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_ARRIVAL_WITHOUT_PROMPT_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103523);
            }
        }
	
		/// <summary>
		/// Bool from id 103524, read the same way as the arrival flag above.
		/// </summary>
		public virtual bool STOP_DEPARTURE_WITHOUT_PROMPT
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103524, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_DEPARTURE_WITHOUT_PROMPT_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103524);
            }
        }
	
		/// <summary>
		/// Bool from id 103525, the last of the consecutive stop-update ids.
		/// </summary>
		public virtual bool STOP_UPDATE_EARLY_WITHOUT_PROMPT
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(103525, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_UPDATE_EARLY_WITHOUT_PROMPT_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(103525);
            }
        }
	
		/// <summary>
		/// Text from id 104567. Its VALUE_LIST partner returns the attribute object for the same
		/// id.
		/// </summary>
		public virtual string TRIP_DOWNLOAD_VALIDATION
		{
			get
			{
return ConfigResponse.GetStringValue(104567); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue TRIP_DOWNLOAD_VALIDATION_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(104567);
            }
        }
	
		/// <summary>
		/// Multi-valued setting: GetMultipleIntValues returns a List of int for id 104770. Whether
		/// that list can be empty or null when nothing is configured depends on ConfigResponse, so
		/// callers should be ready for both.
		/// </summary>
		public virtual List<int> DELIVERY_LOCATION_TYPES
		{
			get
			{
return ConfigResponse.GetMultipleIntValues(104770); 
			}
		}
	
        /// <summary>
        /// Returns one attribute object per configured value of id 104770. It is the list form of
        /// the single-object getters, and DATA_SET marks it the same way VALUE_LIST marks the
        /// string-list pairs.
        /// </summary>
        public virtual List<ConfigurationProcessingAttributeValue> DELIVERY_LOCATION_TYPES_DATA_SET
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(104770);
            }
        }
	
		/// <summary>
		/// The property name is kept exactly as it is. It reads text from id 105056, and its
		/// partner below reads the same id.
		/// </summary>
		public virtual string PICKUP_PREABLE
		{
			get
			{
return ConfigResponse.GetStringValue(105056); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue PICKUP_PREABLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105056);
            }
        }
	
		/// <summary>
		/// Bool from id 105057. The pickup options that take an attribute object, PICKUPS_PU_STYLE
		/// and the ones after it, read ids 105678, 106069, 106522 and 106858.
		/// </summary>
		public virtual bool PICKUPS
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105057, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue PICKUPS_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105057);
            }
        }
	
		/// <summary>
		/// Bool from id 105124, with the matching attribute object available from
		/// REQUIRE_DEALER_SCAN_MANUAL_ENTRY.
		/// </summary>
		public virtual bool REQUIRE_DEALER_SCAN
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105124, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue REQUIRE_DEALER_SCAN_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105124);
            }
        }
	
		/// <summary>
		/// Bool from id 105125. It is independent of the stop-arrival prompt flag read from id
		/// 103523.
		/// </summary>
		public virtual bool AUTO_ARRIVE_ON_STOP_SCAN
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105125, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue AUTO_ARRIVE_ON_STOP_SCAN_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105125);
            }
        }
	
		/// <summary>
		/// The int from id 105224 is returned as it comes from GetIntValue, with no interpretation
		/// of its unit here.
		/// </summary>
		public virtual int GPS_INTERVAL
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetIntValue(105224, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue GPS_INTERVAL_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105224);
            }
        }
	
		/// <summary>
		/// Text from id 105396. Its VALUE_LIST partner gives the attribute object for the same id.
		/// </summary>
		public virtual string PROFILE_TENDERING
		{
			get
			{
return ConfigResponse.GetStringValue(105396); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue PROFILE_TENDERING_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105396);
            }
        }
	
		/// <summary>
		/// Only the on/off bool for id 105584 is read here. The threshold type and the number
		/// itself come from ids 105587 and 105588, through the methods further down that take an
		/// attribute object.
		/// </summary>
		public virtual bool STOP_ARRIVAL_LATE_THRESHOLD
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105584, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_ARRIVAL_LATE_THRESHOLD_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105584);
            }
        }
	
		/// <summary>
		/// Departure counterpart of the arrival flag, read from id 105585. Its type and threshold
		/// use ids 105590 and 105591.
		/// </summary>
		public virtual bool STOP_DEPARTURE_LATE_THRESHOLD
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105585, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_DEPARTURE_LATE_THRESHOLD_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105585);
            }
        }
	
		/// <summary>
		/// Text from id 105615. The notify style tied to it is read separately, from id 105664, for
		/// a given attribute object.
		/// </summary>
		public virtual string USER_MESSAGING
		{
			get
			{
return ConfigResponse.GetStringValue(105615); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue USER_MESSAGING_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105615);
            }
        }
	
		/// <summary>
		/// Bool from id 105616. The ETA reason-code default uses the next id, 105617, through its
		/// own method.
		/// </summary>
		public virtual bool STOP_ETA
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105616, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_ETA_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105616);
            }
        }
	
		/// <summary>
		/// Bool from id 105618. The ETD reason-code default uses id 105619.
		/// </summary>
		public virtual bool STOP_ETD
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105618, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue STOP_ETD_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105618);
            }
        }
	
		/// <summary>
		/// Text from id 105643. The matching reference type is an int read from id 105644 for a
		/// given attribute object.
		/// </summary>
		public virtual string SHIPMENT_IDENTIFICATION
		{
			get
			{
return ConfigResponse.GetStringValue(105643); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue SHIPMENT_IDENTIFICATION_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105643);
            }
        }
	
		/// <summary>
		/// Bool from id 105645, read through the same out-flag pattern as the other bool getters.
		/// </summary>
		public virtual bool TIME_WINDOWS_SHP
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105645, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue TIME_WINDOWS_SHP_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105645);
            }
        }
	
		/// <summary>
		/// List of ints from id 105646. REF_TYPES_SHP_ALLOW_EDIT and the shipment-level code values
		/// further down read other ids for a chosen entry.
		/// </summary>
		public virtual List<int> REF_TYPES_SHP
		{
			get
			{
return ConfigResponse.GetMultipleIntValues(105646); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> REF_TYPES_SHP_DATA_SET
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105646);
            }
        }
	
		/// <summary>
		/// List of ints from id 105647, with the attribute objects for the same id available from
		/// REF_TYPES_PKG_DATA_SET.
		/// </summary>
		public virtual List<int> REF_TYPES_PKG
		{
			get
			{
return ConfigResponse.GetMultipleIntValues(105647); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> REF_TYPES_PKG_DATA_SET
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105647);
            }
        }
	
		/// <summary>
		/// From here on some multi-valued settings are strings: GetMultipleStringValues returns a
		/// List of string for id 105648. The integer readers are not used for these.
		/// </summary>
		public virtual List<string> SHP_DTL
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(105648); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> SHP_DTL_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105648);
            }
        }
	
		/// <summary>
		/// List of strings from id 105651. The level, unique-label, schedule and scan-mode options
		/// read ids 105652 to 105655 per attribute object.
		/// </summary>
		public virtual List<string> SHP_UPD_PIECES
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(105651); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> SHP_UPD_PIECES_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105651);
            }
        }
	
		/// <summary>
		/// List of strings from id 105656. The level and schedule options for it are read from ids
		/// 105657 and 105658.
		/// </summary>
		public virtual List<string> SHP_UPD_WEIGHT
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(105656); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> SHP_UPD_WEIGHT_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105656);
            }
        }
	
		/// <summary>
		/// List of strings from id 105659. The pickup-tab and delivery-tab flags for it are read
		/// from ids 105662 and 105663.
		/// </summary>
		public virtual List<string> PKG_DTL
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(105659); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> PKG_DTL_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105659);
            }
        }
	
		/// <summary>
		/// Bool from id 105665. SHP_SI_HIGH_IMP reads a separate list of ints, from id 106450, for
		/// a given attribute object.
		/// </summary>
		public virtual bool SHP_SI
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105665, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue SHP_SI_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105665);
            }
        }
	
		/// <summary>
		/// List of strings from id 105676, with its attribute objects returned by
		/// SHP_SVC_VALUE_LIST.
		/// </summary>
		public virtual List<string> SHP_SVC
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(105676); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> SHP_SVC_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105676);
            }
        }
	
		/// <summary>
		/// List of strings from id 105681. Like the other string-list getters, it adds nothing to
		/// what the reader returns.
		/// </summary>
		public virtual List<string> REMINDER_STOP_ARRV
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(105681); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> REMINDER_STOP_ARRV_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105681);
            }
        }
	
		/// <summary>
		/// Returns the bool stored under id 105729. GC_STOP_LEVEL further down reads id 105868 for
		/// a given attribute object.
		/// </summary>
		public virtual bool GC
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105729, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue GC_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105729);
            }
        }
	
		/// <summary>
		/// Text from id 105890. Its attribute object comes from ASSET_PREAMBLE_MANUAL_ENTRY.
		/// </summary>
		public virtual string ASSET_PREAMBLE
		{
			get
			{
return ConfigResponse.GetStringValue(105890); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue ASSET_PREAMBLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105890);
            }
        }
	
		/// <summary>
		/// Bool from id 105891. Its partner uses the VALUE_LIST name, but it makes the same
		/// single-object call as the MANUAL_ENTRY members.
		/// </summary>
		public virtual bool ASSET_PICKUP
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105891, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue ASSET_PICKUP_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105891);
            }
        }
	
		/// <summary>
		/// Bool from id 105894. The unload-all and intermediate-delivery options read ids 106521
		/// and 106859 per attribute object.
		/// </summary>
		public virtual bool DELIVERIES
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105894, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue DELIVERIES_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105894);
            }
        }
	
		/// <summary>
		/// Bool from id 105896, paired with UNPLANNED_RETURNS_VALUE_LIST on the same id.
		/// </summary>
		public virtual bool UNPLANNED_RETURNS
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105896, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue UNPLANNED_RETURNS_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105896);
            }
        }
	
		/// <summary>
		/// Text from id 105897, paired with an attribute-object getter on the same id.
		/// </summary>
		public virtual string RETURN_ORDER_PREAMBLE
		{
			get
			{
return ConfigResponse.GetStringValue(105897); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue RETURN_ORDER_PREAMBLE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105897);
            }
        }
	
		/// <summary>
		/// Bool from id 105918, read through the same out-flag pattern as the other bool getters.
		/// </summary>
		public virtual bool TENDER_DTL
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105918, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue TENDER_DTL_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105918);
            }
        }
	
		/// <summary>
		/// Bool from id 105919. Its attribute object is available from CUST_RC_MANUAL_ENTRY.
		/// </summary>
		public virtual bool CUST_RC
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105919, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue CUST_RC_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105919);
            }
        }
	
		/// <summary>
		/// Bool from id 105971, paired with DASHBOARD_VALUE_LIST.
		/// </summary>
		public virtual bool DASHBOARD
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(105971, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue DASHBOARD_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(105971);
            }
        }
	
		/// <summary>
		/// List of strings from id 105998. SHP_SI_STOP_SHP_SI_STOP_DO reads text from id 105999 for
		/// a given attribute object.
		/// </summary>
		public virtual List<string> SHP_SI_STOP
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(105998); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> SHP_SI_STOP_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(105998);
            }
        }
	
		/// <summary>
		/// Bool from id 106015. The interval that goes with it is an int read from id 106016 for a
		/// given attribute object.
		/// </summary>
		public virtual bool DISCLAIMER
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(106015, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue DISCLAIMER_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(106015);
            }
        }
	
		/// <summary>
		/// Bool from id 106050. The transaction types and auto-spot flag for it are read from ids
		/// 106053 and 106054.
		/// </summary>
		public virtual bool CONVEYANCE_TRANSACTIONS
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(106050, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue CONVEYANCE_TRANSACTIONS_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(106050);
            }
        }
	
		/// <summary>
		/// Validation flag from id 106378. It is read independently of CONVEYANCE_TRANSACTIONS, so
		/// either can be set without the other.
		/// </summary>
		public virtual bool CONVEYANCE_TRANSACTIONS_VALIDATION
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(106378, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue CONVEYANCE_TRANSACTIONS_VALIDATION_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(106378);
            }
        }
	
		/// <summary>
		/// Text from id 106382. Its VALUE_LIST partner gives the attribute object for the same id.
		/// </summary>
		public virtual string ARRIVE_STOP_PUBLISHING
		{
			get
			{
return ConfigResponse.GetStringValue(106382); 
			}
		}
	
        public virtual ConfigurationProcessingAttributeValue ARRIVE_STOP_PUBLISHING_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(106382);
            }
        }
	
		/// <summary>
		/// The consignee and consignor party flags use ids 106734 and 106738. Each has three
		/// follow-on ids right after it (106735 to 106737 and 106739 to 106741), read by the
		/// attribute-object methods near the end.
		/// </summary>
		public virtual bool SIGNATURE_CAPTURE_CONSIGNEE_RESPONSIBLE_PARTY
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(106734, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue SIGNATURE_CAPTURE_CONSIGNEE_RESPONSIBLE_PARTY_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(106734);
            }
        }
	
		/// <summary>
		/// Consignor flag from id 106738, read the same way as the consignee flag above.
		/// </summary>
		public virtual bool SIGNATURE_CAPTURE_CONSIGNOR_RESPONSIBLE_PARTY
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(106738, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue SIGNATURE_CAPTURE_CONSIGNOR_RESPONSIBLE_PARTY_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(106738);
            }
        }
	
		/// <summary>
		/// List of strings from id 106783. The ignore flag for it is read from id 106784 for a
		/// given attribute object.
		/// </summary>
		public virtual List<string> CHECK_DIGIT
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(106783); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> CHECK_DIGIT_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(106783);
            }
        }
	
		/// <summary>
		/// Bool from id 106909. Its name differs from GC, and so does its id, so the two are
		/// separate settings.
		/// </summary>
		public virtual bool GCSHP
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(106909, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue GCSHP_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(106909);
            }
        }
	
		/// <summary>
		/// List of strings from id 106913. The audit actions for it are read from id 106914.
		/// </summary>
		public virtual List<string> AUDITS_PACKAGE_LEVEL
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(106913); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> AUDITS_PACKAGE_LEVEL_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(106913);
            }
        }
	
		/// <summary>
		/// Bool from id 107175, paired with COLLECT_ODOMETER_READING_MANUAL_ENTRY.
		/// </summary>
		public virtual bool COLLECT_ODOMETER_READING
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(107175, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue COLLECT_ODOMETER_READING_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(107175);
            }
        }
	
		/// <summary>
		/// Bool from id 107282. The search-by-id and search-by-reference options use ids 107283 and
		/// 107284.
		/// </summary>
		public virtual bool DELIVERY_TRIP_CREATION
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(107282, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue DELIVERY_TRIP_CREATION_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(107282);
            }
        }
	
		/// <summary>
		/// Bool from id 107328. Its validate flag, trip attributes, power unit types and
		/// arrive/depart prompts are read from ids 107329, 107334, 107407, 107778 and 107780.
		/// </summary>
		public virtual bool TRIP_UPDATE_CONVEYANCE
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(107328, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue TRIP_UPDATE_CONVEYANCE_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(107328);
            }
        }
	
		/// <summary>
		/// Bool from id 107331. The matching power-unit options read ids 107332, 107335, 107783 and
		/// 107784.
		/// </summary>
		public virtual bool TRIP_UPDATE_POWER_UNIT
		{
			get
			{
				bool lookupValid = true;
return ConfigResponse.GetBoolValue(107331, out lookupValid); 			}
		}
	
        public virtual ConfigurationProcessingAttributeValue TRIP_UPDATE_POWER_UNIT_MANUAL_ENTRY
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValue(107331);
            }
        }
	
		/// <summary>
		/// The three FT lists read ints from ids 107657, 107658 and 107660. Each has a DATA_SET
		/// partner on the same id.
		/// </summary>
		public virtual List<int> FT_STOP
		{
			get
			{
return ConfigResponse.GetMultipleIntValues(107657); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> FT_STOP_DATA_SET
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(107657);
            }
        }
	
		/// <summary>
		/// List of ints from id 107658. Its attribute objects come from FT_SHIP_DATA_SET.
		/// </summary>
		public virtual List<int> FT_SHIP
		{
			get
			{
return ConfigResponse.GetMultipleIntValues(107658); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> FT_SHIP_DATA_SET
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(107658);
            }
        }
	
		/// <summary>
		/// List of ints from id 107660. The id is not consecutive with the stop and ship ids above,
		/// so each id has to be copied as written.
		/// </summary>
		public virtual List<int> FT_PKG
		{
			get
			{
return ConfigResponse.GetMultipleIntValues(107660); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> FT_PKG_DATA_SET
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(107660);
            }
        }
	
		/// <summary>
		/// The trip and stop detail lists read strings from ids 107823 and 107824, each paired with
		/// a VALUE_LIST getter.
		/// </summary>
		public virtual List<string> TRIP_DETAILS
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(107823); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> TRIP_DETAILS_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(107823);
            }
        }
	
		/// <summary>
		/// List of strings from id 107824, read the same way as TRIP_DETAILS.
		/// </summary>
		public virtual List<string> STOP_DETAILS
		{
			get
			{
return ConfigResponse.GetMultipleStringValues(107824); 
			}
		}
	
        public virtual List<ConfigurationProcessingAttributeValue> STOP_DETAILS_VALUE_LIST
        {
            get
            {
                return ConfigResponse.GetConfigurationProcessingAttributeValues(107824);
            }
        }
	
    	/// <summary>
    	/// Reads one record: a length prefix, then that many bytes holding a UInt32 object key
    	/// followed by the object's values. Because the payload is copied into its own buffer
    	/// first, the outer reader always moves forward by exactly the prefixed length, however
    	/// much of the payload is then consumed. For example, a prefix of 40 takes 40 bytes, of
    	/// which 4 are the key and 36 are left for DeserializeValues or skipped on a duplicate.
    	/// </summary>
    	public static PickupDeliveryResponse Deserialize(
				System.IO.BinaryReader info, 
				DomainObjectSerializationContext serializationContext)
		{
			// The prefix is a 32-bit count of payload bytes. BinaryReader.ReadBytes returns fewer
			// bytes than asked if the stream ends early, and later reads from the shorter buffer
			// then throw EndOfStreamException.
			int length = info.ReadInt32();
			// create a temporary memory stream and (de)serialize data from it.
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(info.ReadBytes(length));
			// create a dummy reader for the temp data
			info = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));
			// The key identifies this object inside the serialization context, so several
			// references to one object in the stream resolve to a single instance.
			uint objKey = info.ReadUInt32();
			// If the key was already registered, the object built earlier is returned, and its
			// remaining payload bytes stay unread in the temporary buffer. The cast throws
			// InvalidCastException if that key belongs to an object of another type.
			object dup = serializationContext.GetObjectById(objKey);
			if(dup != null)
			{
				return (PickupDeliveryResponse)dup;
			}
			// This is the only place the parameterless constructor is used. Its state is filled in
			// only by DeserializeValues, two steps later.
			PickupDeliveryResponse obj = new PickupDeliveryResponse();
			// Registering before reading the values matters: if nested data inside this payload
			// refers back to the same key, GetObjectById finds this instance instead of creating a
			// second one. Moving this call after DeserializeValues would break such
			// back-references.
			serializationContext.AddObject(objKey, obj);
			// DeserializeValues reads from the temporary reader, which decodes text as UTF-8 and
			// throws on invalid byte sequences because of the true argument given when it was
			// created.
			obj.DeserializeValues(info, serializationContext);
			return obj;
		}
	
	
        /// <summary>
        /// The methods from here on take a ConfigurationProcessingAttributeValue and pass it
        /// unchanged to the same readers as the properties, together with their own id. The result
        /// therefore depends on which attribute object the caller supplies.
        /// </summary>
        public virtual bool VALUE_ADDED_SERVICES_ALLOW_ADD(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105675, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Bool from id 105804, read relative to cpav. The out flag is assigned by GetBoolValue and
        /// not returned.
        /// </summary>
        public virtual bool SIGNATURE_CAPTURE_MANUAL_NAME_ENTRY(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105804, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Bool from id 106065 for the given cpav, in the same form as the other per-object bool
        /// methods.
        /// </summary>
        public virtual bool SIGNATURE_CAPTURE_REQUIRE_SIGNATURE(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106065, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Bool from id 106510 for cpav. It is a different id from the party-level consignor flags,
        /// 106738 to 106741.
        /// </summary>
        public virtual bool SIGNATURE_CAPTURE_CONSIGNOR(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106510, cpav, out lookupValid);
        }
	
        /// <summary>
        /// List of ints from id 106049 for cpav. The same id with cpav is read as attribute objects
        /// by the DATA_SET method that follows.
        /// </summary>
        public virtual List<int> STOP_UPDATE_REASON_CODE_ENTRY_REASON_CODE_CATEGORY(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(106049, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> STOP_UPDATE_REASON_CODE_ENTRY_REASON_CODE_CATEGORY_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(106049, cpav);
        }
	
        /// <summary>
        /// List of ints from id 107075 for cpav. It is separate from the category list read from id
        /// 106049.
        /// </summary>
        public virtual List<int> STOP_UPDATE_REASON_CODE_ENTRY_REASON_CODES(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(107075, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> STOP_UPDATE_REASON_CODE_ENTRY_REASON_CODES_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107075, cpav);
        }
	
        /// <summary>
        /// List of strings from id 105678 for cpav, paired with the DATA_SET method on the same id.
        /// </summary>
        public virtual List<string> PICKUPS_PU_STYLE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleStringValues(105678, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> PICKUPS_PU_STYLE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(105678, cpav);
        }
	
        /// <summary>
        /// Text from id 106069 for cpav. Per-object string reads, like the top-level ones, take no
        /// out flag.
        /// </summary>
        public virtual string PICKUPS_DELIVERY_WITHOUT_PICKUP(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(106069, cpav);
        }
	
        /// <summary>
        /// Bool from id 106522 for cpav. The delivery-side unload-all option uses id 106521.
        /// </summary>
        public virtual bool PICKUPS_ALLOW_LOAD_ALL(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106522, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Bool from id 106858 for cpav. The delivery counterpart reads id 106859.
        /// </summary>
        public virtual bool PICKUPS_ALLOW_INTERMEDIATE_PICKUPS(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106858, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Int from id 105587 for cpav. How a type number selects a behaviour is decided by the
        /// caller, not by this class.
        /// </summary>
        public virtual int STOP_ARRIVAL_LATE_THRESHOLD_LATE_THRESHOLD_TYPE(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetIntValue(105587, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Int from id 105588 for cpav, returned without range or unit checks.
        /// </summary>
        public virtual int STOP_ARRIVAL_LATE_THRESHOLD_THRESHOLD(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetIntValue(105588, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Text from id 105603 for cpav. The departure counterpart reads id 105604.
        /// </summary>
        public virtual string STOP_ARRIVAL_LATE_THRESHOLD_DEFAULT_REASON_CODE_TO_LAST_SELECTED(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105603, cpav);
        }
	
        /// <summary>
        /// List of ints from id 107083 for cpav. The departure counterpart further down reads id
        /// 107084, and its name ends in TYPE rather than TYPES.
        /// </summary>
        public virtual List<int> STOP_ARRIVAL_LATE_THRESHOLD_EXEMPT_ENTITY_TYPES(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(107083, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> STOP_ARRIVAL_LATE_THRESHOLD_EXEMPT_ENTITY_TYPES_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107083, cpav);
        }
	
        /// <summary>
        /// Int from id 105590 for cpav, mirroring the arrival type read from id 105587.
        /// </summary>
        public virtual int STOP_DEPARTURE_LATE_THRESHOLD_LATE_THRESHOLD_TYPE(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetIntValue(105590, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Int from id 105591 for cpav, mirroring the arrival threshold read from id 105588.
        /// </summary>
        public virtual int STOP_DEPARTURE_LATE_THRESHOLD_THRESHOLD(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetIntValue(105591, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Text from id 105604 for cpav, read through the same per-object string reader as the
        /// arrival version.
        /// </summary>
        public virtual string STOP_DEPARTURE_LATE_THRESHOLD_DEFAULT_REASON_CODE_TO_LAST_SELECTED(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105604, cpav);
        }
	
        /// <summary>
        /// List of ints from id 107084 for cpav. Both the arrival and departure exempt lists have
        /// DATA_SET partners on their own ids.
        /// </summary>
        public virtual List<int> STOP_DEPARTURE_LATE_THRESHOLD_EXEMPT_ENTITY_TYPE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(107084, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> STOP_DEPARTURE_LATE_THRESHOLD_EXEMPT_ENTITY_TYPE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107084, cpav);
        }
	
        /// <summary>
        /// Text from id 105664 for cpav.
        /// </summary>
        public virtual string USER_MESSAGING_NOTIFY_STYLE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105664, cpav);
        }
	
        /// <summary>
        /// Text from id 105617 for cpav. The ETD version reads id 105619 in the same way.
        /// </summary>
        public virtual string STOP_ETA_DEFAULT_REASON_CODE_TO_LAST_SELECTED(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105617, cpav);
        }
	
        public virtual string STOP_ETD_DEFAULT_REASON_CODE_TO_LAST_SELECTED(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105619, cpav);
        }
	
        /// <summary>
        /// Int from id 105644 for cpav. It is the one id right after SHIPMENT_IDENTIFICATION's
        /// 105643.
        /// </summary>
        public virtual int SHIPMENT_IDENTIFICATION_REFERENCE_TYPE(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetIntValue(105644, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Bool from id 105985 for cpav, read through the out-flag pattern.
        /// </summary>
        public virtual bool REF_TYPES_SHP_ALLOW_EDIT(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105985, cpav, out lookupValid);
        }
	
        /// <summary>
        /// List of strings from id 107268 for cpav, paired with a DATA_SET method on the same id.
        /// </summary>
        public virtual List<string> REF_TYPES_SHP_REFERENCE_SHIPMENT_LEVEL_CODE_VALUE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleStringValues(107268, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> REF_TYPES_SHP_REFERENCE_SHIPMENT_LEVEL_CODE_VALUE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107268, cpav);
        }
	
        /// <summary>
        /// The pickup-tab and delivery-tab flags use ids 105660 and 105661 for shipment detail and
        /// 105662 and 105663 for package detail. Each is read with cpav.
        /// </summary>
        public virtual bool SHP_DTL_PU_TAB(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105660, cpav, out lookupValid);
        }
	
        public virtual bool SHP_DTL_DELV_TAB(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105661, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Text from id 105652 for cpav. The other piece-update options for the same cpav follow on
        /// ids 105653 to 105655.
        /// </summary>
        public virtual string SHP_UPD_PIECES_LEVEL(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105652, cpav);
        }
	
        /// <summary>
        /// Bool from id 105653 for cpav.
        /// </summary>
        public virtual bool SHP_UPD_PIECES_UNIQUE_LABELS(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105653, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Bool from id 105654 for cpav. The weight version reads id 105658.
        /// </summary>
        public virtual bool SHP_UPD_PIECES_SHOW_SCHED(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105654, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Text from id 105655 for cpav.
        /// </summary>
        public virtual string SHP_UPD_PIECES_SCAN_MODE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105655, cpav);
        }
	
        /// <summary>
        /// Text from id 105657 for cpav, the weight counterpart of the piece level read from id
        /// 105652.
        /// </summary>
        public virtual string SHP_UPD_WEIGHT_LEVEL(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105657, cpav);
        }
	
        public virtual bool SHP_UPD_WEIGHT_SHOW_SCHED(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105658, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Bool from id 105662 for cpav. It is kept separate from the shipment detail tab flags.
        /// </summary>
        public virtual bool PKG_DTL_PU_TAB(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105662, cpav, out lookupValid);
        }
	
        public virtual bool PKG_DTL_DELV_TAB(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105663, cpav, out lookupValid);
        }
	
        /// <summary>
        /// List of ints from id 106450 for cpav, with attribute objects from the DATA_SET method on
        /// the same id.
        /// </summary>
        public virtual List<int> SHP_SI_HIGH_IMP(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(106450, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> SHP_SI_HIGH_IMP_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(106450, cpav);
        }
	
        /// <summary>
        /// Bool from id 105868, read relative to the supplied cpav.
        /// </summary>
        public virtual bool GC_STOP_LEVEL(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(105868, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Bool from id 106521 for cpav. It is the delivery-side counterpart of
        /// PICKUPS_ALLOW_LOAD_ALL.
        /// </summary>
        public virtual bool DELIVERIES_ALLOW_UNLOAD_ALL(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106521, cpav, out lookupValid);
        }
	
        public virtual bool DELIVERIES_ALLOW_INTERMEDIATE_DELIVERIES(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106859, cpav, out lookupValid);
        }
	
        /// <summary>
        /// Text from id 105999 for cpav. The doubled name is kept as it stands.
        /// </summary>
        public virtual string SHP_SI_STOP_SHP_SI_STOP_DO(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(105999, cpav);
        }
	
        /// <summary>
        /// Int from id 106016 for cpav, returned as stored with no unit applied.
        /// </summary>
        public virtual int DISCLAIMER_DISCLAIMER_INTERVAL(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetIntValue(106016, cpav, out lookupValid);
        }
	
        /// <summary>
        /// List of strings from id 106053 for cpav, paired with the DATA_SET method on the same id.
        /// </summary>
        public virtual List<string> CONVEYANCE_TRANSACTIONS_TRANSACTION_TYPES(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleStringValues(106053, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> CONVEYANCE_TRANSACTIONS_TRANSACTION_TYPES_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(106053, cpav);
        }
	
        public virtual bool CONVEYANCE_TRANSACTIONS_AUTO_SPOT(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106054, cpav, out lookupValid);
        }
	
        /// <summary>
        /// The consignee party options read ids 106735, 106736 and 106737 for cpav. The consignor
        /// block further down repeats the same shape on ids 106739, 106740 and 106741.
        /// </summary>
        public virtual bool SIGNATURE_CAPTURE_CONSIGNEE_RESPONSIBLE_PARTY_REQUIRE_SIGNATURE(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106735, cpav, out lookupValid);
        }
	
        public virtual bool SIGNATURE_CAPTURE_CONSIGNEE_RESPONSIBLE_PARTY_MANUAL_NAME_ENTRY(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106736, cpav, out lookupValid);
        }
	
        /// <summary>
        /// List of ints from id 106737 for cpav, with attribute objects from the DATA_SET method
        /// that follows.
        /// </summary>
        public virtual List<int> SIGNATURE_CAPTURE_CONSIGNEE_RESPONSIBLE_PARTY_SHIPPING_INSTRUCTION_TYPE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(106737, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> SIGNATURE_CAPTURE_CONSIGNEE_RESPONSIBLE_PARTY_SHIPPING_INSTRUCTION_TYPE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(106737, cpav);
        }
	
        /// <summary>
        /// Bool from id 106739 for cpav. It is the consignor counterpart of id 106735.
        /// </summary>
        public virtual bool SIGNATURE_CAPTURE_CONSIGNOR_RESPONSIBLE_PARTY_REQUIRE_SIGNATURE(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106739, cpav, out lookupValid);
        }
	
        public virtual bool SIGNATURE_CAPTURE_CONSIGNOR_RESPONSIBLE_PARTY_MANUAL_NAME_ENTRY(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106740, cpav, out lookupValid);
        }
	
        /// <summary>
        /// List of ints from id 106741 for cpav. It is the last id in the consignor block.
        /// </summary>
        public virtual List<int> SIGNATURE_CAPTURE_CONSIGNOR_RESPONSIBLE_PARTY_SHIPPING_INSTRUCTION_TYPE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(106741, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> SIGNATURE_CAPTURE_CONSIGNOR_RESPONSIBLE_PARTY_SHIPPING_INSTRUCTION_TYPE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(106741, cpav);
        }
	
        /// <summary>
        /// Bool from id 106784 for cpav, the id right after CHECK_DIGIT's 106783.
        /// </summary>
        public virtual bool CHECK_DIGIT_IGNORE_CHECK_DIGIT(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(106784, cpav, out lookupValid);
        }
	
        /// <summary>
        /// List of strings from id 106914 for cpav, paired with its DATA_SET method.
        /// </summary>
        public virtual List<string> AUDITS_PACKAGE_LEVEL_AUDIT_ACTIONS(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleStringValues(106914, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> AUDITS_PACKAGE_LEVEL_AUDIT_ACTIONS_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(106914, cpav);
        }
	
        /// <summary>
        /// The delivery trip creation search options read strings from id 107283 and ints from id
        /// 107284. Both are read with cpav and both have DATA_SET partners.
        /// </summary>
        public virtual List<string> DELIVERY_TRIP_CREATION_SEARCH_BY_ID(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleStringValues(107283, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> DELIVERY_TRIP_CREATION_SEARCH_BY_ID_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107283, cpav);
        }
	
        public virtual List<int> DELIVERY_TRIP_CREATION_SEARCH_BY_REFERENCE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(107284, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> DELIVERY_TRIP_CREATION_SEARCH_BY_REFERENCE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107284, cpav);
        }
	
        /// <summary>
        /// The conveyance and power-unit update options mirror each other: validate flags from ids
        /// 107329 and 107332, trip attributes from ids 107334 and 107335, and prompts from ids
        /// 107778, 107780, 107783 and 107784.
        /// </summary>
        public virtual bool TRIP_UPDATE_CONVEYANCE_VALIDATE(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(107329, cpav, out lookupValid);
        }
	
        public virtual List<int> TRIP_UPDATE_CONVEYANCE_TRIP_ATTRIBUTE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(107334, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> TRIP_UPDATE_CONVEYANCE_TRIP_ATTRIBUTE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107334, cpav);
        }
	
        /// <summary>
        /// List of ints from id 107407 for cpav. Only the conveyance side has a power unit type
        /// list.
        /// </summary>
        public virtual List<int> TRIP_UPDATE_CONVEYANCE_POWER_UNIT_TYPE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(107407, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> TRIP_UPDATE_CONVEYANCE_POWER_UNIT_TYPE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107407, cpav);
        }
	
        /// <summary>
        /// Text from id 107778 for cpav. The depart prompt reads id 107780.
        /// </summary>
        public virtual string TRIP_UPDATE_CONVEYANCE_PROMPT_ARRIVE_STOP(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(107778, cpav);
        }
	
        public virtual string TRIP_UPDATE_CONVEYANCE_PROMPT_DEPART_STOP(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(107780, cpav);
        }
	
        /// <summary>
        /// Bool from id 107332 for cpav, the power-unit counterpart of id 107329.
        /// </summary>
        public virtual bool TRIP_UPDATE_POWER_UNIT_VALIDATE(ConfigurationProcessingAttributeValue cpav)
        {
            bool lookupValid = true;
			return ConfigResponse.GetBoolValue(107332, cpav, out lookupValid);
        }
	
        public virtual List<int> TRIP_UPDATE_POWER_UNIT_TRIP_ATTRIBUTE(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetMultipleIntValues(107335, cpav);
        }
	
        public virtual List<ConfigurationProcessingAttributeValue> TRIP_UPDATE_POWER_UNIT_TRIP_ATTRIBUTE_DATA_SET(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetConfigurationProcessingAttributeValues(107335, cpav);
        }
	
        /// <summary>
        /// Text from id 107783 for cpav. The depart prompt that follows reads id 107784 and is the
        /// last per-object read in the class.
        /// </summary>
        public virtual string TRIP_UPDATE_POWER_UNIT_PROMPT_ARRIVE_STOP(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(107783, cpav);
        }
	
        public virtual string TRIP_UPDATE_POWER_UNIT_PROMPT_DEPART_STOP(ConfigurationProcessingAttributeValue cpav)
        {
			return ConfigResponse.GetStringValue(107784, cpav);
        }
	
		}
}
