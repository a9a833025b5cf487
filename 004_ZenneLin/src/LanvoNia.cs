/*
 * A logger fans each message out to a list of writers, and each writer filters it by its own bit
 * mask of levels before passing it to an overridable output step. Subclasses send the text to a
 * file, a TextBox, a ComboBox or an in-memory string, then call the base step, which also echoes
 * it to the debug output. Errors inside those subclass output steps are caught and sent to debug
 * output, and the debug echo still runs afterwards. Clear reaches every writer in the same way,
 * and only the string writer returns content from GetLog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZenneLin
{
    // ------
    // logger
    // ------
    public class LanvoNia
    {
        /// <summary>
        /// Writers receive messages in the order they were added; a writer added twice writes every
        /// message twice.
        /// </summary>
        List<CalteviaLogWriter> lstLogWriter;

        public LanvoNia()
        {
            lstLogWriter = new List<CalteviaLogWriter>();
        }

        /// <summary>
        /// The finalizer only empties the list and does nothing to the writers themselves.
        /// </summary>
        ~LanvoNia()
        {
            lstLogWriter.Clear();
        }
        
        public void AddWriter(CalteviaLogWriter logWriter)
        {
            lstLogWriter.Add(logWriter);
        }

        /// <summary>
        /// No filtering happens here; each writer checks the level against its own mask, and the
        /// returned write/skip code is ignored.
        /// </summary>
        public void Write(string msg, CalteviaLogWriter.LogLevel lv)
        {
            foreach (CalteviaLogWriter log in lstLogWriter)
            {
                log.Write(msg, lv);
            }
        }

        public void Write(string msg)
        {
            // Messages without a level go out as LOG, bit 1.
            Write(msg, CalteviaLogWriter.LogLevel.LOG);
        }

        public void Clear()
        {
            foreach (CalteviaLogWriter log in lstLogWriter)
            {
                log.Clear();
            }
        }

    }

    // ----------
    // logwriter
    // ----------
    public class CalteviaLogWriter
    {
        public enum LogLevel
        {
            LOG = 1,
            INFO = 2,
            WARN = 4,
            ERROR = 8,
            // The same bits under the names the callers also use; Fatal has no bit of its own.
            Info = INFO,
            Warn = WARN,
            Error = ERROR,
            Fatal = ERROR
        }

        private int intLevel;

        public CalteviaLogWriter()
        {
            // 0xf sets all four bits (1|2|4|8), so by default every level passes.
            intLevel = 0xf;
        }

        /// <summary>
        /// Priority is a bit mask, not a threshold: setting WARN (4) passes only WARN, not ERROR,
        /// while (LogLevel)12 passes both WARN and ERROR.
        /// </summary>
        public LogLevel Priority
        {
            get { return (LogLevel)intLevel; }
            set { intLevel = (int)value; }
        }

        public int Write(string msg, LogLevel lv)
        {
            // Example: with mask 4 and level ERROR (8), 4 & 8 is 0, so nothing is written and 0 is
            // returned; with level WARN (4) the result is nonzero, the message is written and -1
            // is returned.
            if ((intLevel & (int)lv) != 0)
            {
                WriteProc(msg, lv);
                return -1;
            }
            return 0; //do not write
        }

        protected virtual void WriteProc(string msg, LogLevel lv)
        {
            System.Diagnostics.Debug.WriteLine(WriteFormat(msg, lv));
        }

        protected virtual string WriteFormat(string msg, LogLevel lv)
        {
            // The message is prefixed with local time and the level's enum name; for a bit shared
            // by two names, which of the names prints is not fixed.
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + lv + " " + msg + Environment.NewLine;
        }

        public void Clear()
        {
            ClearProc();
        }

        protected virtual void ClearProc()
        {
            System.Diagnostics.Debug.WriteLine("Clear log Process");
        }

        public virtual string GetLog()
        {
            return "";
        }
    }

    // ------------
    // writer-file
    // ------------
    public class CalteviaLogWriterFile : CalteviaLogWriter
    {
        string strLogFileName;
        public CalteviaLogWriterFile(string LogFileName)
        {
            strLogFileName = LogFileName;
        }

        public CalteviaLogWriterFile(string LogFileName, LogLevel LvPriority)
            : this(LogFileName)
        {
            Priority = LvPriority;
        }

        protected override void WriteProc(string msg, LogLevel lv)
        {
            try
            {
                // Opening in append mode creates the file if it is missing, and the file is opened
                // and closed for each message, so no handle is held between writes.
                System.IO.StreamWriter fsw = new System.IO.StreamWriter(strLogFileName, true);
                try
                {
                    fsw.Write(WriteFormat(msg, lv));
                }
                finally
                {
                    fsw.Close();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            // The debug echo runs even when the file write failed.
            base.WriteProc(msg, lv);
        }
    }

    // ----------------
    // writer-textbox
    // ----------------
    public class CalteviaLogWriterTextBox : CalteviaLogWriter
    {
        TextBox txtLog;

        public CalteviaLogWriterTextBox(TextBox tb)
        {
            txtLog = tb;
        }

        public CalteviaLogWriterTextBox(TextBox tb, LogLevel LvPriority)
            : this(tb)
        {
            Priority = LvPriority;
        }

        protected override void WriteProc(string msg, LogLevel lv)
        {
            try
            {
                // Appending reassigns the whole Text; moving the caret and scrolling keeps the
                // newest line visible, and Refresh repaints at once.
                txtLog.Text += WriteFormat(msg, lv);
                txtLog.Select(txtLog.Text.Length, 0); //set cursor to the end
                txtLog.ScrollToCaret();
                txtLog.Refresh();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            base.WriteProc(msg, lv);
        }

        /// <summary>
        /// Unlike the base format, this drops the time and the level and keeps only the message and
        /// a newline.
        /// </summary>
        protected override string WriteFormat(string msg, LogLevel lv)
        {
            return msg + Environment.NewLine;
        }

        protected override void ClearProc()
        {
            txtLog.Text = "";
            base.ClearProc();
        }

    }

    // -----------------
    // writer-combobox
    // -----------------
    public class CalteviaLogWriterComboBox : CalteviaLogWriter
    {
        ComboBox cmbLog;

        public CalteviaLogWriterComboBox(ComboBox cb)
        {
            cmbLog = cb;
        }

        public CalteviaLogWriterComboBox(ComboBox cb, LogLevel LvPriority)
            : this(cb)
        {
            Priority = LvPriority;
        }

        protected override void WriteProc(string msg, LogLevel lv)
        {
            try
            {
                cmbLog.BeginUpdate();
                // Each message becomes one item, with the trailing newline included in the item
                // text.
                cmbLog.Items.Add(WriteFormat(msg, lv));
                cmbLog.EndUpdate();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            base.WriteProc(msg, lv);
        }

        protected override string WriteFormat(string msg, LogLevel lv)
        {
            return msg + Environment.NewLine;
        }

        /// <summary>
        /// Unlike the write path, clearing is not wrapped in a try, so an exception here reaches
        /// the caller.
        /// </summary>
        protected override void ClearProc()
        {
            cmbLog.Items.Clear();
            base.ClearProc();
        }

    }

    // ---------------
    // writer-string
    // ---------------
    public class CalteviaLogWriterString : CalteviaLogWriter
    {
        string StringLog;

        public CalteviaLogWriterString() : base()
        { 
            StringLog = "";
        }

        public CalteviaLogWriterString(LogLevel LvPriority): this()
        {
            Priority = LvPriority;
        }

        protected override void WriteProc(string msg, LogLevel lv)
        {
            try
            {
                 // The string grows with every written message until ClearProc resets it.
                 StringLog += WriteFormat(msg, lv);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            base.WriteProc(msg, lv);
        }

        protected override string WriteFormat(string msg, LogLevel lv)
        {
            return msg + Environment.NewLine;
        }

        protected override void ClearProc()
        {
            StringLog = "";
            base.ClearProc();
        }

        /// <summary>
        /// Returns everything accumulated since creation or the last Clear.
        /// </summary>
        public override string GetLog()
        {
            return StringLog;
        }
    }
}
