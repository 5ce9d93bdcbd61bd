/*
 * Starts the main executable from a fixed subfolder beside this program, with that subfolder as
 * its working directory, then returns without waiting; a missing executable or any exception is
 * shown in an error dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal class Launcher
{
    [STAThread]
    static void Main()
    {
        try
        {
            // Base directory is the launcher's own folder, so the lookup ignores the caller's
            // current directory.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            string appDir = Path.Combine(root, "アプリ本体");
            string app = Path.Combine(appDir, "動画統合.exe");
            if (!File.Exists(app))
            {
                MessageBox.Show("アプリ本体が見つかりません。アプリ本体フォルダを移動・削除せず、ルートの動画統合.exeから起動してください。", "動画統合", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ProcessStartInfo psi = new ProcessStartInfo(app);
            psi.WorkingDirectory = appDir;
            psi.UseShellExecute = true;
            // The child process is neither awaited nor disposed; Main ends right after starting
            // it.
            Process.Start(psi);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "動画統合", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
