/*
 * These tests load localized strings from a language file downloaded from the test server, from a
 * saved file, or from the built-in fallback, and they look up format codes. LoadServerString sets
 * the language, asks the string manager for that language's file and runs the game loop until the
 * callback reports success or failure.
 */
using UnityEngine;
using Xunit;

public class LocalStringTests
{
	private static bool LoadServerString(SystemLanguage lang)
	{
		LoadServerConfigCBData.SupportLang supportLang = new LoadServerConfigCBData.SupportLang { Url = TheGame.Server.Url + "lang/", Ver = 2 };
		supportLang.LangList.Add(lang);
		DM.Inst.ConfigData.LanguageCode = lang;
		// Null means no answer has come yet, which is different from a false result.
		bool? isOK = null;
		GL.Inst.LocalStringMgr.LoadServerString(supportLang, result => isOK = result);
		// The assertion fails if the callback never runs.
		Assert.True(TheGame.PumpUntil(() => isOK != null));
		return isOK.Value;
	}

	private static string ErrorTitle
	{
		get { return GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorTitle); }
	}

	[Fact]
	public void ALanguageFileIsDownloadedSavedAndUsed()
	{
		TheGame.Start();
		// Clearing the saved language lets the test see the download set it.
		DM.Inst.ConfigData.SavedLanguageCode = SystemLanguage.Unknown;
		Assert.True(LoadServerString(SystemLanguage.English));
		// The downloaded file is used, saved as the language, and its version 2 from SupportLang
		// is recorded.
		Assert.Equal(new object[] { "Error", SystemLanguage.English, 2 }, new object[] { ErrorTitle, DM.Inst.ConfigData.SavedLanguageCode, DM.Inst.ConfigData.LanguageVer });
		Assert.Contains("Cannot reach the server.", DM.Inst.LoadLangXMLFromFile(SystemLanguage.English));
	}

	[Fact]
	public void StringsComeFromTheSavedFileOrAreBuiltInAndABadFileChangesNothing()
	{
		TheGame.Start();
		ConfigData config = DM.Inst.ConfigData;
		DM.Inst.SaveLangXMLToFile(SystemLanguage.Korean, TheGame.Server.LanguageFiles["Korean"]);
		config.SavedLanguageCode = SystemLanguage.Korean;
		// Init reloads the strings from the saved file for the saved language.
		GL.Inst.LocalStringMgr.Init();
		Assert.Equal(new[] { "오류", "확인" }, new[] { ErrorTitle, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OK) });

		// With no saved language, each lookup returns its key name instead of a translation.
		config.SavedLanguageCode = SystemLanguage.Unknown;
		GL.Inst.LocalStringMgr.Init();
		Assert.Equal(new[] { "NTMSG_ErrorTitle", "OK", "ShopItemListPopup_1" }, new[] { ErrorTitle,
			GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OK), GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.ShopItemListPopup, 1) });

		// A file with only an empty ButtonString entry is refused: the strings, the saved language
		// and the saved file all stay unchanged.
		TheGame.Server.LanguageFiles["French"] = "<resources><data name=\"ButtonString\" type=\"simple\"/></resources>";
		Assert.False(LoadServerString(SystemLanguage.French));
		Assert.Equal(new object[] { "NTMSG_ErrorTitle", SystemLanguage.Unknown, string.Empty }, new object[] { ErrorTitle, config.SavedLanguageCode, DM.Inst.LoadLangXMLFromFile(SystemLanguage.French) });
	}

	[Fact]
	public void FormatCodesAreLookedUpAndFilledIn()
	{
		TheGame.Start();
		Play.LoadCodeData();
		LocalStringManager.FormatCodeData formatCode = GL.Inst.LocalStringMgr.FormatCode;
		// A format code is found by a number or by a numeric string. In code 7's arguments, the
		// bare 3 is itself resolved as a code ("Farm"), while the quoted "2" is used as it stands.
		Assert.Equal(new[] { "Farm", "Agriculture", "Farm reached level 2" },
			new[] { formatCode.GetFormatContents(3), formatCode.GetFormatContents("5"), formatCode.GetFormatContents(7, "3,\"2\"") });
	}
}
