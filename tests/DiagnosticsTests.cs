/*
 * Records diagnostic groups through the static StatisticalDiagnostic and checks the text report it
 * builds. It also checks that nothing is recorded while diagnostics are off and that the viewer
 * shows the same report. RecordGroup supplies one group with a timed, commented sub-step, one left
 * running and one only added.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Elsazo.CF.Diagnostics;
using Xunit;

namespace Elsazo.Tests
{
    // StatisticalDiagnostic is static: its tests stay in this one class so they never run at once.
    public class DiagnosticsTests
    {
        static void RecordGroup( string group )
        {
            // Switched on here because the off test leaves it false and xUnit does not fix test
            // order. The sleeps let time pass between starts and ends.
            StatisticalDiagnostic.ShowDiagnostics = true;
            StatisticalDiagnostic.StartDiagonisticTest( group, "first run" );
            Thread.Sleep( 5 );
            StatisticalDiagnostic.StartSubDiagnostic( group, "load" );
            Thread.Sleep( 5 );
            StatisticalDiagnostic.End( group, "load" );
            StatisticalDiagnostic.AddComment( group, "load", "42 stops" );
            StatisticalDiagnostic.StartSubDiagnostic( group, "save" );
            StatisticalDiagnostic.AddSubDiagnostic( group, "print" );
            // A null sub-step name ends the group itself, which leaves save unended.
            StatisticalDiagnostic.End( group, null );
        }

        [Fact]
        public void GroupSubStepsAndCommentsMakeTheReport()
        {
            RecordGroup( "trip" );
            // Seconds print with three decimals. The ended load shows Duration and its comment,
            // the unended save shows only Started, and the added print shows just its name.
            string secs = @"\d+\.\d{3} secs\.";
            string expected = ( "^Test Name: trip\nComment: first run\nDuration: " + secs + "\n\n"
                + " Sub test: load\n Duration: " + secs + "\n Comments: 42 stops\n"
                + " Sub test: save\n Started: " + secs + "\n"
                + " Sub test: print\n$" ).Replace( "\n", Regex.Escape( Environment.NewLine ) );
            Assert.Matches( expected, StatisticalDiagnostic.BuildDiagnosticsReport( "trip" ).Report );

            // Adding a new group and re-adding an existing one must not throw.
            StatisticalDiagnostic.AddDiagonisticTest( "other" );
            StatisticalDiagnostic.AddDiagonisticTest( "trip" );
            Assert.NotNull( StatisticalDiagnostic.BuildDiagnosticsReport( "other" ) );
        }

        [Fact]
        public void NothingIsRecordedWhileDiagnosticsAreOff()
        {
            StatisticalDiagnostic.ShowDiagnostics = false;
            StatisticalDiagnostic.StartDiagonisticTest( "off", null );
            Assert.Null( StatisticalDiagnostic.BuildDiagnosticsReport( "off" ) );
        }

        [Fact]
        public void DisplayShowsTheReportUntilOk()
        {
            RecordGroup( "shown" );
            string report = StatisticalDiagnostic.BuildDiagnosticsReport( "shown" ).Report, shown = null;
            EventHandler onIdle = null;
            // DisplayDiagnostics returns only when the viewer closes. Once the viewer is visible,
            // this Idle handler unhooks itself, copies the text box and clicks OK.
            onIdle = delegate
            {
                Form viewer = Application.OpenForms.Cast<Form>().OfType<StatisticDiagnostocsViewer>().FirstOrDefault();
                if (viewer == null || !viewer.Visible) return;
                Application.Idle -= onIdle;
                shown = viewer.Controls.OfType<TextBox>().Single().Text;
                viewer.Controls.OfType<Button>().Single( b => b.Text == "OK" ).PerformClick();
            };
            Application.Idle += onIdle;
            StatisticalDiagnostic.DisplayDiagnostics( "shown" );
            Assert.Equal( report, shown );
        }
    }
}
