/*
 * Tests that UnityLog and DefaultLog write time-stamped, colour-tagged lines and that the static
 * LogLevel filters them. Each test runs the logger through Capture, which collects what it writes
 * to the console, then matches the text against the Stamp pattern plus the expected coloured
 * message. Because LogLevel is shared static state, each test sets it before logging.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace UnityDebug.Log.Tests
{
    /// <summary>
    /// One class, so the tests that redirect Console.Out and set the static LogLevel never run in parallel.
    /// </summary>
    public class UnityLogTests
    {
        /// <summary>
        /// The caret anchors at the start of the captured text, so nothing may come before the
        /// blue-tagged date and time in brackets and the colon.
        /// </summary>
        private const string Stamp = @"^\[<color=blue>\d{4}-\d\d-\d\d \d\d:\d\d:\d{9}</color>\]:";

        /// <summary>
        /// Returns everything the action wrote to the console, or an empty string if it wrote
        /// nothing.
        /// </summary>
        private static string Capture(Action act)
        {
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                act();
            }
            finally
            {
                // Restoring in finally keeps a failing action from leaving the console redirected
                // for later tests.
                Console.SetOut(old);
            }
            return output.ToString();
        }

        // The jobs

        [Fact]
        public void InfoGreenPrintsTimeStampedGreenLineWithArgsInsideTheColour()
        {
            UnityLog.LogLevel = UnityLogLevelType.All;
            // Regex $ also matches before a final newline, so the line break from
            // Console.WriteLine does not fail the match.
            Assert.Matches(Stamp + "<color=green>Saved 3 in 12 ms</color>$", Capture(() => UnityLog.InfoGreen("Saved {0} in {1} ms", 3, 12)));
        }

        [Fact]
        public void InfoPurplePrintsPurpleLine()
        {
            UnityLog.LogLevel = UnityLogLevelType.All;
            Assert.Matches(Stamp + "<color=#ff00ffff>in apple</color>$", Capture(() => UnityLog.InfoPurple("in {0}", "apple")));
        }

        [Theory]
        [InlineData(UnityLogLevelType.Error)]
        [InlineData((UnityLogLevelType)(-1))]
        public void ErrorPrintsRedLineUnderEveryLevel(UnityLogLevelType level)
        {
            UnityLog.LogLevel = level;
            Assert.Matches(Stamp + "<color=red>bad 7</color>$", Capture(() => UnityLog.Error("bad {0}", 7)));
        }

        [Theory]
        [InlineData(UnityLogLevelType.All, true, true)]
        [InlineData(UnityLogLevelType.InfoGreen, true, false)]
        [InlineData(UnityLogLevelType.InfoPurple, false, true)]
        [InlineData(UnityLogLevelType.Error, false, false)]
        [InlineData(UnityLogLevelType.InfoBlue, false, false)]
        [InlineData((UnityLogLevelType)(-1), false, false)]
        public void LogLevelLetsOnlyAllOrTheExactLevelPrint(UnityLogLevelType level, bool green, bool purple)
        {
            UnityLog.LogLevel = level;
            // Non-empty output means the message passed the filter; with level InfoGreen, for
            // example, green prints and purple does not.
            Assert.Equal(green, Capture(() => UnityLog.InfoGreen("g")) != "");
            Assert.Equal(purple, Capture(() => UnityLog.InfoPurple("p")) != "");
        }

        [Fact]
        public void DefaultLogAsILogWritesTimeStampedLineInTheLevelsColour()
        {
            ILog log = new DefaultLog();
            Assert.Matches(Stamp + "<color=blue>1\\+2</color>$", Capture(() => log.Log(UnityLogLevelType.InfoBlue, "{0}+{1}", 1, 2)));

            // A culture whose date separator is not a slash leaves the time stamp's closing tag intact.
            CultureInfo old = CultureInfo.CurrentCulture;
            // InvariantCulture is read-only, so a writable clone is needed to change its date
            // separator.
            CultureInfo dotted = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            dotted.DateTimeFormat.DateSeparator = ".";
            CultureInfo.CurrentCulture = dotted;
            try
            {
                Assert.Matches(Stamp + "<color=blue>t</color>$", Capture(() => log.Log(UnityLogLevelType.InfoBlue, "t")));
            }
            finally
            {
                // CurrentCulture is restored in finally so later tests see the usual culture even
                // if the assertion throws.
                CultureInfo.CurrentCulture = old;
            }
        }

        // The rules the jobs rest on

        [Theory]
        [InlineData(UnityLogLevelType.Debug, "<color=black>t</color>")]
        [InlineData(UnityLogLevelType.InfoYellow, "<color=yellow>t</color>")]
        [InlineData(UnityLogLevelType.InfoGreen, "<color=green>t</color>")]
        [InlineData(UnityLogLevelType.InfoBlue, "<color=blue>t</color>")]
        [InlineData(UnityLogLevelType.InfoPurple, "<color=#ff00ffff>t</color>")]
        [InlineData(UnityLogLevelType.Error, "<color=red>t</color>")]
        [InlineData(UnityLogLevelType.All, "t")]
        [InlineData((UnityLogLevelType)9, "t")]
        public void GetColorWrapsEachLevelInItsTagAndLeavesTheRestUncoloured(UnityLogLevelType level, string expected)
        {
            // All and the undefined value 9 return the text unchanged, with no colour tag.
            Assert.Equal(expected, new DefaultLog().GetColor("t", level));
        }
    }
}
