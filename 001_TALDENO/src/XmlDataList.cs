/*
 * Builds one XML production-information record with a product section and a manufacturer section,
 * each in its own namespace, and serializes it to a string, optionally followed by a CRC-16
 * trailer. The constructor builds the whole tree once, with default text, and keeps each node in a
 * public field so callers can overwrite values before serializing. SetInstallApplication and
 * SetCommunicationModule append repeated entries under two container elements. GetXmlString
 * serializes the shared document, and GetXmlStringWithCRC calls it and appends a checksum of that
 * text, so every edit must come before either call.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Xml;
using ZenneLin;

namespace TALDENO
{
	internal class XmlDataList
	{
		/// <summary>
		/// Each section carries its own formatVersion attribute, set from these constants in the
		/// constructor.
		/// </summary>
		private const string FORMAT_VERSION_CARDBOARD = "1.1";
		private const string FORMAT_VERSION_PRODUCT = "1.1";
		private const string FORMAT_VERSION_MANUFACTURER = "1.1";

		/// <summary>
		/// Element prefixes, paired one-to-one with the namespace URIs below.
		/// </summary>
		private const string PREFIX_CARDBOARD = "cardboard";
		private const string PREFIX_PRODUCT = "prd";
		private const string PREFIX_MANUFACTURER = "npe";

		private const string URI_CARDBOARD = "http://schemas.cyletec.co.jp/2010/08/cardboard";
		private const string URI_PRODUCT = "http://schemas.cyletec.co.jp/2010/08/cardboard/product";
		private const string URI_MANUFACTURER = "http://schemas.cyletec.co.jp/2010/08/cardboard/manufacturer";

		/// <summary>
		/// The document behind every public node field; all elements and attributes are created
		/// through it, so they can be appended into this tree.
		/// </summary>
		public XmlDocument xmlDoc;

		public XmlElement root;
		public XmlAttribute productInformation_formatVersion;

		public XmlElement product;
		public XmlAttribute product_formatVersion;
		public XmlAttribute product_platform;

		public XmlElement deviceid;
		public XmlElement serialNumber;
		public XmlElement systemMenuRegion;
		public XmlElement systemMenuVersion;
		public XmlAttribute nupVersion;
		public XmlAttribute cupVersion;
		public XmlElement installApplication;
		public XmlElement communicationModule;

		public XmlElement manufacturer;
		public XmlAttribute manufacturer_formatVersion;
		public XmlElement lineNumber;
		public XmlElement testerName;
		public XmlElement testerVersion;
		
		public XmlElement jigId;
		public XmlElement comment;

		/// <summary>
		/// The document is fully built here, and the text values are defaults that callers replace
		/// through the fields.
		/// </summary>
		public XmlDataList()
		{
			xmlDoc = new XmlDocument();

			// The declaration names UTF-8, but Save to a StringWriter rewrites it from the
			// writer's encoding, which is why GetXmlString patches the encoding text afterwards.
			xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null));

			root = xmlDoc.CreateElement(PREFIX_CARDBOARD, "productionInformation", URI_CARDBOARD);
			xmlDoc.AppendChild(root);

			productInformation_formatVersion = xmlDoc.CreateAttribute("formatVersion", URI_CARDBOARD);
			productInformation_formatVersion.InnerText = XmlDataList.FORMAT_VERSION_CARDBOARD;
			root.Attributes.Append(productInformation_formatVersion);


			product = xmlDoc.CreateElement(PREFIX_PRODUCT, "product", URI_PRODUCT);
			root.AppendChild(product);

			product_platform = xmlDoc.CreateAttribute("platform", URI_PRODUCT);
			product_platform.InnerText = "SPR";
			product.Attributes.Append(product_platform);

			product_formatVersion = xmlDoc.CreateAttribute("formatVersion", URI_PRODUCT);
			product_formatVersion.InnerText = XmlDataList.FORMAT_VERSION_PRODUCT;
			product.Attributes.Append(product_formatVersion);

			deviceid = xmlDoc.CreateElement(PREFIX_PRODUCT, "deviceid", URI_PRODUCT);
			deviceid.InnerText = "1234567890";
			product.AppendChild(deviceid);

			serialNumber = xmlDoc.CreateElement(PREFIX_PRODUCT, "serialNumber", URI_PRODUCT);
			serialNumber.InnerText = "ABC1234567890";
			product.AppendChild(serialNumber);

			systemMenuRegion = xmlDoc.CreateElement(PREFIX_PRODUCT, "systemMenuRegion", URI_PRODUCT);
			systemMenuRegion.InnerText = "systemMenuRegion";
			product.AppendChild(systemMenuRegion);

			// This element has no text of its own; its content is the two version attributes added
			// below.
			systemMenuVersion = xmlDoc.CreateElement(PREFIX_PRODUCT, "systemMenuVersion", URI_PRODUCT);
			product.AppendChild(systemMenuVersion);

			nupVersion = xmlDoc.CreateAttribute("nupVersion", URI_PRODUCT);
			nupVersion.InnerText = "99.9.9";
			systemMenuVersion.Attributes.Append(nupVersion);

			cupVersion = xmlDoc.CreateAttribute("cupVersion", URI_PRODUCT);
			cupVersion.InnerText = "99.9.9";
			systemMenuVersion.Attributes.Append(cupVersion);

			// Left empty here; each SetInstallApplication call adds one application child.
			installApplication = xmlDoc.CreateElement(PREFIX_PRODUCT, "installApplication", URI_PRODUCT);
			product.AppendChild(installApplication);

			// Left empty here; each SetCommunicationModule call adds one module child.
			communicationModule = xmlDoc.CreateElement(PREFIX_PRODUCT, "communicationModule", URI_PRODUCT);
			product.AppendChild(communicationModule);



			manufacturer = xmlDoc.CreateElement(PREFIX_MANUFACTURER, "manufacturer", URI_MANUFACTURER);
			root.AppendChild(manufacturer);

			manufacturer_formatVersion = xmlDoc.CreateAttribute("formatVersion", URI_MANUFACTURER);
			manufacturer_formatVersion.InnerText = XmlDataList.FORMAT_VERSION_MANUFACTURER;
			manufacturer.Attributes.Append(manufacturer_formatVersion);

			lineNumber = xmlDoc.CreateElement(PREFIX_MANUFACTURER, "lineNumber", URI_MANUFACTURER);
			lineNumber.InnerText = "1234";
			manufacturer.AppendChild(lineNumber);

			testerName = xmlDoc.CreateElement(PREFIX_MANUFACTURER, "testerName", URI_MANUFACTURER);
			testerName.InnerText = "CTRDataWritingProgram99";
			manufacturer.AppendChild(testerName);

			testerVersion = xmlDoc.CreateElement(PREFIX_MANUFACTURER, "testerVersion", URI_MANUFACTURER);
			testerVersion.InnerText = "9.9";
			manufacturer.AppendChild(testerVersion);

			jigId = xmlDoc.CreateElement(PREFIX_MANUFACTURER, "jigId", URI_MANUFACTURER);
			jigId.InnerText = "12345";
			manufacturer.AppendChild(jigId);

			comment = xmlDoc.CreateElement(PREFIX_MANUFACTURER, "comment", URI_MANUFACTURER);
			comment.InnerText = "sample-comment";
			manufacturer.AppendChild(comment);
		}

		/// <summary>
		/// Appends a new application element on every call, with no check for repeats, so two calls
		/// with the same titleid give two entries in call order.
		/// </summary>
		public void SetInstallApplication(string titleid, string productCode, string ciaVersion)
		{
			XmlElement node_application = xmlDoc.CreateElement(PREFIX_PRODUCT, "application", URI_PRODUCT);
			installApplication.AppendChild(node_application);

			XmlAttribute application_titleId = xmlDoc.CreateAttribute("titleid", URI_PRODUCT);
			application_titleId.InnerText = titleid;
			node_application.Attributes.Append(application_titleId);

			XmlAttribute application_productCode = xmlDoc.CreateAttribute("productCode", URI_PRODUCT);
			application_productCode.InnerText = productCode;
			node_application.Attributes.Append(application_productCode);

			XmlAttribute application_ciaVersion = xmlDoc.CreateAttribute("ciaVersion", URI_PRODUCT);
			application_ciaVersion.InnerText = ciaVersion;
			node_application.Attributes.Append(application_ciaVersion);
		}

		/// <summary>
		/// Appends one module element per call, in call order, with the name and MAC address as
		/// attributes.
		/// </summary>
		public void SetCommunicationModule(string name, string macAddress)
		{
			XmlElement node_comModule = xmlDoc.CreateElement(PREFIX_PRODUCT, "module", URI_PRODUCT);
			communicationModule.AppendChild(node_comModule);
	
			XmlAttribute comModule_name = xmlDoc.CreateAttribute("name", URI_PRODUCT);
			comModule_name.InnerText = name;
			node_comModule.Attributes.Append(comModule_name);
	
			XmlAttribute comModule_macAddress = xmlDoc.CreateAttribute("macAddress", URI_PRODUCT);
			comModule_macAddress.InnerText = macAddress;
			node_comModule.Attributes.Append(comModule_macAddress);
		}

		//xmlを文字列表現して返却する
		public string GetXmlString()
		{
			// A StringWriter reports UTF-16, so the saved declaration reads encoding="utf-16".
			StringWriter strWriter = new StringWriter();
			xmlDoc.Save(strWriter);
			// In the declaration <?xml version="1.0" encoding="utf-16"?>, the prefix up to and
			// including encoding=" is 30 characters, so "utf-16" spans indexes 30 to 35; the
			// search is limited to those 6 characters, leaving any later "utf-16" in the body
			// unchanged.
			strWriter.GetStringBuilder().Replace("utf-16", "UTF-8", 30, 6);	//MEMO XmlDocumentを保存できなかったのでStringに保存。保存した文字列のサイズは変わらないので決め打ち。
			// Debug.WriteLine is conditional on DEBUG, so release builds skip this output.
			Debug.WriteLine(strWriter.ToString());
			return strWriter.ToString();
		}

		//xmlを文字列表現して返却する
		public string GetXmlStringWithCRC()
		{
			// Returns the same XML as GetXmlString with two line breaks and a crc element after
			// it.
			CalteviaCRC crc16 = new CalteviaCRC();
			
			string strXml = GetXmlString();

			// The checksum starts from 0xFFFF and is updated in place through the ref argument.
			UInt16 crc = 0xFFFF;
			// The CRC covers the UTF-8 bytes of the XML alone, taken before the line breaks and
			// the crc element are added, so a reader must strip the trailer before checking it.
			crc16.CalcurateCrc16(ref crc, System.Text.Encoding.UTF8.GetBytes(strXml), Encoding.UTF8.GetByteCount(strXml));
			
			strXml = strXml + Environment.NewLine;

			strXml = strXml + Environment.NewLine;

			// "x4" gives four lowercase hex digits with leading zeros, so 0x00AF is written as
			// 00af.
			strXml = strXml + "<crc>" + crc.ToString("x4") + "</crc>";

			return strXml;
		}


	}
}
