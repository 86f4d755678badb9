using UnityEngine;
using System;
using System.Collections;
using System.Globalization;

/// <summary>
/// 시간 관련 매니저
/// </summary>
[AddComponentMenu("Project/Global/Managers/TimeManager")]
public class TimeManager : MonoBehaviour 
{
    // 시간 포멧들
    public const string DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
    public const string DATETIME_ONESTORE_FORMAT = "yyyyMMddHHmmss";
    public const string DATETIME_STRING_MIN     = "0000-00-00 00:00:00";
    private const string YMD_DATETIME_FORMAT     = "yyyy-MM-dd HH:mm:ss";
    private const string YMD_DATETIME_SHORT_FORMAT = "MM-dd HH:mm";
    private const string YMD_DATE_FORMAT         = "yyyy-MM-dd";
    private const string YMD_DATE_SHORT_FORMAT  = "yy.MM.dd";
    private const string DMY_DATETIME_FORMAT     = "dd-MM-yyyy HH:mm:ss";
    private const string DMY_DATETIME_SHORT_FORMAT = "dd-MM HH:mm";
    private const string DMY_DATE_FORMAT         = "dd-MM-yyyy";
    private const string DMY_DATE_SHORT_FORMAT  = "dd.MM.yy";
    private const string MDY_DATETIME_FORMAT     = "MM-dd-yyyy HH:mm:ss";
    private const string MDY_DATETIME_SHORT_FORMAT = "MM-dd HH:mm";
    private const string MDY_DATE_FORMAT         = "MM-dd-yyyy";
    private const string MDY_DATE_SHORT_FORMAT  = "MM.dd.yy";
    private const string ONLYTIME_FORMAT          = "HH:mm:ss";
    private const string ONLYTIMEWITHOUTSECOND_FORMAT = "HH:mm";
    private const int SERVER_TIME_OFFSET            = 9;
    private const float UPDATE_SERVERTIME_INTERVAL  = 600.0f; // 초 단위 (10 분)
    private const float TIME_UI_UPDATE_INVERVAL     = 0.2f;


    // 서버 시간.
	private DateTime m_ServerTime;
    
    // 클라이언트 시작 시간.
    private float m_ClientStartupTime;

    // 서버 시간 업데이트를 위한 DeltaTime.
    private float m_DeltaTimeForUpdateServerTime;

    // RealTimeDeltaCalc
    private RealTimeDeltaCalc m_RealTimeDelta;

    // DateTime Format
    private string m_DatetimeFormat;
    private string m_DatetimeShortFormat;
    private string m_DateFormat;
    private string m_DateShortFormat;

    // TimeZone Diff CalcHourse
    private double m_TimeZoneDiffHours;

    private void Update()
    {
        m_DeltaTimeForUpdateServerTime += m_RealTimeDelta.UpdateRealTimeDelta();
    }
    
    /// <summary>
    /// 초기화.
    /// </summary>
    public void Init()
    {
        m_ServerTime = DateTime.Now;
        m_ClientStartupTime = Time.realtimeSinceStartup;
        m_DeltaTimeForUpdateServerTime = 0;

        m_RealTimeDelta = new RealTimeDeltaCalc();

        m_TimeZoneDiffHours = 0;

        SetDateFormat();
        CalcTimeZone();
        StartCoroutine( timeUIUpdate() );
    }
    
    /// <summary>
    /// 서버 시간.
    /// </summary>
    public DateTime ServerTime
    {
        get
        {
            if (m_DeltaTimeForUpdateServerTime >= UPDATE_SERVERTIME_INTERVAL)
                AutoUpdateServerTime();
            
            DateTime result = m_ServerTime.AddSeconds( Time.realtimeSinceStartup - m_ClientStartupTime );
            return result;
        }
        set
        {
            GL.Inst.DebugLog( "TimeManager::SetServerTime(" + value.ToString(m_DatetimeFormat) + ")" );
            m_ServerTime = value;
            m_ClientStartupTime = Time.realtimeSinceStartup;
            m_DeltaTimeForUpdateServerTime = 0.0f;
        }
    }
    
    public string TimeZoneDiff
    {
        get
        {
            return ((m_TimeZoneDiffHours < 0) ? "-" : "") + new DateTime(2017,1,1).AddHours( Math.Abs(m_TimeZoneDiffHours) ).ToString(ONLYTIMEWITHOUTSECOND_FORMAT);
        }
    }
    
