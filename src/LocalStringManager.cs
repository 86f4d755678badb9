/*
 * Resolves UI strings through one ILocalString backend, which is chosen at startup and may be
 * replaced after a server language check. Init reloads the cached server XML for the saved
 * language, or uses source strings for the device language when no language is saved.
 * LoadServerString later downloads a new XML when the language or version changed, and swaps it in
 * on success. The lookup methods forward to the current backend, logging and returning empty text
 * for missing or unformattable entries. The nested FormatCodeData, built by ExtractFormatData,
 * expands server format codes by filling id-based templates with comma-separated arguments.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class LocalStringManager : MonoBehaviour 
{
	/// <summary>
	/// Null until ExtractFormatData runs, so FormatCode returns null before then.
	/// </summary>
	private LocalStringManager.FormatCodeData m_FormatCodeData;
	public LocalStringManager.FormatCodeData FormatCode
	{
		get { return m_FormatCodeData; }
	}

	// Source or Server String
	private ILocalString m_LocalStringManager;

	/// <summary>
	/// Holds the ServerLocalString being built. The download callback in LoadServerString reads
	/// this field, so that swap depends on the callback running after the constructor has returned
	/// and the field has been assigned.
	/// </summary>
	private ServerLocalString m_TempServerLocalString;

	/// <summary>
	/// Must run before any lookup, since every getter calls straight into the backend field.
	/// </summary>
	public void Init()
	{
		ConfigData configData = DM.Inst.ConfigData;

		// 저장된 언어가 있는지 확인, 없으면 기기 언어 세팅
		SystemLanguage savedLang = configData.SavedLanguageCode;
		// A saved language means a server XML was stored earlier. SetServerString reloads it and
		// falls back to source strings for the same language if that fails.
		if (savedLang != SystemLanguage.Unknown)
		{
			SetServerString(savedLang);
		}
		else 
		{
			GL.Inst.DebugLog("LocalStringManager::Init Set system language : " + Application.systemLanguage);
			SetSourceString(Application.systemLanguage);
		}
	}

	/// <summary>
	/// Downloads only when the active language is unset, differs from the saved one, or the server
	/// version differs from the stored one. Otherwise it reports true at once without touching the
	/// backend. On a failed download the current backend stays in place and false is reported.
	/// </summary>
	public void LoadServerString(LoadServerConfigCBData.SupportLang supportLangData, Action<bool> resultCallBack)
	{
		SystemLanguage usingLang = DM.Inst.ConfigData.LanguageCode;
		SystemLanguage savedLang = DM.Inst.ConfigData.SavedLanguageCode;
		int langVer = DM.Inst.ConfigData.LanguageVer;

		// 다운로드 처리
		if (usingLang == SystemLanguage.Unknown || usingLang != savedLang || supportLangData.Ver != langVer)
		{
			// CodeDataVersion is forced to -1 whenever a download starts, whatever its outcome.
			DM.Inst.ConfigData.CodeDataVersion = -1;

			// 세팅된 언어가 없으면 시스템 언어 세팅
			if (usingLang == SystemLanguage.Unknown)
			{
				SystemLanguage sysLang = Application.systemLanguage;
				GL.Inst.DebugLog("LocalStringManager::LoadServerString SystemLang is " + sysLang);
				// Example: a device set to a language the server does not list falls back to
				// English.
				usingLang = supportLangData.IsSupportLang(sysLang) ? sysLang : SystemLanguage.English;
			}

			m_TempServerLocalString = new ServerLocalString(supportLangData, usingLang, (bool isOK) =>
			{
				if (isOK) 
				{ 
					m_LocalStringManager = m_TempServerLocalString; 
				}

				if (resultCallBack != null) 
				{ 
					resultCallBack(isOK); 
				}
			});

		}
		else 
		{
			if (resultCallBack != null)
			{
				resultCallBack(true);
			}
		}
	}

	// 국가간 주요 행동 명칭
	public string GetKingdomActionName(GLEnum.KingdomActionType actionType)
	{
		return m_LocalStringManager.GetKingdomActionName(actionType);
	}

	// 팝업 타이틀 문자열
	public string GetPopupTitle(GLEnum.PopupType popupType)
	{
		return m_LocalStringManager.GetPopupTitle(popupType);
	}

	// 팝업 탭 명칭 문자열
	public string GetPopupTabTitle(GLEnum.PopupType popupType, int tabType)
	{
		return m_LocalStringManager.GetPopupTabTitle(popupType, tabType);
	}

	// 팝업 취지 문자열
	public string GetPopupTipString(GLEnum.PopupType popupType, int tabType)
	{
		return m_LocalStringManager.GetPopupTipString(popupType, tabType);
	}

	// 버튼 문자열
	public string GetButtonString(GLEnum.ButtonStringType btnStrType)
	{
		string str = m_LocalStringManager.GetButtonString(btnStrType);
		// Null and empty are treated alike: both log the enum value and yield an empty string.
		if (string.IsNullOrEmpty(str))
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetButtonString ButtonString is empty!!! : " + btnStrType);
			return string.Empty;
		}
		return str;
	}

	// 버튼 문자열(Format)
	public string GetButtonString(GLEnum.ButtonStringType btnStrType, params object[] args)
	{
		// Formatting the empty fallback yields empty. A template whose placeholders exceed args
		// throws FormatException, which is caught here so the caller gets an empty string.
		try
		{
			return string.Format(GetButtonString(btnStrType), args);
		}
		catch (System.Exception)
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetButtonString string.Format Error!!! : " + m_LocalStringManager.GetButtonString(btnStrType));
			return string.Empty;
		}
	}

	// 메시지 문자열
	public string GetMessageString(GLEnum.MessageStringType msgStrType)
	{
		string msg = m_LocalStringManager.GetMessageString(msgStrType);
		if (string.IsNullOrEmpty(msg))
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetMessageString MessageString is empty!!! : " + msgStrType);
			return string.Empty;
		}
		return msg;
	}

	// 메시지 문자열(Format)
	public string GetMessageString(GLEnum.MessageStringType msgStrType, params object[] args)
	{
		// Same fallback rules as the formatted GetButtonString: any formatting exception gives an
		// empty string.
		try
		{
			return string.Format(GetMessageString(msgStrType), args);
		}
		catch (System.Exception)
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetMessageString string.Format Error!!! : " + m_LocalStringManager.GetMessageString(msgStrType));
			return string.Empty;
		}
	}

	// 타이틀 : 밸류 형태의 문자열
	public string GetTitleValueString(object title, object value)
	{
		// Title and value each accept a literal string or a ButtonStringType or MessageStringType
		// key. Anything else, null included, ends the call with an empty result.
		string titleString;
		if (title is string)
		{
			titleString = (string)title;
		}
		else if (title is GLEnum.ButtonStringType)
		{
			titleString = GetButtonString((GLEnum.ButtonStringType)title);
		}
		else if (title is GLEnum.MessageStringType)
		{
			titleString = GetMessageString((GLEnum.MessageStringType)title);
		}
		else 
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetTitleValueString - Title is Empty");
			return string.Empty; 
		}

		string valueString;
		if (value is string)
		{
			valueString = (string)value;
		}
		else if (value is GLEnum.ButtonStringType)
		{
			valueString = GetButtonString((GLEnum.ButtonStringType)value);
		}
		else if (value is GLEnum.MessageStringType)
		{
			valueString = GetMessageString((GLEnum.MessageStringType)value);
		}
		else
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetTitleValueString - Value is Empty");
			return string.Empty; 
		}

		// The TitleAndValueFormat button string receives the title as argument 0 and the value as
		// argument 1.
		return string.Format(GetButtonString(GLEnum.ButtonStringType.TitleAndValueFormat), titleString, valueString);
	}

	// 취지 문자열 랜덤 리스트 추가
	public void AddRandomTipString(string tip)
	{
		m_LocalStringManager.AddRandomTipString(tip);
	}

	// 취지 문자열 랜덤 리턴
	public string GetRandomTipString()
	{
		return m_LocalStringManager.GetRandomTipString();
	}

	/// <summary>
	/// Replaces any previous table wholesale.
	/// </summary>
	public void ExtractFormatData(JStruct.FormatCodeData formatCodeDataTemp)
	{
		m_FormatCodeData = new LocalStringManager.FormatCodeData(formatCodeDataTemp);
	}

	private void SetSourceString(SystemLanguage lang)
	{
		m_LocalStringManager = new SourceLocalString(lang);
	}

	private void SetServerString(SystemLanguage lang)
	{
		bool successCheck = false;
		// This constructor reads the local file and calls back before it returns, so successCheck
		// is already set when it is tested below. m_TempServerLocalString is not yet assigned
		// inside the callback, which is why the flag is used.
		m_TempServerLocalString = new ServerLocalString(lang, (bool isOK) => 
		{
			successCheck = isOK;

			if (!isOK)
			{
				// Clearing the saved code makes the next LoadServerString see a language mismatch
				// and download again.
				DM.Inst.ConfigData.SavedLanguageCode = SystemLanguage.Unknown;
				SetSourceString(lang);
			}
		});

		if (successCheck)
		{
			m_LocalStringManager = m_TempServerLocalString;
		}
	}

	/// <summary>
	/// Maps format ids to template strings and expands argument lists against them.
	/// </summary>
	public class FormatCodeData
	{
		private Dictionary<long, FormatData> m_FormatDataDict;

		public FormatCodeData(JStruct.FormatCodeData formatCodeData) 
		{
			m_FormatDataDict = new Dictionary<long, FormatData>();

			foreach (JStruct.FormatCodeData.FormatData formatData in formatCodeData.FormatDataList)
			{
				AddFormatData(new FormatData(formatData.FID, formatData.Val));
			}
		}

		private void AddFormatData(FormatData formatData)
		{
			// A repeated FID keeps the earlier template and drops the later one with a warning.
			if (m_FormatDataDict.ContainsKey(formatData.FormatID))
			{
				GL.Inst.DebugLogWarning("LocalStringManager::AddFormatData(" + formatData.FormatID + ") key has already existed!");
				return;
			}

			m_FormatDataDict.Add(formatData.FormatID, formatData);

		}

		public string GetFormatContents(long formatID)
		{
			// On a miss TryGetValue writes default(FormatData) into fmData, so the result is null
			// rather than empty. Callers check it with IsNullOrEmpty.
			FormatData fmData = new FormatData(FormatData.DEF_FMID);
			m_FormatDataDict.TryGetValue(formatID, out fmData);

			return fmData.Contents;
		}

		/// <summary>
		/// 기본 FormatCode에 있는 문자열 가져오기, 세팅된 언어와 다를 수 있음
		/// </summary>
		public string GetFormatContents(string formatValue)
		{
			// Example: "\"Hi\"" returns Hi, "2182" returns the template stored for 2182, and "abc"
			// or "0" is logged and returned unchanged.
			if (string.IsNullOrEmpty(formatValue)) { return string.Empty; }

			// string 인 경우
			if (formatValue.Length >= 2 && formatValue[0] == '\"' && formatValue[formatValue.Length - 1] == '\"')
			{
				return formatValue.Substring(1, formatValue.Length - 2);
			}
			else // format id 값
			{
				long parseResult = 0;
				long.TryParse(formatValue, out parseResult);
				if (parseResult != 0)
				{
					return GetFormatContents(parseResult);
				}
				else 
				{ 
					GL.Inst.DebugLogWarning("FormatCodeData::GetFormatContents long.Parse Fail : " + formatValue);
					return formatValue; 
				}
			}
		}

		/// <summary>
		/// ex) formatID == 2182, contents == "48-{0}년 {1}월{2}일", {INT,2,2,23},{INT,4,4,1977}
		/// {0} == {INT,2,2,23}, {1} == {INT,4,4,1977}, {2} == ""(이부분이 결과물에서 빠짐)
		/// </summary>
		public string GetFormatContents(long formatID, string contents)
		{
			// Three early exits. Empty contents give empty. A non-positive id returns the contents
			// untouched. An unknown id, which yields a null template, also returns them untouched.
			if (string.IsNullOrEmpty(contents)) 
			{ 
				GL.Inst.DebugLogWarning("FormatCodeData::GetFormatContents contents is NULL!!! : " + formatID); 
				return string.Empty; 
			}

			// id가 0 이하인 경우 바로 리턴
			if (formatID <= 0) { return contents; }

			string formatData = GetFormatContents(formatID);

			if (string.IsNullOrEmpty(formatData))
			{
				GL.Inst.DebugLogWarning("FormatCodeData::GetFormatContents formatData is NULL!!! : " + formatID);
				return contents;
			}

			// Each piece of the argument list becomes the matching {i} argument. It is rewritten
			// in place as a date, an unquoted literal, or the contents of a nested format id.
			string[] splitStr = StringUtil.CommaStringSplit(contents);

			for (int i = 0; i < splitStr.Length; i++) 
			{
				string str = splitStr[i];

				// A quoted 19-character yyyy-MM-dd HH:mm:ss value is 21 characters long, with its
				// separators at fixed offsets 5, 8, 11, 14 and 17. Only this shape is tried as a
				// date.
				if (str.Length == 21 && str[0] == '\"' && str[str.Length - 1] == '\"' &&
					str[5] == '-' && str[8] == '-' && str[11] == ' ' && str[14] == ':' && str[17] == ':')
				{
					try 
					{
						// If the template marks this argument as {i:TypeName} with a defined
						// DateFormatUIType name, the marker is rewritten to plain {i} and the type
						// drives the rendering. Otherwise None is passed to DateTimeToString.
						// Example: for i = 1, {1:X} becomes {1} when X is a defined member.
						GLEnum.DateFormatUIType dateUIType = GetDateFormatUIType(formatData, i);
						if (dateUIType != GLEnum.DateFormatUIType.None)
						{
							string dateformatString = string.Format("{{{0}:{1}}}", i, dateUIType);
							string defaultFormatString = string.Format("{{{0}}}", i);
							formatData = formatData.Replace(dateformatString, defaultFormatString);
						}

						System.DateTime dt = System.DateTime.ParseExact(str.Substring(1, str.Length - 2), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
						splitStr[i] = GL.Inst.TimeMgr.DateTimeToString(dateUIType, dt);
					}
					catch (System.FormatException)
					{
						// A date-shaped value that fails to parse keeps its quotes, and any marker
						// replaced above stays replaced.
						GL.Inst.DebugLogWarning("LocalStringManager::GetFormatContents DateTime.ParseExact Error!!! : " + str);
					}
				}
				else if (str.Length >= 2 && str[0] == '\"' && str[str.Length - 1] == '\"')
				{
					// Any other quoted piece loses its quotes and is used verbatim.
					splitStr[i] = str.Substring(1, str.Length - 2);
				}
				else 
				{ 
					// Unquoted pieces are read as format ids and replaced by that id's template,
					// with no further expansion. A zero or non-numeric piece stays as written. A
					// missing id yields null, which string.Format renders as empty.
					long parseResult = 0;
					long.TryParse(str, out parseResult);
					if (parseResult != 0)
					{
						splitStr[i] = GetFormatContents(parseResult);
					}
					else 
					{ 
						GL.Inst.DebugLogWarning("FormatCodeData::GetFormatContents long.Parse Fail : " + str);  
					}
				}
			}

			try 
			{ 
				// The string[] is passed directly as the params object[] array, so piece i fills
				// {i}. A malformed template, or a placeholder beyond the piece count, falls back
				// to the raw contents. Example: template "{0} / {1}" with pieces "\"A\"" and 7,
				// where id 7 holds B, gives A / B.
				return string.Format(formatData, splitStr); 
			}
			catch (System.FormatException e) 
			{
				GL.Inst.DebugLogWarning(string.Format("LocalStringManager::GetFormatContents Format Exception Error : {0}({1}) / {2}\n({3})", formatData, formatID, contents, e));
				return contents;
			}
			catch (System.Exception e)
			{
				GL.Inst.DebugLogWarning(string.Format("LocalStringManager::GetFormatContents Format Error : {0}({1}) / {2}\n({3})", formatData, formatID, contents, e));
				return contents; 
			}
		}

		/// <summary>
		/// Expands each id/contents pair in list order and joins the results with no separator. An
		/// empty list gives an empty string.
		/// </summary>
		public string GetFormatContents(List<KeyValuePair<long, string>> formatDataList)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (KeyValuePair<long, string> formatData in formatDataList)
			{
				sb.Append(GetFormatContents(formatData.Key, formatData.Value));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Takes the text between "{num:" and "}" via StringUtil.GetPartString. It is accepted only
		/// if it exactly names a DateFormatUIType member; anything else maps to None.
		/// </summary>
		private GLEnum.DateFormatUIType GetDateFormatUIType(string oriString, int num)
		{
			string startString = string.Format("{{{0}:", num);
			string endString = "}";
			string uiFormatType = StringUtil.GetPartString(oriString, startString, endString);
			if (System.Enum.IsDefined(typeof(GLEnum.DateFormatUIType), uiFormatType))
			{
				return (GLEnum.DateFormatUIType)System.Enum.Parse(typeof(GLEnum.DateFormatUIType), uiFormatType);
			}

			return GLEnum.DateFormatUIType.None;
		}

	}

	/// <summary>
	/// Id/template pair stored in the FormatCodeData table. DEF_FMID (-1) marks the placeholder
	/// built before a lookup.
	/// </summary>
	private struct FormatData
	{
		private long m_FormatID;
		private string m_Contents;

		public const long DEF_FMID = -1;

		public FormatData(long fmID)
		{
			m_FormatID = fmID;
			m_Contents = string.Empty;
		}

		public FormatData(long formatID, string contents)
		{
			m_FormatID = formatID;
			m_Contents = contents; ;
		}

		public long FormatID
		{
			get { return m_FormatID; }
		}

		public string Contents
		{
			get { return m_Contents; }
		}

	}

}
