// Stand-in for the Facebook SDK's share call (social service, not rebuilt): records each share and answers done, or cancelled after a test calls FB.TestCancelNextShare().
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
	}

	public interface IShareResult : IResult
	{
	}

	public static class FB
	{
		static bool s_CancelNext;

		// Each done share: its link and photo.
		public static readonly List<Uri[]> Shares = new List<Uri[]>();

		// For tests only: the next share is cancelled.
		public static void TestCancelNextShare()
		{
			s_CancelNext = true;
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			ShareResult result = new ShareResult { Cancelled = s_CancelNext };
			s_CancelNext = false;
			if (!result.Cancelled) Shares.Add(new Uri[] { contentURL, photoURL });
			if (callback != null) callback(result);
		}

		class ShareResult : IShareResult
		{
			public string Error { get; set; }
			public bool Cancelled { get; set; }
		}
	}
}
