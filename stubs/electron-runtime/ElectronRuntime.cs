// Stand-in for electron-runtime.exe, the Electron app's runtime: a host program that is not here.
// It only says that it started, and in which folder, then ends.
using System;
using System.IO;

internal class ElectronRuntime
{
    static void Main()
    {
        Console.WriteLine("electron-runtime started in " + Directory.GetCurrentDirectory());
    }
}
