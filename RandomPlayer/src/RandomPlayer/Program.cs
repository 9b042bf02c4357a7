/*
 * Starts the player: parses the command line, makes the file arguments absolute, and uses a mutex
 * check to decide whether this is the first instance. A later instance, or a first one whose IPC
 * server fails to start, connects as an IPC client, passes its files to the running player and
 * exits. Otherwise MainForm runs under the chosen UI culture; afterwards the channel is closed
 * and, when Globals.s_Restarting is set, the mutex is released and the program launches itself
 * again with those arguments.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace RandomPlayer
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Mutex mutex = null;

            Utility.UtilityInit();

            // 起動オプションと、それ以外の引数(再生するファイル)
            Globals.s_Options = Utility.AnalysisArgs(args);
            Globals.s_EtcArgs = (ArrayList)Globals.s_Options["etcArgs"];
            // 開発用(フィルター設定画面)
            if (Globals.s_Options["-DEBUG"] != null)
            {
                Globals.s_Debug = 1;
            }

            // 他のプロセスに渡せるよう、ファイルは絶対パスにする
            for (int i = 0; i < Globals.s_EtcArgs.Count; i++)
            {
                Globals.s_EtcArgs[i] = Path.GetFullPath((string)Globals.s_EtcArgs[i]);
            }

            // 二重起動チェック: 先に起動しているプレイヤー(サーバーのチャンネルを持つ)にファイルを渡して終わる
            bool first = Utility.MultipleStartupCheck(ref mutex);
            if (first)
            {
                try
                {
                    IpcData.InitIpcServer();
                }
                catch (Exception e)
                {
                    Debug.WriteLine("Main:{0}", e.Message);
                    // If the server channel cannot be created, this process falls back to the
                    // client path below.
                    first = false;
                }
            }
            if (!first)
            {
                IpcData.InitIpcClient();
                Globals.s_IpcData.AddArgs(Globals.s_EtcArgs);
                IpcData.CloseChannel();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Utility.InitFile();

            // 言語(0:日本語 1:English -1:システムの言語)
            if (Globals.s_Config.m_Language == 0)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
            }
            else if (Globals.s_Config.m_Language == 1)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }

            Application.Run(new MainForm());

            IpcData.CloseChannel();
            // Keeps the mutex referenced up to here, so it is not collected while the form runs.
            GC.KeepAlive(mutex);

            // 再起動
            if (Globals.s_Restarting != null)
            {
                // Released before launching, so the new process does not find it still held.
                mutex.ReleaseMutex();
                Process.Start(Application.ExecutablePath, Globals.s_Restarting);
            }
        }
    }
}
