using System;
using System.IO;
using System.Text;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Game application root
/// </summary>
public class GL
{
	private const string UNITY_ACTIVITY_CLASS_NAME  = "com.unity3d.player.UnityPlayer";
	private const string UNITY_CURRENT_ACTIVITY     = "currentActivity";
	
	private const string BRIREVAN_UTILS_PACKAGE_NAME   = "com.nikeagames.utils";

	private const string DEVICE_ID_CLASSNAME        = BRIREVAN_UTILS_PACKAGE_NAME + ".DeviceUniqueID";
	private const string GET_DEVICEUUID_FUNCNAME    = "getDeviceUUID";

	private const string DATEPATTERN_CLASSNAME      = BRIREVAN_UTILS_PACKAGE_NAME + ".DateFormatPattern";
	private const string GET_DATEFORMATPATTERN_FUNCNAME = "getDateFormatPattern";
	
	private const string GET_USERCOUNTRY_FUNCNAME       = "getUserCountry";

	private int      m_AndroidSDKVer = -1;
	private string   m_DeviceUUID    = null;
	
	private GameObject m_GameUIRootObj = null;
	private GameObject m_UICameraObj   = null;
	private Camera     m_UICamera      = null;
	private GameObject m_MgrScriptsObj = null;

	// GL.inst
	private static GL m_Instance = null;
	public static GL Inst
	{
		get	
		{
			if (m_Instance == null)
			{
				m_Instance = new GL();
			}
			return m_Instance;
		}
	}
	
	
	private ServerConfig           m_ServerConfig      = null;
	private PermissionManager      m_PermissionMgr     = null;
	private IResourceManager       m_ResourceMgr       = null;
	private IHttpNetworkManager    m_HttpNetworkMgr    = null;
	private LocalStringManager     m_LocalStringMgr    = null;
	private IGoogleADManager       m_GoogleADManager   = null;
	private IVungleADManager       m_VungleADMgr       = null;
	private IGoogleInAppManager    m_GoogleInAppMgr    = null;
	private IOneInAppManager       m_OneInAppMgr       = null;
	private IAppleInAppManager     m_AppleInAppMgr     = null;
	private IFacebookInAppManager  m_FacebookInAppMgr  = null;
	private IAmazonInAppManager    m_AmazonInAppMgr    = null;
	private TimeManager            m_TimeMgr           = null;
	private SceneManager           m_SceneMgr          = null;
	private SoundManager           m_SoundMgr          = null;
	private PopupManager           m_PopupMgr          = null;
	private EffectManager          m_EffectMgr         = null;
	private ChattingManager        m_ChattingMgr       = null;
	private INotificationManager   m_NotifyMgr         = null;
	private AccountManager         m_AccountMgr        = null;
	private ScreenEffectScene      m_ScreenEffectMgr   = null;

	private LoadingPopup    m_LoadingPopup   = null;
	private QLoadingPopup   m_QLoadingPopup  = null;
	private string          m_MarketURL      = string.Empty;
	private bool            m_IsExternalProcessing = false;
	private KingdomData.LandData m_TargetLandData  = null;
	private Vector3         m_EffectPosition     = Vector3.zero;
	private long            m_TargetHeroHiredID  = -1;
	private long            m_NoticeID           = 0;

	private bool m_VibrateOn  = false;

	
	private GL()
	{
		InitApplication();
	}

	public void Start()
	{
		m_LoadingPopup   = null;
		m_QLoadingPopup  = null;
		m_MarketURL      = string.Empty;
		m_IsExternalProcessing = false;
		m_TargetLandData = null;
		m_EffectPosition = Vector3.zero;
		m_TargetHeroHiredID = -1;
		
		FindGameObjects();
		PreInitManagers();
	}

	private void GameLaunch()
	{
		InitManagers();
		
		m_VibrateOn = DM.Inst.ConfigData.VibrateOn;
		
#if UNITY_EDITOR || BRIREVAN_TEST
		FrameRate = 60;
#else
		FrameRate = DM.Inst.ConfigData.FrameRate;
#endif
		AdjustCameraPixelRect(m_UICamera);

		m_SceneMgr.LaunchScene(GLEnum.SceneType.LogoScene);
	}

	/// <summary>
	/// Quit
	/// </summary>
	public void OnApplicationQuit()
	{
	}

	#region Propertys
	public GameObject GameUIRootObj
	{
		get { return m_GameUIRootObj; }
	}
	public GameObject UICameraObj
	{
		get { return m_UICameraObj; }
	}	
	public Camera UICamera
	{
		get { return m_UICamera; }
	}	
	public float UICameraSize
	{
		get { return m_UICamera.orthographicSize; }
	}	
	public float UICameraRatio
	{
		get { return (float)m_UICamera.pixelWidth / (float)m_UICamera.pixelHeight; }
	}
	public Vector2 UICameraScreenSize
	{
		get { return new Vector2(UICameraSize * 2f * UICameraRatio, UICameraSize * 2f); }
	}

	public long NoticeID
	{
		get { return m_NoticeID; }
		set { m_NoticeID = value; }
	}

	public bool VibrateOn
	{
		get { return m_VibrateOn; }
		set { m_VibrateOn = value; }
	}	

	public ServerConfig ServerCfg
	{
		get { return m_ServerConfig; }
	}	
	public IResourceManager ResourceMgr
	{
		get { return m_ResourceMgr; }
	}	
	public IHttpNetworkManager HttpNetMgr
	{
		get { return m_HttpNetworkMgr; }
	}	
	public LocalStringManager LocalStringMgr
	{
		get { return m_LocalStringMgr; }
	}	
	public IGoogleADManager GoogleADMgr
	{
		get { return m_GoogleADManager; }
	}	
	public IVungleADManager VungleADMgr
	{
		get { return m_VungleADMgr; }
	}	
	public AccountManager AccountMgr
	{
		get { return m_AccountMgr; }
	}
	public ScreenEffectScene ScreenEffectMgr
	{
		get { return m_ScreenEffectMgr; }
	}
	public IGoogleInAppManager GoogleInAppMgr
	{
		get { return m_GoogleInAppMgr; }
	}	
	public IOneInAppManager IOneInAppMgr
	{
		get { return m_OneInAppMgr; }
	}	
	public IAppleInAppManager AppleInAppMgr
	{
		get { return m_AppleInAppMgr; }
	}
	public IFacebookInAppManager FBInAppMgr
	{
		get { return m_FacebookInAppMgr; }
	}
	public IAmazonInAppManager AmazonInAppMgr
	{
		get { return m_AmazonInAppMgr; }
	}
	public INotificationManager NotifyMgr
	{
		get { return m_NotifyMgr; }
	}	
	public TimeManager TimeMgr
	{
		get { return m_TimeMgr; }
	}	
	public SceneManager SceneMgr
	{
		get { return m_SceneMgr; }
	}	
	public SoundManager SoundMgr
	{
		get { return m_SoundMgr; }
	}	
	public PopupManager PopupMgr
	{
		get { return m_PopupMgr; }
	}	
	public EffectManager EffectMgr
	{
		get { return m_EffectMgr; }
	}
	public ChattingManager ChattingMgr
	{
		get { return m_ChattingMgr; }
	}
	public string MarketURL
	{
		get { return m_MarketURL; }
		set { m_MarketURL = value; }
	}
	public bool IsExternalProcessing
	{
		get { return m_IsExternalProcessing; }
		set { m_IsExternalProcessing = value; }
	}
	public long TargetHeroHiredID
	{
		get { return m_TargetHeroHiredID; }
		set { m_TargetHeroHiredID = value; }
	}

	public float SysResRatio
	{
		get { return (float)Screen.width/(float)Screen.height; }
	}
	
	public float UIResRatio
	{
		get 
		{ 
			if(SysResRatio >= 1.5f && SysResRatio <= 2.0f) return SysResRatio;
			return (SysResRatio < 1.5f) ? 1.5f : 2.0f; 
		}
	}
	
	// ReleaseKakao scripting define symbols 이라는 전처리문만 쥐어주면 됨.
	public bool IsKakao
	{
		get 
		{ 
#if UNITY_EDITOR || !BRIREVAN_RELEASE_KAKAO
			return false;
#else
			return true;
#endif
		}
	}	

	// ReleaseGlobal scripting define symbols 이라는 전처리문만 쥐어주면 됨.
	public bool IsGlobal
	{
		get 
		{ 
#if UNITY_EDITOR || (!BRIREVAN_RELEASE_KAKAO && !BRIREVAN_RELEASE_NOX)
			return true;
#else
			return false;
#endif
		}
	}	

	// ReleaseNox scripting define symbols 이라는 전처리문만 쥐어주면 됨.
	public bool IsNox
	{
		get 
		{
#if UNITY_EDITOR || !BRIREVAN_RELEASE_NOX
			return false;
#else
			return true;
#endif
		}
	}	
	
	// Kakao 이외에만 지원
	public bool CanFacebookShare
	{
		get { return true; }
	}

	public bool IsFBGameroom
	{
		get { return false; }
	}

	/// <summary>
	/// debug모드인지 체크한다.
	/// </summary>
	public bool IsDebugMode
	{
		get {
#if BRIREVAN_TEST || UNITY_EDITOR
			return true;
#else
			return false;
#endif
		}
	}
	public RuntimePlatform Platform
	{
		get { return Application.platform;}
	}
	
	public string DeviceUniqueID
	{
		get { return GetDeviceUUID(); }
	}

	public string DeviceDatePattern	// c,cpp,java,objc 에서 사용하는 날짜표현 형식의 문자열
	{
		get
		{
			string datePattern = string.Empty;
			
			using (AndroidJavaClass jc = new AndroidJavaClass(DATEPATTERN_CLASSNAME))
			{
				if(jc != null)
				{
					datePattern = jc.CallStatic<string>(GET_DATEFORMATPATTERN_FUNCNAME);
				}
			}
			return datePattern;
		}
	}
	public string DeviceCountryCode	// ISO-3166 alpha-2 country code
	{
		get 
		{ 
			string usrCountry = string.Empty;
			
			using(AndroidJavaClass jcActivity = new AndroidJavaClass(UNITY_ACTIVITY_CLASS_NAME))
			{
				if(jcActivity != null)
				{
					AndroidJavaObject joActivity = jcActivity.GetStatic<AndroidJavaObject>(UNITY_CURRENT_ACTIVITY);
					
					if(joActivity != null)
					{
						using (AndroidJavaClass jc = new AndroidJavaClass(DATEPATTERN_CLASSNAME))
						{
							if(jc != null)
							{
								usrCountry = jc.CallStatic<string>(GET_USERCOUNTRY_FUNCNAME, joActivity);
							}
						}
					}
				}
			}
			return usrCountry;
		}
	}

	/// <summary>
	/// Returns Device Unique IDs.
	/// </summary>
	/// <returns>The device UUID.</returns>
	private string GetDeviceUUID()
	{
		if(m_DeviceUUID != null) return m_DeviceUUID;
		
		string ids        = null;
		AndroidJavaObject activity = null;
		
		try
		{
			using (AndroidJavaClass jcActivity = new AndroidJavaClass(UNITY_ACTIVITY_CLASS_NAME))
			{
				if(jcActivity != null)
				{
					activity = jcActivity.GetStatic<AndroidJavaObject>(UNITY_CURRENT_ACTIVITY);
					
					if(activity != null)
					{
						using (AndroidJavaClass jc = new AndroidJavaClass(DEVICE_ID_CLASSNAME))
						{
							if(jc != null)
							{
								ids = jc.CallStatic<string>(GET_DEVICEUUID_FUNCNAME, activity);
							}
						}
					}
				}
			}
		}
		catch(Exception e)
		{
			Debug.LogWarning(e);
		}
		
		if (string.IsNullOrEmpty(ids))
		{
			string uuid = DM.Inst.ConfigData.GetDeviceUUID();

			if(string.IsNullOrEmpty(uuid))
			{
				ids = DM.Inst.ConfigData.MakeDeviceUUID();
			}
			else
			{
				ids = uuid;
			}
		}
		else
		{
			// 신규 버전이 생성된 경우는 기존 내부 스토리지에 저장했던 파일을 지운다.
			DM.Inst.ConfigData.RemoveDeviceUUID();
		}
		
		m_DeviceUUID =  ids;
		return ids;
	}
	
