// Stand-in for Unity's Social API over the sign-in and leaderboard service: signing in always
// succeeds and each board keeps its best score in memory.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Social {
		public static LocalUser localUser = new LocalUser ();
		public static readonly Dictionary<string, long> boards = new Dictionary<string, long> ();

		public static void ReportScore (long score, string board, Action<bool> callback) {
			long best;
			if (!boards.TryGetValue (board, out best) || score > best) {
				boards[board] = score;
			}
			callback (true);
		}

		public static void ShowLeaderboardUI () {
			Console.WriteLine ("Leaderboards:");
			foreach (KeyValuePair<string, long> board in boards) {
				Console.WriteLine (board.Key + ": " + board.Value);
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public class LocalUser {
		public bool authenticated;

		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			callback (true);
		}
	}
}
