/*
 * Checks the lock table that ObjectLocking and Matrix share, keyed by trip and stop. A document
 * locks the pair made of its TRIP_INSTANCE_ID and STOP_DETAIL_INSTANCE_ID. That pair is then
 * refused to any other document type and to Matrix.lockTripStop until the document is unlocked.
 * The second test checks that null documents are reported as Trace lines instead of raising
 * exceptions.
 */
using System.Diagnostics;
using System.IO;
using Elsazo.CF.DataAccess;
using Elsazo.MatrixMobile.CF;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Xunit;

namespace Elsazo.Tests
{
    public class ObjectLockingTests
    {
        [Fact]
        public void EachDocumentLocksItsStopUntilUnlocked()
        {
            // All three documents are on trip 901 but on stops 1, 2 and 3, so no two of them hold
            // the same pair.
            MBLDeliveryFullDoc delivery = new MBLDeliveryFullDoc { TRIP_INSTANCE_ID = 901, STOP_DETAIL_INSTANCE_ID = 1 };
            MBLReceiptFullDoc receipt = new MBLReceiptFullDoc { TRIP_INSTANCE_ID = 901, STOP_DETAIL_INSTANCE_ID = 2 };
            MBLAssetPickupDoc pickup = new MBLAssetPickupDoc { TRIP_INSTANCE_ID = 901, STOP_DETAIL_INSTANCE_ID = 3 };
            Assert.True( ObjectLocking.Lock( delivery ) );
            Assert.True( ObjectLocking.Lock( receipt ) );
            Assert.True( ObjectLocking.Lock( pickup ) );
            // The lock key ignores the document type: a receipt on trip 901 stop 1 is refused
            // because the delivery already holds that pair.
            Assert.False( ObjectLocking.Lock( new MBLReceiptFullDoc { TRIP_INSTANCE_ID = 901, STOP_DETAIL_INSTANCE_ID = 1 } ) );
            Matrix m = new Matrix();
            // Matrix sees the pairs locked through ObjectLocking and gets false for each of them,
            // while trip 902 stop 1 is free and is taken.
            for (int stop = 1; stop <= 3; stop++) Assert.False( m.lockTripStop( 901, stop ) );
            Assert.True( m.lockTripStop( 902, 1 ) );

            // Unlocking by document frees the same pairs, so Matrix can then lock each stop of
            // trip 901.
            ObjectLocking.Unlock( delivery );
            ObjectLocking.Unlock( receipt );
            ObjectLocking.Unlock( pickup );
            for (int stop = 1; stop <= 3; stop++) Assert.True( m.lockTripStop( 901, stop ) );
            // Matrix.Unlock returns true only while the pair is held, so releasing 901/1 a second
            // time gives false.
            for (int stop = 1; stop <= 3; stop++) Assert.True( m.Unlock( 901, stop ) );
            Assert.False( m.Unlock( 901, 1 ) );
        }

        [Fact]
        public void NullDocumentIsOnlyLogged()
        {
            // Trace output goes into a StringWriter through an added listener. The listener is
            // removed in finally so that later code does not write into this log.
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener( log );
            Trace.Listeners.Add( listener );
            try
            {
                // Lock on a null document returns false instead of throwing. Unlock on null
                // returns nothing, but it must not throw either, or the asserts below would never
                // run.
                Assert.False( ObjectLocking.Lock( (MBLDeliveryFullDoc) null ) );
                ObjectLocking.Unlock( (MBLReceiptFullDoc) null );
                ObjectLocking.Lock( (MBLAssetPickupDoc) null );
            }
            finally
            {
                Trace.Listeners.Remove( listener );
            }
            // Each null call writes an ERROR line that names its document type, and the delivery
            // Lock also writes its INFO Completed line.
            string text = log.ToString();
            Assert.Contains( "ERROR: Null Parameter MBLDeliveryFullDoc", text );
            Assert.Contains( "ERROR: Null Parameter MBLReceiptFullDoc", text );
            Assert.Contains( "ERROR: Null Parameter MBLAssetPickupDoc", text );
            Assert.Contains( "INFO: Elsazo.MatrixMobile.CF.ObjectLocking.Lock(MBLDeliveryFullDoc deliveryFullDoc) - Completed", text );
        }
    }
}
