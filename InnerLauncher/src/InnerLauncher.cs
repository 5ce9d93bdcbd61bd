/*
 * Starts electron-runtime.exe from this program's own folder, with that folder as working
 * directory, and exits without waiting; a missing executable or a start failure shows an error
 * dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

// アプリ本体フォルダ内のランチャー。
// 同じフォルダの electron-runtime.exe を直接プロセスとして起動する。

internal class InnerLauncher {
    private const string ExeName = "electron-runtime.exe";

    [STAThread]
    static void Main() {
        try {
            // The launcher's own folder, so the runtime is found whatever the caller's current
            // directory is.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string exePath = Path.Combine(baseDir, ExeName);
            if (!File.Exists(exePath)) {
                MessageBox.Show("アプリ実行本体が見つかりません。アプリ本体フォルダの構成を変更せず、ルートの動画統合.exeから起動してください。", "動画統合", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ProcessStartInfo psi = new ProcessStartInfo(exePath);
            psi.WorkingDirectory = baseDir;
            psi.UseShellExecute = true;
            // The returned process is neither kept nor awaited, so Main ends right after starting
            // it.
            Process.Start(psi);
        } catch (Exception ex) {
            MessageBox.Show(ex.Message, "動画統合", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // 起動後は終了
    }
}
