/*
 * Orders ConfigurationProcessingAttributeValue items by ascending MULTI_VALUED_SEQUENCE so a sort
 * can use this class as its IComparer.
 */
using System;
using System.Collections.Generic;
using Elsazo.CF.Configuration;
using Elsazo.CF.MessageQueueManager;


namespace Elsazo.CF.Configuration
{
    class ConfigurationProcessingAttributeValueComparer : IComparer<ConfigurationProcessingAttributeValue>
    {
        #region IComparer<ConfigurationProcessingAttributeValue> Members

        public int Compare(ConfigurationProcessingAttributeValue x, ConfigurationProcessingAttributeValue y)
        {

            // Reads the field on both arguments, so a null x or y throws; equal sequences give 0.
            return x.MULTI_VALUED_SEQUENCE.CompareTo(y.MULTI_VALUED_SEQUENCE);
        }

        #endregion
    }
}
