/*
 * Collects named timing groups in one static list when ShowDiagnostics is set, and turns a group
 * into a text report shown in a dialog. A group is registered by AddDiagonisticTest or
 * StartDiagonisticTest, gets named sub-timers from AddSubDiagnostic, and is timed by Start and
 * End. Sub-timer Start and End hold readings of the group's own stopwatch in milliseconds, not
 * clock times. Every method except BuildDiagnosticsReport does nothing while ShowDiagnostics is
 * false, so it must be set before groups are added.
 */
using System;
using System.Collections.Generic;
using Elsazo.CF.Diagnostics;

namespace Elsazo.CF.Diagnostics
{
    public static class StatisticalDiagnostic
    {
        /// <summary>
        /// Holds the registered groups, each with its stopwatch and sub-timers. It is never
        /// cleared, and an entry leaves it only when a group of the same name is added again.
        /// </summary>
        private static List<StatisticalDiagnosticTest> diagnosticTests = new List<StatisticalDiagnosticTest>();

        /// <summary>
        /// Groups added while this is false are not recorded, and turning it on later does not
        /// bring them back.
        /// </summary>
        public static bool ShowDiagnostics = false;

        public static void AddDiagonisticTest(string testGroupName)
        {
            if(ShowDiagnostics)
              AddDiagonisticTest(testGroupName, null);
        }

        /// <summary>
        /// Registers the group afresh and starts its stopwatch. Passing null as the sub-test makes
        /// Start touch only the group timer.
        /// </summary>
        public static void StartDiagonisticTest(string testGroupName, string comment)
        {
            if (ShowDiagnostics)
            {
                AddDiagonisticTest(testGroupName, comment);
                Start(testGroupName, null);
            }
        }

        /// <summary>
        /// If the group is not registered, nothing is added and nothing starts. Start stamps the
        /// first sub-timer with this name, so repeating a name re-stamps that first entry and
        /// leaves the new one without times.
        /// </summary>
        public static void StartSubDiagnostic(string testGroup, string subTest)
        {
            if (ShowDiagnostics)
            {
                AddSubDiagnostic(testGroup, subTest);
                Start(testGroup, subTest);
            }
        }

        public static void AddDiagonisticTest(string testGroupName, string comment)
        {

            if (ShowDiagnostics)
            {
                // Matching is by exact name; a second add with the same name replaces that
                // group with a fresh one, not a second entry.
                StatisticalDiagnosticTest statisticalTest = diagnosticTests.Find(item => item.Testgroup == testGroupName);
                if (statisticalTest != null)
                {
                    // Stopping first keeps the discarded group's timer from being left running.
                    if (statisticalTest.stopWatch.IsRunning)
                        statisticalTest.stopWatch.Stop();
                    // Finding an existing group with this name discards only that group; the
                    // others keep their timers and comments.
                    diagnosticTests.Remove(statisticalTest);

                }
                diagnosticTests.Add(new StatisticalDiagnosticTest { Testgroup = testGroupName, Comment = comment });
            }
        }

        /// <summary>
        /// Sub-timers are appended without a duplicate check. An empty group name, or one not
        /// registered, makes the call a no-op.
        /// </summary>
        public static void AddSubDiagnostic(string testGroup, string subTest)
        {

            if (ShowDiagnostics)
            {
                if (!String.IsNullOrEmpty(testGroup))
                {
                    if (ShowDiagnostics)
                    {
                        StatisticalDiagnosticTest statisticalTest = diagnosticTests.Find(item => item.Testgroup == testGroup);
                        if (statisticalTest != null)
                            statisticalTest.mobileDiagnosticTimers.Add(new MobileDiagnosticTimer { Name = subTest });
                    }
                }
            }
        }

        /// <summary>
        /// If the group is not found, BuildDiagnosticsReport returns null, and that null is what
        /// the viewer receives.
        /// </summary>
        public static void DisplayDiagnostics(string testGroupName)
        {
            if (ShowDiagnostics)
            {
                StatisticalDiagnosticTest statisticalTest = BuildDiagnosticsReport(testGroupName);

                using (Elsazo.CF.Diagnostics.StatisticDiagnostocsViewer viewer = new Elsazo.CF.Diagnostics.StatisticDiagnostocsViewer(statisticalTest))
                {
                    if (viewer.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                    }
                }
            }
        }


        

       