	public bool IsGooglePlaySupport
	{
		get
		{
			return GetAndroidSDKVer() >= 16; // 4.1 이상만 지원
		}
	}
	
	public bool IsAdMobSupport
	{
		get
		{
			return GetAndroidSDKVer() >= 16; // 4.1 이상만 지원
		}
	}
	
	public bool IsVungleSupport
	{
		get
		{
			return true;
		}
	}

	public bool IsVideoPlaySupport
	{
		get
		{
			return GetAndroidSDKVer() >= (int)GLEnum.AndroidSDKVerInfo.AndroidVersionOfIceCreamSandwich; // 4.0 이상만 지원 (Gingerbread VideoView접근 문제 개선 필요)
		}
	}	
	
	public bool IsAndroidReqPermission
	{
		get 
		{ 
			return GetAndroidSDKVer () >= (int)GLEnum.AndroidSDKVerInfo.AndroidVersionOfMarshmallow;
		}
	}

	public static double ConvertTimeProgressValue(DateTime startTime, double reqSeconds)
	{
		return Inst.TimeMgr.GetTimeProgressValue(startTime, reqSeconds);
	}

	public float ProgressIntevalTime(long totalTime)
	{
		int frameRate = DM.Inst.ConfigData.FrameRate;
		
		// 타임 200개씩 나누거나 프레임속도 중 큰 시간을 사용합니다.
		double calculatedIntevalTime = (double)totalTime/200;
		double minimumIntevalTime    = 1.0/(double)frameRate;
		
		return (float)System.Math.Max(calculatedIntevalTime, minimumIntevalTime);
	}

	/// <summary>
	/// build.propterties의 apiver파싱
	/// </summary>
	private int AndroidAPIVerParser()
    {
		int version = 0;
		string os = SystemInfo.operatingSystem;

		System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex("API-[0-9]*");
		System.Text.RegularExpressions.Match m = pattern.Match(os);
		if (m.Success)
		{	// build.propertes의 api version 파싱. 숫자만 추출
			string APIVer = System.Text.RegularExpressions.Regex.Replace(m.Value, @"\D", string.Empty);
			int.TryParse(APIVer, out version);
		}
		return version;
	}

	public int GetAndroidSDKVer()
	{
		if (m_AndroidSDKVer >= 0)
			return m_AndroidSDKVer;

		// 플랫폼버전을 jni에서 접근한다.
		int sdk=0;
		try
		{	//jni에 접근하여 build.properties의 ver.sdk_int를 직접 가져오는 방식
			IntPtr buildClass = AndroidJNI.FindClass("android.os.Build$VERSION");
			if (buildClass != IntPtr.Zero)
			{
				IntPtr sdk_IntfieldID = AndroidJNI.GetStaticFieldID (buildClass, "SDK_INT", "I");
				if (sdk_IntfieldID != IntPtr.Zero)
				{
					sdk = AndroidJNI.GetStaticIntField(buildClass, sdk_IntfieldID);
				}

			}
		}
		catch
		{	//build.propterties에 접근하여 버전을 얻어오는 방식
			// 추후 java단에서 방식 변경시 조정.
			sdk = AndroidAPIVerParser();
		}
		
		//실패면 default버전으로 지정한다.
		if (sdk == 0)
			sdk = 1;	// LimitLine.

		m_AndroidSDKVer = sdk;
		return m_AndroidSDKVer;
	}	
	
	public int FrameRate
	{
		get {return Application.targetFrameRate;}
		set {Application.targetFrameRate = value;}
	}
	
	/// <summary>
	/// market type (google, apple store, etc.)
	/// </summary>
	public GLEnum.MarketType ClientMarket
	{
		get 
		{ 
			GLEnum.MarketType marketType = GLEnum.MarketType.None;

			if(Platform == RuntimePlatform.IPhonePlayer)
			{
				marketType = GLEnum.MarketType.AppleStore;
			}
			if(Platform == RuntimePlatform.Android)
			{
				marketType = GLEnum.MarketType.GooglePlay;
			}
			if(Platform == RuntimePlatform.WindowsEditor)
			{
				marketType = GLEnum.MarketType.None;
			}
			
			return marketType;
		}
	}
	
	public string ClientVersion
	{
		get { return "Ver.1.3.27"; }
	}
	
	public bool IsTestServer
	{
		get { return this.HttpNetMgr.ServerID >= 99; }
	}
	
	public string ClientVersionForUI
	{
		get 
		{
			string version = ClientVersion;
			if(GL.Inst.IsDebugMode) version += "_TEST";
			return version;
		}
	}
	
	public Vector3 EffectPosition
	{
		get { return m_EffectPosition; }
		set { m_EffectPosition = value; }
	}
	#endregion

	#region Utils
	/// <summary>
	/// デバッグ用のメッセージを出力.
	/// </summary>
	public void DebugLog(object obj)
	{
#if BRIREVAN_TEST || UNITY_EDITOR
		Debug.Log (obj);
#endif		
	}
	
	/// <summary>
	/// デバッグ用のエラーメッセージを出力.
	/// </summary>
	public void DebugLogWarning(object obj)
	{
#if BRIREVAN_TEST || UNITY_EDITOR
		Debug.LogWarning (obj);
#endif		
	}
	
	/// <summary>
	/// デバッグ用の重度なエラーログ.
	/// </summary>
	public void DebugLogError(object obj)
	{
#if BRIREVAN_TEST || UNITY_EDITOR
		Debug.LogError (obj);
#endif		
	}
	
	/// <summary>
	/// Open web site.
	/// </summary>
	public void GoURL(string url)
	{
		Application.OpenURL(StringUtil.OpenURLStringConvert(url));
	}
	
	/// <summary>
	/// Vibrate.
	/// </summary>
	public void Vibrate()
	{
		if(m_VibrateOn)
			Handheld.Vibrate();
	}

	public void GoCustomerPage()
	{
		CustomerMessagePopup popUp = m_PopupMgr.ShowPopup<CustomerMessagePopup>();
	}
	
	public void GoGuestCustomerPage()
	{
		CustomerMessagePopup popUp = m_PopupMgr.ShowPopup<CustomerMessagePopup>();
		popUp.m_PopupType = GLEnum.CustomerMessagePopupType.Guest;	
	}
	#endregion
	
	#region Resolution adaptive utility
	/// <summary>
	/// カメラに基づいて、maxFillで満す最大のカメラのサイズを取得します.
	/// </summary>
	public float GetMaxCamSize(Camera renderCam, float size)
	{
		return (size/UIResRatio/2);
	}

	/// <summary>
	/// 画面の比率を調整する.
	/// </summary>
	public void AdjustCameraPixelRect(Camera renderCam)
	{
		Rect pixelRect     = renderCam.pixelRect;
		float origPixelH   = pixelRect.height;
		float origPixelW   = pixelRect.width;
		float origAspect   = pixelRect.width/ pixelRect.height;

		//Min Ratio Field
		if (UIResRatio > origAspect)
		{
			pixelRect.height     = (origPixelH * (origAspect / UIResRatio));
			pixelRect.y	         = (origPixelH - pixelRect.height)/2.0f;
			pixelRect.width      = (origPixelH * origAspect);
			pixelRect.x	         = 0.0f;
		}
		else
		{
			//WideScreen Ratio (sace left and right weget)
			pixelRect.width   = (origPixelW*(UIResRatio / origAspect));
			pixelRect.x	      = (origPixelW - pixelRect.width)/2.0f;		
			pixelRect.height  = (origPixelW / origAspect);
			pixelRect.y	      = 0.0f;
		}
		renderCam.pixelRect = pixelRect;
	}

	/// <summary>
	/// 指定されたオブジェクトのカメラに合わせて、Fillする比率に調整します.
	/// </summary>
	public void StretchToFill(Camera renderCam, UIWidget widget)
	{
		Vector3 size = Vector3.one;
		
		size.x = widget.width;
		size.y = widget.height;
		
		size = StretchToFill(m_UICamera, size);
		
		StretchUIWidget(widget, size.x, size.y);
	}
	/// <summary>
	/// 指定されたオブジェクトのカメラに合わせて、Fillする比率に調整します.
	/// </summary>
	public void StretchToFill(Camera renderCam, UIWidget widget, float widthOffset)
	{
		Vector3 size = Vector3.one;
		
		size.x = widget.width;
		size.y = widget.height;
		
		size = StretchToFill(m_UICamera, size);
		
		size.x += widthOffset;
		
		StretchUIWidget(widget, size.x, size.y);
	}	
	/// <summary>
	/// サイズをカメラに合わせて、Fillする比率に調整します.
	/// </summary>
	public Vector3 StretchToFill(Camera renderCam, Vector3 size)
	{
		float aspect      = renderCam.pixelRect.width/ renderCam.pixelRect.height;
		float origAspect  = size.x/size.y;

		float camOrthoSize = renderCam.orthographicSize*2;
		float camDoubleW = camOrthoSize * aspect;

		if (aspect > origAspect) 
		{
			size.x = camDoubleW;
			size.y = camDoubleW/origAspect;
		} 
		else 
		{
			size.x = camOrthoSize * origAspect;
			size.y = camOrthoSize;
		}
		return size;
	}	

	/// <summary>
	/// 指定されたオブジェクトのカメラに合わせて、Fitする比率に調整します.
	/// </summary>
	public void StretchToFit(Camera renderCam, UIWidget widget)
	{
		Vector3 size = Vector3.one;
		
		size.x = widget.width;
		size.y = widget.height;
		
		size = StretchToFit(m_UICamera, size);
		
		StretchUIWidget(widget, size.x, size.y);
	}	
	/// <summary>
	/// サイズをカメラに合わせて、Fitする比率に調整します.
	/// </summary>
	public Vector3 StretchToFit(Camera renderCam, Vector3 size)
	{
		float aspect      = renderCam.pixelRect.width/ renderCam.pixelRect.height;
		float origAspect  = size.x/size.y;
		
		float camOrthoSize = renderCam.orthographicSize*2;
		float camDoubleW = camOrthoSize * aspect;

		if (aspect < origAspect) 
		{
			size.x = camDoubleW;
			size.y = camDoubleW/origAspect;
		} 
		else 
		{
			size.x = camOrthoSize * origAspect;
			size.y = camOrthoSize;
		}
		return size;
	}	
	public void StretchUIWidget(UIWidget widget, float width)
	{
		StretchUIWidget(widget, width, widget.height);
	}

	public void StretchUIWidget(UIWidget widget, float width, float height)
	{
		Vector3 widgetScale = widget.gameObject.transform.localScale;
		
		widget.width  = Mathf.RoundToInt(width / widgetScale.x);
		widget.height = Mathf.RoundToInt(height / widgetScale.y);
		
		Vector3 size   = new Vector3(widget.width, widget.height, 0);
		
		Vector3 center = Vector3.zero;
		switch(widget.pivot)
		{
		case UIWidget.Pivot.TopLeft:
			center.x =  size.x/2;
			center.y = -size.y/2;
			break;
		case UIWidget.Pivot.Top:
			center.y = -size.y/2;
			break;
		case UIWidget.Pivot.TopRight:
			center.x = -size.x/2;
			center.y = -size.y/2;
			break;
		case UIWidget.Pivot.Left:
			center.x = size.x/2;
			break;
		case UIWidget.Pivot.Right:
			center.x = -size.x/2;
			break;
		case UIWidget.Pivot.BottomLeft:
			center.x = size.x/2;
			center.y = size.y/2;
			break;
		case UIWidget.Pivot.Bottom:
			center.y = size.y/2;
			break;
		case UIWidget.Pivot.BottomRight:
			center.x = -size.x/2;
			center.y =  size.y/2;
			break;
		}
		
		BoxCollider[] colliders = widget.gameObject.GetComponents<BoxCollider>();
			
		foreach(BoxCollider collider in colliders)
		{
			collider.size	= size;
			collider.center	= center;
		}
	}	
	
