/*
 * Startup for a Windows Forms application. Main first guards against a second running copy with a
 * named mutex. It then sets the initial system status and wires two loggers: a file-backed system
 * log, and a log that writes to a string writer and the debug form's textbox. Next it applies the
 * UI language from the LANG app setting and builds the manager objects that are shared through
 * static fields. The main form opens only when the line-number file exists and holds a non-empty
 * value that differs from the resource default; each failure shows a warning and writes an error
 * to the system log. Static accessors read assembly attributes for names and version text.
 */
#define DEBUG

using System;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using VelreTra;

using ZenneLin;

namespace TALDENO {
    static class Program {
        private static Mutex mutexObject;

        public static ManageApplication clsMngApp;

        public static ManageSetting clsMng;

        public static FormDebug clsDebug;

        public static LanvoNia clsSysLogger;

        public static LanvoNia clsLogger;

        public static CalteviaLogWriterString clsLogWriterString;

        public static BsDefine.SystemStatusStruct bsSystemStatus;

        /// <summary>
        /// Used as the mutex name, so it depends on both the title and the formatted version; with
        /// version 1.2.x.5 the version part is "1.02.5".
        /// </summary>
        private static string strAppConstName = Program.AssemblyTitle + Program.AssemblyVersion;

        public static bool IsJapaneseMode = true;


