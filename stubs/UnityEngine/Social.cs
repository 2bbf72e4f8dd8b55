// Stand-in for Unity 4's social API (UnityEngine.Social and UnityEngine.SocialPlatforms): the
// interfaces the Google Play Games stand-in implements, and the engine's own local platform,
// which is active until another platform is activated.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = new LocalPlatform();

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }

		/// <summary>The engine's own platform: a local user that signs in, with nothing to report to.</summary>
		internal class LocalPlatform : ISocialPlatform, ILocalUser
		{
			public bool authenticated { get; private set; }
			public ILocalUser localUser { get { return this; } }
			public void Authenticate(Action<bool> callback) { authenticated = true; callback?.Invoke(true); }
			public void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }
			public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
			public void ShowAchievementsUI() { }
		}
	}
}
