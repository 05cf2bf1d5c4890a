/*
 * Starts the main window under a named mutex so that only one instance runs at a time. A second
 * start fails WaitOne and returns at once. The first owner releases the mutex after
 * Application.Run returns, and AppLog is closed once the window has closed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
#nullable enable

namespace HttpPoster
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // アプリケーション名のミューテックス
            string mutex_name = @"BrivoDor";
            Mutex mt = new Mutex(false, mutex_name);

            // hasMt records ownership so that finally releases only a mutex this process acquired,
            // because ReleaseMutex on an unowned mutex throws.
            bool hasMt = false;

            try
            {
                // Another running instance holds the mutex: end at once.
                hasMt = mt.WaitOne(0, false);
                if (!hasMt)
                {
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new HttpPoster());

                AppLog.Close();
            }
            finally
            {
                if (hasMt)
                {
                    mt.ReleaseMutex();
                }

                mt.Dispose();
            }
        }
    }
}
