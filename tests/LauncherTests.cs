/*
 * Runs the built launchers under mono and checks what they do. The first test starts the root
 * launcher from the temp folder and expects the final program's start message to name the アプリ本体
 * folder. The second copies each launcher alone into a fresh folder. It then expects a window
 * titled 動画統合 to appear while mono has no child process.
 */
using System.Diagnostics;
using Xunit;

// Runs the built launchers with mono, as a user would; the error boxes need an X display (xvfb-run).
public class LauncherTests
{
    /// <summary>
    /// Resolves to the dist folder four levels above the test output folder.
    /// </summary>
    static readonly string Dist = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../dist"));

    static Process Run(string file, string workingDirectory, params string[] args)
    {
        // Only stdout is redirected; callers read it in full with ReadToEnd.
        return Process.Start(new ProcessStartInfo(file, args) { WorkingDirectory = workingDirectory, RedirectStandardOutput = true })!;
    }

    [Fact]
    public void RootLauncherStartedElsewhereRunsTheWholeChain()
    {
        using var mono = Run("mono", Path.GetTempPath(), Path.Combine(Dist, "動画統合.exe"));
        Assert.True(mono.WaitForExit(30000));
        // The expected folder shows the chain sets the working directory to アプリ本体, wherever the
        // launcher was started.
        Assert.Equal("electron-runtime started in " + Path.Combine(Dist, "アプリ本体"), mono.StandardOutput.ReadToEnd().Trim());
    }

    [Theory]
    [InlineData("動画統合.exe")]
    [InlineData("アプリ本体/動画統合.exe")]
    public void LauncherWithoutItsTargetShowsItsErrorBoxAndStartsNothing(string launcher)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        File.Copy(Path.Combine(Dist, launcher), Path.Combine(folder, "動画統合.exe"));
        using var mono = Run("mono", folder, "動画統合.exe");
        string windows = "";
        // Polls the X window tree every 200 ms, up to 150 times (about 30 seconds).
        for (int i = 0; i < 150 && !windows.Contains("\"動画統合\""); i++)
        {
            Thread.Sleep(200);
            windows = Run("xwininfo", folder, "-root", "-tree").StandardOutput.ReadToEnd();
        }
        try
        {
            Assert.Contains("\"動画統合\"", windows);
            // pgrep prints nothing when mono has no child, meaning the launcher started nothing.
            Assert.Empty(Run("pgrep", folder, "-P", mono.Id.ToString()).StandardOutput.ReadToEnd());
        }
        finally
        {
            // Runs even when an assert fails, so no launcher process outlives the test.
            mono.Kill();
            mono.WaitForExit();
        }
    }
}
