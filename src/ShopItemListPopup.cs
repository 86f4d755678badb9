/*
 * Shop popup that shows its title and the active tab's name, with a close button.
 */
using UnityEngine;

/// <summary>
/// Shop popup opened on a tab; m_SearchShopItemID (-1 for none) picks an item to show.
/// </summary>
public class ShopItemListPopup : PopupBase
{
	public int m_SearchShopItemID = -1;

	private GLEnum.ShopItemTabType m_ActivatedTab = GLEnum.ShopItemTabType.Cash;

	public GLEnum.ShopItemTabType ActiveTab
	{
		get { return m_ActivatedTab; }
		set
		{
			m_ActivatedTab = value;
			// Before the popup has loaded, only the field changes; InitScripts later writes the
			// label from that field, so a tab chosen early still appears.
			if (m_LoadPopupComplete)
			{
				SetLabel("TabLabel", GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.ShopItemListPopup, (int)m_ActivatedTab));
			}
		}
	}

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.ShopItemListPopup));
		SetLabel("TabLabel", GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.ShopItemListPopup, (int)m_ActivatedTab));
		InstallButton("CloseBtn", "ClosePopup");
	}
}