	#endregion
	
	#region Draggable utility
	public void MoveDraggableCamera(Camera camera, GameObject targetObj)
	{
		MoveDraggableCamera(camera, targetObj, 0f, 0f);
	}
	public void MoveDraggableCamera(Camera camera, GameObject targetObj, float duration, float delay)
	{
		List<GameObject> targetObjs = new List<GameObject>();
		targetObjs.Add(targetObj);
		
		MoveDraggableCamera(camera, targetObjs, duration, delay);
	}	
	public void MoveDraggableCamera(Camera camera, List<GameObject> targetObjs)
	{
		MoveDraggableCamera(camera, targetObjs, 0f, 0f);
	}
	public void MoveDraggableCamera(Camera camera, List<GameObject> targetObjs, float duration, float delay)
	{
		MoveDraggableCamera(camera, targetObjs, duration, delay, UITweener.Method.EaseInOut);
	}	
	public void MoveDraggableCamera(Camera camera, List<GameObject> targetObjs, float duration, float delay, UITweener.Method method)
	{
		Vector3 targetWorldPosition = Vector3.zero;
		
		Rect boundary = new Rect();
		
		bool isFirst = true;
		
		foreach(GameObject targetObj in targetObjs)
		{
			if(isFirst)
			{
				isFirst = false;
				
				boundary.xMin = targetObj.transform.position.x;
				boundary.xMax = targetObj.transform.position.x;
				boundary.yMin = targetObj.transform.position.y;
				boundary.yMax = targetObj.transform.position.y;
			}
			
			boundary.xMin = Mathf.Min(targetObj.transform.position.x, boundary.xMin);
			boundary.xMax = Mathf.Max(targetObj.transform.position.x, boundary.xMax);
			boundary.yMin = Mathf.Min(targetObj.transform.position.y, boundary.yMin);
			boundary.yMax = Mathf.Max(targetObj.transform.position.y, boundary.yMax);
		}
		
		targetWorldPosition.x = boundary.center.x;
		targetWorldPosition.y = boundary.center.y;
		
		MoveDraggableCamera(camera, targetWorldPosition, duration, delay, method);
	}	
	public void MoveDraggableCamera(Camera camera, Vector3 targetWorldPosition)
	{
		MoveDraggableCamera(camera, targetWorldPosition, 0f, 0f);
	}
	public void MoveDraggableCamera(Camera camera, Vector3 targetWorldPosition, float duration, float delay)
	{
		MoveDraggableCamera(camera, targetWorldPosition, duration, delay, UITweener.Method.EaseInOut);
	}
	public void MoveDraggableCamera(Camera camera, Vector3 targetWorldPosition, float duration, float delay, UITweener.Method method)
	{
		// 기준 좌표 구함
		Vector3 focusLocalPos = camera.transform.localPosition;
		
		// 목표 좌표 구함
		Vector3 finishLocalPos = targetWorldPosition;
		finishLocalPos.z = focusLocalPos.z;
		finishLocalPos = camera.transform.parent.worldToLocalMatrix * new Vector4(finishLocalPos.x, finishLocalPos.y, finishLocalPos.z, 1);
	
		UIDraggableCamera draggableCamera = camera.GetComponent<UIDraggableCamera>();
		
		if(draggableCamera == null || draggableCamera.rootForBounds == null)
		{
			camera.transform.localPosition = finishLocalPos;
			return;
		}
		else
		{
			// Bounds 체크됨.
			// 드레그중 방지
			SpringPosition springPosition = camera.GetComponent<SpringPosition>();
			
			if(springPosition != null && springPosition.enabled)
			{
				springPosition.enabled = false;
			}
			
			// 영역 계산
			Bounds bounds = NGUIMath.CalculateAbsoluteWidgetBounds(draggableCamera.rootForBounds);
			
			Vector2 min = new Vector2(bounds.min.x, bounds.min.y);
			Vector2 max = new Vector2(bounds.max.x, bounds.max.y);
			
			camera.transform.localPosition = finishLocalPos;

			Vector3 minWorld = new Vector3(camera.rect.xMin * Screen.width, camera.rect.yMin * Screen.height, 0);
			Vector3 maxWorld = new Vector3(camera.rect.xMax * Screen.width, camera.rect.yMax * Screen.height, 0);
			
			minWorld = camera.ScreenToWorldPoint(minWorld);
			maxWorld = camera.ScreenToWorldPoint(maxWorld);
			
			camera.transform.localPosition = focusLocalPos;
			
			Vector2 constraint = NGUIMath.ConstrainRect(min, max, minWorld, maxWorld);
		
			finishLocalPos.x -= constraint.x;
			finishLocalPos.y -= constraint.y;
		}		

		TweenPosition[] tweeners = camera.gameObject.GetComponents<TweenPosition>();
		
		foreach (TweenPosition tweener in tweeners)
		{
			GameObject.Destroy(tweener);
		}	
		
		TweenPosition camPositionTween        = camera.gameObject.AddComponent<TweenPosition>();
		              camPositionTween.from		    = focusLocalPos;
		              camPositionTween.to           = finishLocalPos;
					  camPositionTween.duration     = duration;
	 				  camPositionTween.delay        = delay;
		              camPositionTween.method       = method;
		              camPositionTween.ignoreTimeScale = false;
	}	
	#endregion
	
	#region Common Widget Utility
	public bool HasAtlasSprite(UIAtlas atlas, string spriteName)
	{
		UISpriteData spriteData = (atlas == null) ? null : atlas.GetSprite(spriteName);
		
		return (spriteData != null);
	}
	
	public void FixedSpriteRatio(UISprite sprite)
	{
		UISpriteData spriteData = sprite.GetAtlasSprite();
		
		if (spriteData != null)
		{
			int spriteW = Mathf.RoundToInt(sprite.atlas.pixelSize * (spriteData.width  + spriteData.paddingLeft + spriteData.paddingRight));
			int spriteH = Mathf.RoundToInt(sprite.atlas.pixelSize * (spriteData.height + spriteData.paddingTop  + spriteData.paddingBottom));
			
			float spriteRatio = spriteW/(float)spriteH; // 비율 계산(가로 / 세로)
			
			sprite.width = Mathf.RoundToInt(sprite.height * spriteRatio); // 세로에 대한 비율 조정

		}
	}
	
	public void InstallButtonEvent(GameObject owner, MonoBehaviour mono, string functionName)
	{
		UIButton button = owner.GetComponent<UIButton>();
		
		if(button != null)
		{
			List<EventDelegate> delegateList = button.onClick;
			
			foreach(EventDelegate eventDelegate in delegateList)
			{
				if(eventDelegate.methodName.Equals(functionName))
				{
					DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
					
					return;
				}				
			}
		}
		else
		{
			button = owner.AddComponent<UIButton>();
		}

		EventDelegate newDelegate = new EventDelegate(mono, functionName);
		
		EventDelegate.Add(button.onClick, newDelegate);		
	}	
	
	public void InstallButtonEventWithTarget(GameObject owner, MonoBehaviour mono, string functionName)
	{
		UIButton button = owner.GetComponent<UIButton>();
		
		if(button != null)
		{
			List<EventDelegate> delegateList = button.onClick;
			
			foreach(EventDelegate eventDelegate in delegateList)
			{
				if(eventDelegate.methodName.Equals(functionName))
				{
					DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
					
					return;
				}				
			}
		}
		else
		{
			button = owner.AddComponent<UIButton>();
		}
		
		EventDelegate newDelegate = new EventDelegate(mono, functionName);

		newDelegate.parameters[0] = new EventDelegate.Parameter(){value = owner, expectedType = typeof(GameObject)};
		
		EventDelegate.Add(button.onClick, newDelegate);
	}	
	
	public void UninstallButtonEvent(GameObject owner, GameObject target, string functionName)
	{
		UIButton button = owner.GetComponent<UIButton>();
		
		if(button != null)
		{
			List<EventDelegate> delegateList = button.onClick;
			
			List<EventDelegate> removeList = new List<EventDelegate>();
			
			foreach(EventDelegate eventDelegate in delegateList)
			{
				if(eventDelegate.methodName.Equals(functionName))
				{
					removeList.Add(eventDelegate);
				}				
			}
			
			foreach(EventDelegate removeEventDelegate in removeList)
			{
				delegateList.Remove(removeEventDelegate);
			}
		}
	}
	
	public void InstallButtonMsg(GameObject owner, GameObject target, string functionName)
	{
		InstallButtonEvent(owner, target, functionName);
	}
	
	public void InstallButtonMsg(GameObject owner, GameObject target, string functionName, UIButtonMessage.Trigger trigger)
	{
		UIButtonMessage[] messages = owner.GetComponents<UIButtonMessage>();
		
		foreach(UIButtonMessage message in messages)
		{
			if(message.gameObject == owner && message.target == target && message.trigger == trigger && message.functionName.Equals(functionName))
			{
				DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
							
				return;
			}
		}

		UIButtonMessage newMessage = owner.AddComponent<UIButtonMessage>();

		newMessage.target       = target;
		newMessage.trigger      = trigger;
		newMessage.functionName = functionName;
	}
	
	public void InstallButtonEvent(GameObject owner, GameObject target, string functionName)
	{
		UIButton button = owner.GetComponent<UIButton>();
		
		if(button != null)
		{
			List<EventDelegate> delegateList = button.onClick;
			
			foreach(EventDelegate eventDelegate in delegateList)
			{
				if(eventDelegate.methodName.Equals(functionName))
				{
					DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
					
					return;
				}				
			}
		}
		else
		{
			button = owner.AddComponent<UIButton>();
		}

		MonoBehaviour mono = target.GetComponent<MonoBehaviour>();
		
		EventDelegate newDelegate = new EventDelegate(mono, functionName);
		
		EventDelegate.Add(button.onClick, newDelegate);		
	}	
	
	public void InstallButtonEventWithTarget(GameObject owner, GameObject target, string functionName)
	{
		UIButton button = owner.GetComponent<UIButton>();
		
		if(button != null)
		{
			List<EventDelegate> delegateList = button.onClick;
			
			foreach(EventDelegate eventDelegate in delegateList)
			{
				if(eventDelegate.methodName.Equals(functionName))
				{
					DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
					
					return;
				}				
			}
		}
		else
		{
			button = owner.AddComponent<UIButton>();
		}
		
		MonoBehaviour mono = target.GetComponent<MonoBehaviour>();
		
		EventDelegate newDelegate = new EventDelegate(mono, functionName);
		
		newDelegate.parameters[0] = new EventDelegate.Parameter(){value = owner, expectedType = typeof(GameObject)};
		
		EventDelegate.Add(button.onClick, newDelegate);
	}
	
	public void UninstallButtonMsg(GameObject owner, GameObject target, string functionName)
	{
		UninstallButtonEvent(owner, target, functionName);
	}		
	
	public void UninstallButtonMsg(GameObject owner, GameObject target, string functionName, UIButtonMessage.Trigger trigger)
	{
		UIButtonMessage[] messages = owner.GetComponents<UIButtonMessage>();
		
		foreach(UIButtonMessage message in messages)
		{
			if(message.gameObject == owner && message.target == target && message.trigger == trigger && message.functionName.Equals(functionName))
			{
				MonoBehaviour.DestroyImmediate(message);
			}
		}
	}		
	
	public void InstallInputMsg(GameObject owner, GameObject target, string functionName)
	{
		InstallInputMsg(owner, target, functionName, PopupCommonInputMessage.Trigger.OnInput);
	}
	