    private IEnumerator timeUIUpdate()
    {
        while(true)
        {
            yield return new WaitForSeconds( TIME_UI_UPDATE_INVERVAL );
        }
    }
    
    /// <summary>
    /// 날짜 Parsing
    /// </summary>
    public DateTime ParseExact(string dateTimeStr)
    {
        DateTime result = DateTime.MinValue;

        if (string.IsNullOrEmpty(dateTimeStr) || dateTimeStr.Equals(DATETIME_STRING_MIN))
            return result;
            
        try
        {
            result = DateTime.ParseExact(dateTimeStr, DATETIME_FORMAT, CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            GL.Inst.DebugLogWarning("TimeManager::ParseExact DateTime.ParseExact Error!!! : " + dateTimeStr);
        }

        return result;
    }

    public DateTime ParseExactOneStore(string dateTimeStr)
    {
        DateTime result = DateTime.MinValue;

        if (string.IsNullOrEmpty(dateTimeStr) || dateTimeStr.Equals(DATETIME_STRING_MIN))
            return result;

        try
            {
                result = DateTime.ParseExact(dateTimeStr, DATETIME_ONESTORE_FORMAT, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                GL.Inst.DebugLogWarning("TimeManager::ParseExactOneStore DateTime.ParseExact Error!!! : " + dateTimeStr);
            }

        return result;
    }

    /// <summary>
    /// 시간(00:00:00) Paring.
    /// </summary>
    /// <param name="timeStr"></param>
    /// <returns></returns>
    public DateTime ParseExactTime(string timeStr)
    {
        DateTime result = DateTime.MinValue;

        if (string.IsNullOrEmpty(timeStr))
            return result;

        try
        {
            DateTime nowServerTime = ServerTime.Date;
            DateTime parseTime = DateTime.ParseExact(timeStr,"H:mm:ss", CultureInfo.InvariantCulture);

            nowServerTime = nowServerTime.AddHours(parseTime.Hour);
            nowServerTime = nowServerTime.AddMinutes(parseTime.Minute);
            nowServerTime = nowServerTime.AddSeconds(parseTime.Second);

            return nowServerTime;
        }
        catch (FormatException)
        {
            GL.Inst.DebugLogWarning("TimeManager::ParseExactTime DateTime.ParseExact Error!!! : " + timeStr);
        }

        return result;
    }
    
    #region utils
    public string DateTimeString( DateTime dateTime )
    {
      return dateTime.ToString( DATETIME_FORMAT );
    }
    
    // 일자 The day of the month, from 1 through 31.
    public bool DateDayDiff( DateTime dateTime, DateTime otherDateTime )
    {
		DateTime localTime = dateTime.AddHours( m_TimeZoneDiffHours );

		DateTime dDate = localTime.Date;
		DateTime dDate2 = otherDateTime.AddHours( m_TimeZoneDiffHours ).Date;
		
		return !dDate.Equals(dDate2);
    }
    
    // 일자 The day of the month, from 1 through 31.
    public bool DateDayDiffByServerDate( DateTime dateTime, DateTime otherDateTime )
    {
        return !dateTime.Date.Equals(otherDateTime.Date);
    }
    
    //2018-04-05 19:13:00
    public string DateTimeBaseString( DateTime dateTime )
    {      
      return dateTime.AddHours( m_TimeZoneDiffHours ).ToString(m_DatetimeFormat);
    }
    
    //04-05 19:13
    public string DateTimeShortString( DateTime dateTime )
    {
      return dateTime.AddHours( m_TimeZoneDiffHours ).ToString(m_DatetimeShortFormat);
    }
    
    //18.04.05
    public string DateShortString( DateTime dateTime )
    {
      return dateTime.AddHours( m_TimeZoneDiffHours ).ToString(m_DateShortFormat);
    }
    
    //2018-04-05
    public string DateString( DateTime dateTime )
    {
      return dateTime.AddHours( m_TimeZoneDiffHours ).ToString(m_DateFormat);
    }
    
    //19:13:00
    public string TimeString( DateTime dateTime )
    {
      return dateTime.AddHours( m_TimeZoneDiffHours ).ToString(ONLYTIME_FORMAT);
    }
    
    public string DateTimeToString(GLEnum.DateFormatUIType uiType, DateTime dateTime)
    {
        switch(uiType)
        {
            case GLEnum.DateFormatUIType.Date:
                return DateString(dateTime);
            case GLEnum.DateFormatUIType.Time:
                return TimeString(dateTime);
            case GLEnum.DateFormatUIType.DateTime:
                return DateTimeBaseString(dateTime);
            case GLEnum.DateFormatUIType.ShortDate:
                return DateShortString(dateTime);
            case GLEnum.DateFormatUIType.ShortDateTime:
                return DateTimeShortString(dateTime);
        }
        
        return string.Empty;
    }
    
    public bool IsTimeOverOneMonth(long seconds)
    {
        return seconds >= 2592000;
    }

    public TimeSpan GetTimeSpan(long seconds)
    {
        long maxTimeSpanSeconds = (long)TimeSpan.MaxValue.TotalSeconds;
        seconds = Math.Min(seconds, maxTimeSpanSeconds);
            
        return new TimeSpan(seconds * TimeSpan.TicksPerSecond);
    }
    
    public DateTime GetCompleteTime(DateTime startTime, double reqSeconds)
    {
        return startTime.AddSeconds(reqSeconds);
    }
    
    public DateTime GetEventCompleteTime(DateTime startTime, double reqSeconds)
    {
        if (DateTime.Compare(DateTime.MinValue, startTime) == 0 ||
            (startTime.Year == 1 && startTime.Month == 1 && startTime.Day == 1))
        {
            startTime = startTime.AddYears(ServerTime.Year - 1);
            startTime = startTime.AddMonths(ServerTime.Month - 1);
            startTime = startTime.AddDays(ServerTime.Day - 1);
            if(startTime.AddSeconds(reqSeconds).Date > ServerTime.Date
            && startTime > ServerTime)
                startTime = startTime.AddDays(-1);
        }

        return startTime.AddSeconds(reqSeconds);
    }
    
    public float GetTimeProgressValue(DateTime startTime, double reqSeconds)
    {
        if (reqSeconds <= 0)
            return 1.0f;

        DateTime end = startTime.AddSeconds(reqSeconds);
        DateTime now = ServerTime < startTime ? startTime : ServerTime;

        TimeSpan timeLeft = end - now;
        double dleft = timeLeft.TotalSeconds;

        if (dleft <= 0)
            return 1.0f;

        return (float)((reqSeconds - dleft) / reqSeconds);
    }

    // True while the duration from startTime has not run out yet.
    public bool CheckDurationTime(DateTime startTime, double reqSeconds)
    {
        return ServerTime < startTime.AddSeconds(reqSeconds);
    }
    
    public TimeSpan GetProgressTime(DateTime startTime)
    {
        return ServerTime - startTime;
    }

    public TimeSpan GetRemainTime(DateTime startTime)
    {
        return startTime - ServerTime;
    }

    public TimeSpan GetEventRemainTime(DateTime startTime, double reqSeconds)
    {
        if (DateTime.Compare(DateTime.MinValue, startTime) == 0 ||
            (startTime.Year == 1 && startTime.Month == 1 && startTime.Day == 1))
        {
            startTime = startTime.AddYears(ServerTime.Year - 1);
            startTime = startTime.AddMonths(ServerTime.Month - 1);
            startTime = startTime.AddDays(ServerTime.Day - 1);

            var startDt = startTime.AddSeconds(reqSeconds);
            if (startDt.Date > ServerTime.Date
                && startTime > ServerTime)
                startTime = startTime.AddDays(-1);

            if (startDt < ServerTime)
                startTime = startTime.AddDays(1);
        }

        return startTime - ServerTime;
    }
    #endregion // utils

    #region IHttpNetEventListener implements
    /// <summary>
    /// 서버 시간 강제 업데이트.
    /// </summary>
    public void UpdateServerTime()
    {
        GL.Inst.ShowLoadingPopup();
        GL.Inst.HttpNetMgr.CheckSession(CheckSessionCallBack);
    }
    #endregion // >>>

    #region Member Function
    // 서버 시간 자동 업데이트.
    private void AutoUpdateServerTime()
    {
        GL.Inst.DebugLog("TimeManager::AutoUpdateServerTime(" + m_DeltaTimeForUpdateServerTime + ")");

        m_DeltaTimeForUpdateServerTime = 0;
        m_RealTimeDelta.Reset();

        if (GL.Inst.SceneMgr.CurrSceneType != GLEnum.SceneType.LoginScene)
            GL.Inst.HttpNetMgr.ServerTime(AutoServerTimeCallBack);
    }
    
    private void AutoServerTimeCallBack(CommonCBData cbData)
    {
	   if (cbData.ResCode == 0)
	   {
		   ServerTimeCBData serverTimeCBData = cbData as ServerTimeCBData;
	       ServerTime = serverTimeCBData.CurrServerTime;
		   
		   // 서버 시간 체크 후 이벤트 리스트 갱신
		   GL.Inst.HttpNetMgr.CheckSession(CheckSessionCallBack);
	       // 일일 출석체크 숫자 초기화 체크
	       DM.Inst.UserInfoData.CheckDailyAttendance(false);
	       // 미션(퀘스트) 초기화 체크
	       DM.Inst.UserInfoData.CheckQeustReset();
	   }
	   else if (cbData.ResCode != 99)
	   {
		   GL.Inst.CheckNTCommonCBData(cbData);
	   }
    }
    
    private void CheckSessionCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData))
        {
            m_DeltaTimeForUpdateServerTime = 0;
            m_RealTimeDelta.Reset();
            
            GL.Inst.HttpNetMgr.ServerTime(ServerTimeCallBack);
        }
    }
    
    private void ServerTimeCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData))
        {
            ServerTimeCBData serverTimeCBData = cbData as ServerTimeCBData;
            ServerTime = serverTimeCBData.CurrServerTime;
            
            GL.Inst.HideLoadingPopup();
        }
    }

    private void CalcTimeZone()
    
    {
        DateTime nowDate = DateTime.Now;
        TimeSpan timeSpan = nowDate - nowDate.ToUniversalTime();
        m_TimeZoneDiffHours = timeSpan.TotalHours - 9;
#if UNITY_EDITOR
        Debug.Log("DEBUG: CalcTimeZone()>>>" + timeSpan.TotalHours);
#endif
    }

    private void SetDateFormat()
    {
        switch(ParseDateFormat(GL.Inst.DeviceDatePattern))
        {
			case GLEnum.DateFormatType.DMY:
        	{
	            m_DatetimeFormat  = DMY_DATETIME_FORMAT;
	            m_DatetimeShortFormat = DMY_DATETIME_SHORT_FORMAT;
				m_DateShortFormat = DMY_DATE_SHORT_FORMAT;
	            m_DateFormat      = DMY_DATE_FORMAT;
			}
			break;
			
			case GLEnum.DateFormatType.MDY:
            {
	            m_DatetimeFormat  = MDY_DATETIME_FORMAT;
	            m_DatetimeShortFormat = MDY_DATETIME_SHORT_FORMAT;
				m_DateShortFormat = MDY_DATE_SHORT_FORMAT;
	            m_DateFormat      = MDY_DATE_FORMAT;
            }
            break;
			
			case GLEnum.DateFormatType.YMD:
			default:
			{
	            m_DatetimeFormat  = YMD_DATETIME_FORMAT;
                m_DatetimeShortFormat = YMD_DATETIME_SHORT_FORMAT;
				m_DateShortFormat = YMD_DATE_SHORT_FORMAT;
	            m_DateFormat      = YMD_DATE_FORMAT;
			}
			break;
        }
    }
    
    GLEnum.DateFormatType ParseDateFormat(string dateFormat)
    {
        if (string.IsNullOrEmpty(dateFormat))
            return GLEnum.DateFormatType.None;
            
        char checkChar = ' ';
        char firstType = ' ';
        char secondType = ' ';
        
        for (int i = 0, cnt = 0; i < dateFormat.Length && cnt < 2; i++)
        {
            char c = dateFormat[i];
            
            // prevent continuation 'd' or 'y' or 'M'.
            if (c == checkChar)
            {
                continue;
            }
            else if (c == 'd' || c == 'y' || c == 'M')
            {
                if (cnt == 0)
                {
                    firstType = c;
                }
                else if (cnt == 1)
                {
                    secondType = c;
                }
                else
                {
                    break;
                }
                
                cnt++;
                checkChar = c;
            }
            else
            {
                continue;
            }
        }

        if (firstType == 'd' && secondType == 'M')
            return GLEnum.DateFormatType.DMY;
        if (firstType == 'M' && secondType == 'd')
            return GLEnum.DateFormatType.MDY;
        if (firstType == 'y' && secondType == 'M')
            return GLEnum.DateFormatType.YMD;
            
        return GLEnum.DateFormatType.None;
    }
    #endregion // Member Function
}
