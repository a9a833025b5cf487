/*
 * Sequence file with one flag per run step, all false until set, kept in a nested public object
 * that XmlSerializer writes with the file and so into its CRC.
 */
namespace TALDENO
{
    /// <summary>
    /// シーケンスファイル : 各工程の実行有無
    /// </summary>
    public class SettingSequenceW : SettingBaseTmp
    {
        public class SequenceStage
        {
            public bool ReadBarcode;
            public bool TCPConnectionWait;
            public bool TCPConnectionCTR;
            public bool WriteSerialNumber;
            public bool RequestData;
            public bool GetSign;
            public bool WriteSign;
            public bool ValidateSign;
            public bool SendData;
        }

        public SequenceStage Sequence = new SequenceStage();
    }
}
