/*
 * Loads the group file chosen by the application's LastGroupName and, through it, the system,
 * sequence, parameter and timeout settings, all from the group folder that ManageApplication
 * found. Each of the four files is looked up as a working file first and its init counterpart
 * second. If neither exists or reading fails, that setting becomes a fresh default instance, so no
 * load failure leaves the constructor. The constructor must set SettingFileDir and group before
 * the four loaders run, and a loader can be called again later to reload one setting.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ZenneLin;
using VelreTra;

namespace TALDENO
{
    class ManageSetting : ManageBase
    {
        /// <summary>
        /// Set once from app.settingGroupFilesDir; every file name below is resolved against it
        /// with a backslash.
        /// </summary>
        private string SettingFileDir;
        public SettingGroupW group;
        public SettingSystemW system;
        public SettingSequenceW sequence;
        public SettingParameterW parameter;
        public SettingTimeoutW timeout;

        public ManageSetting(ManageApplication app)
        {
            SettingFileDir = app.settingGroupFilesDir;
            try
            {
                // The group file name is LastGroupName exactly as stored, with no extension added.
                group = read<SettingGroupW>(SettingFileDir + @"\" + app.application.LastGroupName.get());
            }
            catch (Exception ex)
            {
                // A missing file and a broken one (FieldAccessException from read) both fall back
                // to the default group, as the other settings do.
                Program.clsSysLogger.Write(ex.Message);
                Program.clsSysLogger.Write("Group File Not Found : Create Empty Instance", CalteviaLogWriter.LogLevel.Warn);
                group = new SettingGroupW();
                // The default names pair a working file and an init file for each setting: with an
                // extension of abc they are 00.abc and I00.abc.
                group.fileSystem = "00." + app.extensionSystem;
                group.fileSystemInit = "I00." + app.extensionSystem;
                group.fileSequence = "00." + app.extensionSeq;
                group.fileSequenceInit = "I00." + app.extensionSeq;
                group.fileParameter = "00." + app.extensionParam;
                group.fileParameterInit = "I00." + app.extensionParam;
                group.fileTimeout = "00." + app.extensionTimeout;
                group.fileTimeoutInit = "I00." + app.extensionTimeout;
            }
            // The four loaders can run in any order, but all of them need group to be set above.
            LoadSystem();
            LoadSequence();
            LoadParameter();
            LoadTimeout();
        }

        public void LoadSystem()
        {
            try
            {
                // SelectFile returns the bare name, and that name is kept in fileName, so fileName
                // records which of the two files was loaded.
                string fileName = SelectFile(group.fileSystem, group.fileSystemInit);
                if (fileName != "")
                {
                    system = read<SettingSystemW>(SettingFileDir + @"\" + fileName);
                    system.fileName = fileName;
                }
                else
                {
                    // When neither file exists, an empty instance is used instead of an error, and
                    // fileName is not assigned.
                    Program.clsSysLogger.Write("System File Not Found : Create Empty Instance", CalteviaLogWriter.LogLevel.Warn);
                    system = new SettingSystemW();
                }
            }
            catch (FileNotFoundException ex)
            {
                // read throws FileNotFoundException if the file vanishes between SelectFile and
                // the read; a corrupt file instead arrives as FieldAccessException in the general
                // catch, after read has already shown a message box.
                Program.clsSysLogger.Write(ex.Message);
                system = new SettingSystemW();
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write("Catch Unexpected Exception");
                Program.clsSysLogger.Write(ex.Message);
                system = new SettingSystemW();
            }
        }

        public void LoadSequence()
        {
            try
            {
                string fileName = SelectFile(group.fileSequence, group.fileSequenceInit);
                if (fileName != "")
                {
                    // Follows the same pattern as LoadSystem: the working file, then the init
                    // file, then an empty instance.
                    sequence = read<SettingSequenceW>(SettingFileDir + @"\" + fileName);
                    sequence.fileName = fileName;
                }
                else
                {
                    Program.clsSysLogger.Write("Sequence File Not Found : Create Empty Instance", CalteviaLogWriter.LogLevel.Warn);
                    sequence = new SettingSequenceW();
                }
            }
            catch (FileNotFoundException ex)
            {
                Program.clsSysLogger.Write(ex.Message);
                sequence = new SettingSequenceW();
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write("Catch Unexpected Exception");
                Program.clsSysLogger.Write(ex.Message);
                sequence = new SettingSequenceW();
            }
        }

        public void LoadParameter()
        {
            try
            {
                string fileName = SelectFile(group.fileParameter, group.fileParameterInit);
                if (fileName != "")
                {
                    parameter = read<SettingParameterW>(SettingFileDir + @"\" + fileName);
                    parameter.fileName = fileName;
                }
                else
                {
                    Program.clsSysLogger.Write("Parameter File Not Found : Create Empty Instance", CalteviaLogWriter.LogLevel.Warn);
                    parameter = new SettingParameterW();
                }
            }
            catch (FileNotFoundException ex)
            {
                Program.clsSysLogger.Write(ex.Message);
                parameter = new SettingParameterW();
            }
            catch (InvalidOperationException ex)
            {
                Program.clsSysLogger.Write(ex.Message);
                parameter = new SettingParameterW();
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write("Catch Unexpected Exception");
                Program.clsSysLogger.Write(ex.Message);
                parameter = new SettingParameterW();
            }
        }

        public void LoadTimeout()
        {
            try
            {
                string fileName = SelectFile(group.fileTimeout, group.fileTimeoutInit);
                if (fileName != "")
                {
                    timeout = read<SettingTimeoutW>(SettingFileDir + @"\" + fileName);
                    timeout.fileName = fileName;
                }
                else
                {
                    Program.clsSysLogger.Write("Timeout File Not Found : Create Empty Instance", CalteviaLogWriter.LogLevel.Warn);
                    timeout = new SettingTimeoutW();
                }
            }
            catch (FileNotFoundException ex)
            {
                Program.clsSysLogger.Write(ex.Message);
                timeout = new SettingTimeoutW();
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write("Catch Unexpected Exception");
                Program.clsSysLogger.Write(ex.Message);
                // Every path through this method ends with timeout assigned, so callers can use it
                // without a null check.
                timeout = new SettingTimeoutW();
            }
        }

        public string SelectFile(string file, string initFile)
        {
            // The working file wins whenever it exists, regardless of the init file; the init file
            // is only a fallback.
            if (isFileExist(SettingFileDir + @"\" + file) == true)
            {
                return file;
            }
            if (isFileExist(SettingFileDir + @"\" + initFile) == true)
            {
                return initFile;
            }
            // An empty string, not null, signals that neither file exists, and the loaders test
            // for exactly this value.
            return "";
        }

    }
}
