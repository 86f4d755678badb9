/*
 * Wraps a login provider. Read-only members expose the login type, SNS credentials, an error
 * message and Unity's IUserProfile. Init, Login, Logout and Unregister each report a bool through
 * their callback.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public interface ILoginManager
{
	#region Member Variable

	GLEnum.LoginType	LoginType	{ get; }	// 이전 로그인 방식

	bool	IsLogined	{ get; }

	string	AccessID	{ get; }	// SNS Access ID
	string	AccessToken	{ get; }	// SNS Access Token

	string	ErrorMessage{ get; }
	string	ValueData	{ get; }	// Log Area Data

	IUserProfile LocalUser{ get; }

	#endregion Member Variable

	void Init(System.Action<bool> callBack);
	void Login(System.Action<bool> callback);
	void Logout(System.Action<bool> callback);
	void Unregister(System.Action<bool> callback);
	void GetEmailAddress(System.Action<string> callback);
	void OnApplicationPause(bool paused);
}