        /// <summary>
        /// Entry point of the application.
        /// </summary>
        [STAThread]
        static void Main() {

            //Initialization of the System Class of the Process 
            if (System.Environment.OSVersion.Platform == PlatformID.Win32NT && System.Environment.OSVersion.Version.Major >= 5){
                // On NT-based Windows 5 or later, the Global\ prefix puts the mutex in the
                // machine-wide namespace, so instances in different sessions see the same object.
                strAppConstName = @"Global\" + strAppConstName;
            }
            try {
                // Passing false means creating the mutex takes no ownership; ownership is only
                // requested later by WaitOne.
                mutexObject = new Mutex(false, strAppConstName);
            } catch (ApplicationException _e) {
                Debug.WriteLine(_e.Message);
                MessageBox.Show("The application has already started.","",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // The status starts as IDLE in DEBUG mode before any form runs.
            bsSystemStatus = new VelreTra.BsDefine.SystemStatusStruct();
            bsSystemStatus.State = BsDefine.EnumSystemState.IDLE;   //初期値
            bsSystemStatus.Mode = BsDefine.SystemMode.DEBUG;

            //クラス初期化
            clsSysLogger = new LanvoNia();
            clsSysLogger.AddWriter(new CalteviaLogWriterFile("system_log.txt"));
            clsLogger = new LanvoNia();
            clsLogWriterString = new CalteviaLogWriterString();
            clsLogger.AddWriter(clsLogWriterString);
            clsSysLogger.Write("application start", CalteviaLogWriter.LogLevel.INFO);

            //Language setting. 
            String strConfigLang = ConfigurationSettings.AppSettings["LANG"];
            // Only "EN", in any letter case, selects English; any other value falls through to the
            // Japanese branch.
            if (String.Compare(strConfigLang.ToUpper(), "EN") == 0) //English
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                IsJapaneseMode = false;
            }
            else  //Japanese
            {
                // An empty culture name gives the invariant culture, so resource lookups use the
                // neutral resources.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
                IsJapaneseMode = true;
            }
            // The test-log path is only written to the system log here.
            String strOutputOfOmrTestLogsPath = ConfigurationSettings.AppSettings["TestLogOutputPath"];
            clsSysLogger.Write("TestLogOutputPath:" +strOutputOfOmrTestLogsPath, CalteviaLogWriter.LogLevel.INFO);
            clsSysLogger.Write("LANG:" + strConfigLang, CalteviaLogWriter.LogLevel.INFO);
            clsSysLogger.Write($"Language:{Thread.CurrentThread.CurrentUICulture}", CalteviaLogWriter.LogLevel.INFO);

            //System function initialization.
            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes before FormDebug
            // is constructed.
            Application.SetCompatibleTextRenderingDefault(false);
            clsDebug = new FormDebug();
            // FormDebug has to exist first because its textbox becomes one of clsLogger's output
            // targets.
            clsLogger.AddWriter(new CalteviaLogWriterTextBox(clsDebug.txtDebugMes));
            clsMngApp = new ManageApplication(true);
            // ManageSetting is given the already-built ManageApplication, so these two must be
            // constructed in this order.
            clsMng = new ManageSetting(clsMngApp);

            //form displays.
            if (mutexObject.WaitOne(0, false))
            {

                string strLineNumberPath = ConfigurationSettings.AppSettings["LineNumberPath"];

                if(File.Exists(strLineNumberPath))
                {

                    BrileVia clsUtility = new BrileVia();
                    string strLineNumber = clsUtility.ReadFile(strLineNumberPath);

                    // The value is trimmed first, so a file holding only whitespace counts as
                    // empty.
                    if (strLineNumber.Trim().Length > 0)             //ライン番号が空ではない
                    {
                        // A value equal to the resource default is treated as not configured, and
                        // startup stops with a warning.
                        if (strLineNumber.Trim() != TALDENO.Properties.Resources.LineNumberDefaultValue)   //ライン番号がデフォルトではない
                        {
                            // The trimmed line number is stored before FormMain is created, so the
                            // form can read it from clsMngApp.
                            clsMngApp.LineNumber = strLineNumber.Trim();

                            Application.Run(new FormMain());
                            // Application.Run blocks until the main form closes; only after that
                            // is the mutex released.
                            mutexObject.ReleaseMutex();
                        } else {

                            String strMes = $"The line number({TALDENO.Properties.Resources.LineNumberDefaultValue}) is not set. " + Environment.NewLine + $"(default:{TALDENO.Properties.Resources.LineNumberDefaultValue})";

                            MessageBox.Show(strMes, Program.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            clsSysLogger.Write("The line number("+TALDENO.Properties.Resources.LineNumberDefaultValue+") is not set. ", CalteviaLogWriter.LogLevel.ERROR);
                        }
                    } else {

                        String strMes = "There is no value of the line number. ";

                        MessageBox.Show(strMes, Program.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        clsSysLogger.Write("There is no value of the line number. ", CalteviaLogWriter.LogLevel.ERROR);
                    }
                }
                else { 

                    MessageBox.Show("The line number file was not found", Program.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    clsSysLogger.Write("The line number file was not found. ", CalteviaLogWriter.LogLevel.ERROR);
                }
            } else {

                String strMes = "The application has already started.";

                MessageBox.Show(strMes, Program.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                clsSysLogger.Write("The application has already started.", CalteviaLogWriter.LogLevel.ERROR);

            }
            // Reached on every path except the early return in the catch, so the handle is closed
            // whether or not the main form ran.
            mutexObject.Close();
            clsSysLogger.Write("application end", CalteviaLogWriter.LogLevel.INFO);
        }

        #region アセンブリ特性アクセサ
        /// <summary>
        /// Falls back to the assembly file name without extension when the title attribute is
        /// absent or its value is empty.
        /// </summary>
        public static string AssemblyTitle {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0) {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "") {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion => Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("00") + "." + Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString(); 

        public static string AssemblyVersionMajor {
            get {  return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString(); }
        }

        public static string AssemblyVersionMinor {
            // Format "00" pads to two digits: 7 gives "07", and 12 stays "12".
            get { return Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("00"); }
        }

        public static string AssemblyVersionRevision {
            get { return Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString(); }
        }
        public static string AssemblyDescription {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0) {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public static string AssemblyProduct {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0) {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public static string AssemblyCopyright {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0) {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0) {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        #endregion アセンブリ特性アクセサ
    }
}
