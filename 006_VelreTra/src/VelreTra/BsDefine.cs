/*
 * Shared types of the device protocol and test run: system state, test results, sign modes,
 * summary CSV layout, command codes and response status codes.
 */
namespace VelreTra.BsDefine
{
    #region システム状態
    public struct SystemStatusStruct
    {
        public EnumSystemState State;
        public SystemMode Mode;
        public TestingDiscript TestingDiscript;
    }

    public enum EnumSystemState
    {
        IDLE,
        Normal,
        InTesting,
        InspecBusy,
        Finish
    }

    public enum SystemMode
    {
        DEBUG
    }

    public enum TestingDiscript
    {
        Success,
        Failure,
        Quit,
        Continue
    }
    #endregion

    #region テスト結果
    /// <summary>
    /// Pass and Fail are the names the sequence sets; they are the OK and NG that the result
    /// labels show.
    /// </summary>
    public enum TestResult
    {
        None,
        OK,
        NG,
        Error,
        Stop,
        Skip,
        /// <summary>
        /// Aliases share values, so Pass == OK and Fail == NG hold; ToString of such a value may
        /// give either name.
        /// </summary>
        Pass = OK,
        Fail = NG
    }

    /// <summary>
    /// getSignMode answers DLL, HSM_CLIENT or HSM_API; the sequence switches on local, Client and
    /// Server. Each pair is the same mode.
    /// </summary>
    public enum EnumSignMode
    {
        DLL,
        HSM_CLIENT,
        HSM_API,
        /// <summary>
        /// Same aliasing here: comparing local with DLL is true, and ToString of one may give the
        /// other's name.
        /// </summary>
        local = DLL,
        Client = HSM_CLIENT,
        Server = HSM_API
    }

    public struct BS_F_TestResultSetStruct
    {
        public TestResult ChannelResult;
    }

    public struct TestStatusStruct
    {
    }

    public enum Platform
    {
        /// <summary>
        /// Starts at 1, so default(Platform), which is 0, is no named member.
        /// </summary>
        Bs1 = 1,
        Nut = 2
    }

    public enum TestType
    {
        WIFI,
        RFU
    }
    #endregion

    #region サマリーCSV
    public struct SummaryCsvContentsStruct
    {
        public string name;
        public string value;
    }

    public struct SummaryCsvStruct
    {
        public string[] ColumnNames;
        public SummaryCsvContentsStruct[] Header;
        public SummaryCsvContentsStruct[] Error;
        public SummaryCsvContentsStruct[,] WIFI;
        public SummaryCsvContentsStruct[,] RFU;
    }
    #endregion

    #region 通信コマンド
    /// <summary>
    /// Command codes sent to the device as four hex digits.
    /// </summary>
    public enum EnumCtrCommands_BS_F_W
    {
        /// <summary>
        /// 0x010A is sent as "010A"; the 0x03xx codes are the sign steps, each in a 1 and a 2 form.
        /// </summary>
        EnumCtrPlatform = 0x0101,
        EnumCtrPreInstallFirmVersion = 0x0102,
        EnumCtrMacAddressCTR = 0x0103,
        EnumCtrDeviceId = 0x0104,
        EnumCtrGetFirmVersion = 0x0105,
        EnumCtrSystemMenuRegion = 0x0106,
        EnumCtrNupVersion = 0x0107,
        EnumCtrCupVersion = 0x0108,
        EnumCtrInstallCount = 0x0109,
        EnumCtrInstallDescription = 0x010A,
        EnumCtrCommunicationCount = 0x010B,
        EnumCtrCommunicationDescription = 0x010C,
        EnumCtrSerialNumber = 0x0201,
        EnumCtrSerialNumberSet = 0x0202,
        EnumCtrCtcrComment = 0x0203,
        EnumCtrCtcrRComment = 0x0204,
        Sign_GetBody1 = 0x0301,
        Sign_GetBody2 = 0x0302,
        Sign_WriteSignature1 = 0x0303,
        Sign_WriteSignature2 = 0x0304,
        Sign_VerifySignature1 = 0x0305,
        Sign_VerifySignature2 = 0x0306,
        EnumCtrWriteBsUploaded = 0x0401
    }

    /// <summary>
    /// CalcCheckResponse answers TimeOut for an empty response, OtherError for a short frame or
    /// unreadable length, SumCheckError on a checksum mismatch, and ResponseError on a wrong code
    /// or data length.
    /// </summary>
    public enum EnumResultStatusCode_BS_F_W
    {
        /// <summary>
        /// Success is 0, so an unset field of this type reads as Success.
        /// </summary>
        Success,
        ResponseError,
        TimeOut,
        SumCheckError,
        OtherError
    }
    #endregion
}
