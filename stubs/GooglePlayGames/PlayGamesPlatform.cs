// Stand-in for the Google Play Games plug-in (sign-in service, not rebuilt): a local player who
// signs in when asked. Scores, achievements and saved games are kept in a file beside the
// PlayerPrefs file, so they outlive a restart; answers arrive half a game second later.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser, ISavedGameClient
	{
		const float DELAY = 0.5f;

		static PlayGamesPlatform instance;
		readonly PlayGamesClientConfiguration configuration;

		PlayGamesPlatform(PlayGamesClientConfiguration configuration) { this.configuration = configuration; }

		public static PlayGamesPlatform Instance { get { return instance; } }
		public static bool DebugLogEnabled { get; set; }

		internal static void Reset()
		{
			instance = null;
			Social.Active = new Social.LocalPlatform();
		}

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform(configuration); }

		public static PlayGamesPlatform Activate()
		{
			if (instance == null) instance = new PlayGamesPlatform(new PlayGamesClientConfiguration());
			Social.Active = instance;
			return instance;
		}

		// ---- the player
		public bool authenticated { get; private set; }
		public ILocalUser localUser { get { return this; } }

		/// <summary>
		/// Sign-in in this stub always succeeds at once: authenticated becomes true and the
		/// callback gets true within the same call, whereas the real plug-in asks the Play Games
		/// service and can report failure later.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Host.Log("[play games] signed in");
			callback?.Invoke(true);
		}

		public void SignOut()
		{
			authenticated = false;
			Host.Log("[play games] signed out");
		}

		// ---- leaderboards and achievements
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Store store = Store.Load();
			if (authenticated)
			{
				long best;
				if (!store.scores.TryGetValue(board, out best) || score > best) store.scores[board] = score;
				store.Save();
			}
			callback?.Invoke(authenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Store store = Store.Load();
			if (authenticated)
			{
				double old;
				if (!store.achievements.TryGetValue(achievementID, out old) || progress > old) store.achievements[achievementID] = progress;
				store.Save();
			}
			callback?.Invoke(authenticated);
		}

		/// <summary>
		/// This stub shows no leaderboard screen and only logs the best score stored for that
		/// board, unlike the real plug-in, which opens the Play Games leaderboard UI.
		/// </summary>
		public void ShowLeaderboardUI(string leaderboardId)
		{
			long best;
			bool has = Store.Load().scores.TryGetValue(leaderboardId, out best);
			Host.Log("[leaderboard] " + leaderboardId + ": " + (has ? best.ToString() : "no score"));
		}

		public void ShowAchievementsUI()
		{
			Dictionary<string, double> all = Store.Load().achievements;
			Host.Log("[achievements] " + (all.Count == 0 ? "none" : string.Join(", ", all.Select(a => a.Key + " " + a.Value + "%"))));
		}

		// ---- saved games
		public ISavedGameClient SavedGame { get { return configuration.savedGames ? this : null; } }

		/// <summary>
		/// The data source and conflict strategy are ignored here; when signed in it always answers
		/// Success with metadata holding only the file name, while the real client opens and
		/// resolves the file on the service.
		/// </summary>
		public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			SavedGameRequestStatus status = authenticated ? SavedGameRequestStatus.Success : SavedGameRequestStatus.AuthenticationError;
			Host.Post(DELAY, () => callback(status, new Metadata { Filename = filename }));
		}

		public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
		{
			string data;
			byte[] bytes = Store.Load().saves.TryGetValue(metadata.Filename, out data) ? Convert.FromBase64String(data) : new byte[0];
			Host.Post(DELAY, () => completedCallback(SavedGameRequestStatus.Success, bytes));
		}

		public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			if (!authenticated || metadata == null)
			{
				Host.Post(DELAY, () => callback(SavedGameRequestStatus.AuthenticationError, metadata));
				return;
			}
			Store store = Store.Load();
			store.saves[metadata.Filename] = Convert.ToBase64String(updatedBinaryData);
			store.Save();
			Host.Post(DELAY, () => callback(SavedGameRequestStatus.Success, metadata));
		}

		class Metadata : ISavedGameMetadata
		{
			public string Filename { get; set; }
		}

		/// <summary>What the service keeps, in a file beside the PlayerPrefs file (in memory without one).</summary>
		class Store
		{
			public Dictionary<string, string> saves { get; set; } = new Dictionary<string, string>();
			public Dictionary<string, long> scores { get; set; } = new Dictionary<string, long>();
			public Dictionary<string, double> achievements { get; set; } = new Dictionary<string, double>();

			static Store memory = new Store();
			static string FilePath { get { return PlayerPrefs.FilePath == null ? null : PlayerPrefs.FilePath + ".cloud"; } }

			public static Store Load()
			{
				string file = FilePath;
				if (file == null) return memory;
				return File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
			}

			public void Save()
			{
				string file = FilePath;
				if (file == null) memory = this;
				else File.WriteAllText(file, JsonSerializer.Serialize(this));
			}
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }

	public struct PlayGamesClientConfiguration
	{
		internal bool savedGames;

		public class Builder
		{
			bool savedGames;
			public Builder EnableSavedGames() { savedGames = true; return this; }
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration { savedGames = savedGames }; }
		}
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus { Success = 1, TimeoutError = -1, InternalError = -2, AuthenticationError = -3, BadInputError = -4 }

	public enum ConflictResolutionStrategy { UseLongestPlaytime, UseOriginal, UseUnmerged }

	public interface ISavedGameMetadata
	{
		string Filename { get; }
	}

	public interface ISavedGameClient
	{
		void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
		void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
	}

	public struct SavedGameMetadataUpdate
	{
		public string description;

		public struct Builder
		{
			string description;
			public Builder WithUpdatedDescription(string description) { this.description = description; return this; }
			/// <summary>
			/// Played time and cover image are dropped by this builder and only the description
			/// reaches Build, unlike the real builder, which records all three.
			/// </summary>
			public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime) { return this; }
			public Builder WithUpdatedPngCoverImage(byte[] newPngCoverImage) { return this; }
			public SavedGameMetadataUpdate Build() { return new SavedGameMetadataUpdate { description = description }; }
		}
	}
}