	public void InstallInputMsg(GameObject owner, GameObject target, string functionName, PopupCommonInputMessage.Trigger trigger)
	{
		PopupCommonInputMessage[] messages = owner.GetComponents<PopupCommonInputMessage>();
		
		foreach(PopupCommonInputMessage message in messages)
		{
			if(message.gameObject == owner && message.m_Target == target && message.m_Trigger == trigger && message.m_FunctionName.Equals(functionName))
			{
				DebugLogWarning("GL.Inst.InstallInputMsg(" + functionName + "): Input message is already installed on " + owner.name);
							
				return;
			}
		}

		PopupCommonInputMessage newMessage = owner.AddComponent<PopupCommonInputMessage>();

		newMessage.m_Target       = target;
		newMessage.m_Trigger      = trigger;
		newMessage.m_FunctionName = functionName;
	}
	#endregion
	

	#region Event Delegate.
	public List<EventDelegate> GetEventDelegateList(MonoBehaviour target, string methodName)
	{
		return GetEventDelegateList(target, new string[]{methodName});
	}
	
	public List<EventDelegate> GetEventDelegateList(MonoBehaviour target, string[] methodNames)
	{
		List<EventDelegate> eventDelegateList = new List<EventDelegate>();
		
		foreach(string methodName in methodNames)
		{
			eventDelegateList.Add(GetEventDelegate(target, methodName)); 
		}
		
		return eventDelegateList; 
	}	
	
	public EventDelegate GetEventDelegate(MonoBehaviour target, string methodName)
	{
		EventDelegate eventDelegate = new EventDelegate();
	
		eventDelegate.Set (target, methodName);
		
		return eventDelegate;
	}	
	#endregion

	#region NGUI List Utility
	public void CompleteAction(GLEnum.CompleteType completeType, string name)
	{
		switch(completeType)
		{
			case GLEnum.CompleteType.Building 			: ShowInstantMessage(GLEnum.MessageStringType.BuildingComplete, name);
				break;
				
			case GLEnum.CompleteType.Research 			: ShowInstantMessage(GLEnum.MessageStringType.ResearchComplete, name);
				break;
				
			case GLEnum.CompleteType.ArmUnitDrill 		: ShowInstantMessage(GLEnum.MessageStringType.ArmUnitDrillComplete,  name);	
				break;				
		}
	}

	/// <summary>
	/// NGUI 리스트 아이템 정렬한 상태에서 아이템 삭제 시 남은 아이템정렬하는 기능
	/// </summary>
	public void DestroyListItemObject(GameObject listItemObj)
	{
		BoxCollider boxCollider = null;
		
		foreach(Transform child in listItemObj.transform)
		{
			boxCollider = child.GetComponent<BoxCollider>();
			
			if(boxCollider != null)
			{
				break;
			}
		}
		
		if(boxCollider == null)
		{
			GL.Inst.DebugLogWarning("GL.Inst.DestroyListItemObject(): There is no box collider.");
			
			return;
		}
		
		float listItemHeight = boxCollider.transform.localScale.y * boxCollider.size.y;
		
		float originPosY     = listItemObj.transform.localPosition.y;
		
		Vector3 newPosition  = Vector3.zero;
		
		foreach (Transform tObj in listItemObj.transform.parent)
		{
			if(tObj.localPosition.y < originPosY)
			{
				newPosition = tObj.localPosition;
				newPosition.y += listItemHeight;
				
				tObj.localPosition = newPosition;
			}			
		}
		
		GameObject.Destroy(listItemObj);
	}	
	#endregion
	
	#region PopupUtility
	public void ShowLoadingPopup()
	{
		ShowLoadingPopup(string.Empty);
	}
	
	public void ShowLoadingPopup(GLEnum.MessageStringType message)
	{
		ShowLoadingPopup(m_LocalStringMgr.GetMessageString(message));
	}
	
	public void ShowLoadingPopup(string message)
	{
		if(m_LoadingPopup == null)
		{
			m_LoadingPopup = m_PopupMgr.ShowPopup<LoadingPopup>(); 
		}
		
		m_LoadingPopup.Message = message;
	}
	
	public void HideLoadingPopup()
	{
		if(m_LoadingPopup != null)
		{
			m_LoadingPopup.ClosePopup();
			m_LoadingPopup = null; 
		}
		
		if(m_QLoadingPopup != null)
		{
			m_QLoadingPopup.ClosePopup();
			m_QLoadingPopup = null; 
		}
	}

	public void ShowQLoadingPopup() 
	{
        ShowQLoadingPopup(0);
	}

    public void ShowQLoadingPopup(float delay)
    {
        if(m_QLoadingPopup == null)
        {
			m_QLoadingPopup = m_PopupMgr.ShowPopup<QLoadingPopup>();
			m_QLoadingPopup.DelayTime = delay;
        }
    }
	
	public void HideQLoadingPopup()
	{
		if(m_LoadingPopup != null)
		{
			m_LoadingPopup.ClosePopup();
			m_LoadingPopup = null; 
		}
		
		if(m_QLoadingPopup != null)
		{
			m_QLoadingPopup.ClosePopup();
			m_QLoadingPopup = null; 
		}
	}
	
	public void ShowOverOneMonthConfirmPopup(string subTitle, Action<bool> callBack)
	{
		string message = string.Format(m_LocalStringMgr.GetMessageString(GLEnum.MessageStringType.OverOneMonthWarningMesaage), subTitle);
		
		ShowConfirmPopup(m_LocalStringMgr.GetMessageString(GLEnum.MessageStringType.OverOneMonthWarningTitle), message, callBack);
	}
	
