/*
 * Converts .NET ticks and DateTime values to Unix epoch time and turns the gap between two
 * timestamps into a short Japanese relative-time label.
 */
using System;

namespace Wassr {
	public class EpochTime {
		/// <summary>
		/// Tick count of 1970-01-01 UTC; subtracting it and dividing by 10000 ticks per millisecond
		/// gives Unix milliseconds.
		/// </summary>
		public const long EPOCH = 621355968000000000L;

		// UNIXエポックからのミリ秒を返します
		public static long now() {
			DateTime t = DateTime.Now;
			return toUnixEpochTime(t.ToUniversalTime().Ticks);
		}
		// unix の epoch time 
		public static long toUnixEpochTime(long time) {
			return (time - EPOCH)/10000;
		}
		public static long toUnixEpochTime(DateTime time) {
			// Yields whole seconds, truncated by the cast.
			return (long)(time.ToUniversalTime() - new DateTime(1970,1,1)).TotalSeconds;
		}
		
		public static string makeTimeString(long timeNow, long timeTarget) {
			// Thresholds read the difference as seconds: 7200 gives "2時間前", and -90 flips to 90
			// with "後", giving "1分後".
			long diff = timeNow - timeTarget;
			string pre_post = "前";
			
			
			if (diff < 0) {
				diff = Math.Abs(diff);
				pre_post = "後";
			}
			
			if (diff < 60) {
				return "1分" + pre_post;
			} else if (diff < 60*60) {
				return (diff / 60) + "分" + pre_post;
			} else if (diff < 60*60*24) {
				return (diff / (60*60)) + "時間" + pre_post;
			} else if (diff < 60*60*24*7) {
				return (diff / (60*60*24)) + "日" + pre_post;
			} else {
				return "かなり" + pre_post;
			}
		}
	}
}
