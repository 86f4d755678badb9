/*
 * Checks the started game's TimeManager. A sync replaces a wrong clock with server time, which
 * then moves on with wall time. Server time strings parse only in their exact pattern and are
 * shown in the device date pattern, shifted from UTC+9 to local time.
 */
using System;
using System.Threading;
using Xunit;

public class TimeTests
{
	[Fact]
	public void TheServerTimeIsSyncedAndRunsOnWithRealTime()
	{
		TheGame.Start();
		TimeManager timeMgr = GL.Inst.TimeMgr;
		timeMgr.ServerTime = new DateTime(2000, 1, 1);
		timeMgr.UpdateServerTime();
		// Setting the year to 2000 first makes the sync's arrival show as a change of year.
		Assert.True(TheGame.PumpUntil(() => timeMgr.ServerTime.Year > 2000));
		// The server time must fall within 2 seconds of UTC plus 9 hours.
		Assert.InRange((timeMgr.ServerTime - DateTime.UtcNow.AddHours(9)).TotalSeconds, -2, 2);
		Assert.Null(Play.Popup<LoadingPopup>());

		DateTime before = timeMgr.ServerTime;
		Thread.Sleep(1100);
		Assert.InRange((timeMgr.ServerTime - before).TotalSeconds, 1, 2);
	}

	[Fact]
	public void ServerTimesParseExactAndShowInTheDeviceDatePatternAndZone()
	{
		TheGame.Start();
		TimeManager timeMgr = GL.Inst.TimeMgr;
		DateTime serverTime = new DateTime(2026, 1, 5, 10, 0, 0);
		Assert.Equal(serverTime, timeMgr.ParseExact("2026-01-05 10:00:00"));
		Assert.Equal(DateTime.MinValue, timeMgr.ParseExact("0000-00-00 00:00:00"));
		// A string outside the exact pattern gives MinValue instead of throwing.
		Assert.Equal(DateTime.MinValue, timeMgr.ParseExact("05/01/2026"));

		// The device pattern (yyyy-MM-dd) orders the date; times shift from Korean to local time.
		DateTime now = DateTime.Now;
		// The shift is the local offset minus 9 hours, so on a UTC+1 device 10:00 server time
		// shows as 02:00.
		DateTime local = serverTime.AddHours((now - now.ToUniversalTime()).TotalHours - 9);
		Assert.Equal("yyyy-MM-dd", GL.Inst.DeviceDatePattern);
		Assert.Equal(local.ToString("yyyy-MM-dd HH:mm:ss"), timeMgr.DateTimeBaseString(serverTime));
		Assert.Equal(local.ToString("yy.MM.dd"), timeMgr.DateShortString(serverTime));
	}
}
