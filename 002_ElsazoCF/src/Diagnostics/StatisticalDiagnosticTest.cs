using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Elsazo.CF.Diagnostics
{
    /// <summary>
    /// One diagnostic test group: its stopwatch, its timed sub-steps, and the Report text that
    /// StatisticalDiagnostic.BuildDiagnosticsReport writes into it.
    /// </summary>
    public class StatisticalDiagnosticTest
    {
        public string Testgroup { get; set; }
        public string Comment { get; set; }
        public string Report { get; set; }

        // The group clock; sub-step Start and End are read from it.
        public Stopwatch stopWatch = new Stopwatch();
        public List<MobileDiagnosticTimer> mobileDiagnosticTimers = new List<MobileDiagnosticTimer>();
    }

    /// <summary>
    /// A named sub-step of a test group. Start and End are milliseconds on the group stopwatch;
    /// 0 means not recorded.
    /// </summary>
    public class MobileDiagnosticTimer
    {
        public string Name { get; set; }
        public string Comment { get; set; }
        public long Start { get; set; }
        public long End { get; set; }
    }
}
