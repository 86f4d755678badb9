/*
 * Keeps client settings and small bits of saved state in Unity PlayerPrefs, read and written
 * through a private static write-through cache, CPlayerPrefs. Many members map one string key to
 * an int, a bool stored as 1 or 0, or a string, and give the default at read time. Other keys are
 * built per enum value or per server ID with String.Format or concatenation. Whole objects are
 * stored as Base64 text of BinaryFormatter bytes through the private Serializer. Time-based checks
 * store server time as text through GL.Inst.TimeMgr and compare it with the current server time.
 * Unregister wipes every key, keeps the bundle versions across the wipe and writes defaults back.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Collections.Generic;


/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    /// <summary>
    /// Default for CodeDataVersion when it was never stored, and the value RestoreDefaultValue
    /// writes back.
    /// </summary>
    public const int CODEDATA_VERSION_NONE = -1;
    /// <summary>
    /// Default for ServerID, LastServerID and SavedServerID when they were never stored.
    /// </summary>
    public const int SERVER_ID_NONE = -1;

    /// <summary>
    /// Each constant below is a PlayerPrefs key, so renaming one leaves the old stored value
    /// unreachable and reads fall back to their defaults.
    /// </summary>
    private const String SHOW_PROVISION_KEY = "ShowProvision";
    private const String SHOW_MOVIE_KEY = "ShowMovie";
    private const String NEW_VERSION_CHECK_DATE_KEY = "NewVersionCheckDate";
    private const String NEW_VERSION_CHECK_VER_KEY = "NewVersionCheckVer";
    private const String CODEDATA_VERSION_KEY = "CodeDataVersion";
    /// <summary>
    /// {0} is filled with the BundleType name, which gives one key per bundle type.
    /// </summary>
    private const String BUNDLE_VERSION_KEY = "BundleVersion_{0}";
    private const String SERVER_ID_KEY = "LoginServerID";
    private const String SERVER_LASTID_KEY = "LastServerID";
    private const String SERVER_SAVEID_KEY = "SaveServerID";
    private const String LANGUAGE_CODE_KEY = "LanguageCode";
    private const String LANGUAGE_SAVECODE_KEY = "SaveLanguageCode";
    private const String LANGUAGE_VER = "LanguageVer";
    private const String LOGIN_TYPE_KEY = "LoginType";
    private const String LOGIN_SERVER_KEY = "LoginServer";
    private const String LOGIN_ID_KEY = "LoginID";
    private const String LOGIN_PW_KEY = "LoginPW";
    private const string BGMON_PREF_KEY = "BGMOn";
    private const string EFMON_PREF_KEY = "EFMOn";
    private const string VIBRATE_PREF_KEY = "VibrateOn";
    private const string CHAT_COMMONON_PREF_KEY = "ChatCommonOn";
    private const string CHAT_KINGDOMON_PREF_KEY = "ChatKingdomOn";
    private const string CHAT_GUILDON_PREF_KEY = "ChatGuildOn";
    private const string FRAME_PREF_KEY = "FrameRate";
    private const string NOTIFY_ALARM_PREF_KEY = "NotifyAlarmOn";
    private const string NOTIFY_SOUND_PREF_KEY = "NotifySoundOn";
    private const string NOTIFY_VIBRATE_PREF_KEY = "NotifyVibrateOn";
    private const string TOUCH_EFFECT_PREF_KEY = "TouchEffectOn";
    private const string VOICE_EFFECT_PREF_KEY = "VoiceEffectOn";
    private const string SCENE_EFFECT_PREF_KEY = "SceneEffectOn";
    private const string HEROINDEX_PREF_KEY = "HiredHeroIndex";
    private const string NOTICE_LAST_ID_KEY = "LastNoticeID";
    private const string NOTICE_CLOSE_DATE = "NoticeDisplayDate";


    /// <summary>
    /// Held in memory only: once SetCloseNoticeDate sets it, IsDisplayNotice returns false for the
    /// rest of this instance's life, whatever is stored; a new ConfigData starts with it false.
    /// </summary>
    private bool m_Close_Notice_Popup = false;

    /// <summary>
    /// Turns objects into BinaryFormatter byte streams, either raw or as Base64 so they fit in a
    /// PlayerPrefs string; BinaryFormatter throws if the object graph has a type that is not
    /// serializable.
    /// </summary>
    private class Serializer
    {
        public static String ObjectToStringSerialize<T>(T obj)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                BinaryFormatter binFormatter = new BinaryFormatter();
                binFormatter.Serialize(memStream, obj);
                memStream.Flush();
                memStream.Position = 0;

                // Base64 keeps the binary stream valid as string data for PlayerPrefs.SetString.
                return System.Convert.ToBase64String(memStream.ToArray());
            }
        }

        public static byte[] ObjectToByteArraySerialize<T>(T obj)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                BinaryFormatter binFormatter = new BinaryFormatter();
                binFormatter.Serialize(memStream, obj);
                memStream.Flush();
                memStream.Position = 0;

                return memStream.ToArray();
            }
        }

        /// <summary>
        /// A null or empty string returns default(T), which is null for reference types;
        /// SaveAllExplorerCommander relies on that to start a fresh object. Text that is not valid
        /// Base64 logs a warning and also returns default, but valid Base64 that is not a matching
        /// stream throws from Deserialize or from the cast, and LoadArmPresetData catches that.
        /// </summary>
        public static T Deserialize<T>(String xmlText)
        {
            if (xmlText != null && xmlText != string.Empty)
            {
                byte[] newBytes = null;
                try
                {
                    newBytes = System.Convert.FromBase64String(xmlText);
                }
                catch (FormatException fe)
                {
                    GL.Inst.DebugLogWarning("ConfigData:: " + fe.Message + " " + typeof(T).FullName + "  - Deserialize Failed ");                    
                    return default(T);
                }

                using (MemoryStream memStream = new MemoryStream(newBytes))
                {
                    BinaryFormatter binFormatter = new BinaryFormatter();
                    memStream.Seek(0, SeekOrigin.Begin);

                    return (T)binFormatter.Deserialize(memStream);
                }
            }
            return default(T);
        }

        /// <summary>
        /// Has no null or empty check, so a null array makes the MemoryStream constructor throw
        /// ArgumentNullException.
        /// </summary>
        public static T Deserialize<T>(byte[] byteData)
        {
            using (MemoryStream memStream = new MemoryStream(byteData))
            {
                BinaryFormatter binFormatter = new BinaryFormatter();
                memStream.Seek(0, SeekOrigin.Begin);

                return (T)binFormatter.Deserialize(memStream);
            }
        }
    }

    /// <summary>
    /// Static cache in front of PlayerPrefs, with one dictionary per value type, so one key can be
    /// cached separately as float, int and string. The first read of a key fills the cache and
    /// setters update cache and PlayerPrefs together, so a value later changed straight through
    /// PlayerPrefs is not seen once cached.
    /// </summary>
    private class CPlayerPrefs
    {
        static Dictionary<String, float> m_FloatDict;
        static Dictionary<String, int> m_IntDict;
        static Dictionary<String, String> m_StringDict;

        static CPlayerPrefs()
        {
            m_FloatDict = new Dictionary<string, float>();
            m_IntDict = new Dictionary<string, int>();
            m_StringDict = new Dictionary<string, string>();
        }
        /// <summary>
        /// The cache is cleared with PlayerPrefs so no old entry outlives the wipe.
        /// </summary>
        public static void DeleteAll()
        {
            m_StringDict.Clear();
            m_IntDict.Clear();
            m_FloatDict.Clear();

            PlayerPrefs.DeleteAll();
        }
        /// <summary>
        /// The key is removed from all three dictionaries because the caller does not say which
        /// type it held.
        /// </summary>
        public static void DeleteKey(string key)
        {
            m_StringDict.Remove(key);
            m_IntDict.Remove(key);
            m_FloatDict.Remove(key);

            PlayerPrefs.DeleteKey(key);
        }
        public static float GetFloat(string key)
        {
            float value = 0.0f;

            // On a miss the PlayerPrefs value is cached, so later reads of this key skip
            // PlayerPrefs.
            if (!m_FloatDict.TryGetValue(key, out value))
            {
                value = PlayerPrefs.GetFloat(key);
                m_FloatDict[key] = value;
            }

            return value;
        }
        public static float GetFloat(string key, float defaultValue)
        {
            float value = 0.0f;

            // A missing key caches the default of the first call: GetFloat("k", 1) caches 1, and a
            // later GetFloat("k", 0) still returns 1 until the key is set or deleted.
            if (!m_FloatDict.TryGetValue(key, out value))
            {
                value = PlayerPrefs.GetFloat(key, defaultValue);
                m_FloatDict[key] = value;
            }

            return value;
        }
        public static int GetInt(string key)
        {
            int value = 0;

            if (!m_IntDict.TryGetValue(key, out value))
            {
                value = PlayerPrefs.GetInt(key);
                m_IntDict[key] = value;
            }

            return value;
        }
        public static int GetInt(string key, int defaultValue)
        {
            int value = 0;

            // Same first-default rule as the float version: GetInt(key, 1) on an absent key caches
            // 1, so GetInt(key, 0) afterwards returns 1.
            if (!m_IntDict.TryGetValue(key, out value))
            {
                value = PlayerPrefs.GetInt(key, defaultValue);
                m_IntDict[key] = value;
            }

            return value;
        }
        public static string GetString(string key)
        {
            string value = string.Empty;

            if (!m_StringDict.TryGetValue(key, out value))
            {
                value = PlayerPrefs.GetString(key);
                m_StringDict[key] = value;
            }

            return value;
        }
        public static string GetString(string key, string defaultValue)
        {
            string value = string.Empty;

            // Same first-default rule; a cached default of null (GetDeviceUUID, IsDisplayNotice)
            // is returned as null on later reads too.
            if (!m_StringDict.TryGetValue(key, out value))
            {
                value = PlayerPrefs.GetString(key, defaultValue);
                m_StringDict[key] = value;
            }

            return value;
        }
        /// <summary>
        /// Asks PlayerPrefs directly, so a key whose default sits in the cache but was never
        /// written still reports false.
        /// </summary>
        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }
        /// <summary>
        /// The setters here write into PlayerPrefs but do not call Save themselves.
        /// </summary>
        public static void Save()
        {
            PlayerPrefs.Save();
        }
        public static void SetFloat(string key, float value)
        {
            m_FloatDict[key] = value;
            PlayerPrefs.SetFloat(key, value);
        }
        public static void SetInt(string key, int value)
        {
            m_IntDict[key] = value;
            PlayerPrefs.SetInt(key, value);
        }
        public static void SetString(string key, string value)
        {
            m_StringDict[key] = value;
            PlayerPrefs.SetString(key, value);
        }
    }

    /// <summary>
    /// The military movement tab lives in a field, not in PlayerPrefs, so it starts as AllMove on
    /// each new instance.
    /// </summary>
    public ConfigData()
    {
        m_LastMilitaryMovementType = global::GLEnum.MilitaryMovementType.AllMove;
    }

    /// <summary>
    /// True when the stored policy version differs from curVersion; with nothing stored the default
    /// 0 makes any nonzero version show, e.g. stored 3 and curVersion 4 gives true until
    /// SetPolicyVersion(4).
    /// </summary>
    public bool ShowProvision(int curVersion)
    {
        return (curVersion != ConfigData.CPlayerPrefs.GetInt(SHOW_PROVISION_KEY, 0));
    }

    public void SetPolicyVersion(int curVersion)
    {
        ConfigData.CPlayerPrefs.SetInt(SHOW_PROVISION_KEY, curVersion);
    }

    /// <summary>
    /// Defaults to on (1) when never stored.
    /// </summary>
    public bool ShowMovie
    {
        get { return ConfigData.CPlayerPrefs.GetInt(SHOW_MOVIE_KEY, 1) == 1; }
        set { ConfigData.CPlayerPrefs.SetInt(SHOW_MOVIE_KEY, (value) ? 1 : 0); }
    }
    
    /// <summary>
    /// A different stored version string means a check is due right away; the same version is due
    /// again only once ClientVerCheckInterval days have passed since the stored check date.
    /// </summary>
    public bool IsNewVerCheck(string ver)
    {
        String checkVer = ConfigData.CPlayerPrefs.GetString(NEW_VERSION_CHECK_VER_KEY, string.Empty);
        if (checkVer != ver)
            return true;

        // Computes (stored date + interval days) minus server time; zero or less means the
        // deadline has come, e.g. checked at day 10 12:00 with interval 3 turns true from day 13
        // 12:00.
        return (GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(NEW_VERSION_CHECK_DATE_KEY, "0000-00-00 00:00:00")).AddDays(DM.Inst.ManageData.ClientVerCheckInterval) - GL.Inst.TimeMgr.ServerTime).TotalSeconds <= 0;
    }

    public void SetNewVerCheck(String ver)
    {
        // Records server time and version together, which restarts the interval that IsNewVerCheck
        // measures.
        ConfigData.CPlayerPrefs.SetString(NEW_VERSION_CHECK_DATE_KEY, GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ServerTime));
        ConfigData.CPlayerPrefs.SetString(NEW_VERSION_CHECK_VER_KEY, ver);
    }

    /// <summary>
    /// 코드 데이터 버전
    /// </summary>
    public int CodeDataVersion
    {
        // ShowEventPopup and SetEventLastCode read this same key directly, with -1 as their
        // default.
        get { return ConfigData.CPlayerPrefs.GetInt(CODEDATA_VERSION_KEY, CODEDATA_VERSION_NONE); }
        set { ConfigData.CPlayerPrefs.SetInt(CODEDATA_VERSION_KEY, value); }
    }

    /// <summary>
    /// 서버 ID
    /// </summary>
    public int ServerID
    {
        get { return ConfigData.CPlayerPrefs.GetInt(SERVER_ID_KEY, SERVER_ID_NONE); }
        set { ConfigData.CPlayerPrefs.SetInt(SERVER_ID_KEY, value); }
    }

    public int LastServerID
    {
        get { return ConfigData.CPlayerPrefs.GetInt(SERVER_LASTID_KEY, SERVER_ID_NONE); }
        set { ConfigData.CPlayerPrefs.SetInt(SERVER_LASTID_KEY, value); }
    }

    /// <summary>
    /// Server와 별도로 저장하는 ID
    /// 현재 게스트 로그인에서 처음 게임 시작때, 만들어진 서버 ID 저장
    /// 인트로 씬 로딩 완료시 기준으로 체크 해서 처리함
    /// </summary>
    public int SavedServerID
    {
        get { return ConfigData.CPlayerPrefs.GetInt(SERVER_SAVEID_KEY, SERVER_ID_NONE); }
        set { ConfigData.CPlayerPrefs.SetInt(SERVER_SAVEID_KEY, value); }
    }

    /// <summary>
    /// 언어 코드  
    /// </summary>
    public SystemLanguage LanguageCode
    {
        // Stored as the int value of the SystemLanguage enum, with Unknown as the default.
        get { return (SystemLanguage)ConfigData.CPlayerPrefs.GetInt(LANGUAGE_CODE_KEY, (int)SystemLanguage.Unknown); }
        set { ConfigData.CPlayerPrefs.SetInt(LANGUAGE_CODE_KEY, (int)value); }
    }

    /// <summary>
    /// 언어 코드  
    /// </summary>
    public SystemLanguage SavedLanguageCode
    {
        get { return (SystemLanguage)ConfigData.CPlayerPrefs.GetInt(LANGUAGE_SAVECODE_KEY, (int)SystemLanguage.Unknown); }
        set { ConfigData.CPlayerPrefs.SetInt(LANGUAGE_SAVECODE_KEY, (int)value); }
    }

    /// <summary>
    /// 언어 버전  
    /// </summary>
    public int LanguageVer
    {
        get { return ConfigData.CPlayerPrefs.GetInt(LANGUAGE_VER, 0); }
        set { ConfigData.CPlayerPrefs.SetInt(LANGUAGE_VER, value); }
    }

    /// <summary>
    /// 로그인 타입 (facebook or guest 등)
    /// </summary>
    public global::GLEnum.LoginType LoginType
    {
        get
        {
            // The default -1 is cast straight to LoginType without checking that it is a named
            // member.
            global::GLEnum.LoginType loginType = (global::GLEnum.LoginType)ConfigData.CPlayerPrefs.GetInt(LOGIN_TYPE_KEY, -1);
            // A stored KakaoID becomes None when GL.Inst.IsKakao is false. This check runs first,
            // so on an FB Gameroom build with KakaoID stored the result is None, not FacebookID.
            if (!GL.Inst.IsKakao && loginType == global::GLEnum.LoginType.KakaoID)
                return global::GLEnum.LoginType.None;

            // On FB Gameroom any other stored value, including none, reads back as FacebookID.
            if (GL.Inst.IsFBGameroom)
                return global::GLEnum.LoginType.FacebookID;

            return loginType;
        }
        set { ConfigData.CPlayerPrefs.SetInt(LOGIN_TYPE_KEY, (int)value); }
    }

    /// <summary>
    /// 로그인 서버 인덱스
    /// </summary>
    public int LoginServer
    {
        get { return ConfigData.CPlayerPrefs.GetInt(LOGIN_SERVER_KEY, -1); }
        set { ConfigData.CPlayerPrefs.SetInt(LOGIN_SERVER_KEY, value); }
    }

    /// <summary>
    /// 로그인 ID
    /// </summary>
    public String LoginID
    {
        get { return ConfigData.CPlayerPrefs.GetString(LOGIN_ID_KEY, string.Empty); }
        set { ConfigData.CPlayerPrefs.SetString(LOGIN_ID_KEY, value); }
    }

    /// <summary>
    /// 로그인 Password
    /// </summary>
    public String LoginPW
    {
        get { return ConfigData.CPlayerPrefs.GetString(LOGIN_PW_KEY, string.Empty); }
        set { ConfigData.CPlayerPrefs.SetString(LOGIN_PW_KEY, value); }
    }

    /// <summary>
    /// 음악 On Off
    /// </summary>
    public bool BGMOn
    {
        get { return CPlayerPrefs.GetInt(BGMON_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(BGMON_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 효과음 On Off
    /// </summary>
    public bool EFMOn
    {
        get { return CPlayerPrefs.GetInt(EFMON_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(EFMON_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 진동 On Off
    /// </summary>
    public bool VibrateOn
    {
        get { return CPlayerPrefs.GetInt(VIBRATE_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(VIBRATE_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 현재 출력할 채팅 타입
    /// </summary>
    public GLEnum.ChattingMessageType ChatCurrentType
    {
        get
        {
            // Picks the first enabled channel in the order Common, Kingdom, Guild; with all
            // defaults on this is Common, and None comes only when all three are off.
            if (ChatCommonOn) return GLEnum.ChattingMessageType.Common;
            if (ChatKingdomOn) return GLEnum.ChattingMessageType.Kingdom;
            if (ChatGuildOn) return GLEnum.ChattingMessageType.Guild;
            return GLEnum.ChattingMessageType.None;
        }
    }
    /// <summary>
    /// 전체 채팅 출력 여부
    /// </summary>
    public bool ChatCommonOn
    {
        get { return CPlayerPrefs.GetInt(CHAT_COMMONON_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(CHAT_COMMONON_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 국가 채팅 출력 여부
    /// </summary>
    public bool ChatKingdomOn
    {
        get { return CPlayerPrefs.GetInt(CHAT_KINGDOMON_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(CHAT_KINGDOMON_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 길드 채팅 출력 여부
    /// </summary>
    public bool ChatGuildOn
    {
        get { return CPlayerPrefs.GetInt(CHAT_GUILDON_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(CHAT_GUILDON_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 푸쉬 알람 On Off
    /// </summary>
    public bool NotifyAlarmOn
    {
        get { return CPlayerPrefs.GetInt(NOTIFY_ALARM_PREF_KEY, 1) == 1; }
        set 
        {
            CPlayerPrefs.SetInt(NOTIFY_ALARM_PREF_KEY, (value) ? 1:0);
        }
    }

    /// <summary>
    /// 푸쉬 알람 사운드 On Off
    /// </summary>
    public bool NotifySoundOn
    {
        get { return CPlayerPrefs.GetInt(NOTIFY_SOUND_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(NOTIFY_SOUND_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 푸쉬 알람 진동 On Off
    /// </summary>
    public bool NotifyVibrateOn
    {
        get { return CPlayerPrefs.GetInt(NOTIFY_VIBRATE_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(NOTIFY_VIBRATE_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// FrameRate
    /// </summary>
    public int FrameRate
    {
        // 60 is used when the key was never written, but RestoreDefaultValue writes 30, so after
        // Unregister this reads 30.
        get { return CPlayerPrefs.GetInt(FRAME_PREF_KEY, 60); }
        set { CPlayerPrefs.SetInt(FRAME_PREF_KEY, value); }
    }

    /// <summary>
    /// 터치 이펙트 On Off
    /// </summary>
    public bool TouchEffectOn
    {
        get { return CPlayerPrefs.GetInt(TOUCH_EFFECT_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(TOUCH_EFFECT_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 보이스 이펙트 On Off
    /// </summary>
    public bool VoiceEffectOn
    {
        get { return CPlayerPrefs.GetInt(VOICE_EFFECT_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(VOICE_EFFECT_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 연출 이펙트 On Off
    /// </summary>
    public bool SceneEffectOn
    {
        get { return CPlayerPrefs.GetInt(SCENE_EFFECT_PREF_KEY, 1) == 1; }
        set { CPlayerPrefs.SetInt(SCENE_EFFECT_PREF_KEY, (value) ? 1 : 0); }
    }

    /// <summary>
    /// 앱 접근권한(크리스탈구매) On Off -> 세팅값을 수신할때만 확인하고, 체크하지 않는다
    /// </summary>
    public bool AppAccessPermision
    {
        // The key constant ACCESS_PERMISTION is declared in the last part of this class; the
        // default is off.
        get { return CPlayerPrefs.GetInt(ACCESS_PERMISTION, 0) == 1; }
        set { CPlayerPrefs.SetInt(ACCESS_PERMISTION, (value) ? 1 : 0); }
    }
        
    private const String HERO_LIST_ALLTERRITORY = "HeroListAllTerritory";
    /// <summary>
    /// 영웅 리스트 보기 항상(0), 영지별(1)
    /// </summary>
    
    public bool ShowAllTerrHero
    {
        get { return CPlayerPrefs.GetInt(HERO_LIST_ALLTERRITORY, 1) == 1; }
        set { CPlayerPrefs.SetInt(HERO_LIST_ALLTERRITORY, (value) ? 1 : 0); }
    }

    private const  String HERO_LIST_PRIORITY_TERR = "HeroListPriorityTerrOrder";
    /// <summary>
    /// 영웅 리스트 보기 (-1항상, 부재영지우선) : HeroListAllTerritory이 True 경우에만 발생
    ///                   (1항영지별 , 부재영지 우선) : HeroListAllTerritory이 False 경우에만 발생
    /// </summary>
    public bool HeroOrderPriorityTerr
    {
        // Defaults to off (0), unlike ShowAllTerrHero, which defaults to on.
        get { return CPlayerPrefs.GetInt(HERO_LIST_PRIORITY_TERR, 0) == 1; }
        set { CPlayerPrefs.SetInt(HERO_LIST_PRIORITY_TERR, (value) ? 1 : 0); }
    }

    public long HiredHeroIndex
    {
        get
        {
            // Every read of this getter increments the stored counter and persists it, so it hands
            // out a new number per access: the first read turns the default "-1" into 0, the next
            // gives 1. The value is kept as a string, which keeps the full long range that a
            // PlayerPrefs int would not. Stored text that is not a number makes long.Parse throw.
            long index = long.Parse(ConfigData.CPlayerPrefs.GetString(HEROINDEX_PREF_KEY, "-1"));
            index = index + 1;
            ConfigData.CPlayerPrefs.SetString(HEROINDEX_PREF_KEY, index.ToString());

            GL.Inst.DebugLog("ConfigData::HiredHeroIndex(" + index + ")");
            return index;
        }
    }

    private const String SHOW_AD_REWARD_KEY = "ADRewardShowFlag";
    /// <summary>
    /// AD보상 보고 받기버튼 누를수 없도록 하는 플래그
    /// </summary>
    public bool ShowADReward
    {
        get { return ConfigData.CPlayerPrefs.GetInt(SHOW_AD_REWARD_KEY, 1) == 1; }
        set { ConfigData.CPlayerPrefs.SetInt(SHOW_AD_REWARD_KEY, (value) ? 1 : 0); }
    }

    private const String LAST_MAIN_QUEST_CHAPTER = "LastMainQuestChapter";
    /// <summary>
    /// Held in memory only; the constructor and RestoreDefaultValue set it to AllMove.
    /// </summary>
    private global::GLEnum.MilitaryMovementType m_LastMilitaryMovementType;
    public global::GLEnum.MilitaryMovementType LastMilitaryMovementTab
    {
        get { return m_LastMilitaryMovementType; }
        set { m_LastMilitaryMovementType = value; }
    }

    /// <summary>
    /// PlayerPrefs MainQuestChapter값이 바뀌었는가 체크 및 ConfigData MainQuestChapter 갱신
    /// </summary>
    /// <param name="curChapter"></param>
    /// <returns></returns>
    public bool ChangeLastMainQuestChapter(int curChapter)
    {
        // Compares with the stored chapter before overwriting it, so a change is reported once:
        // stored 2 and call 3 returns true and stores 3, and calling 3 again returns false.
        bool isChanged = (LastMainQuestChapter != curChapter);

        LastMainQuestChapter = curChapter;

        return isChanged;
    }

    public int LastMainQuestChapter
    {
        get { return ConfigData.CPlayerPrefs.GetInt(LAST_MAIN_QUEST_CHAPTER, 0); }
        set { ConfigData.CPlayerPrefs.SetInt(LAST_MAIN_QUEST_CHAPTER, value); }
    }

    /// <summary>
    /// Reads the CurMainQuestChapter key, not LastMainQuestChapter, and writes nothing, so it keeps
    /// returning true until CurMainQuestChapter is set to curChap.
    /// </summary>
    public bool IsCurMainQuestChapterUpdated(int curChap)
    {
        var lastChap = ConfigData.CPlayerPrefs.GetInt(CUR_MAIN_QUEST_CHAPTER, 0);
        return (lastChap != curChap);
    }

    /// <summary>
    /// 메인퀘스트 알림뱃지가 숨겨진 챕터메뉴
    /// </summary>
    private const String CUR_MAIN_QUEST_CHAPTER = "CurMainQuestCapter";
    public int CurMainQuestChapter
    {
        get { return ConfigData.CPlayerPrefs.GetInt(CUR_MAIN_QUEST_CHAPTER, 0); }
        set { ConfigData.CPlayerPrefs.SetInt(CUR_MAIN_QUEST_CHAPTER, value); }
    }

    // 결제 데이터유무 체크
    private const String PURCHASE_KEY = "Purchase";
    public bool IsPurchaseData
    {
        // Any stored value above 0 counts as present.
        get { return ConfigData.CPlayerPrefs.GetInt(PURCHASE_KEY, 0) > 0; }
        set
        {
            // Clearing the flag first deletes both stored blobs; setting it to true saves nothing,
            // since the blobs come from SavePurchaseData and SavePurchaseReceiptData.
            if (value == false)
            {                
                RemovePurchaseData();           // 인벤토리 결제 데이터
                RemovePurchaseReceiptData();    // 구매 영수증 데이터
            }
            
            ConfigData.CPlayerPrefs.SetInt(PURCHASE_KEY, (value) ? 1 : 0);
        }
    }

    private const String PURCHASE_DATA_KEY = "PurchaseData";
    
    /// <summary>
    /// 결제의 경우 인벤토리를 가져오지 않기 때문에, 자신이 결제한 데이터를 기본 캐시로 저장해 둔다.
    /// 인벤토리를 초기화후 ConsumeProduct 할 때 이용 한다.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public T LoadPurchaseData<T>()
    {
        // Only logs here; the load still runs, and with nothing stored the Serializer returns
        // default(T).
        if (!typeof(T).IsSerializable)
        {
            GL.Inst.DebugLogWarning("ConfigData::LoadPurchaseData Error : Not Serializable Type");
        }

        // The stored string is the Base64 text of the BinaryFormatter bytes.
        String xmlText = ConfigData.CPlayerPrefs.GetString(PURCHASE_DATA_KEY, string.Empty);
        return ConfigData.Serializer.Deserialize<T>(xmlText);
    }

    public void SavePurchaseData<T>(T data)
    {
        // Unlike the load, this returns without writing, so any blob saved before stays in place.
        if (!typeof(T).IsSerializable)
        {
            GL.Inst.DebugLogWarning("ConfigData::SavePurchaseData Error : Not Serializable Type");
            return;
        }

        String xmlText = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
        ConfigData.CPlayerPrefs.SetString(PURCHASE_DATA_KEY, xmlText);        
    }

    public void RemovePurchaseData()
    {
        ConfigData.CPlayerPrefs.DeleteKey(PURCHASE_DATA_KEY);
    }

    private const String PURCHASE_RECEIPT_DATA_KEY = "PurchaseReceiptData";
    /// <summary>
    /// 구글 영수증 데이터도 서버검증이 모두 통과되지 않았기 때문에 저장해 두었다가 ConsumeProduct 사용
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public T LoadPurchaseReceiptData<T>()
    {
        // Has no serializable check; a non-serializable T makes BinaryFormatter throw inside
        // SavePurchaseReceiptData.
        String xmlText = ConfigData.CPlayerPrefs.GetString(PURCHASE_RECEIPT_DATA_KEY, string.Empty);
        return ConfigData.Serializer.Deserialize<T>(xmlText);
    }

    public void SavePurchaseReceiptData<T>(T data)
    {            
        String xmlText = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
        ConfigData.CPlayerPrefs.SetString(PURCHASE_RECEIPT_DATA_KEY, xmlText);
    }

    public void RemovePurchaseReceiptData()
    {
        ConfigData.CPlayerPrefs.DeleteKey(PURCHASE_RECEIPT_DATA_KEY);
    }

    private const string IAP_PAYLOAD_KEY = "PayLoadKey";
    /// <summary>
    /// 스토어 결제 정보
    /// </summary>
    public string IAPPayload
    {
        get { return ConfigData.CPlayerPrefs.GetString(IAP_PAYLOAD_KEY, string.Empty); }
        set { ConfigData.CPlayerPrefs.SetString(IAP_PAYLOAD_KEY, value); }
    }

    /// <summary>
    /// 공지사항 팝업을 일주일에 한번만 팝업되도록
    /// </summary>
    /// <returns></returns>
    public bool IsDisplayNotice()
    {
        // A NoticeID of -1 means no notice, so nothing is shown.
        if (GL.Inst.NoticeID == (long)-1)
            return false;

        if (m_Close_Notice_Popup)
            return false;

        long saveID = ConfigData.CPlayerPrefs.GetInt(NOTICE_LAST_ID_KEY, -1);
        // A notice ID other than the one saved at close shows right away, whatever date is stored.
        if (saveID != GL.Inst.NoticeID)
            return true;

        string saveDate = ConfigData.CPlayerPrefs.GetString(NOTICE_CLOSE_DATE, null);
        // Covers both a key never written (default null) and a date emptied by SetClearNoticeID.
        if (string.IsNullOrEmpty(saveDate))
            return true;

        // time check
        if ((GL.Inst.TimeMgr.ParseExact(saveDate).AddDays(7) - GL.Inst.TimeMgr.ServerTime).TotalSeconds > 0)
            return false;
        else
            return true;
    }

    /// <summary>
    /// NOTICE :  모든 팝업을 1회만 확인처리 되도록
    /// </summary>
    public void SetClearNoticeID()
    {
        // Resets ID and date so the next IsDisplayNotice call for any real notice ID returns true,
        // unless this instance has already closed the popup.
        ConfigData.CPlayerPrefs.SetInt(NOTICE_LAST_ID_KEY, -1);
        ConfigData.CPlayerPrefs.SetString(NOTICE_CLOSE_DATE, string.Empty);
    }

    /// <summary>
    /// 공지사항 확인 처리
    /// </summary>
    /// <param name="isDelay"></param>
    public void SetCloseNoticeDate(bool isDelay)
    {
        // The session flag is always set, so the popup stays hidden while this instance lives.
        // With isDelay the ID and server time are also stored, which starts the 7-day window in
        // IsDisplayNotice: closed on day 1 10:00, shown again from day 8 10:00. Without it, a new
        // instance shows the notice again.
        m_Close_Notice_Popup = true;
        if (isDelay)
        {
            ConfigData.CPlayerPrefs.SetInt(NOTICE_LAST_ID_KEY, (int)GL.Inst.NoticeID);
            ConfigData.CPlayerPrefs.SetString(NOTICE_CLOSE_DATE, GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ServerTime));
        }
    }
}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    private const String EVENT_CODE_KEY = "EventLastCode";

    /// <summary>
    /// Event 팝업을 최초 한번만 출력하도록 
    /// </summary>
    public bool ShowEventPopup
    {
        // Both keys default to -1, so with neither stored this is false. Once CodeDataVersion is
        // set, e.g. 12, while the event key is unset, it is true until SetEventLastCode copies 12
        // over.
        get { return ConfigData.CPlayerPrefs.GetInt(EVENT_CODE_KEY, -1) != ConfigData.CPlayerPrefs.GetInt(CODEDATA_VERSION_KEY, -1); }
    }

    public void SetEventLastCode()
    {
        ConfigData.CPlayerPrefs.SetInt(EVENT_CODE_KEY, ConfigData.CPlayerPrefs.GetInt(CODEDATA_VERSION_KEY, -1));
    }
}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    /// <summary>
    /// The bundle type's enum name fills the key, so each type keeps its own version.
    /// </summary>
    public void SetBundleVersion(GLEnum.BundleType bundleType, int version)
    {
        String bundleVersionKey = String.Format(BUNDLE_VERSION_KEY, bundleType.ToString());
        ConfigData.CPlayerPrefs.SetInt(bundleVersionKey, version);
    }

    /// <summary>
    /// 번들버전 저장값 없으면 -1
    /// </summary>
    /// <param name="bundleType"></param>
    /// <returns></returns>
    public int GetBundleVersion(GLEnum.BundleType bundleType)
    {
        // Unregister treats -1 as "nothing stored" when it decides which bundle versions to keep
        // across the wipe.
        String bundleVersionKey = String.Format(BUNDLE_VERSION_KEY, bundleType.ToString());
        return ConfigData.CPlayerPrefs.GetInt(bundleVersionKey, -1);
    }
}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    // 로컬 푸쉬 등록 값 저장
    const String DEVICE_UUID_KEY = "UUID";

    const String NOTIFY_NO_KEY = "NotifyNo_{0}";
    const String NOTIFY_TIME_KEY = "NotifyTime_{0}";

    const String SHOP_ITEM_HASH_KEY = "ShopItemHash_{0}";
    const String SHOP_ITEM_CHANGE_KEY = "ShopItemChange_{0}";

    public String GetDeviceUUID()
    {
        // Null until MakeDeviceUUID has run, because null is the default given here.
        return ConfigData.CPlayerPrefs.GetString(DEVICE_UUID_KEY, null);
    }

    /// <summary>
    /// Called through SetNotifyData, which writes the notification number and end time as a pair.
    /// </summary>
    void SetNotifyNo(global::GLEnum.CompleteType type, int no)
    {
        // Formatting the enum puts its name into the key, e.g. NotifyNo_ followed by the
        // CompleteType name.
        String saveKey = String.Format(NOTIFY_NO_KEY, type);
        ConfigData.CPlayerPrefs.SetInt(saveKey, no);
    }

    public int GetNotifyNo(global::GLEnum.CompleteType type)
    {
        String saveKey = String.Format(NOTIFY_NO_KEY, type);
        return ConfigData.CPlayerPrefs.GetInt(saveKey, 0);
    }

    void SetNotifyTime(global::GLEnum.CompleteType type, String endTime)
    {
        String saveKey = String.Format(NOTIFY_TIME_KEY, type);
        ConfigData.CPlayerPrefs.SetString(saveKey, endTime);
    }

    public String GetNotifyTime(global::GLEnum.CompleteType type)
    {
        String saveKey = String.Format(NOTIFY_TIME_KEY, type);
        return ConfigData.CPlayerPrefs.GetString(saveKey, string.Empty);
    }

    /// <summary>
    /// Deletes only the time key; the number stored for the same type stays.
    /// </summary>
    public void RemoveNotifyTime(global::GLEnum.CompleteType type)
    {
        String saveKey = String.Format(NOTIFY_TIME_KEY, type);
        ConfigData.CPlayerPrefs.DeleteKey(saveKey);
    }

    public void SetNotifyData(global::GLEnum.CompleteType type, int no, String endTime)
    {
        SetNotifyNo(type, no);
        SetNotifyTime(type, endTime);
    }

    /// <summary>
    /// A new GUID is made and stored on each call, replacing any earlier one.
    /// </summary>
    public string MakeDeviceUUID()
    {
        String guidValue = System.Guid.NewGuid().ToString();
        ConfigData.CPlayerPrefs.SetString(DEVICE_UUID_KEY, guidValue);
        return guidValue;
    }

    public void RemoveDeviceUUID()
    {
        ConfigData.CPlayerPrefs.DeleteKey(DEVICE_UUID_KEY);
    }


    /// <summary>
    /// Writes the hash and sets the change flag only when the hash differs from the stored one. On
    /// first use the stored value is empty, so any nonempty hash is saved and flagged. An unchanged
    /// hash leaves the flag as it is, so one cleared by SetShopItemChange(false) stays cleared.
    /// </summary>
    public void SetShopItemHash(global::GLEnum.ShopItemCategory category, string hash)
    {
        String saveKey = String.Format(SHOP_ITEM_HASH_KEY, category);
        string compare = GetShopItemHash(category);

        if(compare != hash)
        {
            ConfigData.CPlayerPrefs.SetString(saveKey, hash);
            SetShopItemChange(category, true);
        }
    }

    string GetShopItemHash(global::GLEnum.ShopItemCategory category)
    {
        String saveKey = String.Format(SHOP_ITEM_HASH_KEY, category);
        return ConfigData.CPlayerPrefs.GetString(saveKey, string.Empty);
    }

    public void SetShopItemChange(global::GLEnum.ShopItemCategory category, bool isChange)
    {
        String saveKey = String.Format(SHOP_ITEM_CHANGE_KEY, category);
        ConfigData.CPlayerPrefs.SetInt(saveKey, isChange ? 1 : 0);
    }

    public bool GetShopItemChange(global::GLEnum.ShopItemCategory category)
    {
        String saveKey = String.Format(SHOP_ITEM_CHANGE_KEY, category);
        // Defaults to 1, so a category that was never flagged counts as changed.
        return ConfigData.CPlayerPrefs.GetInt(saveKey, 1) > 0;
    }
}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    private const String LAST_REQ_FAMILY_TIME_KEY = "LastReqFamilyTime";
    public DateTime LastReqFamilyTime
    {
        // Stored as text through TimeMgr.DateTimeString and parsed back with TimeMgr.ParseExact.
        get { return GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(LAST_REQ_FAMILY_TIME_KEY, "0000-00-00 00:00:00")); }
        set { ConfigData.CPlayerPrefs.SetString(LAST_REQ_FAMILY_TIME_KEY, GL.Inst.TimeMgr.DateTimeString(value)); }
    }

    public bool IsNewFamily(DateTime lastReqFamilyTime)
    {
        // DateTime.MinValue from the caller means no time was given and is never reported as new.
        if (lastReqFamilyTime == DateTime.MinValue)
            return false;

        // True only when the stored time is earlier than the given one; this method does not
        // update the stored time, so the caller sets LastReqFamilyTime.
        if (LastReqFamilyTime < lastReqFamilyTime)
            return true;

        return false;
    }
}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    public bool IsNewCrackLog(DateTime crackDate)
    {
        // Any difference, earlier or later, counts as a new log; SetLastCrackDate records the date
        // that was seen.
        return ((GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(LAST_CRACK_DATE, "0000-00-00 00:00:00"))) != crackDate);
    }

    private const String LAST_CRACK_DATE = "LastCrackDate";
    public void SetLastCrackDate(DateTime crackDate)
    {
        ConfigData.CPlayerPrefs.SetString(LAST_CRACK_DATE, GL.Inst.TimeMgr.DateTimeString(crackDate));
    }

    /// <summary>
    /// There is no separator, so the key is "SortOrder" plus the SortOrderType name; GetSortOrder
    /// returns -1 when unset.
    /// </summary>
    const String SORT_ORDER_KEY = "SortOrder{0}";

    
    public void SetSortOrder(global::GLEnum.SortOrderType sortType, int order)
    {
        string keyName = string.Format(SORT_ORDER_KEY, sortType);
        ConfigData.CPlayerPrefs.SetInt(keyName, order);
    }

    public int GetSortOrder(global::GLEnum.SortOrderType sortType)
    {
        string keyName = string.Format(SORT_ORDER_KEY, sortType);
        return ConfigData.CPlayerPrefs.GetInt(keyName, -1);
    }
}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    /// <summary>
    /// One string per menu popup type, built as "MenuOrder" plus the type name; an unset type reads
    /// back as empty.
    /// </summary>
    private const String MENU_ORDER_KEY = "MenuOrder{0}";

    public void SetMenuOrder(global::GLEnum.GameMenuMngPopupType menuType, string menuInfo)
    {
        string keyName = string.Format(MENU_ORDER_KEY, menuType);
        ConfigData.CPlayerPrefs.SetString(keyName, menuInfo);
    }

    public string GetMenuOrder(global::GLEnum.GameMenuMngPopupType menuType)
    {
        string keyName = string.Format(MENU_ORDER_KEY, menuType);
        return ConfigData.CPlayerPrefs.GetString(keyName, string.Empty);
    }

    public void ClearMenuOrder(global::GLEnum.GameMenuMngPopupType menuType)
    {
        string keyName = string.Format(MENU_ORDER_KEY, menuType);
        ConfigData.CPlayerPrefs.DeleteKey(keyName);
    }
}
public partial class ConfigData
{
    /// <summary>
    /// Stores the next time at which quest data should reload, based on the daily quest time from
    /// ManageData.
    /// </summary>
    public void SetNextQuestDate()
    {
        DateTime curTime = GL.Inst.TimeMgr.ServerTime;
        DateTime weeklyTime = GL.Inst.TimeMgr.ParseExactTime( DM.Inst.ManageData.DailyQuestTime);
        // At or past the parsed time one day is added, e.g. parsed 05:00 and now 07:00 the same
        // day stores 05:00 the next day, while now 03:00 keeps 05:00 that day.
        if (DateTime.Compare(curTime, weeklyTime) >= 0)
        {
            weeklyTime = weeklyTime.AddDays(1);
        }

        ConfigData.CPlayerPrefs.SetString(NEXT_QUEST_CHECK, GL.Inst.TimeMgr.DateTimeString(weeklyTime));
    }

    private const String NEXT_QUEST_CHECK = "QuestNextCheckDate";
    public bool IsReloadQuestData()
    {
        DateTime dt = GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(NEXT_QUEST_CHECK, "0000-00-00 00:00:00"));
        DateTime curTime = GL.Inst.TimeMgr.ServerTime;
        // Strictly later than the stored time; at the exact stored time this is still false.
        return DateTime.Compare(curTime, dt) > 0;
    }
}



/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    private const String ARM_PRESET_KEY = "ArmPreset";
    public void ClearArmPresetData()
    {
        ConfigData.CPlayerPrefs.DeleteKey(ARM_PRESET_KEY);
    }

    public T LoadArmPresetData<T>()
    {
        String xmlText = ConfigData.CPlayerPrefs.GetString(ARM_PRESET_KEY, string.Empty);

        // Any exception while reading the blob, such as data that no longer matches T, deletes the
        // stored key and returns default(T), so one bad blob does not fail every later load;
        // invalid Base64 already returns default inside the Serializer without deleting.
        try
        {
            return ConfigData.Serializer.Deserialize<T>(xmlText);
        }
        catch (System.Exception)
        {
            ClearArmPresetData();
            return default(T);
        }
    }

    public void SaveArmPresetData<T>(T data)
    {
        String xmlText = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
        ConfigData.CPlayerPrefs.SetString(ARM_PRESET_KEY, xmlText);
    }
}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    private const String RECENT_ADDR_KEY = "RecentAddr";

    public T LoadRecentAddrData<T>()
    {
        // The key is "RecentAddr_" plus the current ServerID, so changing ServerID switches to
        // that server's list; with no server set it is "RecentAddr_-1".
        String xmlText = ConfigData.CPlayerPrefs.GetString(RECENT_ADDR_KEY + '_' + ServerID.ToString(), string.Empty);
        return ConfigData.Serializer.Deserialize<T>(xmlText);
    }

    public void SaveRecentAddrData<T>(T data)
    {
        String xmlText = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
        ConfigData.CPlayerPrefs.SetString(RECENT_ADDR_KEY + '_' + ServerID.ToString(), xmlText);
    }
}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    private const String COFFEE_LAST_CHECK_KEY = "CoffeeCheckDate";

    public bool IsCoffeeLastCheckOver()
    {
        DateTime dt = GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(COFFEE_LAST_CHECK_KEY, "0000-00-00 00:00:00"));

        // TimeSpan.Days counts whole days only: with an interval of 1, a gap of 23 hours gives 0
        // and returns false, while 25 hours gives 1 and returns true.
        TimeSpan tsGap = (GL.Inst.TimeMgr.ServerTime - dt);
        Int32 contentsDayCount = DM.Inst.ManageData.ShopItemCoffeeInterval;

        return (tsGap.Days >= contentsDayCount);
    }
    public void SetCoffeeLastCheckDate()
    {
        ConfigData.CPlayerPrefs.SetString(COFFEE_LAST_CHECK_KEY, GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ServerTime));
    }
}


/// ///////////////////////////////////////////////////////////////////////////////////////////
//===== 자동 탐험 =====
public partial class ConfigData
{
    private const String ALL_EXPLORE_COMMANDER = "AllExploreCommander";

    /// <summary>
    /// 자동탐험 할 때 마다 저장해 둔다
    /// </summary>
    /// <param name="territoryID"></param>
    /// <param name="hiredID"></param>

    public void SaveAllExplorerCommander(long territoryID, long hiredID)
    {
        // Only logs; the read-modify-write below still runs.
        if (!typeof(AllExploreCommander).IsSerializable)
        {
            GL.Inst.DebugLogWarning("ConfigData::SaveAllExplorerCommander Error : Not Serializable Type");
        }

        String xmlText = ConfigData.CPlayerPrefs.GetString(ALL_EXPLORE_COMMANDER, string.Empty);
        // The whole object is read, changed and written back on each save; with nothing stored the
        // Serializer returns null and a new AllExploreCommander is made.
        AllExploreCommander vData = ConfigData.Serializer.Deserialize<AllExploreCommander>(xmlText);

        if (vData == null)
        {
            vData = new AllExploreCommander();
        }

        vData.SaveAllExplorerCommander(territoryID, hiredID);

        String xmlName = ConfigData.Serializer.ObjectToStringSerialize<AllExploreCommander>(vData);
        ConfigData.CPlayerPrefs.SetString(ALL_EXPLORE_COMMANDER, xmlName);
    }

    public long LoadAllExPloreCommander(long territoryID)
    {
        if (!typeof(AllExploreCommander).IsSerializable)
        {
            GL.Inst.DebugLogWarning("ConfigData::LoadAllExPloreCommander Error : Not Serializable Type");
        }

        String xmlText = ConfigData.CPlayerPrefs.GetString(ALL_EXPLORE_COMMANDER, string.Empty);
        AllExploreCommander data = ConfigData.Serializer.Deserialize<AllExploreCommander>(xmlText);

        // With nothing stored this returns -1; otherwise the lookup inside AllExploreCommander
        // gives the result.
        if(data == null )
        {
            return -1;
        }

        return data.LoadAllExPloreCommander(territoryID);
    }

}

/// ///////////////////////////////////////////////////////////////////////////////////////////
public partial class ConfigData
{
    /// <summary>
    /// Order matters: bundle versions are copied out first because DeleteAll removes them, then
    /// defaults are written, then the kept versions are written back. Only versions other than -1
    /// are kept, e.g. one type stored at 5 and one never stored leaves just the first restored.
    /// </summary>
    public void Unregister()
    {
        Dictionary<GLEnum.BundleType, int> dictBundleData = new Dictionary<GLEnum.BundleType, int>();
        int bundleVersion = -1;

        foreach (GLEnum.BundleType bt in Enum.GetValues(typeof(GLEnum.BundleType)))
        {
            bundleVersion = this.GetBundleVersion(bt);
            if (bundleVersion != -1)
                dictBundleData.Add(bt, bundleVersion);
        }

        ConfigData.CPlayerPrefs.DeleteAll();
        RestoreDefaultValue();      // 지정된 값 입력

        foreach (GLEnum.BundleType bt in dictBundleData.Keys)
        {
            this.SetBundleVersion(bt, dictBundleData[bt]);
        }
    }

    /// <summary>
    /// Writes explicit values, so these keys exist again after the wipe. Keys not set here, such as
    /// VibrateOn or the effect flags, fall back to their getter defaults, and FrameRate becomes 30
    /// instead of the getter default of 60.
    /// </summary>
    void RestoreDefaultValue()
    {
        // Version 0 makes ShowProvision true for any nonzero current version.
        SetPolicyVersion(0);

        ShowMovie = true;
        // Resets the stored notice ID and date; the in-memory close flag is not changed.
        SetClearNoticeID();

        CodeDataVersion = ConfigData.CODEDATA_VERSION_NONE;
        ServerID = ConfigData.SERVER_ID_NONE;
        LastServerID = ConfigData.SERVER_ID_NONE;
        LoginType = GLEnum.LoginType.None;
        LoginServer = -1;
        LoginID = string.Empty;
        LoginPW = string.Empty;

        BGMOn = true;
        EFMOn = true;

        ChatCommonOn = true;
        ChatKingdomOn = true;
        ChatCommonOn = true;
        ChatGuildOn = true;

        NotifyAlarmOn = true;
        NotifySoundOn = true;
        NotifyVibrateOn = true;
        FrameRate = 30;

        // Also reset here because this value is held only in memory and DeleteAll does not reach
        // it.
        m_LastMilitaryMovementType = GLEnum.MilitaryMovementType.AllMove;
    }


}
/// ///////////////////////////////////////////////////////////////////////////////////////////

public partial class ConfigData
{
    /// <summary>
    /// PlayerPrefs key for AppAccessPermision, kept in its own part of the class.
    /// </summary>
    private const string ACCESS_PERMISTION = "AppAccessPermission";
}
