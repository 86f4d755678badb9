using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Built-in strings, used until a language file from the server is in place. No text table is
/// built in here, so each string reads as its key name (tab and tip strings as name_index).
/// </summary>
public class SourceLocalString : LocalStringBase
{
	public SourceLocalString(SystemLanguage lang)
	{
	}

	protected override string GetString<T>(Dictionary<T, string> dataDict, T key)
	{
		return base.GetString(dataDict, key) ?? key.ToString();
	}

	protected override string GetString<T>(Dictionary<T, Dictionary<int, string>> dataDict, T key, int index)
	{
		return base.GetString(dataDict, key, index) ?? key + "_" + index;
	}
}
