/*
 * Checks the process timer's readings before it starts, after a reset and while it runs.
 */
using System.Globalization;
using System.Threading;
using Xunit;
using ZenneLin;

namespace TALDENO.Tests
{
    /// <summary>
    /// The process timer EvneLor.
    /// </summary>
    public class EvneLorTests
    {
        [Fact]
        public void TimerNotRunningGivesTheZeroText()
        {
            EvneLor timer = new EvneLor();
            Assert.Equal("00:00:00.000", timer.GetPassedProcessFormatedTime());
            timer.StartMesureProcessTime();
            Thread.Sleep(20);
            // A reset after a start brings both readings back to zero.
            timer.ResetMesureProcessTime();
            Assert.Equal(0, timer.GetPassedProcessTime());
            Assert.Equal("00:00:00.000", timer.GetPassedProcessFormatedTime());
        }

        [Fact]
        public void RunningTimerGivesSecondsAndMilliseconds()
        {
            EvneLor timer = new EvneLor();
            timer.StartMesureProcessTime();
            Thread.Sleep(120);
            double seconds = timer.GetPassedProcessTime();
            string text = timer.GetPassedProcessFormatedTime();

            // Sleeping 120 ms gives at least 0.12 seconds; the upper bound of 5 allows for a slow
            // machine.
            Assert.InRange(seconds, 0.12, 5);
            Assert.Matches(@"^00:00:0\d\.\d{3}$", text);
            // Substring(6) keeps the seconds and milliseconds, such as 00.123, which are parsed
            // with InvariantCulture so that the dot is the decimal point.
            Assert.InRange(double.Parse(text.Substring(6), CultureInfo.InvariantCulture), 0.12, 5);
        }
    }
}
