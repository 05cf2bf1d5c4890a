/*
 * Writes timestamped messages to a single log file per run. Open decides whether logging is on and
 * creates a file named after the current time in the given folder; Message appends and flushes
 * each entry; Close releases the writer. Every file error is swallowed, so a failed Open leaves
 * the writer null and later calls silently do nothing.
 */
using System;
using System.IO;
using System.Text;

namespace HttpPoster
{
	class AppLog
	{
		public static void Open(bool ena, String path)
		{
			Enabled = ena;
			if (Enabled == false) {
				return;
			}

			DateTime now = DateTime.Now;
			StringBuilder sb = new StringBuilder();
			// The folder is joined with no separator, so path must already end in one;
			// AppSettingFile.GetLogSaveFolder supplies that trailing slash.
			sb.Append(path);
			sb.Append("HTTP_POSTER_");
			sb.Append(now.Year.ToString("D4"));
			sb.Append(now.Month.ToString("D2"));
			sb.Append(now.Day.ToString("D2"));
			sb.Append(now.Hour.ToString("D2"));
			sb.Append(now.Minute.ToString("D2"));
			sb.Append(now.Second.ToString("D2"));
			sb.Append(".log");

			try
			{
                // Opened in append mode, so two Opens within the same second share one file
                // instead of overwriting it.
                logFile = new StreamWriter(sb.ToString(), true);
			}
			catch(Exception)
			{
			}
		}

		public static void Close()
		{
			if (logFile == null)
				return;
			try
			{
				logFile.Close();
				logFile.Dispose();
				logFile = null;
			}
			catch(Exception)
			{
			}
		}

		public static void Flush()
		{
			try
			{
				if (logFile != null) {
					logFile.Flush();
				}
			}
			catch(Exception)
			{
			}
		}

		public static void Message(String msg)
		{
			try
			{
				if (logFile != null && Enabled) {
					DateTime now = DateTime.Now;
					StringBuilder sb = new StringBuilder();
					sb.Append("[");
					sb.Append(now.Year.ToString("D4"));
					sb.Append("/");
					sb.Append(now.Month.ToString("D2"));
					sb.Append("/");
					sb.Append(now.Day.ToString("D2"));
					sb.Append(" ");
					sb.Append(now.Hour.ToString("D2"));
					sb.Append(":");
					sb.Append(now.Minute.ToString("D2"));
					sb.Append(":");
					sb.Append(now.Second.ToString("D2"));
					sb.Append(".");
					sb.Append(now.Millisecond.ToString("D3"));
					sb.Append("] ");
					sb.Append(msg);
					// No line break is added, so callers must end msg with their own; flushing
					// after each entry keeps the file current if the process stops.
					logFile.Write(sb.ToString());
					logFile.Flush();
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Stays null while logging is disabled or after Open failed, which is what Message and
		/// Flush test.
		/// </summary>
		static private StreamWriter logFile;
		static private bool Enabled;
	}
}
