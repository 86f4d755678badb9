/*
 * Declares the Kakao account and invite contract. It has two read-only flags and a token, and the
 * calls report a KakaoConst.StatusCode through their callbacks. GetErrorMessage maps such a code
 * to a GLEnum.MessageStringType, the same type ILocalString.GetMessageString takes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public interface IKakaoManager
{
	bool	IsInitiated		{ get; }
	bool	IsLogined		{ get; }

	string	GetAccessToken	{ get; }

	GLEnum.MessageStringType GetErrorMessage(KakaoConst.StatusCode status);
	void Init(Action<GLEnum.LoginType, bool> callBack);
	void Login(Action<KakaoConst.StatusCode> callBack);
	void Logout(Action<KakaoConst.StatusCode> callBack);
	void Unregister(Action<KakaoConst.StatusCode> callBack);
	void MyInfo(Action<KakaoConst.StatusCode, KakaoData.KakaoMyInfo> callBack);

	void FriendsInfo(Action<KakaoConst.StatusCode, int, KakaoData.KakaoInviteUser[]> callBack, int index, int count);
	void FriendsInfoReset();

	void SendInviteMessage(Action<KakaoConst.StatusCode, string> callBack, KakaoConst.MessageType template, string friendUUID, string imagePath, string myNickName);
	/// <summary>
	/// Gives one overall status plus a dictionary of status per friend UUID.
	/// </summary>
	void MultiSendInviteMessage(Action<KakaoConst.StatusCode, Dictionary<string, KakaoConst.StatusCode>> callBack, KakaoConst.MessageType template, List<string> friendUUIDList);
}
