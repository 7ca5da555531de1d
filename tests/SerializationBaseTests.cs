/*
 * Checks parts of the serialization support. DomainObjectCollection accepts only its declared
 * element type. DomainObjectSerializationContext maps ids to objects in both directions.
 * SerializationUtility passes on the errors of a Menu's own serialize and deserialize code.
 * SerializationInfo stores and returns values by name.
 */
using System;
using System.IO;
using Elsazo.CF.Configuration;
using PELVAVIO.Common.CompactFramework;
using Xunit;

namespace Elsazo.Tests
{
    public class SerializationBaseTests
    {
        [Fact]
        public void CollectionTakesOnlyItsDeclaredType()
        {
            // The collection is bound to ConfigurationProcessingAttribute. Add, IndexOf, Remove
            // and the indexer setter all throw ArgumentException for other types, including
            // ConfigurationProcessingAttributeValue.
            DomainObjectCollection c = new DomainObjectCollection( typeof( ConfigurationProcessingAttribute ) );
            ConfigurationProcessingAttribute a = new ConfigurationProcessingAttribute { CONFIGURATION_ATTRIBUTE_TYPE_ID = 1 };
            ConfigurationProcessingAttribute b = new ConfigurationProcessingAttribute { CONFIGURATION_ATTRIBUTE_TYPE_ID = 2 };
            // Add returns the new index, 0 here. Inserting a at 0 then moves b to index 1.
            Assert.Equal( 0, c.Add( b ) );
            c.Insert( 0, a );
            Assert.Equal( 1, c.IndexOf( b ) );
            Assert.Throws<ArgumentException>( () => c.Add( new ConfigurationProcessingAttributeValue() ) );
            Assert.Throws<ArgumentException>( () => c.IndexOf( new Menu() ) );
            Assert.Throws<ArgumentException>( () => c.Remove( new MenuItem() ) );
            Assert.Throws<ArgumentException>( () => c[0] = new Menu() );
            // A collection declared for DomainObject still refuses a
            // ConfigurationProcessingAttribute, so the check asks for the exact declared type, not
            // a subclass.
            Assert.Throws<ArgumentException>( () => new DomainObjectCollection( typeof( DomainObject ) ).Add( a ) );
            // ToArray returns an array of the declared element type, not a plain DomainObject
            // array, in collection order: a then b.
            DomainObject[] arr = c.ToArray();
            Assert.IsType<ConfigurationProcessingAttribute[]>( arr );
            Assert.Equal( new[] { 1, 2 }, Array.ConvertAll( arr, o => ((ConfigurationProcessingAttribute) o).CONFIGURATION_ATTRIBUTE_TYPE_ID ) );
            c.Remove( a );
            Assert.Same( b, c[0] );
        }

        [Fact]
        public void ContextResolvesIdsBothWaysAndRefusesDuplicates()
        {
            DomainObjectSerializationContext ctx = new DomainObjectSerializationContext();
            object o = new object();
            // Ids are unsigned, hence 0u. An unknown id or object gives null, and adding a second
            // object under an id already used throws.
            ctx.AddObject( 0, o );
            Assert.Same( o, ctx.GetObjectById( 0 ) );
            Assert.Equal( 0u, ctx.GetObjectId( o ) );
            Assert.Null( ctx.GetObjectById( 1 ) );
            Assert.Null( ctx.GetObjectId( new object() ) );
            Assert.Throws<ArgumentException>( () => ctx.AddObject( 0, new object() ) );
        }

        [Fact]
        public void UtilityPassesOnTheObjectsOwnErrors()
        {
            // A null entry in the structures is dereferenced by Menu.Serialize.
            Assert.Throws<NullReferenceException>( () => SerializationUtility.Serialize( new Menu { MenuStructures = new MenuStructure[] { null } } ) );
            // A serialized Menu cut down to its first two bytes runs out of data during
            // Deserialize.
            byte[] bytes = SerializationUtility.Serialize( new Menu { NAME = "main" } );
            Assert.Throws<EndOfStreamException>( () => SerializationUtility.Deserialize( new byte[] { bytes[0], bytes[1] }, new Menu() ) );
        }

        [Fact]
        public void InfoKeepsEntriesByName()
        {
            SerializationInfo info = new SerializationInfo();
            // Each value is stored with an explicit type and read back by its name and type.
            info.AddValue( "data", new byte[] { 1, 2 }, typeof( byte[] ) );
            info.AddValue( "other", "o", typeof( string ) );
            Assert.Equal( new byte[] { 1, 2 }, (byte[]) info.GetValue( "data", typeof( byte[] ) ) );
            Assert.Equal( "o", info.GetValue( "other", typeof( string ) ) );
        }
    }
}
