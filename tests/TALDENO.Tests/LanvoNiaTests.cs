/*
 * Tests for the LanvoNia logger. Each test builds a logger, attaches string, file, text box or
 * combo box writers, writes messages at several levels and checks what each writer ends up
 * holding. A writer built without a mask is expected to take every level, including a message
 * written with no level. A writer built with a mask is expected to take only the levels OR-ed into
 * that mask. Clear on the logger is expected to empty every attached writer, whatever its kind.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenneLin;
using Lv = ZenneLin.CalteviaLogWriter.LogLevel;

namespace TALDENO.Tests
{
    /// <summary>
    /// The logger LanvoNia and its file, text box, combo box and string writers.
    /// </summary>
    public class LanvoNiaTests
    {
        /// <summary>
        /// Expected texts are built with the platform's line ending, because every writer is
        /// expected to end each message with it.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        [Fact]
        public void EachWriterTakesOnlyTheLevelsOfItsMask()
        {
            LanvoNia logger = new LanvoNia();
            CalteviaLogWriterString all = new CalteviaLogWriterString();
            // The mask is a bitwise OR of levels, so this writer should keep only WARN and ERROR
            // messages and drop the rest.
            CalteviaLogWriterString warnError = new CalteviaLogWriterString(Lv.WARN | Lv.ERROR);
            logger.AddWriter(all);
            logger.AddWriter(warnError);

            // This message has no level; the unmasked writer still takes it, but the masked one
            // does not.
            logger.Write("log");
            logger.Write("info", Lv.INFO);
            logger.Write("warn", Lv.Warn);
            logger.Write("error", Lv.ERROR);

            Assert.Equal("log" + NL + "info" + NL + "warn" + NL + "error" + NL, all.GetLog());
            Assert.Equal("warn" + NL + "error" + NL, warnError.GetLog());
            // A writer's own Write is expected to return 0 when it skips a level outside its mask,
            // and -1 for Fatal.
            Assert.Equal(0, warnError.Write("info", Lv.INFO));
            Assert.Equal(-1, warnError.Write("fatal", Lv.Fatal));
        }

        [Fact]
        public void FileWriterAppendsStampedLinesAndSkipsAFileItCannotOpen()
        {
            string file = Path.GetTempFileName();
            try
            {
                LanvoNia logger = new LanvoNia();
                // This path puts a file name below an existing file, so it cannot be opened; the
                // logger is expected to pass over this writer and still reach the next one.
                logger.AddWriter(new CalteviaLogWriterFile(Path.Combine(file, "none.txt")));
                logger.AddWriter(new CalteviaLogWriterFile(file, Lv.ERROR));
                logger.Write("first", Lv.ERROR);
                logger.Write("dropped", Lv.INFO);
                logger.Write("second", Lv.ERROR);

                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                // Each file line carries a date and time stamp, then the level, then the message.
                // The box writers below get only the bare message.
                Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d " + Lv.ERROR + " first$", lines[0]);
                Assert.EndsWith(" " + Lv.ERROR + " second", lines[1]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void BoxWritersShowThePlainMessageAndClearEmptiesEveryWriter()
        {
            TextBox text = new TextBox { Multiline = true };
            ComboBox combo = new ComboBox();
            CalteviaLogWriterString str = new CalteviaLogWriterString();
            LanvoNia logger = new LanvoNia();
            logger.AddWriter(new CalteviaLogWriterTextBox(text));
            logger.AddWriter(new CalteviaLogWriterComboBox(combo, Lv.Error));
            logger.AddWriter(str);

            logger.Write("a", Lv.INFO);
            logger.Write("b", Lv.ERROR);
            Assert.Equal("a" + NL + "b" + NL, text.Text);
            // Only the ERROR message reaches the combo box, as a single item that keeps its line
            // ending.
            Assert.Equal(new[] { "b" + NL }, combo.Items.Cast<string>());

            logger.Clear();
            Assert.Equal("", text.Text);
            Assert.Empty(combo.Items);
            Assert.Equal("", str.GetLog());
        }
    }
}
