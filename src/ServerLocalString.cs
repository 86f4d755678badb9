/*
 * Builds a localized string table from server-provided XML, read either from the local cache for a
 * saved language or downloaded for a chosen language and version. Both constructors report success
 * through the callback: the cache path before returning, the download path from the HTTP callback.
 * Parsing fills the inherited dictionaries from six named sections under the resources root. On a
 * download, success saves the file and records its language and version in ConfigData. From the
 * cache, success sets the active language and failure deletes the file and clears both values.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Xml;

public class ServerLocalString : LocalStringBase {

	// 로딩한 Language XML String 정보
	private const string XML_ROOT = "resources";
	private const string XML_DATA = "data";
	private const string XML_TARGET = "target";
	private const string XML_STRING = "string";
	private const string XML_ATTR_NAME = "name";
	private const string XML_ATTR_TYPE = "type";
	private const string XML_ATTR_TAG = "tag";

	private const string TYPE_SIMPLE = "simple";
	private const string TYPE_MULTI = "multi";

	private const string LANG_XML_FILE = "OrpheusStory_{0}_{1}.xml";

	/// <summary>
	/// Cache path. A null or empty read reports false immediately without touching ConfigData.
	/// LocalStringManager.SetServerString relies on the callback having run before this constructor
	/// returns.
	/// </summary>
	public ServerLocalString(SystemLanguage lang, Action<bool> resultCallBack)
	{
		string xmlRead = DM.Inst.LoadLangXMLFromFile(lang);
		if (!string.IsNullOrEmpty(xmlRead))
		{
			// 저장된 언어 파일 파싱(게임 재시작할 경우 이쪽으로 옴)
			ProcessXMLData(xmlRead, resultCallBack);
		}
		else
		{
			// 파일 로드 실패
			if (resultCallBack != null) { resultCallBack(false); }
		}
	}

	public ServerLocalString(LoadServerConfigCBData.SupportLang supportLangData, SystemLanguage downloadLang, Action<bool> resultCallBack)
	{
		// The file name follows LANG_XML_FILE with Ver in slot 0 and the language enum name, such
		// as English, in slot 1, appended to the server Url.
		string fileName = supportLangData.Url + string.Format(LANG_XML_FILE, supportLangData.Ver, downloadLang.ToString());
		// 파일 로드 처리
		GL.Inst.HttpNetMgr.LoadLocalLanguage(fileName, (cbData) => 
		{
			// Each listed result code is routed to the same handler, which reports false. This
			// class leaves ConfigData unchanged on those codes.
			Dictionary<int, Action<bool>> checkCB = new Dictionary<int, Action<bool>>();
			checkCB.Add(1, (isOK) => { NTErrorCallBack(resultCallBack); });
			checkCB.Add(2, (isOK) => { NTErrorCallBack(resultCallBack); });
			checkCB.Add(3, (isOK) => { NTErrorCallBack(resultCallBack); });
			checkCB.Add(10, (isOK) => { NTErrorCallBack(resultCallBack); });
			checkCB.Add(99, (isOK) => { NTErrorCallBack(resultCallBack); });

			if (GL.Inst.CheckNTCommonCBData(cbData, checkCB))
			{
				LoadLocalLanguageCBData langData = cbData as LoadLocalLanguageCBData;
				// Xml 파싱 및 파일 저장 처리
				ProcessXMLData(langData.XMLString, downloadLang, supportLangData.Ver, resultCallBack);
			}
		});
	}

	private void NTErrorCallBack(Action<bool> resultCallBack)
	{
		if (resultCallBack != null) { resultCallBack(false); }
	}

	/// <summary>
	/// Download path. Only a successful parse caches the XML and records language and version,
	/// which LoadServerString compares on later runs to skip a repeat download.
	/// </summary>
	private void ProcessXMLData(string xmlData, SystemLanguage downloadLang, int ver, Action<bool> resultCallBack)
	{
		bool isOK = ParseXMLData(xmlData);
		if (isOK)
		{
			// 파싱 성공했으면 파일 저장 처리
			DM.Inst.SaveLangXMLToFile(downloadLang, xmlData);
			DM.Inst.ConfigData.SavedLanguageCode = downloadLang;
			DM.Inst.ConfigData.LanguageVer = ver;
		}

		if (resultCallBack != null) { resultCallBack(isOK); }
	}

	/// <summary>
	/// Cache path. Success makes the saved language the active LanguageCode. Failure deletes the
	/// cached file and clears language and version, so a later check downloads again.
	/// </summary>
	private void ProcessXMLData(string xmlData, Action<bool> resultCallBack)
	{
		bool isOK = ParseXMLData(xmlData);
		if (isOK)
		{
			DM.Inst.ConfigData.LanguageCode = DM.Inst.ConfigData.SavedLanguageCode;
		}
		else
		{
			DM.Inst.DeleteLangXMLFile(DM.Inst.ConfigData.SavedLanguageCode); // 파싱 실패하면 파일도 삭제 처리
			DM.Inst.ConfigData.SavedLanguageCode = SystemLanguage.Unknown;
			DM.Inst.ConfigData.LanguageVer = 0;
		}

		if (resultCallBack != null) { resultCallBack(isOK); }
	}

	private bool ParseXMLData(string xmlData)
	{
		try
		{
			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver keeps LoadXml from fetching external DTDs or entities. Malformed XML
			// throws and is caught below as a failed parse.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(xmlData);
			if (xmlDoc == null) 
			{ 
				GL.Inst.DebugLogWarning("ServerLocalString::ParseXMLData Couldn't load");  
				return false; 
			}

			XmlNode rootNode = FindChildNode(xmlDoc, XML_ROOT);
			if (rootNode == null) 
			{ 
				GL.Inst.DebugLogWarning("ServerLocalString::ParseXMLData Error resources parsing"); 
				return false; 
			}

			// The |= form evaluates all six sections even after one fails, so the dictionaries may
			// be partly filled when false is returned. A missing section counts as failure, and a
			// duplicate tag throws from Dictionary.Add and lands in the catch.
			bool isParseError = false;

			isParseError |= !SetSimpleLocalString<GLEnum.KingdomActionType>(rootNode, "KingdomActionName", m_KingdomActionNameDict);

			isParseError |= !SetSimpleLocalString<GLEnum.PopupType>(rootNode, "PopupTitle", m_PopupTitleDict);
			isParseError |= !SetMultiLocalString<GLEnum.PopupType>(rootNode, "PopupTabTitle", m_PopupTabTitleDict);
			isParseError |= !SetMultiLocalString<GLEnum.PopupType>(rootNode, "PopupTipString", m_PopupTipStringDict);

			isParseError |= !SetSimpleLocalString<GLEnum.ButtonStringType>(rootNode, "ButtonString", m_ButtonStringDict);
			isParseError |= !SetSimpleLocalString<GLEnum.MessageStringType>(rootNode, "MessageString", m_MessageStringDict);

			return !isParseError;

		}
		catch (System.Exception e) 
		{ 
			GL.Inst.DebugLogWarning("ServerLocalString::ParseXMLData Error resources parsing : " + e);
			return false;
		}
	}

	/// <summary>
	/// parent의 첫번째 자식에서 원하는 노드까지 찾기. (단순 일렬식)
	/// </summary>
	/// <param name="parent">탐색할 부모노드</param>
	/// <param name="name">목표 노드</param>
	/// <returns>목표 노드 또는 NULL</returns>
	private XmlNode FindChildNode(XmlNode parent, string name)
	{
		// Only direct children are scanned, and the first match wins. The root must therefore be a
		// top-level element named resources.
		for (XmlNode node = parent.FirstChild; node != null; node = node.NextSibling)
		{
			if (node.Name.Equals(name)) { return node; }
		}

		return null;
	}

	/// <summary>
	/// Returns false only when the section is absent; an empty section still succeeds. Tags naming
	/// no member of T are skipped with a warning.
	/// </summary>
	private bool SetSimpleLocalString<T>(XmlNode parent, string name, Dictionary<T, string> dataDict) where T : struct, System.IConvertible
	{
		XmlNode simpleDataNode = FindXMLSimpleData(parent, name);
		if (simpleDataNode != null)
		{
			List<TagText> dataTagText = GetXMLString(simpleDataNode);
			foreach (TagText tagText in dataTagText)
			{
				if (System.Enum.IsDefined(typeof(T), tagText.Tag))
				{
					T enumType = (T)System.Enum.Parse(typeof(T), tagText.Tag);
					dataDict.Add(enumType, tagText.Text);
				}
				else { GL.Inst.DebugLogWarning("ServerLocalString::SetSimpleLocalString Tag Not defined : " + tagText.Tag); }
			}

			return true;
		}

		return false;
	}

	/// <summary>
	/// Each child of the section must be an element, since the foreach casts to XmlElement. Its tag
	/// names the T key, and its own children supply an int-keyed text table.
	/// </summary>
	private bool SetMultiLocalString<T>(XmlNode parent, string name, Dictionary<T, Dictionary<int, string>> dataDict) where T : struct, System.IConvertible
	{
		XmlNode multiDataNode = FindXMLMultiData(parent, name);
		if (multiDataNode != null)
		{
			foreach (XmlElement child in multiDataNode.ChildNodes)
			{
				string tag = child.GetAttribute(XML_ATTR_TAG);
				if (System.Enum.IsDefined(typeof(T), tag))
				{
					T enumType = (T)System.Enum.Parse(typeof(T), tag);
					Dictionary<int, string> multiDataDict = new Dictionary<int, string>();

					List<TagText> dataTagText = GetXMLString(child);
					foreach (TagText tagText in dataTagText)
					{
						int dictKey = 0;
						// A non-numeric tag parses to 0, so two such entries in one group collide
						// on key 0 and Add throws, failing the whole parse. Example: tags 0, 1 and
						// 2 give keys 0, 1 and 2.
						int.TryParse(tagText.Tag, out dictKey);

						multiDataDict.Add(dictKey, tagText.Text);
					}

					dataDict.Add(enumType, multiDataDict);
				}
				else
				{
					GL.Inst.DebugLogWarning("ServerLocalString::SetMultiLocalString Tag Not defined : " + tag);
				}
			}

			return true;
		}

		return false; 
	}

	/// <summary>
	/// Simple Type Data 노드 찾기
	/// </summary>
	/// <param name="parent">탐색할 부모노드</param>
	/// <param name="name">목표 노드 이름</param>
	private XmlNode FindXMLSimpleData(XmlNode parent, string name)
	{
		// Matches a direct data element whose name attribute equals name and whose type is simple.
		// A same-named multi section is ignored here.
		for (XmlNode node = parent.FirstChild; node != null; node = node.NextSibling)
		{
			if (node.Name.Equals(XML_DATA) 
				&& node is XmlElement 
				&& (node as XmlElement).GetAttribute(XML_ATTR_NAME) == name
				&& (node as XmlElement).GetAttribute(XML_ATTR_TYPE) == TYPE_SIMPLE)
			{
				return node;
			}
		}

		return null;
	}

	/// <summary>
	/// Multi Type Data 노드 찾기
	/// </summary>
	/// <param name="parent">탐색할 부모노드</param>
	/// <param name="name">목표 노드 이름</param>
	private XmlNode FindXMLMultiData(XmlNode parent, string name)
	{
		// Same scan as FindXMLSimpleData, but it requires type multi.
		for (XmlNode node = parent.FirstChild; node != null; node = node.NextSibling)
		{
			if (node.Name.Equals(XML_DATA) 
				&& node is XmlElement 
				&& (node as XmlElement).GetAttribute(XML_ATTR_NAME) == name
				&& (node as XmlElement).GetAttribute(XML_ATTR_TYPE) == TYPE_MULTI)
			{
				return node;
			}
		}

		return null;
	}

	private List<TagText> GetXMLString(XmlNode currentNode)
	{
		// Only the tag attribute and the element's InnerText are read, so child element names are
		// not checked. A missing tag gives an empty string, which SetSimpleLocalString rejects and
		// SetMultiLocalString maps to key 0.
		List<TagText> strData = new List<TagText>();

		foreach (XmlElement child in currentNode.ChildNodes)  
		{  
			string tag = child.GetAttribute(XML_ATTR_TAG);
			string textDataVal = child.InnerText;
			strData.Add(new TagText(tag, textDataVal));
		}

		return strData;
	}

	/// <summary>
	/// Raw tag attribute and text of one child element, before the tag is converted to an enum or
	/// int key.
	/// </summary>
	private struct TagText
	{
		private string m_Tag;
		private string m_Text;

		public TagText(string tag, string text)
		{
			m_Tag = tag; m_Text = text;
		}

		public string Tag
		{
			get { return m_Tag; }
		}

		public string Text
		{
			get { return m_Text; }
		}

	}

}