	public void ShowConfirmPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message, Action<bool> callBack)
	{
		ShowConfirmPopup(m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(message), callBack);
	}
	
	public void ShowConfirmPopup(GLEnum.MessageStringType title, string message, Action<bool> callBack)
	{
		ShowConfirmPopup(m_LocalStringMgr.GetMessageString(title), message, callBack);
	}
	
	public void ShowConfirmPopup(string title, string message, Action<bool> callBack)
	{
		ShowAlertPopup(AlertPopup.AlertType.Confirm, title, message, callBack);
	}
	
	public void ShowAlertPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message)
	{
		ShowAlertPopup(m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(message), null);
	}
	
	public void ShowAlertPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message, Action<bool> callBack)
	{
		ShowAlertPopup(m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(message), callBack);
	}	
	
	public void ShowAlertPopup(GLEnum.MessageStringType title, string message)
	{
		ShowAlertPopup(m_LocalStringMgr.GetMessageString(title), message, null);
	}

	public void ShowAlertPopup(GLEnum.MessageStringType title, string message, Action<bool> callBack)
	{
		ShowAlertPopup(m_LocalStringMgr.GetMessageString(title), message, callBack);
	}
	
	public void ShowAlertPopup(string title, string message)
	{
		ShowAlertPopup(title, message, null);
	}	
	
	public void ShowAlertPopup(string title, string message, Action<bool> callBack)
	{
		ShowAlertPopup(AlertPopup.AlertType.Alert, title, message, callBack);
	}	
	
	public void ShowAlertPopup(AlertPopup.AlertType type, string title, string message, Action<bool> callBack)
	{
		AlertPopup popup = m_PopupMgr.ShowPopup<AlertPopup>();
		popup.PopupType        = type;
		popup.Title            = title;
		popup.Message          = message;
		popup.AlertPopupCallBack = callBack;

	}	
	
	public void ShowAlertWithHeroPopup(string title, string message, HeroUnitData heroData, Action<bool> callBack)
	{
		AlertPopup popup = m_PopupMgr.ShowPopup<AlertPopup>();
		popup.PopupType        = AlertPopup.AlertType.AlertWithHero;
		popup.Title            = title;
		popup.Message          = message;
		popup.HeroUnitData     = heroData;
		popup.AlertPopupCallBack = callBack;
		
	}
	
	public void ShowConfirmWithHeroPopup(string title, string message, HeroUnitData heroData, Action<bool> callBack)
	{
		AlertPopup popup = m_PopupMgr.ShowPopup<AlertPopup>();
		popup.PopupType        = AlertPopup.AlertType.ConfirmWithHero;
		popup.Title            = title;
		popup.Message          = message;
		popup.HeroUnitData     = heroData;
		popup.AlertPopupCallBack = callBack;
		
	}	
	
	public void ShowResourceReqConfirmPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType subTitle, SpriteMessageData spriteMessageData,  Action<bool> callBack)
	{
		ShowResourceReqConfirmPopup(AlertPopup.AlertType.ConfirmResourceReq, m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(subTitle), null, null, null, spriteMessageData, callBack);
	}	
	
	public void ShowResourceReqConfirmPopup(GLEnum.MessageStringType title, string subTitleString, SpriteMessageData spriteMessageData,  Action<bool> callBack)
	{
		ShowResourceReqConfirmPopup(AlertPopup.AlertType.ConfirmResourceReq, m_LocalStringMgr.GetMessageString(title), subTitleString, null, null, null, spriteMessageData, callBack);
	}	
	
	public void ShowResourceReqConfirmPopup(AlertPopup.AlertType type, string title, string subTitle, string detailMsg, string okBtnMsg, string cancelBtnMsg, SpriteMessageData spriteMessageData, Action<bool> callBack)
	{
		AlertPopup popup = m_PopupMgr.ShowPopup<AlertPopup>();
		popup.PopupType        = type;
		popup.Title            = title;
		popup.Message          = subTitle;
		popup.DetailMsgText    = detailMsg;
		popup.OkBtnText        = okBtnMsg;
		popup.CancelBtnText    = cancelBtnMsg;
		popup.SpriteMsgData    = spriteMessageData;
		popup.AlertPopupCallBack = callBack;
	}
	
	public void ShowDetailConfirmPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType subTitle, string detailMsg, GLEnum.ButtonStringType okBtnMsg, GLEnum.ButtonStringType cancelBtnMsg, Action<bool> callBack)
	{
		ShowDetailAlertPopup(AlertPopup.AlertType.ConfirmExact, m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(subTitle), detailMsg, 
			m_LocalStringMgr.GetButtonString(okBtnMsg), m_LocalStringMgr.GetButtonString(cancelBtnMsg), null, callBack);
	}
	
	public void ShowDetailConfirmPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType subTitle, GLEnum.MessageStringType detailMsg, GLEnum.ButtonStringType okBtnMsg, GLEnum.ButtonStringType cancelBtnMsg, Action<bool> callBack)
	{
		ShowDetailAlertPopup(AlertPopup.AlertType.ConfirmExact, m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(subTitle), m_LocalStringMgr.GetMessageString(detailMsg),
			m_LocalStringMgr.GetButtonString(okBtnMsg), m_LocalStringMgr.GetButtonString(cancelBtnMsg), null, callBack);
	}
	
	public void ShowDetailConfirmPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType subTitle, SpriteMessageData[] spriteMessageDataList,  Action<bool> callBack)
	{
		ShowDetailAlertPopup(AlertPopup.AlertType.ConfirmExact, m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(subTitle), null, null, null, spriteMessageDataList, callBack);
	}
		
	public void ShowDetailConfirmPopup(string title, string subTitle, string detailMsg, string okBtnMsg, string cancelBtnMsg,  Action<bool> callBack)
	{
		ShowDetailAlertPopup(AlertPopup.AlertType.ConfirmExact, title, subTitle, detailMsg, okBtnMsg, cancelBtnMsg, null, callBack);
	}	
	
	public void ShowDetailConfirmPopup(string title, string subTitle, SpriteMessageData[] spriteMessageDataList,  Action<bool> callBack)
	{
		ShowDetailAlertPopup(AlertPopup.AlertType.ConfirmExact, title, subTitle, string.Empty, null, null, spriteMessageDataList, callBack);
	}
	
	public void ShowDetailAlertPopup(string title, string subTitle, string detailMsg, string okBtnMsg, string cancelBtnMsg)
	{
		ShowDetailAlertPopup(AlertPopup.AlertType.AlertExact, title, subTitle, detailMsg, okBtnMsg, cancelBtnMsg, null, null);
	}
	
	public void ShowDetailAlertPopup(AlertPopup.AlertType type, string title, string subTitle, string detailMsg, string okBtnMsg, string cancelBtnMsg, SpriteMessageData[] spriteMessageDataList,  Action<bool> callBack)
	{
		AlertPopup popup = m_PopupMgr.ShowPopup<AlertPopup>();
		popup.PopupType        = type;
		popup.Title            = title;
		popup.Message          = subTitle;
		popup.DetailMsgText    = detailMsg;
		popup.OkBtnText        = okBtnMsg;
		popup.CancelBtnText    = cancelBtnMsg;
		popup.SpriteMsgDataList = spriteMessageDataList;
		popup.AlertPopupCallBack = callBack;
	}

	public void ShowTipConfirmPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType tip, SpriteMessageData[] spriteMessageDataList,  Action<bool> callBack)
	{
		ShowTipAlertPopup(AlertPopup.AlertType.ConfirmTip, m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(tip), null, null, null, spriteMessageDataList, callBack);
	}

	public void ShowTipAlertPopup(AlertPopup.AlertType type,  string title, string tip, string detailMsg, string okBtnMsg, string cancelBtnMsg, SpriteMessageData[] spriteMessageDataList,  Action<bool> callBack)
	{
		AlertPopup popup = m_PopupMgr.ShowPopup<AlertPopup>();
		popup.PopupType         = type;
		popup.Title             = title;
		popup.Message           = tip;
		popup.DetailMsgText     = detailMsg;
		popup.OkBtnText         = okBtnMsg;
		popup.CancelBtnText     = cancelBtnMsg;
		popup.SpriteMsgDataList = spriteMessageDataList;
		popup.AlertPopupCallBack = callBack;
	}
	
	public void ShowLackDiamondConfirmPopup()
	{
		ShowConfirmPopup(GLEnum.MessageStringType.LackDiamondConfirmTitle, GLEnum.MessageStringType.LackDiamondConfirmMessage,
			(bool ok) =>
			{
				if(ok)
				{
					ShopItemListPopup popup = m_PopupMgr.ShowPopup<ShopItemListPopup>();
					popup.ActiveTab = GLEnum.ShopItemTabType.Cash;
				}
			});
	}	

	public void ShowLackResourceConfirmPopup()
	{
		ShowConfirmPopup(GLEnum.MessageStringType.LackResourcesConfirmTitle, GLEnum.MessageStringType.LackResourcesConfirmMessage,
			(bool ok) =>
			{
				if(ok)
				{
					// 씬 내려가면 노씬 베이스 행위 처리시 문제가 됨.
					TerritoryScene territoryScene = m_SceneMgr.CurrScene as TerritoryScene;

					if (territoryScene != null)
					{
						territoryScene.ShowMarketInfoPopup();
					}
				}
			});
	}
	
	public void ShowExceedLineCountConfirmPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message)
	{
		ShowConfirmPopup(title, message,
			(bool ok) =>
			{
				if(ok)
				{
					ShopItemListPopup popup = m_PopupMgr.ShowPopup<ShopItemListPopup>();
					popup.ActiveTab = GLEnum.ShopItemTabType.Buff;
				}
			});		
	}	
	
	public void ShowImmediateTaskConfirmPopup(long remainingSeconds, Action<bool> callBack)
	{
		ShowImmediateTaskConfirmPopup(GLEnum.MessageStringType.ImmediateTaskConfirmTitle, GLEnum.MessageStringType.ImmediateTastConfirmMessage, remainingSeconds, callBack);
	}
	
	public void ShowImmediateTaskConfirmPopup(GLEnum.MessageStringType confirmTitle, GLEnum.MessageStringType confirmMessage, long remainingSeconds, Action<bool> callBack)
	{
		string title   = m_LocalStringMgr.GetMessageString(confirmTitle);
		string message = m_LocalStringMgr.GetMessageString(confirmMessage);
		
		message = string.Format(message, DM.Inst.UserInfoData.GetRequiredDiaCount(remainingSeconds));
		
		ShowConfirmPopup(title, message, callBack);
	}
	
	public void ShowImmediateTaskConfirmPopup(long remainingSeconds, long discountDia,  Action<bool> callBack)
	{
		ShowImmediateTaskConfirmPopup(GLEnum.MessageStringType.ImmediateTaskConfirmTitle, GLEnum.MessageStringType.ImmediateTastConfirmMessage, remainingSeconds, discountDia, callBack);
	}
	
	public void ShowImmediateTaskConfirmPopup(GLEnum.MessageStringType confirmTitle, GLEnum.MessageStringType confirmMessage, long remainingSeconds, long discountDia,  Action<bool> callBack)
	{
		string title   = m_LocalStringMgr.GetMessageString(confirmTitle);
		string message = m_LocalStringMgr.GetMessageString(confirmMessage);
		
		message = string.Format(message, DM.Inst.UserInfoData.GetRequiredDiaCount(remainingSeconds) - discountDia);
		
		ShowConfirmPopup(title, message, callBack);
	}
	
	public void ShowTechLackAlertPopup(GLEnum.MessageStringType alertTitle, GLEnum.MessageStringType alertMessage, GLEnum.BuffEffectType effectType, Action<bool> callBack)
	{
		List<TechnologyData> techList = DM.Inst.GetTechList(effectType);
		
		string techNames = string.Empty;
		
		foreach(TechnologyData data in techList)
		{
			techNames += string.IsNullOrEmpty(techNames) ? string.Empty : ",";
			techNames += data.Name;
		}

		string title   = m_LocalStringMgr.GetMessageString(alertTitle);
		string message = m_LocalStringMgr.GetMessageString(alertMessage);
		
		message = string.Format(message, techNames);
		
		ShowAlertPopup(title, message, callBack);
	}
	
	public void ShowNoResCodeAlertPopup()
	{
		ShowAlertPopup(GLEnum.MessageStringType.CantFoundResCodeTitle, GLEnum.MessageStringType.CantFoundResCodeMessage);
	}
	public void ShowNoResCodeAlertPopup(Action<bool> callBack)
	{
		ShowAlertPopup(GLEnum.MessageStringType.CantFoundResCodeTitle, GLEnum.MessageStringType.CantFoundResCodeMessage, callBack);
	}	
	
	public void ShowUnderConstPopup(string keyword)
	{
		ShowAlertPopup("개발 중", string.Format("[{0}] 기능 개발 중입니다.", keyword), null);
	}	
	
	public void ShowBannerPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message, string bannerImageName)
	{
		ShowBannerPopup(m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(message), bannerImageName, null);
	}	

	public void ShowBannerPopup(string title, string message, string bannerImageName,  Action<bool> callBack)
	{
		AlertPopup popup = m_PopupMgr.ShowPopup<AlertPopup>();
		popup.PopupType        = AlertPopup.AlertType.Banner;
		popup.Title            = title;
		popup.Message          = message;
		popup.BannerImageName  = bannerImageName;
		popup.AlertPopupCallBack = callBack;
	}	
	
	public void ShowInstantMessage(GLEnum.MessageStringType message)
	{
		ShowInstantMessage(message, 0);
	}
	
	public void ShowInstantMessage(GLEnum.MessageStringType message, float duration)
	{
		ShowInstantMessage(m_LocalStringMgr.GetMessageString(message), duration, 0f);
	}	
	
	public void ShowInstantMessage(GLEnum.MessageStringType message, float duration, float delay)
	{
		ShowInstantMessage(m_LocalStringMgr.GetMessageString(message), duration, delay);
	}	
	
	public void ShowInstantMessage(string message)
	{
		ShowInstantMessage(message, 0);
	}
	public void ShowInstantMessage(string message, float duration)
	{
		ShowInstantMessage(message, duration, 0f);
	}
	public void ShowInstantMessage(string message, float duration, float delay)
	{
		m_EffectMgr.ShowEffect(null, GLEnum.EffectType.InstantMessageEffect, new object[]{message, duration}, delay);
	}

    public void ShowNIAPCommonErrorMessage(int code, string message)
    {
        HideLoadingPopup();
        ShowInstantMessage(message, 3f);
    }

    public void ShowInstantMessage(GLEnum.MessageStringType message, string strData)
    {
        ShowInstantMessage(string.Format(m_LocalStringMgr.GetMessageString(message), strData) ,0);
    }

	public void ShowFreeCardConsumeEffect(Vector3 fromPos)
	{
		CommonRewardBase commonRewardData = new CommonRewardBase();
		
		commonRewardData.RewardType  = GLEnum.QuestRewardType.TempleFreeUpdate;
		commonRewardData.RewardCount = -1;
		
		Vector3 toPos    = new Vector3(fromPos.x, (fromPos.y + 70), fromPos.z);
		Vector3 scale    = new Vector3(0.8f, 0.8f, 0.8f);
		
		object[] param   = {commonRewardData, fromPos, toPos, scale, scale, 0.5f};
		
		m_EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonRewardEffect, param);
	}
	
	public void ShowDiaConsumeEffect(Vector3 fromPos, int diaCount)
	{
		ShowDiaConsumeEffect(fromPos, diaCount, 0.5f);
	}
	
	public void ShowDiaConsumeEffect(Vector3 fromPos, int diaCount, float duration)
	{
		CommonRewardBase commonRewardData = new CommonRewardBase();
		
		commonRewardData.RewardType  = GLEnum.QuestRewardType.Diamond;
		commonRewardData.RewardCount = -diaCount;
		
		Vector3 toPos    = new Vector3(fromPos.x, (fromPos.y + 70), fromPos.z);
		Vector3 scale    = new Vector3(0.6f, 0.6f, 0.6f);
		
		object[] param   = {commonRewardData, fromPos, toPos, scale, scale, duration};
		
		m_EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonRewardEffect, param);
	}
	
	public void ShowRewardEffect(Vector3 fromPos, GLEnum.QuestRewardType rewardType, long rewardCount)
	{
		ShowRewardEffect(fromPos, rewardType, rewardCount, 0.7f, 1f);
	}	
	
	public void ShowRewardEffect(Vector3 fromPos, GLEnum.QuestRewardType rewardType, long rewardCount, float duration, float scaleValue)
	{
		CommonRewardBase commonRewardData = new CommonRewardBase();
			
		commonRewardData.RewardType  = rewardType;
		commonRewardData.RewardCount = rewardCount;

		Vector3 toPos    = new Vector3(fromPos.x, (fromPos.y + 100), fromPos.z);
		Vector3 scale    = new Vector3(scaleValue, scaleValue, scaleValue);
		
		object[] param   = {commonRewardData, fromPos, toPos, scale, scale, duration};
		
		m_EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonRewardEffect, param);
	}

    public void PlayKingdomActionSound(GLEnum.KingdomActionType actionType, GLEnum.UnitSexType sexType)
    {
        switch (actionType)
        {
            case GLEnum.KingdomActionType.Attack:
                {
                    m_SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Action_Attack);
                }
                break;

            case GLEnum.KingdomActionType.Exploration:
                {
                    m_SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Action_Exploration);
                }
                break;
            default:
                {
                    m_SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Action_Normal);
                }
                break;
        }
    }

    public void ShowCrackLog()
    {
        if (!DM.Inst.UserInfoData.IsBeginnerKingdom && DM.Inst.ConfigData.IsNewCrackLog(DM.Inst.UserInfoData.KingdomCrackStartTime))
        {
            m_HttpNetworkMgr.TerritoryCrackList(TerritoryCrackListCallBack);
        }
    }

    private void TerritoryCrackListCallBack(CommonCBData cbData)
    {
        if (cbData.ResCode == 0)
        {
            TerritoryCrackListCBData listCb = cbData as TerritoryCrackListCBData;

            if (listCb.TerritoryCrackDataList.Count > 0)
            {
                CrackLogPopup cg = m_PopupMgr.EnqueuePopup<CrackLogPopup>();
                cg.m_TerritoryCrackDataList = listCb.TerritoryCrackDataList;
            }
        }
    }

	public void OpenCustomURL(string urlString)
	{
		if(string.IsNullOrEmpty(urlString))
            return;
		
		Uri orpheusUrl;
		
		bool isOpenURL = 
			Uri.TryCreate( urlString, UriKind.Absolute, out orpheusUrl ) 
				&& (orpheusUrl.Scheme == Uri.UriSchemeHttp || orpheusUrl.Scheme == Uri.UriSchemeHttps);
		
		if(isOpenURL)
		{
			GoURL(urlString);
		}
		else if(orpheusUrl != null && orpheusUrl.Scheme == "orpheusglobal")
		{
			string query   = orpheusUrl.Query;
			
			Dictionary<string, string> dataDic = new Dictionary<string, string>();
			
			if(!string.IsNullOrEmpty(query) && query[0] == '?')
			{
				// ?key1=val1&key2=val2&key3=val3         
				string[] keyValues = query.Substring(1,query.Length-1).Split('&');
				
				foreach(string keyVal in keyValues)
				{
					if(keyVal.IndexOf('=') != -1)
					{
						string[] keyVal2 = keyVal.Split('=');
						
						dataDic.Add(keyVal2[0], keyVal2[1]);
					}
				}
			}

			switch(orpheusUrl.Host)
			{
				case "popup" :
				{
					string popupName = null;
					string popupData = null;
					
					
					dataDic.TryGetValue("name", out popupName);
					
					if(string.IsNullOrEmpty(popupName))
						return;
					
					switch(popupName)
					{
						case "Shop" :
						{
							dataDic.TryGetValue("tab", out popupData);
							GLEnum.ShopItemTabType shopTabType  = GLEnum.ShopItemTabType.Cash;

							if (!string.IsNullOrEmpty(popupData))
							{
								shopTabType = (GLEnum.ShopItemTabType)Enum.Parse(typeof(GLEnum.ShopItemTabType), popupData, true);	
							}
								
							ShopItemListPopup popup = m_PopupMgr.ShowPopup<ShopItemListPopup>();
							popup.ActiveTab = shopTabType;

							int shopItemID = -1;
							dataDic.TryGetValue("id", out popupData);
							if (!string.IsNullOrEmpty(popupData))
							{
								int.TryParse(popupData, out shopItemID);
							}
							popup.m_SearchShopItemID = shopItemID;

						}
						break;
						case "LoginReward" :
						{
							DM.Inst.UserInfoData.CheckDailyAttendance();
						}
						break;
					}
					break;
				}
			}

		}
	}
	#endregion
	
	#region Default CallBack Utility
	
	public void RequestSetCurrentTerritory(long territoryID)
	{
		ShowLoadingPopup();
		m_HttpNetworkMgr.SetCurrentTerritory(territoryID, DefaultSetCurrentTerritoryCallBack);
	}

	public void RequestTerritoryInfo()
	{
		ShowLoadingPopup();
		m_HttpNetworkMgr.TerritoryInfo(DefaultTerritoryInfoCallBack);
	}
	
	public void DefaultSetCurrentTerritoryCallBack(CommonCBData cbData)
	{
		if(CheckNTCommonCBData(cbData))
		{
			m_HttpNetworkMgr.TerritoryInfo(DefaultTerritoryInfoCallBack);
		}
	}
	
	public void DefaultTerritoryInfoCallBack(CommonCBData cbData)
	{
		if(CheckNTCommonCBData(cbData))
		{
			HideLoadingPopup();
			m_SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.TerritoryScene);
		}
	}
	
	public void RequestTerritoryKingdomMap(KingdomData.LandData targetLandData)
	{
		if(targetLandData == null) return;
		
		m_TargetLandData = targetLandData;

		ShowLoadingPopup();
		
		if(targetLandData.IsCurrentTerritory)
		{
			m_HttpNetworkMgr.TerritoryInfo(DefaultTerritoryInfoOnKingdomCallBack);
		}
		else
		{
			m_HttpNetworkMgr.SetCurrentTerritory(targetLandData.TerritoryID, DefaultSetCurrentTerritoryOnKingdomMapCallBack);
		}
	}
	
	public void DefaultSetCurrentTerritoryOnKingdomMapCallBack(CommonCBData cbData)
	{
		if(CheckNTCommonCBData(cbData))
		{
			m_HttpNetworkMgr.TerritoryInfo(DefaultTerritoryInfoOnKingdomCallBack);
		}	
		else
		{
			HideLoadingPopup();
		}
	}
	
	public void DefaultTerritoryInfoOnKingdomCallBack(CommonCBData cbData)
	{
		if(CheckNTCommonCBData(cbData))
		{
			m_HttpNetworkMgr.KingdomAddrInfo(m_TargetLandData.Kingdom.WorldAddress, m_TargetLandData.Kingdom.KingdomAddress, KingdomAddrInfoCallBack);
		}
		else
		{
			HideLoadingPopup();
		}
	}

	public void RequestTargetKingdomMap(KingdomData.LandData targetLandData)
	{
		m_TargetLandData = targetLandData;
		
		ShowLoadingPopup();
		
		m_HttpNetworkMgr.KingdomAddrInfo(m_TargetLandData.Kingdom.WorldAddress, m_TargetLandData.Kingdom.KingdomAddress, KingdomAddrInfoCallBack);
	}
	
	void KingdomAddrInfoCallBack(CommonCBData cbData)
	{
		if(CheckNTCommonCBData(cbData))
		{
			HideLoadingPopup();

			KingdomAddrInfoCBData addrInfoCB = cbData as KingdomAddrInfoCBData;

			switch (addrInfoCB.AddrResCode)
			{
				case 0:
				{
					DM.Inst.UserInfoData.KingdomLandTargeted = true;
					DM.Inst.UserInfoData.KingdomLandTarget   = m_TargetLandData.LandIndex;
					
					m_SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.KingdomScene);
					break;
				}
				case 1:
				{
					ShowAlertPopup(GLEnum.MessageStringType.InvalidAddrTitle, GLEnum.MessageStringType.InvalidAddrMessage);	
					break;
				}
				case 2:
				{
					ShowAlertPopup(GLEnum.MessageStringType.InvalidAddrBeginnerTitle, GLEnum.MessageStringType.InvalidAddrBeginnerMessage);
					break;
				}
				default:
				{
					ShowNoResCodeAlertPopup();
					break;
				}
			}
		}
		else
		{
			HideLoadingPopup();
		}
	}	

	public bool CheckNTCommonCBData(CommonCBData cbData)
	{
		if(cbData.ResCode == 0) 
		{
			return true;
		}
		else
		{
			ShowNTErrorAlertPopup(cbData);
			return false;
		}
	}	

	public bool CheckNTCommonCBData(CommonCBData cbData, Action<bool> failCallBack)
	{
		if(cbData.ResCode == 0) 
		{
			return true;
		}
		else
		{
			ShowNTErrorAlertPopup(cbData, failCallBack);
			return false;
		}
	}
	
	public bool CheckNTCommonCBData(CommonCBData cbData, Dictionary<int, Action<bool>> callBackDict)
	{
		if(cbData.ResCode == 0)
		{
			return true;
		}
		else
		{
			ShowNTErrorAlertPopup(cbData, callBackDict);
			return false;
		}
	}
	
	public void ShowNTErrorAlertPopup(CommonCBData cbData)
	{
		ShowNTErrorAlertPopup(cbData, new Dictionary<int, Action<bool>>());
	}
	
	public void ShowNTErrorAlertPopup(CommonCBData cbData, Action<bool> failCallBack)
	{	
		Dictionary<int, Action<bool>> callBackDict = new Dictionary<int, Action<bool>>();
		
		callBackDict.Add((int)ResError.NOT_DEFINED, failCallBack);
		
		ShowNTErrorAlertPopup(cbData, callBackDict);
	}

	public void ShowNTErrorAlertPopup(CommonCBData cbData, Dictionary<int, Action<bool>> callBackDict)
	{
		Action<bool> callBack = null;
		
		
		if(callBackDict.TryGetValue(cbData.ResCode, out callBack) == false)
		{
			switch((ResError)cbData.ResCode)
			{
				
				case ResError.SESSION_CLOSED :
				{
					callBack = DefaultSessionTimeoutCallBack;
					break;
				}
				
				case ResError.INVALID_CLIENT_VERSION :
				{
					m_MarketURL = cbData.MarketURL;
					callBack = DefaultCLVersionErrorCallBack;
					break;
				}
				
				case ResError.INVALID_COMMON_TABLE_VERSION :
				{
					callBack = DefaultCTVersionErrorCallBack;
					break;
				}
				
				case ResError.BANNED_USER :
				{
					callBack = DefaultBannedUserErrorCallBack;
					break;
				}
				
				case ResError.XP_CRACK_DESTROYED :
				{
					switch(cbData.State)
					{
						case GLEnum.CommonState.Earthquake :	// Kingdom Ban
						{
							// 씬 내려가면 노씬 베이스 행위 처리시 문제가 됨.
							if(m_SceneMgr.CurrSceneType != GLEnum.SceneType.LoginScene)
							{
								m_SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.LoginScene);
							}
							else 
							{
								CrackInfoPopup popup = m_PopupMgr.ShowPopup<CrackInfoPopup>();
								popup.m_CommonCBData = cbData;
							}
							
							return;
						}
					}
					break;
				}
				
				case ResError.NOT_DEFINED :
				{
					callBack = DefaultNTFailErrorCallBack;
					break;
				}

				case ResError.INVALID_OS_VERSION:
				{
					ShowConfirmPopup(GLEnum.MessageStringType.NTMSG_ErrorTitle, GLEnum.MessageStringType.NTMSG_ErrorClientVersionConfirm,
						(bool isOK)=>
						{
							if(isOK)
							{
								DefaultCLVersionErrorCallBack(isOK);
							}
							else
							{
								HideLoadingPopup();
							}
						});
					
					return;
				}
				
				default :
				{
					callBack = DefaultNTFailErrorCallBack;
					break;
				}
			}
		}
		
		ShowAlertPopup(GLEnum.MessageStringType.NTMSG_ErrorTitle, cbData.ResMessage, callBack);
	}	
	#endregion

	#region [Member Function : Callback]
	public void DefaultSessionTimeoutCallBack(bool ok)
	{
		// 씬 내려가면 노씬 베이스 행위 처리시 문제가 됨.
		m_SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.LogoScene);
	}	

	public void DefaultCLVersionErrorCallBack(bool ok)
	{
		HideLoadingPopup();
		
		if (!string.IsNullOrEmpty (m_MarketURL)) 
		{
			if(ClientMarket == GLEnum.MarketType.GooglePlay)
			{
				GoURL("market://details?id=com.nikeagames.OrpheusStoryGlobal");
			}
			else
			{
				// IOS
				GoURL(m_MarketURL);
			}
			
		}
		
		GL.Inst.ApplicationExit();
	}	

	public void DefaultCTVersionErrorCallBack(bool ok)
	{
		m_SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.LogoScene);
	}	

	public void DefaultBannedUserErrorCallBack(bool ok)
	{
		HideLoadingPopup();

		GL.Inst.ApplicationExit();
	}	

	public void DefaultNTFailErrorCallBack(bool ok)
	{
		HideLoadingPopup();
	}
	#endregion

	#region Asset Utility
	public void DestroyChildren(Transform parent)
	{
		foreach(Transform child in parent)
		{
			if(child.gameObject.activeSelf)
			{
				UnityEngine.Object.Destroy(child.gameObject);
			}
		}
	}

	// 어플을 종료시킨다.
	public void ApplicationExit()
	{
		Application.Quit();
	}	
	
	public GameObject LoadCommonBuildingStateUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBuildingStateUI");
	}
	
	public GameObject LoadCommonBuildingInfoUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBuildingInfoUI");
	}	
	
	public GameObject LoadCommonBuildingProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBuildingProfileUI");
	}
	
	public GameObject LoadCommonArmUnitProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonArmUnitProfileUI");
	}
	
	public GameObject LoadCommonHeroProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonHeroProfileUI");
	}
	
	public GameObject LoadCommonHeroWithUnitUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonHeroWithUnitUI");
	}
	
	public GameObject LoadCommonHeroCollectionUI(GameObject parent)
	{	
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonHeroCollectionUI");
	}

	public GameObject LoadCommonMiniHeroProfileUI(GameObject parent)
	{		
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonMiniHeroProfileUI");
	}
	
	public GameObject LoadCommonTechProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonTechProfileUI");
	}
	
	public GameObject LoadCommonLandProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonLandProfileUI");
	}	

	public GameObject LoadCommonLandWithLoadProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonLandWithLordProfileUI");
	}

	public GameObject LoadCommonQuestProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonQuestProfileUI");
	}		

	public GameObject LoadCommonShopItemProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonShopItemProfileUI");
	}

	public GameObject LoadCommonBoardProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBoardProfileUI");
	}
	
	public GameObject LoadCommonIconTextUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonIconTextUI");
	}	

	public GameObject LoadCommonDiplomacyUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonDiplomacyUI");
	}	
	
	public GameObject LoadCommonTransparentUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonTransparentUI");
	}	

