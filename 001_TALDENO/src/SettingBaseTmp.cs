using System;
using System.IO;
using System.Xml.Serialization;
using ZenneLin;

namespace TALDENO
{
    /// <summary>
    /// 設定ファイル共通項目
    /// </summary>
    public class SettingBaseTmp
    {
        public string fileName = "";
        public string fileNameInit = "";
        public string CRC = "";

        /// <summary>
        /// CRC-16 of the setting's serialised content, leaving out its own file names and CRC,
        /// as four upper-case hex digits.
        /// </summary>
        public string calcCrc()
        {
            string saveFileName = fileName;
            string saveFileNameInit = fileNameInit;
            string saveCRC = CRC;
            fileName = "";
            fileNameInit = "";
            CRC = "";

            MemoryStream stream = new MemoryStream();
            new XmlSerializer(GetType()).Serialize(stream, this);

            fileName = saveFileName;
            fileNameInit = saveFileNameInit;
            CRC = saveCRC;

            byte[] content = stream.ToArray();
            UInt16 crc = 0xFFFF;
            new CalteviaCRC().CalcurateCrc16(ref crc, content, content.Length);
            return crc.ToString("X4");
        }
    }
}
