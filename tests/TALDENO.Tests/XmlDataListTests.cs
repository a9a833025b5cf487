/*
 * Tests check XmlDataList output: GetXmlString starts with a UTF-8 declaration and parses back
 * with its values. GetXmlStringWithCRC appends two newlines and a four-hex-digit crc element
 * computed over the UTF-8 bytes of that XML.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Xunit;
using ZenneLin;

namespace TALDENO.Tests
{
    public class XmlDataListTests
    {
        [Fact]
        public void XmlStringDeclaresUtf8AndHoldsTheValues()
        {
            XmlDataList list = new XmlDataList();
            list.serialNumber.InnerText = "QQ123456784";
            string xml = list.GetXmlString();

            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", xml);
            XmlDocument read = new XmlDocument();
            read.LoadXml(xml);
            // GetElementsByTagName matches the qualified name, so the prefix is part of the
            // lookup.
            Assert.Equal("QQ123456784", read.GetElementsByTagName("prd:serialNumber")[0].InnerText);
        }

        [Fact]
        public void XmlWithCrcEndsInABlankLineAndTheCrcOfEveryByteOfTheXml()
        {
            XmlDataList list = new XmlDataList();
            // Non-ASCII text makes the UTF-8 byte count larger than the character count, so this
            // checks that the CRC covers bytes.
            list.comment.InnerText = "コメント";
            string xml = list.GetXmlString();
            byte[] bytes = Encoding.UTF8.GetBytes(xml);
            // The CRC starts at 0xFFFF and is passed by ref, and the result is left in crc.
            ushort crc = 0xFFFF;
            new CalteviaCRC().CalcurateCrc16(ref crc, bytes, bytes.Length);

            string withCrc = list.GetXmlStringWithCRC();
            Assert.Matches("^" + Regex.Escape(xml + Environment.NewLine + Environment.NewLine) + "<crc>[0-9a-f]{4}</crc>$", withCrc);
            // "x4" gives four lowercase, zero-padded digits, for example 0x0a3f becomes "0a3f".
            Assert.EndsWith("<crc>" + crc.ToString("x4") + "</crc>", withCrc);

            list.comment.InnerText = "other";
            string changed = list.GetXmlStringWithCRC();
            // The last 15 characters are "<crc>" (5), four digits, and "</crc>" (6).
            Assert.NotEqual(withCrc.Substring(withCrc.Length - 15), changed.Substring(changed.Length - 15));
        }
    }
}