// Shop item old style 도 사용 중
	
	public GameObject LoadShopItemUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/ItemUI/ShopItemUI");
	}

	public GameObject LoadCommonGuildMarkUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonGuildMarkUI");
	}
	
	public GameObject LoadCommonGuildInfoUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonGuildInfoUI");
	}
	
	public GameObject LoadCommonGuildBuildingProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonGuildBuildingProfileUI");
	}

	public GameObject LoadCommonEventProfileUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonEventItemProfileUI");
	}

	public GameObject LoadCommonItemSlotUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonItemSlotUI");
	}

	public GameObject LoadCommonItemUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonItemUI");
	}

	public GameObject LoadCommonRewardItemUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonRewardItemUI");
	}
	
	public GameObject LoadCommonSkillSlotUI(GameObject parent)
	{
		return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonSkillSlotUI");
	}	
	
	public GameObject LoadCommonGameObject(GameObject parent, string path)
	{
		GameObject go = MonoBehaviour.Instantiate(Resources.Load(path)) as GameObject;
		
		go.transform.parent        = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale    = Vector3.one;
		
		return go;
	}
	
	public string LoadResourceTextAsset(string path)
	{
		TextAsset textAsset = Resources.Load(path) as TextAsset;

		if(textAsset == null) return null;
		
		TextReader rd = new StreamReader(new MemoryStream(textAsset.bytes), Encoding.UTF8);
		
		string text = rd.ReadToEnd();
		
		rd.Close();
		
		return text;
	}
	
	public byte[] LoadResourceBytesAsset(string path)
	{
		TextAsset textAsset = Resources.Load(path) as TextAsset;
		
		if(textAsset == null)
		{
			return null;
		}
		
		return textAsset.bytes;
	}
	
	/// <summary> 
	/// 아틀라스 이미지 인식을 위한 숫자 리턴
	/// Atlas폴더에서 맨 끝자리 
	/// 2개의 숫자를 리턴, 
	/// 숫자 못찾으면 기본값 0 리턴 
	/// 
	/// 폴더명과 atlas명이 동일해야 함을 전제로 함.
	/// </summary> 
	public int GetAtlasNumber(UIAtlas atlas)
	{
		if (atlas != null)
		{
			string name = atlas.name;
			
			if (!string.IsNullOrEmpty(name) && name.Length > 2)
			{
				int no=0;
				string str = name.Substring(name.Length -2);
				
				int.TryParse(str, out no);
				return no;
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// 해당하는 프리팹에 아틀라스스크립트 추가.
	/// </summary>
	public UIAtlas LoadResMgrHeroProfileAtlas(string spriteName)
	{
		GameObject go = m_ResourceMgr.GetHeroProfileAtlas("Textures/Hero/Profile/", spriteName);
		
		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}
	
	public UIAtlas LoadResMgrArmUnitProfileAtlas()
	{
		GameObject go = m_ResourceMgr.GetArmUnitProfileAtlas("Textures/ArmUnit/Profile/", "ArmUnitProfileAtlas");
		
		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}

	public UIAtlas LoadResMgrTechProfileAtlas()
	{
		GameObject go = m_ResourceMgr.GetTechProfileAtlas("Textures/Technology/Profile/", "TechProfileAtlas");
		
		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}

	public UIAtlas LoadResMgrShopItemProfileAtlas()
	{
		GameObject go = m_ResourceMgr.GetShopItemProfileAtlas("Textures/ShopItem/Profile/", "ShopItemProfileAtlas");
		
		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}
	
	public UIAtlas LoadResMgrQuestNBoardProfileAtlas()
	{
		GameObject go = m_ResourceMgr.GetQuestNBoardProfileAtlas("Textures/QuestNBoard/Profile/", "QuestProfileAtlas");

		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}
	
	public UIAtlas LoadResMgrGuildBuildingProfileAtlas()
	{
		GameObject go = m_ResourceMgr.GetGuildBuildingProfileAtlas("Textures/Guild/Building/", "GuildBuildingProfileAtlas");
		
		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}
	
	public UIAtlas LoadResMgrEventProfileAtlas()
	{
		GameObject go = m_ResourceMgr.GetEventProfileAtlas("Textures/Event/Profile", "EventProfileAtlas");

		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}

	public UIAtlas LoadResMgrItemProfileAtlas()
	{
		GameObject go = m_ResourceMgr.GetItemProfileAtlas("Textures/Item/Profile/", "ItemProfileAtlas");

		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}

	public Texture LoadResMgrHeroGradeGuideTexture(int grade)
	{
		switch(grade)
		{
			case 1 : case 2 :	return Resources.Load("Textures/Hero/GradeGuide/1") as Texture;
			case 3 : case 4 :	return Resources.Load("Textures/Hero/GradeGuide/3") as Texture;
			case 5 : 			return Resources.Load("Textures/Hero/GradeGuide/5") as Texture;
			case 6 : 			return Resources.Load("Textures/Hero/GradeGuide/6") as Texture;
			case 7 : 			return Resources.Load("Textures/Hero/GradeGuide/7") as Texture;
			
			default				: return null;
		}
	}
	
	public Texture LoadMessageImageTexture(GLEnum.MessageImageType imageType)
	{
		switch(imageType)
		{
			case GLEnum.MessageImageType.Resource                       :
			case GLEnum.MessageImageType.ArmTake                        :
			case GLEnum.MessageImageType.Relaxation                     :
			case GLEnum.MessageImageType.Reputation                     :
			case GLEnum.MessageImageType.Trade                          :
			case GLEnum.MessageImageType.Convoy                         :
			case GLEnum.MessageImageType.Moving				   		    :
			case GLEnum.MessageImageType.SettlementSuccess			    :
			case GLEnum.MessageImageType.ScoutingSuccessPerfect		    :
			case GLEnum.MessageImageType.Dispatch						:
			case GLEnum.MessageImageType.AllExplore						:
			case GLEnum.MessageImageType.Hearsay						:
				return Resources.Load("Textures/Popup/MessageWinBG") as Texture;
			
			
			case GLEnum.MessageImageType.ExplorerFail				    :
			case GLEnum.MessageImageType.ArmLost						:
			case GLEnum.MessageImageType.SettlementFail					:
			case GLEnum.MessageImageType.CrackDestroyed					:
			case GLEnum.MessageImageType.ScoutingFail					:
			case GLEnum.MessageImageType.ScoutingSuccessMore			:
			case GLEnum.MessageImageType.ScoutingSuccessNormal			:
			case GLEnum.MessageImageType.ScoutingSuccessGreat			:
				return Resources.Load("Textures/Popup/MessageDrawBG") as Texture;
				
			case GLEnum.MessageImageType.BattleWin						:
				return Resources.Load("Textures/Popup/MessageNewWinBG") as Texture;
				
			case GLEnum.MessageImageType.BattleLose						:
				return Resources.Load("Textures/Popup/MessageNewLoseBG") as Texture;
				
			case GLEnum.MessageImageType.BattleDraw						:
				return Resources.Load("Textures/Popup/MessageNewDrawBG") as Texture;
				
			case GLEnum.MessageImageType.BattleGreatWin					:
				return Resources.Load("Textures/Popup/MessageGreatWinBG") as Texture;
				
			case GLEnum.MessageImageType.BattleTacticalWin				:
				return Resources.Load("Textures/Popup/MessageTacticalWinBG") as Texture;
				
			case GLEnum.MessageImageType.BattleTacticalLose				:
				return Resources.Load("Textures/Popup/MessageTacticalLoseBG") as Texture;
				
			case GLEnum.MessageImageType.BattleDisgracefulLose			:
				return Resources.Load("Textures/Popup/MessageDisgracefulLoseBG") as Texture;

			case GLEnum.MessageImageType.ShrineExploreResult			:
				return Resources.Load("Textures/Popup/MessageShrineExploreBG") as Texture;
		}
		
		return null;
	}	
	
	public Texture LoadStartBGTexture(int chapter)
	{
		switch(chapter)
		{
			case 1 : return Resources.Load("Textures/StartIntro/Intro_BG01") as Texture;
			case 2 : return Resources.Load("Textures/StartIntro/Intro_BG02") as Texture;
			case 3 : return Resources.Load("Textures/StartIntro/Intro_BG03") as Texture;
			case 4 : return Resources.Load("Textures/StartIntro/Intro_BG04") as Texture;
			case 5 : return Resources.Load("Textures/StartIntro/Intro_BG05") as Texture;
			
			default : return Resources.Load("Textures/StartIntro/Intro_BG00") as Texture;
		}
	}
	
	public Texture LoadStartDecoTexture(int value)
	{
		string path = string.Format("Textures/StartIntro/Intro_Deco{0:00}", value);
		return Resources.Load(path) as Texture;
	}
	
	public Texture LoadStartIntroTexture()
	{
		if(!GL.Inst.IsKakao)
		{
			if (GL.Inst.IsNox)
			{
				switch(DM.Inst.ConfigData.LanguageCode)
				{
					case SystemLanguage.Korean  : return Resources.Load("Textures/StartIntro/Intro_Logo_Nox_Korean") as Texture;
					default 					: return Resources.Load("Textures/StartIntro/Intro_Logo_Nox_English") as Texture;
				}
			}
			else if(GL.Inst.IsGlobal)
			{
				string path = "Textures/StartIntro/Intro_Logo_" + DM.Inst.ConfigData.LanguageCode.ToString();

				Texture introLogoTexture =  Resources.Load(path) as Texture;
				
				return (introLogoTexture == null) ? Resources.Load("Textures/StartIntro/Intro_Logo_English") as Texture : introLogoTexture;	
			}
			else 
			{
				return Resources.Load("Textures/StartIntro/Intro_Logo_Season3") as Texture;	
			}
		}
		else
		{
			return Resources.Load("Textures/StartIntro/Intro_Logo_Kakao") as Texture;	
		}
	}	
	
	public Texture LoadResMgrHeroCardTexture(string name)
	{
		return m_ResourceMgr.GetHeroCardTexture("Textures/Hero/Card/", name);
	}	

	public Texture LoadResMgrVNBGTexture(string name)
	{
		return m_ResourceMgr.GetVNBGTexture("Textures/VisualNovel/BG/", name);
	}	
	
	public Texture LoadResMgrVNEffectTexture(string name)
	{
		return m_ResourceMgr.GetVNEffectTexture("Textures/VisualNovel/Effect/", name);
	}	
	
	public Texture LoadResMgrVNCharacterTexture(string folderName, string name)
	{
		return m_ResourceMgr.GetVNCharacterTexture("Textures/VisualNovel/Character/"+folderName+"/", name);
	}	
	
	public Texture LoadResMgrVNCharacterEffectTexture(string name)
	{
		return LoadResMgrVNCharacterTexture("Effect", name);
	}	

	public Texture LoadResMgrInGameBGTexture(string name)
	{
		return m_ResourceMgr.GetInGameBGTexture("Textures/InGameBG/", name);
	}	

	public UIAtlas LoadResMgrHeroSkillIconAtlas()
	{
		GameObject go = m_ResourceMgr.GetHeroSkillIconAtlas("Textures/Hero/SkillIcon/", "HeroSkillIconAtlas");
		
		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}

	public UIAtlas LoadResMgrGuildMarkAtlas()
	{
		GameObject go = m_ResourceMgr.GetGuildMarkAtlas("Textures/Guild/Mark/", "GuildMarkAtlas");
		
		return (go == null) ? null : go.GetComponent<UIAtlas>();
	}

	public Texture LoadResMgrTerritoryBGTexture()
	{
		return LoadResMgrInGameBGTexture("Territory_BG");
	}
	
	public Texture LoadResMgrTerritoryDecoBGTexture()
	{
		return LoadResMgrInGameBGTexture("Territory_Deco_BG");
	}
	
	public Texture LoadResMgrKingdomBGTexture()
	{
		return LoadResMgrInGameBGTexture("Kingdom_BG");
	}
	
	public Texture LoadResMgrWorldBGTexture()
	{
		return LoadResMgrInGameBGTexture("World_BG");
	}

	#endregion
	
	#region Private Methods
	private void InitApplication()
	{		
		QualitySettings.vSyncCount = 0; // targetFrameRate를 사용하려면 vSyncCount를 0으로 해야한다.
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.fullScreen   = false;

		Input.multiTouchEnabled = false;
	}
	
	/// <summary>
	/// FindGameObjects
	/// </summary>
	private void FindGameObjects()
	{		
		// ***** If you have to build only one scene. That do not use Resouce.load(); *****
		m_GameUIRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/GameUIRoot")) as GameObject;

		m_UICameraObj   = m_GameUIRootObj.transform.Find("UICamera").gameObject;
		
		m_UICamera      = m_UICameraObj.GetComponent<Camera>();
		
		m_MgrScriptsObj = new GameObject("ManagerScripts");
		m_MgrScriptsObj.transform.parent = GameObject.Find("GlobalScripts").transform;
	}
	
	/// <summary>
	/// PreInitManagers
	/// </summary>
	private void PreInitManagers()
	{
		// DM is singleton instance
		DM.Inst.Create();
		
		m_SoundMgr = m_MgrScriptsObj.AddComponent<SoundManager>() as SoundManager;
		m_PopupMgr = m_MgrScriptsObj.AddComponent<PopupManager>() as PopupManager;

		m_SoundMgr.Init();
		m_PopupMgr.Init();

		// ANDROID인 경우 안드로이드 버전 체크를 하고 조건 만족시 권한 요청을 한다.
		if(Platform == RuntimePlatform.Android && Application.systemLanguage == SystemLanguage.Korean)
		{
			m_PermissionMgr = m_MgrScriptsObj.AddComponent<PermissionManager>() as PermissionManager;
			m_PermissionMgr.Init();
			m_PermissionMgr.CheckPermissions(GameLaunch);
		}
		else 
		{
			GameLaunch();
		}
	}
	
	/// <summary>
	/// InitManagers
	/// </summary>
	private void InitManagers()
	{
		//-- NONE DESTROY & SCENE CHANGES --

		m_ServerConfig   = new ServerConfig();
		
		m_ResourceMgr    = m_MgrScriptsObj.AddComponent<BundleResManager>() as BundleResManager;
		m_HttpNetworkMgr = m_MgrScriptsObj.AddComponent<HttpNetworkManager>() as HttpNetworkManager;
		m_LocalStringMgr = m_MgrScriptsObj.AddComponent<LocalStringManager>() as LocalStringManager;

		if((Platform == RuntimePlatform.Android || Platform == RuntimePlatform.IPhonePlayer) && !IsKakao && IsAdMobSupport)
		{
			m_GoogleADManager    = m_MgrScriptsObj.AddComponent<CommonGoogleADManager>() as CommonGoogleADManager;
		}
		else 
		{
			m_GoogleADManager    = m_MgrScriptsObj.AddComponent<DummyGoogleADManager>() as DummyGoogleADManager;
		}
		
		if(Platform == RuntimePlatform.Android || Platform == RuntimePlatform.IPhonePlayer)
		{
			m_VungleADMgr        = m_MgrScriptsObj.AddComponent<CommonVungleADManager>() as CommonVungleADManager;	
		}
		else 
		{
			m_VungleADMgr        = m_MgrScriptsObj.AddComponent<DummyVungleADManager>() as DummyVungleADManager;	
		}

		if(Platform == RuntimePlatform.Android)
		{
			m_NotifyMgr      = m_MgrScriptsObj.AddComponent<AndroidNotificationManager>() as AndroidNotificationManager;
		}
		else if(Platform == RuntimePlatform.IPhonePlayer)
		{
			m_NotifyMgr      = m_MgrScriptsObj.AddComponent<IOSNotificationManager>() as IOSNotificationManager;
		}
		else 
		{
			m_NotifyMgr      = m_MgrScriptsObj.AddComponent<DummyNotificationManager>() as DummyNotificationManager;
		}
		
		m_TimeMgr        = m_MgrScriptsObj.AddComponent<TimeManager>() as TimeManager;
		m_SceneMgr       = m_MgrScriptsObj.AddComponent<SceneManager>() as SceneManager;
		m_EffectMgr      = m_MgrScriptsObj.AddComponent<EffectManager>() as EffectManager;
		m_ChattingMgr    = m_MgrScriptsObj.AddComponent<ChattingManager>() as ChattingManager;
		m_AccountMgr	 = m_MgrScriptsObj.AddComponent<AccountManager>() as AccountManager;
		m_ScreenEffectMgr = m_MgrScriptsObj.AddComponent<ScreenEffectScene>() as ScreenEffectScene;

		m_ResourceMgr.Init();
		m_HttpNetworkMgr.Init();
		m_LocalStringMgr.Init();
		
		m_GoogleADManager.Init();
		m_VungleADMgr.Init();
		
		m_TimeMgr.Init();
		m_SceneMgr.Init();
		m_EffectMgr.Init();
		m_ChattingMgr.Init();
		m_AccountMgr.Init();
		m_NotifyMgr.Init();
		
		m_ScreenEffectMgr.Init();

		InitInAppManagers();
		
	}
	
	private void InitInAppManagers()
	{
		switch(ClientMarket)
		{
			case GLEnum.MarketType.AppleStore :
				m_GoogleInAppMgr = m_MgrScriptsObj.AddComponent<DummyGoogleInAppManager>() as DummyGoogleInAppManager;
				m_AppleInAppMgr  = m_MgrScriptsObj.AddComponent<IOSAppleInAppManager>() as IOSAppleInAppManager;
				m_OneInAppMgr    = m_MgrScriptsObj.AddComponent<DummyOneInAppManager>() as DummyOneInAppManager;
				m_FacebookInAppMgr = m_MgrScriptsObj.AddComponent<DummyFacebookInAppManager>() as DummyFacebookInAppManager;
				m_AmazonInAppMgr    = m_MgrScriptsObj.AddComponent<DummyAmazonInAppManager>() as DummyAmazonInAppManager;
			break;
			
			case GLEnum.MarketType.GooglePlay :
				m_GoogleInAppMgr = m_MgrScriptsObj.AddComponent<AndroidGoogleInAppManager>() as AndroidGoogleInAppManager;
				m_AppleInAppMgr  = m_MgrScriptsObj.AddComponent<DummyAppleInAppManager>() as DummyAppleInAppManager;
				m_OneInAppMgr    = m_MgrScriptsObj.AddComponent<DummyOneInAppManager>() as DummyOneInAppManager;
				m_FacebookInAppMgr = m_MgrScriptsObj.AddComponent<DummyFacebookInAppManager>() as DummyFacebookInAppManager;
				m_AmazonInAppMgr    = m_MgrScriptsObj.AddComponent<DummyAmazonInAppManager>() as DummyAmazonInAppManager;

			break;
			case GLEnum.MarketType.OneStore :
				m_GoogleInAppMgr = m_MgrScriptsObj.AddComponent<DummyGoogleInAppManager>() as DummyGoogleInAppManager;
				m_AppleInAppMgr  = m_MgrScriptsObj.AddComponent<DummyAppleInAppManager>() as DummyAppleInAppManager;
				m_OneInAppMgr    = m_MgrScriptsObj.AddComponent<AndroidOneInAppManager>() as AndroidOneInAppManager;
				m_FacebookInAppMgr = m_MgrScriptsObj.AddComponent<DummyFacebookInAppManager>() as DummyFacebookInAppManager;
				m_AmazonInAppMgr    = m_MgrScriptsObj.AddComponent<DummyAmazonInAppManager>() as DummyAmazonInAppManager;
				break;
			case GLEnum.MarketType.Gameroom :
				m_GoogleInAppMgr = m_MgrScriptsObj.AddComponent<DummyGoogleInAppManager>() as DummyGoogleInAppManager;
				m_AppleInAppMgr  = m_MgrScriptsObj.AddComponent<DummyAppleInAppManager>() as DummyAppleInAppManager;
				m_OneInAppMgr    = m_MgrScriptsObj.AddComponent<DummyOneInAppManager>() as DummyOneInAppManager;
				m_FacebookInAppMgr = m_MgrScriptsObj.AddComponent<GameroomFacebookInAppManager>() as GameroomFacebookInAppManager;
				m_AmazonInAppMgr    = m_MgrScriptsObj.AddComponent<DummyAmazonInAppManager>() as DummyAmazonInAppManager;

				break;
			case GLEnum.MarketType.Amazon :
				m_GoogleInAppMgr = m_MgrScriptsObj.AddComponent<DummyGoogleInAppManager>() as DummyGoogleInAppManager;
				m_AppleInAppMgr  = m_MgrScriptsObj.AddComponent<DummyAppleInAppManager>() as DummyAppleInAppManager;
				m_OneInAppMgr    = m_MgrScriptsObj.AddComponent<DummyOneInAppManager>() as DummyOneInAppManager;
				m_FacebookInAppMgr = m_MgrScriptsObj.AddComponent<DummyFacebookInAppManager>() as DummyFacebookInAppManager;
				m_AmazonInAppMgr    = m_MgrScriptsObj.AddComponent<AndroidAmazonInAppManager>() as AndroidAmazonInAppManager;
				
				break;				
			default :
				m_GoogleInAppMgr = m_MgrScriptsObj.AddComponent<DummyGoogleInAppManager>() as DummyGoogleInAppManager;
				m_AppleInAppMgr  = m_MgrScriptsObj.AddComponent<DummyAppleInAppManager>() as DummyAppleInAppManager;
				m_OneInAppMgr    = m_MgrScriptsObj.AddComponent<DummyOneInAppManager>() as DummyOneInAppManager;
				m_FacebookInAppMgr = m_MgrScriptsObj.AddComponent<DummyFacebookInAppManager>() as DummyFacebookInAppManager;
				m_AmazonInAppMgr    = m_MgrScriptsObj.AddComponent<DummyAmazonInAppManager>() as DummyAmazonInAppManager;

			break;
		}
		
		m_GoogleInAppMgr.Init();
		m_AppleInAppMgr.Init();
		m_OneInAppMgr.Init();
		m_AmazonInAppMgr.Init();
	}
	#endregion
}
