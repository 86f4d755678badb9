/*
 * Drives the game's popup calls and checks what each popup shows and how it answers. Each test
 * first calls TheGame.Start. It then calls a GL.Inst show method, finds the resulting popup with
 * Play.Popup, reads labels by child path and taps buttons. The asserts cover the callback value,
 * the popup list and the recorded URLs. The last test reads its link scheme out of OpenCustomURL's
 * own method body, so the shop link it builds matches whatever string that method compares
 * against.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PopupTests
{
	[Fact]
	public void AlertAndConfirmPopupsShowTheirTextAndAnswerOkOrCancel()
	{
		TheGame.Start();
		// answer starts as null so the asserts can tell a callback that never ran from a false
		// answer; the alert below reuses the same variable.
		bool? answer = null;
		GL.Inst.ShowConfirmPopup("Leave?", "Your troops stay.", ok => answer = ok);
		AlertPopup confirm = Play.Popup<AlertPopup>();
		// The cancel label is checked against the localized button string rather than a literal,
		// so the assert holds under any loaded language.
		Assert.Equal(new[] { "Leave?", "Your troops stay.", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Cancel) },
			new[] { Play.Label(confirm, "TitleLabel"), Play.Label(confirm, "MessageLabel"), Play.Label(confirm, "CancelBtn/Label") });
		// Cancel must call back with false and take the popup out of PopupMgr.PopupList.
		Play.Tap(confirm, "CancelBtn");
		Assert.Equal(false, answer);
		Assert.DoesNotContain(confirm, GL.Inst.PopupMgr.PopupList);

		// The alert takes its title as a message-string enum entry, so its label is compared with
		// that entry's localized text.
		GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.NTMSG_ErrorTitle, "Try later.", ok => answer = ok);
		AlertPopup alert = Play.Popup<AlertPopup>();
		Assert.Equal(GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorTitle), Play.Label(alert, "TitleLabel"));
		// The alert's CancelBtn object stays inactive, which leaves OK as its only answer.
		Assert.False(alert.PopupRootObj.transform.Find("PopupPanel/CancelBtn").gameObject.activeSelf);
		Play.Tap(alert, "OkBtn");
		Assert.Equal(true, answer);
	}

	[Fact]
	public void LoadingPopupsAndInstantMessagesComeAndGo()
	{
		TheGame.Start();
		GL.Inst.ShowLoadingPopup("Loading the map");
		Assert.Equal("Loading the map", Play.Label(Play.Popup<LoadingPopup>(), "MessageLabel"));
		GL.Inst.HideLoadingPopup();
		GL.Inst.ShowQLoadingPopup();
		// The pair checks that the plain loading popup is gone (null) while the quick one is open.
		Assert.Equal(new object[] { null, true }, new object[] { Play.Popup<LoadingPopup>(), Play.Popup<QLoadingPopup>() != null });
		GL.Inst.HideQLoadingPopup();
		Assert.Null(Play.Popup<QLoadingPopup>());

		// The message lasts 0.1 seconds; one pumped frame lets its effect object appear as a clone
		// under the UI root.
		GL.Inst.ShowInstantMessage("Research done", 0.1f);
		TheGame.Pump(1);
		Transform effect = null;
		foreach (Transform child in GL.Inst.GameUIRootObj.transform) if (child.name == "InstantMessageEffect(Clone)") effect = child;
		Assert.Equal(new[] { "Research done", "Research done" }, new[] { GL.Inst.EffectMgr.InstantMessage, effect.Find("MessageLabel").GetComponent<UILabel>().text });
		// Unity's overloaded == makes a destroyed Transform compare equal to null, so this waits
		// for the effect to remove itself.
		Assert.True(TheGame.PumpUntil(() => effect == null));
	}

	[Fact]
	public void OpenCustomURLOpensAWebAddressOrTheShopOnTheLinkedTab()
	{
		TheGame.Start();
		GL.Inst.OpenCustomURL("https://example.com/notice");
		Assert.Equal("https://example.com/notice", Application.OpenedURLs[Application.OpenedURLs.Count - 1]);
		GL.Inst.OpenCustomURL("https://example.com/notice?q=new items");
		// A space in the query must reach the opened URL escaped as %20.
		Assert.Equal("https://example.com/notice?q=new%20items", Application.OpenedURLs[Application.OpenedURLs.Count - 1]);

		// The game's own link scheme is the string GL.OpenCustomURL compares Uri.Scheme with; it is
		// taken from its code rather than written here.
		MethodInfo openCustomURL = typeof(GL).GetMethod("OpenCustomURL");
		// At each byte equal to 0x72, the four bytes after it are read as a token and resolved as
		// a string. Any byte that does not lead to a string throws ArgumentException and is
		// skipped.
		byte[] il = openCustomURL.GetMethodBody().GetILAsByteArray();
		ShopItemListPopup shop = null;
		// i + 4 < il.Length keeps the four-byte read in bounds, and the loop stops once a
		// candidate has opened the shop popup.
		for (int i = 0; i + 4 < il.Length && shop == null; ++i)
		{
			string code = null;
			if (il[i] == 0x72) try { code = openCustomURL.Module.ResolveString(BitConverter.ToInt32(il, i + 1)); } catch (ArgumentException) { }
			// Only strings that are valid URI scheme names are tried as the scheme.
			if (code == null || !Uri.CheckSchemeName(code)) continue;
			// The link asks for the shop popup on the Buff tab with item ID 7.
			GL.Inst.OpenCustomURL(code + "://Popup?name=Shop&tab=Buff&id=7");
			shop = Play.Popup<ShopItemListPopup>();
		}
		// The tab title can be null; ?? turns it into the empty string the label would then show.
		Assert.Equal(new object[] { GLEnum.ShopItemTabType.Buff, 7, GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.ShopItemListPopup, (int)GLEnum.ShopItemTabType.Buff) ?? "" },
			new object[] { shop.ActiveTab, shop.m_SearchShopItemID, Play.Label(shop, "TabLabel") });
		Play.Tap(shop, "CloseBtn");
	}
}
