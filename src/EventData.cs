/*
 * Wraps the event code data. The constructor turns each event row into an Event and keeps the
 * weekly array, and the two getters filter these on each call. A null event list leaves
 * m_EventList empty and a null weekly array becomes an empty one, so neither getter has to check
 * for null.
 */
using System;
using System.Collections.Generic;

//=====================================================================================================================
// Event code data: the event list and the weekly events (DM.EventData).
//=====================================================================================================================
public class EventData
{
	private List<Event>									m_EventList			= new List<Event>();
	private JStruct.EventCodeData.WeeklyData[]			m_WeeklyDataList;

	public EventData(JStruct.EventCodeData eventCodeData)
	{
		if (eventCodeData.EventDataList != null)
		{
			foreach (JStruct.EventCodeData.EventData jData in eventCodeData.EventDataList)
			{	m_EventList.Add(new Event(jData));	}
		}
		m_WeeklyDataList								= eventCodeData.WeeklyDataList ?? new JStruct.EventCodeData.WeeklyData[0];
	}

	/// <summary>
	/// Events of every market (MarketType None) and of the client's market, in code data order.
	/// </summary>
	public List<Event> GetEventDataList()
	{
		List<Event> dataList							= new List<Event>();
		foreach (Event data in m_EventList)
		{
			// For example, an event whose MarketType is neither None nor the client's market is
			// left out. A new list is built on every call, so changing the returned list leaves
			// m_EventList unchanged.
			if (data.MarketType == GLEnum.MarketType.None || data.MarketType == GL.Inst.ClientMarket)
			{	dataList.Add(data);	}
		}
		return dataList;
	}

	/// <summary>
	/// Icon names of the weekly entries in progress (ProgressFlag above 0).
	/// </summary>
	public List<string> GetActiveWeeklyEventIconName()
	{
		List<string> nameList							= new List<string>();
		foreach (JStruct.EventCodeData.WeeklyData data in m_WeeklyDataList)
		{
			// An entry with a ProgressFlag of 0 or below is skipped; if two running entries share
			// an icon, the name appears twice.
			if (data.ProgressFlag > 0)
			{	nameList.Add(data.IconSpriteName);	}
		}
		return nameList;
	}

	//=================================================================================================================
	// One event row
	//=================================================================================================================
	public class Event
	{
		private JStruct.EventCodeData.EventData			m_Data;
		private DateTime								m_StartTime;

		public Event(JStruct.EventCodeData.EventData data)
		{
			m_Data										= data;
			// StartTime is parsed once here. Title and Description, by contrast, are looked up in
			// FormatCode each time they are read.
			m_StartTime									= GL.Inst.TimeMgr.ParseExact(data.StartTime);
		}

		public int						EventID				{ get { return m_Data.EventID; } }
		/// <summary>
		/// Both casts take the stored int as it is, so a code value outside the enum comes through
		/// as an unnamed enum value.
		/// </summary>
		public GLEnum.EventType			EventType			{ get { return (GLEnum.EventType)m_Data.EventType; } }
		public GLEnum.MarketType		MarketType			{ get { return (GLEnum.MarketType)m_Data.MarketType; } }
		public string					Title				{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.TitleFmID); } }
		public string					Description			{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.DescriptionFmID); } }
		public string					ProfileSpriteName	{ get { return m_Data.ProfileSpriteName; } }
		public string					IconSpriteName		{ get { return m_Data.IconSpriteName; } }
		public string					URLScheme			{ get { return m_Data.URLScheme; } }
		public DateTime					StartTime			{ get { return m_StartTime; } }
		/// <summary>
		/// Seconds; -1 means the event has no end.
		/// </summary>
		public long						DurationTime		{ get { return m_Data.DurationTime; } }
	}
}
