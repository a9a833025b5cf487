/*
 * Talks to a connected device over clsBsTCP using a text command protocol. Each request is a
 * command code in four hex digits, a payload length in two hex digits, then the payload. Each
 * reply is checked by BsCalc.CalcCheckResponse, and its payload must start with "00" to count as
 * success. readCTRInformation is the shared read path: the read methods copy its results into
 * clsXmlDataList nodes, SummaryCsv.Header slots and form labels, while the write methods send data
 * and often read it back to confirm. Transport failures go to SequenceError with codes 121, 122,
 * 123 or 129 for the given row and column, and the DEBUG symbol defined here keeps sendMail's
 * Debug.WriteLine calls compiled in.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using ZenneLin;
using VelreTra;

namespace TALDENO
{
    public partial class FormMain : ZenneLin.CalteviaForm
    {

        /// <summary>
        /// control device getter method
        /// </summary>
        private bool readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W enumName, out string outputString, int iIndex, int iColumn)
        {
            // Sends one read command with an empty payload and returns true only when the reply
            // passes CalcCheckResponse and its payload starts with "00". outputString then holds
            // the payload after those two characters; on any failure it stays "". iIndex and
            // iColumn only choose where SequenceError records a transport failure.
            outputString = "";
            bool rtnCls = false;

            // Round-trips the member through its name to get its numeric code, which equals
            // (int)enumName; Enum.Parse throws ArgumentException only for a name the enum lacks.
            int enumCommandValue = (int)Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W), enumName.ToString());

            string command = "";
            string response = "";
            string responseData = "";

            // The frame is the code as four uppercase hex digits plus "00" for a zero-length
            // payload. For example, code 0x1A3 gives "01A300".
            command = enumCommandValue.ToString("X4") + "00";
            OutputLogWithDateTime("command>" + command);

            // The bool returned by SimpleSend is not kept here; the response string alone decides
            // the outcome through CalcCheckResponse.
            clsBsTCP.SimpleSend(command, out response);

            OutputLogWithDateTime("res>" + response);

            // The command code is passed again so the check can match the reply to this request;
            // responseData receives the extracted payload.
            BsDefine.EnumResultStatusCode_BS_F_W send_status = BsCalc.CalcCheckResponse(enumCommandValue.ToString("X4"), response, out responseData);

            OutputLogWithDateTime(enumName.ToString() + " status =" + send_status.ToString());
            OutputLogWithDateTime(enumName.ToString() + " response =" + responseData);

            if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.Success)
            {
                // True when the payload has at least two characters and starts with "00"; for
                // example, payload "0012AB" yields output "12AB". A Success status that fails this
                // test returns false without calling SequenceError, so only the log records it.
                if (!(responseData.Length < 2 || responseData.Substring(0, 2) != "00"))
                {
                    outputString = responseData.Substring(2, responseData.Length - 2);

                    OutputLogWithDateTime(enumName.ToString() + " success.");

                    rtnCls = true;
                }
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.ResponseError)
            {
                // Codes map one to one: 121 response error, 122 timeout, 123 checksum error, 129
                // any other status. The same mapping recurs in every sender below.
                SequenceError(iIndex, iColumn, "121");
                OutputLogWithDateTime(enumName.ToString() + " Fail.");
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.TimeOut)
            {
                SequenceError(iIndex, iColumn, "122");
                OutputLogWithDateTime(enumName.ToString() + " Time Out Error.");
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.SumCheckError)
            {
                SequenceError(iIndex, iColumn, "123");
                OutputLogWithDateTime(enumName.ToString() + " CheckSum Error.");
            }
            else
            {
                SequenceError(iIndex, iColumn, "129");
                OutputLogWithDateTime(enumName.ToString() + " Other Error.");
            }

            // Reached on every failure path, including the Success-but-not-"00" case that has no
            // SequenceError.
            if (!rtnCls) OutputLogWithDateTime(enumName.ToString() + " error.");

            return rtnCls;
        }

        /// <summary>
        /// Reads the platform code, shows its name and stores it in SummaryCsv header slot 17. When
        /// the PlatformCheckFlag setting is true, it also fails unless the code equals
        /// Platform.Nut.
        /// </summary>
        private bool readPlatform(int iIndex)
        {
            string outputData;
            bool send_status = false;

            string platformValue;

            // The assignment inside the condition makes the read result the starting return value,
            // which the platform check may later turn to false.
            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrPlatform, out outputData, iIndex)))
            {
                // Convert.ToInt32 parses the payload as decimal, unlike the count reads below that
                // parse hexadecimal. A non-numeric payload throws FormatException here, outside
                // the try.
                switch (Convert.ToInt32(outputData))
                {
                    case (int)BsDefine.Platform.Bs1:
                        platformValue = BsDefine.Platform.Bs1.ToString();
                        break;
                    case (int)BsDefine.Platform.Nut:
                        platformValue = BsDefine.Platform.Nut.ToString();
                        break;
                    // An unknown code leaves the label and header slot empty but does not by
                    // itself fail the read.
                    default:
                        platformValue = "";
                        break;
                }

                OutputLogWithDateTime("Platform:" + platformValue);

                try
                {
                    // A missing setting makes bool.Parse throw ArgumentNullException, and a
                    // non-boolean value throws FormatException. Both are caught below and turn the
                    // result to false, so the setting must be present whenever this runs.
                    if (bool.Parse(System.Configuration.ConfigurationSettings.AppSettings["PlatformCheckFlag"]))
                    {
                        if (!(Convert.ToInt32 (outputData ) == (int)BsDefine.Platform.Nut))
                        {
                            OutputLogWithDateTime("Platform difference.");
                            send_status = false;
                        }
                    }
                }
                catch (Exception)
                {
                    OutputLogWithDateTime("Platform check flag error");
                    send_status = false;
                }

                // Written even when the platform check has just failed, so the summary shows what
                // the device reported.
                SummaryCsv.Header[17].value = platformValue;
                OtherThreadWritControlText(lblPlatform, platformValue); 
            }

            return send_status;
        }

        /// <summary>
        /// Stores the pre-installed firmware version in SummaryCsv header slot 18 when the read
        /// succeeds; nothing is written on failure.
        /// </summary>
        private bool readPreInstallVersion(int iIndex)
        {
            string outputData;
            bool send_status = false;

            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrPreInstallFirmVersion, out outputData, iIndex)))
            {
                SummaryCsv.Header[18].value = outputData;
            }

            return send_status;
        }

        /// <summary>
        /// On success the MAC address goes to header slot 16 and to lblMacAddressCTR.
        /// </summary>
        private bool readMacAddressCTR(int iIndex)
        {
            string outputData;
            bool send_status = false;

            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrMacAddressCTR, out outputData, iIndex)))
            {
                SummaryCsv.Header[16].value = outputData;
                OtherThreadWritControlText(lblMacAddressCTR, outputData); 
            }
            return send_status;

        }

        private bool readCTRDeviceId(int iIndex)
        {
            string outputData;
            bool send_status = false;

            // On success the device ID becomes the inner text of clsXmlDataList.deviceid.
            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrDeviceId, out outputData, iIndex)))
            {
                clsXmlDataList.deviceid.InnerText = outputData;
            }
            return send_status;
        }

        private bool readVersion(int iIndex)
        {
            string outputData;
            bool send_status = false;

            // The version string is read but stored nowhere; only the success flag is returned.
            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrGetFirmVersion, out outputData, iIndex)))
            {
            }
            return send_status;
        }

        private bool readSystemMenuRegion(int iIndex)
        {
            string outputData;
            bool send_status = false;

            // On success the region text is written into the systemMenuRegion node.
            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrSystemMenuRegion, out outputData, iIndex)))
            {
                clsXmlDataList.systemMenuRegion.InnerText = outputData;
            }
            return send_status;
        }

        private bool readSystemMenuVersion(int iIndex)
        {
            string outputData;
            bool send_status = false;

            // The CUP version is requested only after the NUP read succeeds. The return value is
            // the outcome of the last read attempted, so true means both values were stored.
            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrNupVersion, out outputData, iIndex)))
            {
                clsXmlDataList.nupVersion.InnerText = outputData;
                if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrCupVersion, out outputData, iIndex)))
                {
                    clsXmlDataList.cupVersion.InnerText = outputData;
                }
            }
            return send_status;
        }

        private bool readInstallApplication(int iIndex)
        {
            string outputData;
            bool send_status = false;
            int num;

            // The count comes back as hex text; for example, "0C" parses to 12, and items 0
            // through 11 are then fetched one at a time.
            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrInstallCount, out outputData, iIndex)))
            {
                num = 0;
                try
                {
                    num = int.Parse(outputData, System.Globalization.NumberStyles.HexNumber);

                    // A count of zero returns true with no item requests.
                    if (num > 0)
                    {
                        for (int iNo = 0; iNo < num; iNo++)
                        {
                            // Stops at the first item that fails; items already passed to
                            // SetInstallApplication stay recorded.
                            send_status = readInstallApplicationDesc(iNo);

                            if (!send_status) break;
                        }
                    }
                }
                catch
                {
                    // Catches a non-hex count and any exception from the item reads, such as a
                    // description with fewer than three fields. It reports failure without
                    // SequenceError.
                    send_status = false;
                }
            }

            return send_status;
        }

        private bool readInstallApplicationDesc(int iNo)
        {
            // Fetches one installed-application record by index. Failures here neither call
            // SequenceError nor log an error, so the false result is the caller's only sign.
            bool rtnCls = false;
            string cmdName = BsDefine.EnumCtrCommands_BS_F_W.EnumCtrInstallDescription.ToString();

            int enumCommandValue = (int)Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W), cmdName);

            string command = "";
            string response = "";
            string responseData = "";

            // The payload is the index in two hex digits, preceded by its length. For example,
            // index 10 gives "0A" and length "02", so the frame ends "020A". From index 256 up the
            // hex form has three digits and the length becomes "03".
            command = enumCommandValue.ToString("X4") + iNo.ToString("X2").Length.ToString("X2") + iNo.ToString("X2");
            OutputLogWithDateTime("command>" + command);

            clsBsTCP.SimpleSend(command, out response);

            OutputLogWithDateTime("res>" + response);
            BsDefine.EnumResultStatusCode_BS_F_W send_status = BsCalc.CalcCheckResponse(enumCommandValue.ToString("X4"), response, out responseData);
            OutputLogWithDateTime(cmdName + " status=" + send_status.ToString());
            OutputLogWithDateTime(cmdName + " response=" + responseData);

            if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.Success)
            {
                if (!(responseData.Length < 2 || responseData.Substring(0, 2) != "00"))
                {
                    // The record is split on '#'. A first field other than "UNDEFINED" needs at
                    // least three fields, or desc[1] or desc[2] throws IndexOutOfRangeException to
                    // the caller.
                    string[] desc = responseData.Substring(2).Split('#');
                    // An "UNDEFINED" entry is skipped but still counts as success.
                    if (desc[0] != "UNDEFINED")
                    {
                        clsXmlDataList.SetInstallApplication(desc[0], desc[1], desc[2]);
                    }

                    OutputLogWithDateTime(cmdName + " success.");
                    rtnCls = true;
                }
            }

            return rtnCls;
        }

        /// <summary>
        /// Follows the same count-then-items pattern as readInstallApplication, using the
        /// communication commands and two fields per record.
        /// </summary>
        private bool readCommunicationModule(int iIndex)
        {
            string outputData;
            bool send_status = false;
            int num;

            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrCommunicationCount, out outputData, iIndex)))
            {
                num = 0;
                try
                {
                    // For example, "02" parses to 2, and modules 0 and 1 are requested.
                    num = int.Parse(outputData, System.Globalization.NumberStyles.HexNumber);

                    if (num > 0)
                    {
                        for (int iNo = 0; iNo < num; iNo++)
                        {
                            send_status = readCommunicationModuleDesc(iNo);

                            if (!send_status) break;
                        }
                    }
                }
                catch
                {
                    send_status = false;
                }
            }

            return send_status;
        }

        private bool readCommunicationModuleDesc(int iNo)
        {
            // Fetches one communication-module record; its first two '#' fields go to
            // SetCommunicationModule unless the first is "UNDEFINED". As with installed
            // applications, failure is silent apart from the false result.
            bool rtnCls = false;
            string cmdName = BsDefine.EnumCtrCommands_BS_F_W.EnumCtrCommunicationDescription.ToString();

            int enumTcrCommandValue = (int)Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W), cmdName);

            string command = "";
            string response = "";
            string responseData = "";

            // The index is framed as in readInstallApplicationDesc: its length in two hex digits,
            // then the index in hex.
            command = enumTcrCommandValue.ToString("X4") + iNo.ToString("X2").Length.ToString("X2") + iNo.ToString("X2");
            OutputLogWithDateTime("command>" + command);

            clsBsTCP.SimpleSend(command, out response);

            OutputLogWithDateTime("res>" + response);

            BsDefine.EnumResultStatusCode_BS_F_W send_status = BsCalc.CalcCheckResponse(enumTcrCommandValue.ToString("X4"), response, out responseData);

            OutputLogWithDateTime(cmdName + " status=" + send_status.ToString());
            OutputLogWithDateTime(cmdName + " response=" + responseData);

            if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.Success)
            {
                if (!(responseData.Length < 2 || responseData.Substring(0, 2) != "00"))
                {
                    string[] desc = responseData.Substring(2).Split('#');
                    if (desc[0] != "UNDEFINED")
                    {
                        clsXmlDataList.SetCommunicationModule(desc[0], desc[1]);
                    }

                    OutputLogWithDateTime(cmdName + " success.");
                    rtnCls = true;
                }
            }


            return rtnCls;
        }

        /// <summary>
        /// Copies the serial number into the XML serialNumber node, lblSerialNo and header slot 15,
        /// and also returns it through outputData. outputData stays "" on failure, so
        /// WritingSerialNumber's comparison then fails.
        /// </summary>
        private bool readSerialNumber(out string outputData, int iIndex)
        {
            outputData = "";
            string responseData;
            bool send_status = false;

            if ((send_status = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrSerialNumber, out responseData, iIndex)))
            {
                clsXmlDataList.serialNumber.InnerText = responseData;
                OtherThreadWritControlText(lblSerialNo, responseData); 
                SummaryCsv.Header[15].value = responseData;
                outputData = responseData;
            }
            return send_status;

        }

        /// <summary>
        /// Sends the status value as a two-hex-digit payload; for example, status 1 gives length
        /// "02" and payload "01". Transport errors go to SequenceError in column 0.
        /// </summary>
        private bool sendDataListComplete(int status, int iIndex)
        {
            bool rtn = false;
            string cmdName = BsDefine.EnumCtrCommands_BS_F_W.EnumCtrWriteBsUploaded.ToString();

            int enumTcrCommandValue = (int)Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W), cmdName);

            string command = "";
            string response = "";
            string responseData = "";

            command = enumTcrCommandValue.ToString("X4") + status.ToString("X2").Length.ToString("X2") + status.ToString("X2");
            OutputLogWithDateTime("command>" + command);

            clsBsTCP.SimpleSend(command, out response);

            OutputLogWithDateTime("res>" + response);
            BsDefine.EnumResultStatusCode_BS_F_W send_status = BsCalc.CalcCheckResponse(enumTcrCommandValue.ToString("X4"), response, out responseData);

            OutputLogWithDateTime(cmdName + " status=" + send_status.ToString());
            OutputLogWithDateTime(cmdName + " response=" + responseData);

            if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.Success)
            {
                // A Success reply without "00" returns false with no SequenceError.
                if (!(responseData.Length < 2 || responseData.Substring(0, 2) != "00"))
                {
                    OutputLogWithDateTime(cmdName + " success.");
                    rtn = true;
                }
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.ResponseError)
            {
                SequenceError(iIndex, 0, "121");
                OutputLogWithDateTime(cmdName + " Fail.");
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.TimeOut)
            {
                SequenceError(iIndex, 0, "122");
                OutputLogWithDateTime(cmdName + " Time Out Error.");
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.SumCheckError)
            {
                SequenceError(iIndex, 0, "123");
                OutputLogWithDateTime(cmdName + " CheckSum Error.");
            }
            else
            {
                SequenceError(iIndex, 0, "129");
                OutputLogWithDateTime(cmdName + " Other Error.");
            }

            return rtn;

        }

        /// <summary>
        /// Writes a comment, then reads it back from the device; true needs both the write and the
        /// read-back to succeed.
        /// </summary>
        private bool writeComment(string comment, int iIndex)
        {
            bool rtn = false;

            string cmdName = BsDefine.EnumCtrCommands_BS_F_W.EnumCtrCtcrComment.ToString();

            int enumTcrCommandValue = (int)Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W), cmdName);

            string command = "";
            // Appends '#' and today's date as yyyy/MM/dd, which is ten characters. A
            // five-character comment thus makes a 16-character payload and a length field of "10".
            string comment_tmp = comment + "#" + DateTime.Now.ToString("yyyy/MM/dd");

            string response = "";
            string resonseData = "";

            // The length goes through "X2", so a payload over 255 characters gets a three-digit
            // length field.
            command = enumTcrCommandValue.ToString("X4") + comment_tmp.Length.ToString("X2") + comment_tmp;
            OutputLogWithDateTime("command>" + command);

            clsBsTCP.SimpleSend(command, out response);

            OutputLogWithDateTime("res>" + response);

            BsDefine.EnumResultStatusCode_BS_F_W send_status = BsCalc.CalcCheckResponse(enumTcrCommandValue.ToString("X4"), response, out resonseData);

            OutputLogWithDateTime(cmdName + " status=" + send_status.ToString());
            OutputLogWithDateTime(cmdName + " response=" + resonseData);

            if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.Success)
            {
                if (!(resonseData.Length < 2 || resonseData.Substring(0, 2) != "00"))
                {
                    OutputLogWithDateTime(cmdName + " success.");

                    string commentData = "";
                    // Runs only after a successful write. readCTRInformation reports a failed
                    // read-back in column 0; on success the text goes to the XML comment node.
                    if ((rtn = readCTRInformation(BsDefine.EnumCtrCommands_BS_F_W.EnumCtrCtcrRComment, out commentData, iIndex)))
                    {
                        clsXmlDataList.comment.InnerText = commentData;

                        // The labels show values from Program.clsMngApp rather than the text just
                        // read back, and leading and trailing newlines are trimmed from the
                        // remark.
                        OtherThreadWritControlText(lblComment, Program.clsMngApp.application.traceComment.value);
                        OtherThreadWritControlText(lblCommentRemark, Program.clsMngApp.application.traceCommentRemark.value.Trim('\n'));
                    }
                }
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.ResponseError)
            {
                SequenceError(iIndex, 0, "121");
                OutputLogWithDateTime(cmdName + " Fail.");
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.TimeOut)
            {
                SequenceError(iIndex, 0, "122");
                OutputLogWithDateTime(cmdName + " Time Out Error.");
            }
            else if (send_status == BsDefine.EnumResultStatusCode_BS_F_W.SumCheckError)
            {
                SequenceError(iIndex, 0, "123");
                OutputLogWithDateTime(cmdName + " CheckSum Error.");
            }
            else
            {
                SequenceError(iIndex, 0, "129");
                OutputLogWithDateTime(cmdName + " Other Error.");
            }

            return rtn;

        }

        /// <summary>
        /// Sends the serial without its last character, then reads the serial back. It succeeds
        /// only when the read-back equals that shortened string; a null or empty serial sends
        /// nothing and returns false.
        /// </summary>
        private bool WritingSerialNumber(string serial, int iIndex)
        {
            bool send_status = false;
            string device_setting_temp = "";

            string command = "";
            string cmdName;
            int enumTcrCommandValue;
            string response = "";
            string responseData = "";

            if (serial != null && serial.Length > 0)
            {
                cmdName = BsDefine.EnumCtrCommands_BS_F_W.EnumCtrSerialNumberSet.ToString();
                enumTcrCommandValue = (int)Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W), cmdName);
                // For example, "ABC1234X" (8 characters) sends "ABC1234" with length "07".
                command = enumTcrCommandValue.ToString("X4") + (serial.Length - 1).ToString("X2") + serial.Substring(0, serial.Length - 1);
                OutputLogWithDateTime("command>" + command);
                clsBsTCP.SimpleSend(command, out response);

                OutputLogWithDateTime("res>" + response);

                BsDefine.EnumResultStatusCode_BS_F_W send_check = BsCalc.CalcCheckResponse(enumTcrCommandValue.ToString("X4"), response, out responseData);

                if (send_check == BsDefine.EnumResultStatusCode_BS_F_W.Success)
                {

                    OutputLogWithDateTime("Serial number write status =" + send_check.ToString());
                    OutputLogWithDateTime("Serial number write data =" + responseData);

                    // A failed read-back is reported inside readCTRInformation with column 0; a
                    // mismatch is only logged and raises no SequenceError.
                    if (readSerialNumber(out device_setting_temp, iIndex))
                    {
                        if (device_setting_temp == serial.Substring(0, serial.Length - 1))
                        {
                            OutputLogWithDateTime("Serial Number Content agreement.");

                            send_status = true;
                        }
                        else
                        {
                            OutputLogWithDateTime("Serial Number Content disagreement.");
                        }
                    }
                }
                else
                {
                    if (send_check == BsDefine.EnumResultStatusCode_BS_F_W.ResponseError)
                    {
                        SequenceError(iIndex, 0, "121");
                        OutputLogWithDateTime(cmdName + " Fail.");
                    }
                    else if (send_check == BsDefine.EnumResultStatusCode_BS_F_W.TimeOut)
                    {
                        SequenceError(iIndex, 0, "122");
                        OutputLogWithDateTime(cmdName + " Time Out Error.");
                    }
                    else if (send_check == BsDefine.EnumResultStatusCode_BS_F_W.SumCheckError)
                    {
                        SequenceError(iIndex, 0, "123");
                        OutputLogWithDateTime(cmdName + " CheckSum Error.");
                    }
                    else
                    {
                        SequenceError(iIndex, 0, "129");
                        OutputLogWithDateTime(cmdName + " Other Error.");
                    }
                }
            }
            return send_status;
        }


        /// <summary>
        /// Builds the command name from sw, so sw 1 selects Sign_GetBody1; an sw with no matching
        /// member makes Enum.Parse throw ArgumentException. The body text comes back through
        /// bodyData under readCTRInformation's rules.
        /// </summary>
        private bool getSignBody(int sw, out string bodyData, int iIndex, int iColumn)
        {
            bodyData = "";
            bool rtnCls = false;
            BsDefine.EnumCtrCommands_BS_F_W tmpCmd =
                (BsDefine.EnumCtrCommands_BS_F_W)
                    Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W), "Sign_GetBody" + sw);
            rtnCls = readCTRInformation(tmpCmd, out bodyData, iIndex, iColumn);
            return rtnCls;

        }

        /// <summary>
        /// Writes a signature for slot sw in three chunks, each sent only after the previous one
        /// succeeded. Null or empty data sends nothing and returns false.
        /// </summary>
        private bool writeSignedData(int sw, byte[] bytesData, int iIndex, int iColumn)
        {
            bool rtnCls = false;
            bool send_result = false;

            if (bytesData != null && bytesData.Length > 0)
            {
                // Each chunk is a four-digit sequence tag, '#', then bytes as uppercase hex.
                // Chunks 1 and 2 hold 125 bytes each: 250 hex characters plus the 5-character tag
                // give 255, length "FF". Chunk 3 holds bytes 250 to 255: 17 characters, length
                // "11". Indexes up to 255 are read, so the array needs at least 256 bytes;
                // anything beyond is not sent.
                string request1 = "0001#";
                for (int i = 0; i < 125; i++) request1 += bytesData[i].ToString("X2");
                string request2 = "0002#";
                for (int i = 125; i < 250; i++) request2 += bytesData[i].ToString("X2");
                string request3 = "0003#";
                for (int i = 250; i < 256; i++) request3 += bytesData[i].ToString("X2");

                // The command name and its code are both built from sw, as in getSignBody, so the
                // slot needs a matching Sign_WriteSignature member.
                string tmpName = "Sign_WriteSignature" + sw;
                int tmpValue =
                    (int)
                        Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W),
                            "Sign_WriteSignature" + sw);
                string cteSettingCommand = "";
                string ctrSettingResponse = "";
                string settingResponseData = "";

                cteSettingCommand = tmpValue.ToString("X4") + request1.Length.ToString("X2") + request1;
                OutputLogWithDateTime("command>" + cteSettingCommand);

                // Unlike the readers, this keeps the SimpleSend result, which must be true
                // together with a Success status before the next chunk goes out.
                send_result = clsBsTCP.SimpleSend(cteSettingCommand, out ctrSettingResponse);

                OutputLogWithDateTime("res>" + ctrSettingResponse);
                BsDefine.EnumResultStatusCode_BS_F_W cteSetting_status = BsCalc.CalcCheckResponse(tmpValue.ToString("X4"), ctrSettingResponse, out settingResponseData);

                OutputLogWithDateTime("write Signed Data" + sw + "(1/3) status=" + cteSetting_status.ToString());
                OutputLogWithDateTime("write Signed Data" + sw + "(1/3) response=" + settingResponseData);

                if (send_result && cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.Success)
                {
                    cteSettingCommand = tmpValue.ToString("X4") + request2.Length.ToString("X2") + request2;
                    OutputLogWithDateTime("command>" + cteSettingCommand);

                    send_result = clsBsTCP.SimpleSend(cteSettingCommand, out ctrSettingResponse);

                    OutputLogWithDateTime("res>" + ctrSettingResponse);
                    cteSetting_status = BsCalc.CalcCheckResponse(tmpValue.ToString("X4"), ctrSettingResponse, out settingResponseData);

                    OutputLogWithDateTime("write Signed Data" + sw + "(2/3) status=" + cteSetting_status.ToString());
                    OutputLogWithDateTime("write Signed Data" + sw + "(2/3) response=" + settingResponseData);

                    if (send_result && cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.Success)
                    {
                        cteSettingCommand = tmpValue.ToString("X4") + request3.Length.ToString("X2") + request3;
                        OutputLogWithDateTime("command>" + cteSettingCommand);

                        send_result = clsBsTCP.SimpleSend(cteSettingCommand, out ctrSettingResponse);

                        OutputLogWithDateTime("res>" + ctrSettingResponse);
                        cteSetting_status = BsCalc.CalcCheckResponse(tmpValue.ToString("X4"), ctrSettingResponse, out settingResponseData);

                        OutputLogWithDateTime("write Signed Data" + sw + "(3/3) status=" + cteSetting_status.ToString());
                        OutputLogWithDateTime("write Signed Data" + sw + "(3/3) response=" + settingResponseData);
                        // The last chunk's success depends on the status alone, not on
                        // send_result.
                        if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.Success)
                        {
                            rtnCls = true;
                        }
                        else
                        {
                            if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.ResponseError)
                            {
                                SequenceError(iIndex, iColumn, "121");
                                OutputLogWithDateTime(tmpName + " Fail.");
                            }
                            else if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.TimeOut)
                            {
                                SequenceError(iIndex, iColumn, "122");
                                OutputLogWithDateTime(tmpName + " Time Out Error.");
                            }
                            else if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.SumCheckError)
                            {
                                SequenceError(iIndex, iColumn, "123");
                                OutputLogWithDateTime(tmpName + " CheckSum Error.");
                            }
                            else
                            {
                                SequenceError(iIndex, iColumn, "129");
                                OutputLogWithDateTime(tmpName + " Other Error.");
                            }
                        }
                    }
                    else
                    {
                        // Also reached when the status was Success but SimpleSend returned false,
                        // in which case code 129 is recorded.
                        if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.ResponseError)
                        {
                            SequenceError(iIndex, iColumn, "121");
                            OutputLogWithDateTime(tmpName + " Fail.");
                        }
                        else if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.TimeOut)
                        {
                            SequenceError(iIndex, iColumn, "122");
                            OutputLogWithDateTime(tmpName + " Time Out Error.");
                        }
                        else if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.SumCheckError)
                        {
                            SequenceError(iIndex, iColumn, "123");
                            OutputLogWithDateTime(tmpName + " CheckSum Error.");
                        }
                        else
                        {
                            SequenceError(iIndex, iColumn, "129");
                            OutputLogWithDateTime(tmpName + " Other Error.");
                        }
                    }

                }
                else
                {
                    // As in the inner branches, a Success status paired with a failed send lands
                    // on code 129.
                    if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.ResponseError)
                    {
                        SequenceError(iIndex, iColumn, "121");
                        OutputLogWithDateTime(tmpName + " Fail.");
                    }
                    else if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.TimeOut)
                    {
                        SequenceError(iIndex, iColumn, "122");
                        OutputLogWithDateTime(tmpName + " Time Out Error.");
                    }
                    else if (cteSetting_status == BsDefine.EnumResultStatusCode_BS_F_W.SumCheckError)
                    {
                        SequenceError(iIndex, iColumn, "123");
                        OutputLogWithDateTime(tmpName + " CheckSum Error.");
                    }
                    else
                    {
                        SequenceError(iIndex, iColumn, "129");
                        OutputLogWithDateTime(tmpName + " Other Error.");
                    }
                }
            }

            return rtnCls;
        }

        /// <summary>
        /// Asks the device to verify the signature stored for slot sw, using an empty payload; for
        /// example, sw 2 selects Sign_VerifySignature2.
        /// </summary>
        private bool VerifySignature(int sw, int iIndex, int iColumn)
        {
            bool rtnCls = false;
            string tmpName = "Sign_VerifySignature" + sw;
            int tmpValue =
                (int)
                    Enum.Parse(typeof(BsDefine.EnumCtrCommands_BS_F_W),
                        "Sign_VerifySignature" + sw);
            string CommandString = "";
            string ctrResponse = "";
            string responseData = "";

            CommandString = tmpValue.ToString("X4") + "00";
            OutputLogWithDateTime("command>" + CommandString);
            clsBsTCP.SimpleSend(CommandString, out ctrResponse);

            OutputLogWithDateTime("res>" + ctrResponse);

            BsDefine.EnumResultStatusCode_BS_F_W send_check =
                BsCalc.CalcCheckResponse(tmpValue.ToString("X4"), ctrResponse, out responseData);

            OutputLogWithDateTime("Verify Signature" + sw + " Status =" + send_check.ToString());
            OutputLogWithDateTime("Verify Signature" + sw + " Response Data =" + responseData);

            if (send_check == BsDefine.EnumResultStatusCode_BS_F_W.Success)
            {
                // A payload shorter than two characters fails, as the length check used
                // elsewhere. A non-"00" result fails without a sequence error.
                if (!(responseData.Length < 2 || responseData.Substring(0, 2) != "00"))
                {
                    rtnCls = true;
                }
                else
                {
                    OutputLogWithDateTime("Verify Signature" + sw + " Fail");
                }
            }
            else
            {
                if (send_check == BsDefine.EnumResultStatusCode_BS_F_W.ResponseError)
                {
                    SequenceError(iIndex, iColumn, "121");
                    OutputLogWithDateTime(tmpName + " Fail.");
                }
                else if (send_check == BsDefine.EnumResultStatusCode_BS_F_W.TimeOut)
                {
                    SequenceError(iIndex, iColumn, "122");
                    OutputLogWithDateTime(tmpName + " Time Out Error.");
                }
                else if (send_check == BsDefine.EnumResultStatusCode_BS_F_W.SumCheckError)
                {
                    SequenceError(iIndex, iColumn, "123");
                    OutputLogWithDateTime(tmpName + " CheckSum Error.");
                }
                else
                {
                    SequenceError(iIndex, iColumn, "129");
                    OutputLogWithDateTime(tmpName + " Other Error.");
                }
            }
            return rtnCls;
        }

        #region Sign
        /// <summary>
        /// Static, so it needs no form instance. Joins the system sign-key name from Program.clsMng
        /// with the lowercased KEY_NAME1 or KEY_NAME2 setting using '-'. Any sw other than 1 or 2
        /// gives "", and a missing setting makes ToLower throw NullReferenceException.
        /// </summary>
        public static string makePublicKeyString(int sw)
        {
            string key_name = "";
            switch (sw)
            {
                case 1:
                    key_name = Program.clsMng.system.GetSignKeyNameString() + "-" + System.Configuration.ConfigurationSettings.AppSettings["KEY_NAME1"].ToLower();
                    break;
                case 2:
                    key_name = Program.clsMng.system.GetSignKeyNameString() + "-" + System.Configuration.ConfigurationSettings.AppSettings["KEY_NAME2"].ToLower();
                    break;
                default:
                    key_name = "";
                    break;
            }

            return key_name;
        }
        #endregion

        #region XML

        /// <summary>
        /// Returns true only when no exception occurs and the handler saw no event.
        /// IsValidateFailure is cleared first because validationEventHandler only ever sets it.
        /// </summary>
        private bool validateXML(XmlDocument xmlDoc)
        {
            bool rtn = false;
            IsValidateFailure = false;
            try
            {
                // A null target namespace makes Schemas.Add use the namespace declared in each
                // schema file; an unreadable path or bad schema throws and is caught below.
                xmlDoc.Schemas.Add(null, System.Configuration.ConfigurationSettings.AppSettings["XML_SCHEMA_FILE_CARDBOARD"]);
                xmlDoc.Schemas.Add(null, System.Configuration.ConfigurationSettings.AppSettings["XML_SCHEMA_FILE_PRODUCT"]);
                xmlDoc.Schemas.Add(null, System.Configuration.ConfigurationSettings.AppSettings["XML_SCHEMA_FILE_MANUFACTURER"]);

                // With a handler supplied, Validate reports problems through it instead of
                // throwing, so the flag carries the result.
                xmlDoc.Validate(new System.Xml.Schema.ValidationEventHandler(validationEventHandler));

                if (!IsValidateFailure) rtn = true;
            }
            catch (XmlException ex)
            {
                OutputLogWithDateTime("DataList XML Exception:" + ex.Message);
            }
            catch (Exception ex)
            {
                OutputLogWithDateTime("DataList Error:" + ex.Message);
            }

            return rtn;
        }

        /// <summary>
        /// Every event, warning or error, is logged with its line number and marks the document as
        /// failed, since the severity is not checked.
        /// </summary>
        private void validationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            OutputLogWithDateTime("DataList XML Validation Error LineNumber:" + args.Exception.LineNumber);
            OutputLogWithDateTime("DataList XML Validation Error Message:" + args.Message);
            IsValidateFailure = true;
        }
        #endregion

        /// <summary>
        /// For example, title "Tool", version 2.1 and test mode "Normal" give "Tool-v2.1-[Normal]".
        /// </summary>
        private string makeMailSubject()
        {
            return Program.AssemblyTitle + "-v" + Program.AssemblyVersionMajor + "." + Program.AssemblyVersionMinor + "-[" + Program.clsMng.system.testMode.value + "]";
        }
        /// <summary>
        /// Sends one plain-text message and returns true only if SmtpClient.Send returned;
        /// exceptions go only to Debug output. A negative timeout keeps the client's default, while
        /// 0 or more replaces it, in milliseconds.
        /// </summary>
        private bool sendMail(string smtp, string from, string to, string subject, string body,int timeout)
        {
            bool rtn = false;
            // TickCount is in milliseconds, so the elapsed time logged at the end covers success
            // and failure alike.
            int sendStartTime = System.Environment.TickCount;
            System.Net.Mail.MailMessage m = new System.Net.Mail.MailMessage();

            try
            {
                m.From = new System.Net.Mail.MailAddress(from);
                m.To.Add(new System.Net.Mail.MailAddress(to));
                m.Subject = subject;

                System.Text.Encoding encoding = System.Text.Encoding.UTF8;

                // The body goes only into a plain-text alternate view, so m.Body stays empty (null
                // under Mono, so it is logged without ToString) when logged below.
                System.Net.Mail.AlternateView alt = System.Net.Mail.AlternateView.CreateAlternateViewFromString(body, encoding, System.Net.Mime.MediaTypeNames.Text.Plain);
                alt.TransferEncoding = System.Net.Mime.TransferEncoding.SevenBit;

                m.AlternateViews.Add(alt);

                OutputLogWithDateTime("send DataList from=" + m.From.ToString());
                OutputLogWithDateTime("send DataList to=" + m.To.ToString());
                OutputLogWithDateTime("send DataList subject=" + m.Subject.ToString());
                OutputLogWithDateTime("send DataList body=" + m.Body);
                using (System.Net.Mail.SmtpClient sc = new System.Net.Mail.SmtpClient())
                {
                    sc.Host = smtp;
                    if (timeout > -1) sc.Timeout = timeout;
                    OutputLogWithDateTime("send DataList smtp timeout(ms)=" + sc.Timeout.ToString());

                    sc.Send(m);
                }

                rtn = true;
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                Debug.WriteLine(ex.Message);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // Disposed after the try so the message is released whether Send succeeded or threw.
            m.Dispose();
            OutputLogWithDateTime("send DataList smtp Elapsed time(ms)=" + (System.Environment.TickCount - sendStartTime).ToString());
            return rtn;
        }
        /// <summary>
        /// The newLine argument is not read; this overload always appends Environment.NewLine and
        /// passes the result on.
        /// </summary>
        private void OutputLogWithDateTime(string message, bool newLine)
        {
            OutputLogWithDateTime(message + System.Environment.NewLine);
        }
        private void OutputLogWithDateTime(string message)
        {
            // An empty message produces no log line, but the NewLine overload's output is never
            // empty.
            if (message.Length == 0) return;
            DateTime dt_tmp = System.DateTime.Now;
            string log_text = "";
            // Each line reads "yyyy/MM/dd HH:mm:ss : elapsed : message", with the middle part from
            // classEvneLor.GetPassedProcessFormatedTime; the finished line goes to
            // OtherThreadWriteStatusInfo.
            log_text = dt_tmp.ToString("yyyy/MM/dd HH:mm:ss") + " : " + classEvneLor.GetPassedProcessFormatedTime().ToString() + " : " + message;
            OtherThreadWriteStatusInfo(log_text);
        }

        /// <summary>
        /// Stores one value in the WIFI or RFU summary grid at [col, row]; any other test type is
        /// ignored.
        /// </summary>
        private void SetTestCsvSummaryLog(BsDefine.TestType testType, int col, int row, string value)
        {
            switch (testType)
            {
                case BsDefine.TestType.WIFI:
                    SummaryCsv.WIFI[col, row].value = value;
                    break;
                case BsDefine.TestType.RFU:
                    SummaryCsv.RFU[col, row].value = value;
                    break;
                default:
                    break;
            }
        }
       
    }
}
