using System;
using System.IO;
using System.Windows.Forms;
using ZenneLin;

namespace TALDENO.Tests
{
    /// <summary>
    /// A fresh copy of the shipped files (settings tree, line number, messages) in a folder of its
    /// own, made the current directory as the program's start folder is.
    /// </summary>
    internal sealed class Station : IDisposable
    {
        public readonly string Dir;
        private readonly string oldDir;

        public Station()
        {
            string output = Path.GetDirectoryName(typeof(Station).Assembly.Location);
            Dir = Path.Combine(Path.GetTempPath(), "taldeno-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(output, "Setting"), Path.Combine(Dir, "Setting"));
            CopyTree(Path.Combine(output, "Schema"), Path.Combine(Dir, "Schema"));
            foreach (string file in new[] { "LineNumber.txt", "Message.txt", "Comment.csv", "ClientSearchString.txt", "SerialMaster.csv", "SignKey1.xml", "SignKey2.xml" })
            {
                File.Copy(Path.Combine(output, file), Path.Combine(Dir, file));
            }
            oldDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Dir);
            Program.clsSysLogger = new LanvoNia();
            Program.clsLogger = new LanvoNia();
            Program.clsLogWriterString = new CalteviaLogWriterString();
            Program.clsLogger.AddWriter(Program.clsLogWriterString);
        }

        public string ApplicationFile => Path.Combine(Dir, "Setting", "Application", "Application.xml");

        /// <summary>
        /// The main window over this station's settings, shown as Program.Main shows it.
        /// </summary>
        public static FormMain OpenMainWindow()
        {
            Program.clsDebug = new FormDebug();
            Program.clsMngApp = new ManageApplication(true);
            Program.clsMngApp.LineNumber = "101";
            Program.clsMng = new ManageSetting(Program.clsMngApp);
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        /// <summary>
        /// Closes every message box that opens while action runs, so the code under test goes on.
        /// </summary>
        public static void AnswerMessageBoxes(Action action)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        private static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) CopyTree(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oldDir);
            Directory.Delete(Dir, true);
        }
    }
}
