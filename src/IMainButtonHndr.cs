/*
 * Click handlers for the main buttons, one method per button with no parameters.
 */
using UnityEngine;

public interface IMainButtonHndr
{
	void OnBtnTerritoryClick();
	void OnBtnKingdomClick();
	void OnBtnWorldClick();
	void OnBtnBuildingClick();
	void OnBtnHeroClick();
	void OnBtnMilitaryClick();
	void OnBtnTradeClick();
	void OnBtnRankingClick();
	void OnBtnShopClick();
	void OnBtnOptionClick();
	void OnBtnGuildClick();
	void OnBtnQuickClick();
	void OnBtnKakaoClick();
}
