/*
 * Turns game enums into display strings for kingdom actions, popups, buttons and messages.
 * AddRandomTipString and GetRandomTipString form a pair for tip text.
 */
using UnityEngine;

public interface ILocalString
{
	string GetKingdomActionName(GLEnum.KingdomActionType actionType);

	string GetPopupTitle(GLEnum.PopupType popupType);
	string GetPopupTabTitle(GLEnum.PopupType popupType, int tabType);
	string GetPopupTipString(GLEnum.PopupType popupType, int tabType);

	string GetButtonString(GLEnum.ButtonStringType btnStrType);
	string GetMessageString(GLEnum.MessageStringType msgStrType);

	void AddRandomTipString(string tip);
	string GetRandomTipString();
}
