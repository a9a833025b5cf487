/*
 * Shared base for ManageApplication and ManageSetting: it loads and saves any settings type as
 * XML, and checks whether folders and files exist, logging each result. Both managers use read and
 * write from their constructors and loaders.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using ZenneLin;
using VelreTra;

namespace TALDENO
{
    class ManageBase
    {
        public T read<T>(string fileName)
        {
            // A missing file throws FileNotFoundException here, outside the try, so it reaches the
            // caller unchanged and without a message box.
            if (File.Exists(fileName) == false)
            {
                throw new FileNotFoundException();
            }
            FileStream stream = null;
            try
            {
                Program.clsSysLogger.Write("Load setting file : " + fileName);

                XmlSerializer serializer = new XmlSerializer(typeof(T));
                stream = new FileStream(fileName, FileMode.Open);
                T setting = (T)serializer.Deserialize(stream);
                stream.Close();
                return setting;
            }
            catch (Exception ex)
            {
                // Any parse or IO failure closes the stream, shows the error to the user, then
                // throws FieldAccessException; callers see that type, not the original, and the
                // original message survives only in the box.
                if (stream != null) stream.Close();
                MessageBox.Show("ManageBase read<T> Error!!\n" + ex.Message, "read<T> Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new FieldAccessException();
            }
        }

        public bool write<T>(string fileName, T cls)
        {
            Program.clsSysLogger.Write("設定ファイル出力 : " + typeof(T).ToString() + " => " + fileName);

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // FileMode.Create truncates an existing file, so each call replaces the whole file
            // with the serialized object.
            FileStream stream = new FileStream(fileName, FileMode.Create);

            serializer.Serialize(stream, cls);
            stream.Close();

            return true;
        }

        /// <summary>
        /// ファイルの存在チェック
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        protected bool isFileExist(string file)
        {
            if (File.Exists(file) == true)
            {
                Program.clsSysLogger.Write(string.Format("File Check : {0} => {1}", file, "OK"));
                return true;
            }
            // A missing file is logged at Warn level, while a missing folder below is logged at
            // Info.
            Program.clsSysLogger.Write(string.Format("File Check : {0} => {1}", file, "NG"), CalteviaLogWriter.LogLevel.Warn);
            return false;
        }

        /// <summary>
        /// フォルダーの存在チェック
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        protected bool isFolderExist(string folder)
        {
            if (Directory.Exists(folder) == true)
            {
                Program.clsSysLogger.Write(string.Format("Folder Check : {0} => {1}", folder, "OK"));
                return true;
            }
            Program.clsSysLogger.Write(string.Format("Folder Check : {0} => {1}", folder, "NG"), CalteviaLogWriter.LogLevel.Info);
            return false;
        }

        public bool setParam(string name)
        {
            return true;
        }

        public string getParam(string name)
        {
            return "true";
        }

    }
}