        /// <summary>
        /// Rebuilds the text from scratch on each call, stores it in the group's Report and returns
        /// the group, or null when no group has that name. It does not check ShowDiagnostics, and
        /// reading a running stopwatch reports the time so far.
        /// </summary>
        public static StatisticalDiagnosticTest BuildDiagnosticsReport(string testGroupName)
        {

          

                string report = null;
                StatisticalDiagnosticTest statisticalTest = diagnosticTests.Find(item => item.Testgroup == testGroupName);
                if (statisticalTest != null)
                {
                    report = "Test Name: " + statisticalTest.Testgroup + Environment.NewLine;
                    if (!String.IsNullOrEmpty(statisticalTest.Comment))
                    {
                        report += "Comment: " + statisticalTest.Comment + Environment.NewLine;
                    }
                    // Milliseconds are split into whole seconds and a three-digit remainder, so
                    // 12345 ms becomes 12.345 secs. and 5 ms becomes 0.005 secs.
                    report += "Duration: " + (statisticalTest.stopWatch.ElapsedMilliseconds / 1000).ToString() + "." + (statisticalTest.stopWatch.ElapsedMilliseconds % 1000).ToString("000") + " secs." + Environment.NewLine + Environment.NewLine;
                    foreach (MobileDiagnosticTimer mobileDiagnosticTimer in statisticalTest.mobileDiagnosticTimers)
                    {
                        Int64 diffInMilliSeconds = 0;
                        report = report + " Sub test: " + mobileDiagnosticTimer.Name + Environment.NewLine;
                        // A reading counts as recorded only when it is above zero. With both
                        // present, Start 1500 and End 4250 give 2750 ms, shown as 2.750 secs. An
                        // End at or before Start prints 0.0 sec.
                        if (mobileDiagnosticTimer.Start > 0 && mobileDiagnosticTimer.End > 0)
                        {
                            diffInMilliSeconds = mobileDiagnosticTimer.End - mobileDiagnosticTimer.Start;
                            if (diffInMilliSeconds > 0)
                                report = report + " Duration: " + (diffInMilliSeconds / 1000).ToString() + "." + (diffInMilliSeconds % 1000).ToString("000") + " secs." + Environment.NewLine;
                            else
                                report = report + " Duration: 0.0 sec." + Environment.NewLine;
                        }
                        else
                        {
                            // With only one reading, it is printed as an offset into the group's
                            // stopwatch, not as a duration.
                            if (mobileDiagnosticTimer.Start > 0)
                                report = report + " Started: " + (mobileDiagnosticTimer.Start / 1000).ToString() + "." + (mobileDiagnosticTimer.Start % 1000).ToString("000") + " secs." + Environment.NewLine;
                            if (mobileDiagnosticTimer.End > 0)
                                report = report + " End: " + (mobileDiagnosticTimer.End / 1000).ToString() + "." + (mobileDiagnosticTimer.End % 1000).ToString("000") + " secs." + Environment.NewLine;

                        }

                        if (!String.IsNullOrEmpty(mobileDiagnosticTimer.Comment))
                        {
                            report += " Comments: " + mobileDiagnosticTimer.Comment + Environment.NewLine;
                        }
                       
                    }
                  statisticalTest.Report = report;

                }



                return statisticalTest;

            
        }


       /// <summary>
       /// Starts the group stopwatch if it is stopped, resuming from its elapsed time rather than
       /// resetting. It then stamps the first sub-timer of that name with the current reading. An
       /// unknown sub-test name affects only the group timer.
       /// </summary>
       public static void  Start(string testGroup, string subTest)
        {
            if (!String.IsNullOrEmpty(testGroup) && ShowDiagnostics)
            {
                StatisticalDiagnosticTest statisticalTest = diagnosticTests.Find(item => item.Testgroup == testGroup);
                if (statisticalTest != null)
                {
                    if (!statisticalTest.stopWatch.IsRunning)
                        statisticalTest.stopWatch.Start();
                    if (!String.IsNullOrEmpty(subTest))
                    {
                        MobileDiagnosticTimer timer = statisticalTest.mobileDiagnosticTimers.Find(item => item.Name == subTest);
                        if (timer != null)
                            timer.Start = statisticalTest.stopWatch.ElapsedMilliseconds;
                    }

                }
            }
        }

        /// <summary>
        /// With a sub-test name, only that sub-timer's End is stamped and the group stopwatch keeps
        /// running. With a null or empty name, the group stopwatch stops. An End stamped while the
        /// stopwatch still reads 0 counts as unset in the report.
        /// </summary>
        public static void End(string testGroup, string subTest)
        {
            if (!String.IsNullOrEmpty(testGroup) && ShowDiagnostics)
            {
                StatisticalDiagnosticTest statisticalTest = diagnosticTests.Find(item => item.Testgroup == testGroup);
                if (statisticalTest != null)
                {
                  
                    if (!String.IsNullOrEmpty(subTest))
                    {
                        MobileDiagnosticTimer timer = statisticalTest.mobileDiagnosticTimers.Find(item => item.Name == subTest);
                        if (timer != null)
                            timer.End = statisticalTest.stopWatch.ElapsedMilliseconds;
                    }
                    else
                    {
                        if (statisticalTest.stopWatch.IsRunning == true)
                            statisticalTest.stopWatch.Stop();
                    }

                }
            }

        }


        /// <summary>
        /// An empty sub-test name sets the group comment, replacing the one given at registration.
        /// Otherwise only the first matching sub-timer gets the comment, and an unknown name drops
        /// it.
        /// </summary>
        public static void AddComment(string testGroup, string subTest, string comment)
        {
            if (!String.IsNullOrEmpty(testGroup) && ShowDiagnostics)
            {
                StatisticalDiagnosticTest statisticalTest = diagnosticTests.Find(item => item.Testgroup == testGroup);
                if (statisticalTest != null)
                {

                    if (!String.IsNullOrEmpty(subTest))
                    {
                        MobileDiagnosticTimer timer = statisticalTest.mobileDiagnosticTimers.Find(item => item.Name == subTest);
                        if (timer != null)
                            timer.Comment = comment;
                    }
                    else
                        statisticalTest.Comment = comment;

                }
            }

        }

    }
   
}
