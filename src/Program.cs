/*
 * Starts the application: it enables visual styles, shows the splash, and then runs MainForm's
 * message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace ProjectFileConverter
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // スプラッシュはメッセージループが最初にアイドルになった時点で閉じる
            SplashWindowForm.ShowSplash();
            Application.Run(new MainForm());
        }
    }
}
