/*
 * Group file naming the system, sequence, parameter and timeout files in use, each with an Init
 * name. It also holds a window title which, being private, XmlSerializer leaves out of the file
 * and the CRC.
 */
using System.Xml.Serialization;

namespace TALDENO
{
    /// <summary>
    /// グループファイル : 使用するシステム、シーケンス、パラメーター、タイムアウトファイル
    /// </summary>
    public class SettingGroupW : SettingBaseTmp
    {
        public string fileSystem = "";
        public string fileSystemInit = "";
        public string fileSequence = "";
        public string fileSequenceInit = "";
        public string fileParameter = "";
        public string fileParameterInit = "";
        public string fileTimeout = "";
        public string fileTimeoutInit = "";

        private string formTitle = null;

        public bool isSetFormTitle()
        {
            return formTitle != null;
        }

        public void setFormTitle(string title)
        {
            formTitle = title;
        }

        /// <summary>
        /// "タイトル [グループファイル名]"
        /// </summary>
        public string getFormTitle()
        {
            // With no title set, null concatenates as empty: fileName "g1" gives " [g1]".
            return formTitle + " [" + fileName + "]";
        }
    }
}
