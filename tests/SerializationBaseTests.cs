using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using Xunit;

namespace Elsazo.Tests
{
    public class SerializationBaseTests
    {
        class Item : DomainObject, IBinarySerializable
        {
            public string NAME;
            public bool Fail;
            public override string TypeName { get { return "Item"; } }
            public override string Version { get { return "1.0.0.0"; } }
            public void Serialize( BinaryWriter bw ) { if (Fail) throw new InvalidOperationException( "own" ); bw.Write( NAME ); }
            public void Deserialize( BinaryReader br ) { NAME = br.ReadString(); }
        }
        class SubItem : Item { }

        [Fact]
        public void CollectionTakesOnlyItsDeclaredType()
        {
            DomainObjectCollection c = new DomainObjectCollection( typeof( Item ) );
            Item a = new Item { NAME = "a" }, b = new Item { NAME = "b" };
            Assert.Equal( 0, c.Add( b ) );
            c.Insert( 0, a );
            Assert.Equal( 1, c.IndexOf( b ) );
            Assert.Throws<ArgumentException>( () => c.Add( new SubItem() ) );
            Assert.Throws<ArgumentException>( () => c.IndexOf( new SubItem() ) );
            Assert.Throws<ArgumentException>( () => c.Remove( new SubItem() ) );
            DomainObject[] arr = c.ToArray();
            Assert.IsType<Item[]>( arr );
            Assert.Equal( new[] { "a", "b" }, Array.ConvertAll( arr, o => ((Item) o).NAME ) );
            c.Remove( a );
            Assert.Same( b, c[0] );
        }

        [Fact]
        public void ContextResolvesIdsBothWaysAndRefusesDuplicates()
        {
            DomainObjectSerializationContext ctx = new DomainObjectSerializationContext();
            object o = new object();
            ctx.AddObject( 0, o );
            Assert.Same( o, ctx.GetObjectById( 0 ) );
            Assert.Equal( 0u, ctx.GetObjectId( o ) );
            Assert.Null( ctx.GetObjectById( 1 ) );
            Assert.Null( ctx.GetObjectId( new object() ) );
            Assert.Throws<ArgumentException>( () => ctx.AddObject( 0, new object() ) );
        }

        [Fact]
        public void UtilityRoundTripsAndPassesOnTheObjectsOwnError()
        {
            Item copy = new Item();
            SerializationUtility.Deserialize( SerializationUtility.Serialize( new Item { NAME = "x" } ), copy );
            Assert.Equal( "x", copy.NAME );
            Assert.Equal( "own", Assert.Throws<InvalidOperationException>( () => SerializationUtility.Serialize( new Item { Fail = true } ) ).Message );
        }

        [Fact]
        public void InfoKeepsEntriesByName()
        {
            SerializationInfo info = new SerializationInfo();
            info.AddValue( "data", new byte[] { 1, 2 }, typeof( byte[] ) );
            info.AddValue( "other", "o", typeof( string ) );
            Assert.Equal( new byte[] { 1, 2 }, (byte[]) info.GetValue( "data", typeof( byte[] ) ) );
            Assert.Equal( "o", info.GetValue( "other", typeof( string ) ) );
        }
    }
}
