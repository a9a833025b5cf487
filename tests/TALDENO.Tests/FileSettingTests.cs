/*
 * Drives the group file, sequence editor and setting windows by invoking their private click
 * handlers through reflection. Meanwhile AnswerDialogs answers the modal dialogs those handlers
 * open. Each test runs in a Station scope with the main window open, then reads the written files
 * back and compares their values and CRCs with the expected ones. The group form edits the
 * settings copy held in clsMngClone; the tests reach it through reflection, both to make edits and
 * to check that the live settings in Program.clsMng stay separate.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TALDENO.Tests
{
    /// <summary>
    /// The File and Setting dialogs through their own handlers, with the file name and password
    /// dialogs answered as an operator would.
    /// </summary>
    public class FileSettingTests
    {
        private static object Call(Form form, string handler)
        {
            // The handlers are private instance methods taking a sender and EventArgs; null and
            // EventArgs.Empty are passed for these.
            return form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static Control Find(Form form, string name)
        {
            // Searches child controls at every depth and takes the first match; a missing name
            // throws.
            return form.Controls.Find(name, true)[0];
        }

        private static System.Collections.Generic.IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                // Walks depth first, yielding each control before its own children.
                if (control is T) yield return (T)control;
                foreach (T inner in All<T>(control)) yield return inner;
            }
        }

        private static ManageSetting CloneOf(FormGroupFile form)
        {
            // Reads the private clsMngClone field, which holds the form's copy of the settings.
            return (ManageSetting)typeof(FormGroupFile)
                .GetField("clsMngClone", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Accepts the proposed file name, types a wrong password, and closes message boxes; a
        /// file dialog opens openFile, or is cancelled when it is null.
        /// </summary>
        private static void AnswerDialogs(Action action, string openFile = null)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
            // dialog opened by action runs its own message loop.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Visible) continue;
                    if (form is FormInputFileName) ((Button)Find(form, "btnBack")).PerformClick();
                    else if (form is FormPassword)
                    {
                        Find(form, "txtPassword").Text = "0000";
                        ((Button)Find(form, "btnOK")).PerformClick();
                    }
                    else if (form.GetType().Name == "DialogForm" && openFile != null)
                    {
                        // In the file dialog, the editable combo box takes the path and then the
                        // button labelled Open is clicked.
                        foreach (ComboBox box in All<ComboBox>(form))
                            if (box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = openFile;
                        foreach (Button button in All<Button>(form))
                            if (button.Text.Contains("Open")) button.PerformClick();
                    }
                    else if (form.GetType().Name.Contains("MessageBox") || form.GetType().Name == "DialogForm") form.Close();
                    else continue;
                    // Only one dialog is handled per tick; a visible form that matches no case
                    // falls to continue, and the next form is tried.
                    return;
                }
            };
            timer.Start();
            // The timer is stopped and disposed in finally so it cannot answer dialogs in a later
            // test.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void GroupSaveWritesTheGroupAndApplicationAndClearsCountersOnAChangedSequence()
        {
            using (Station station = new Station())
            {
                FormMain main = Station.OpenMainWindow();
                SettingApplicationW app = Program.clsMngApp.application;
                // With ClearSetting set to SEQUENCE and the counters at 3, saving a group whose
                // sequence has changed is expected to reset the counters to 0.
                app.ClearSetting = SettingApplicationW.CLEAR_SETTING.SEQUENCE;
                app.ExecuteTestCount.TOTAL = 3;
                app.ExecuteTestCount.OK = 3;

                FormGroupFile form = new FormGroupFile();
                form.Show();
                ManageSetting clone = (ManageSetting)typeof(FormGroupFile)
                    .GetField("clsMngClone", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                clone.sequence.Sequence.SendData = true;
                // The CRC is recomputed after the edit so that the changed sequence carries a CRC
                // that matches its contents.
                clone.sequence.CRC = clone.sequence.calcCrc();
                AnswerDialogs(() => Call(form, "btnSaveFile_Click"));

                // The group is written to Setting\CN as M1_01.grp and points at the sequence
                // 00.seq.
                SettingGroupW group = Program.clsMngApp.read<SettingGroupW>(Path.Combine(station.Dir, "Setting", "CN", "M1_01.grp"));
                Assert.Equal(group.calcCrc(), group.CRC);
                Assert.Equal("00.seq", group.fileSequence);
                SettingApplicationW saved = Program.clsMngApp.read<SettingApplicationW>(station.ApplicationFile);
                Assert.Equal("M1_01.grp", saved.LastGroupName.get());
                Assert.Equal(0, saved.ExecuteTestCount.TOTAL);
                Assert.Equal(0, saved.ExecuteTestCount.OK);
                // The live group now carries the saved file name.
                Assert.Equal("M1_01.grp", Program.clsMng.group.fileName);
                form.Close();
                main.Close();
            }
        }

        [Fact]
        public void EditsAfterAGroupSaveStayOffTheLiveSettings()
        {
            using (new Station())
            {
                FormMain main = Station.OpenMainWindow();
                FormGroupFile form = new FormGroupFile();
                form.Show();
                AnswerDialogs(() => Call(form, "btnSaveFile_Click"));

                ManageSetting clone = CloneOf(form);
                // Edits made to the clone after the save must not reach Program.clsMng; if the
                // objects were shared, both would show SendData true and the same CRC.
                clone.sequence.Sequence.SendData = true;
                clone.sequence.CRC = clone.sequence.calcCrc();

                Assert.False(Program.clsMng.sequence.Sequence.SendData);
                Assert.NotEqual(clone.sequence.CRC, Program.clsMng.sequence.CRC);
                form.Close();
                main.Close();
            }
        }

        [Fact]
        public void CancelledGroupOpenKeepsTheUnsavedEdits()
        {
            using (new Station())
            {
                FormMain main = Station.OpenMainWindow();
                FormGroupFile form = new FormGroupFile();
                form.Show();
                CloneOf(form).sequence.Sequence.SendData = true;
                // With no file given, the open dialog is closed, which cancels the open, so the
                // clone keeps SendData true.
                AnswerDialogs(() => Call(form, "btnFileOpenGrp_Click"));

                Assert.True(CloneOf(form).sequence.Sequence.SendData);
                form.Close();
                main.Close();
            }
        }

        [Fact]
        public void BrokenSequenceFileOpenedKeepsTheDialogAndItsSequence()
        {
            using (Station station = new Station())
            {
                string broken = Path.Combine(station.Dir, "Setting", "CN", "05.seq");
                // The truncated XML makes 05.seq unreadable; after the attempt to open it, the
                // clone still holds 00.seq.
                File.WriteAllText(broken, "<SettingSequenceW><Sequence>");
                FormMain main = Station.OpenMainWindow();
                FormGroupFile form = new FormGroupFile();
                form.Show();
                AnswerDialogs(() => Call(form, "btnFileOpenSequence_Click"), broken);

                Assert.Equal("00.seq", CloneOf(form).sequence.fileName);
                form.Close();
                main.Close();
            }
        }

        [Fact]
        public void SequenceEditorSavesUnderTheNextFreeName()
        {
            using (Station station = new Station())
            {
                FormMain main = Station.OpenMainWindow();
                SettingSequenceW sequence = Program.clsMng.sequence;
                FormSequence editor = new FormSequence(sequence);
                editor.Show();
                ((CheckBox)Find(editor, "chkSendData")).Checked = true;
                // 00.seq already exists, so the save is expected to go to 01.seq, while 00.seq
                // keeps SendData false.
                AnswerDialogs(() => Call(editor, "btnSave_Click"));

                Assert.Equal("01.seq", sequence.fileName);
                SettingSequenceW saved = Program.clsMngApp.read<SettingSequenceW>(Path.Combine(station.Dir, "Setting", "CN", "01.seq"));
                Assert.True(saved.Sequence.SendData);
                Assert.Equal(saved.calcCrc(), saved.CRC);
                Assert.False(Program.clsMngApp.read<SettingSequenceW>(Path.Combine(station.Dir, "Setting", "CN", "00.seq")).Sequence.SendData);
                main.Close();
            }
        }

        [Fact]
        public void SettingSaveWritesTheApplicationFileWithItsCrc()
        {
            using (Station station = new Station())
            {
                FormMain main = Station.OpenMainWindow();
                FormSetting form = new FormSetting();
                form.Show();
                Find(form, "txtTraceComment").Text = "LINE7";
                Find(form, "txtAnechoicBoxNumber").Text = "07";
                ((ComboBox)Find(form, "cmbClearSetting")).SelectedItem = "SEQUENCE";
                Call(form, "btnSave_Click");

                SettingApplicationW saved = Program.clsMngApp.read<SettingApplicationW>(station.ApplicationFile);
                Assert.Equal("LINE7", saved.traceComment.get());
                Assert.Equal("07", saved.IDSettingEUTAnechoicBoxNumber.get());
                Assert.Equal(SettingApplicationW.CLEAR_SETTING.SEQUENCE, saved.ClearSetting);
                Assert.Equal(saved.calcCrc(), saved.CRC);
                main.Close();
            }
        }

        [Fact]
        public void WrongPasswordKeepsTheFileDialogLocked()
        {
            using (new Station())
            {
                FormMain main = Station.OpenMainWindow();
                FormGroupFile form = new FormGroupFile();
                form.Show();
                CheckBox change = (CheckBox)Find(form, "chkEnableChange");
                // Checking the box asks for a password. The wrong one that AnswerDialogs types
                // leaves the box unchecked and keeps the save button and the module list disabled.
                AnswerDialogs(() => change.Checked = true);

                Assert.False(change.Checked);
                Assert.False(Find(form, "btnSaveFile").Enabled);
                Assert.False(Find(form, "cmbModule").Enabled);
                form.Close();
                main.Close();
            }
        }
    }
}
