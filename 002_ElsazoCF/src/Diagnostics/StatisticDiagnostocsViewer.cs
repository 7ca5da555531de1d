using System;
using System.Windows.Forms;

namespace Elsazo.CF.Diagnostics
{
    /// <summary>
    /// Dialog showing a diagnostic test's Report, closed with OK.
    /// </summary>
    public class StatisticDiagnostocsViewer : Form
    {
        private TextBox reportTextBox;
        private Button okButton;

        /// <summary>
        /// The test may be null (BuildDiagnosticsReport returns null for an unknown group); the
        /// dialog is then empty.
        /// </summary>
        public StatisticDiagnostocsViewer(StatisticalDiagnosticTest statisticalDiagnosticTest)
        {
            reportTextBox = new TextBox();
            reportTextBox.Multiline = true;
            reportTextBox.ReadOnly = true;
            reportTextBox.ScrollBars = ScrollBars.Vertical;
            reportTextBox.Dock = DockStyle.Fill;
            okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            Controls.Add(reportTextBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
            Text = "Diagnostics";
            if (statisticalDiagnosticTest != null)
            {
                Text = statisticalDiagnosticTest.Testgroup;
                reportTextBox.Text = statisticalDiagnosticTest.Report;
            }
        }
    }
}
