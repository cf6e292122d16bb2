/*
 * Starts the device script with python3 on the given link path, waits up to 10 s for it to print
 * READY, and gathers each line it prints after an "RX " prefix into a locked list. Received
 * returns a copy, so tests that poll it never hold the lock. Dispose sends SIGTERM through libc's
 * kill, which exists only on Unix-like systems.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Runs stubs/device/at_device.py (stand-in for the module on the serial line) linked at linkPath
/// and collects the lines it receives.
/// </summary>
sealed class DeviceStandIn : IDisposable
{
    [DllImport("libc")]
    static extern int kill(int pid, int sig);

    readonly Process proc;
    readonly List<string> rx = new List<string>();

    public DeviceStandIn(string linkPath)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binary folder to the first folder that contains stubs; with no
        // such folder, GetDirectoryName ends at null and Path.Combine throws.
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
            dir = Path.GetDirectoryName(dir);
        var ready = new ManualResetEventSlim();
        proc = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, "stubs", "device", "at_device.py")}\" {linkPath}")
            { UseShellExecute = false, RedirectStandardOutput = true });
        // 用自己的线程读：线程池可能正忙于程序的动画定时器
        new Thread(() =>
        {
            for (string line; (line = proc.StandardOutput.ReadLine()) != null;)
                if (line == "READY") ready.Set();
                else if (line.StartsWith("RX ")) lock (rx) rx.Add(line.Substring(3));
        }) { IsBackground = true }.Start();
        if (!ready.Wait(10000))
            throw new TimeoutException("at_device.py did not print READY");
    }

    public List<string> Received { get { lock (rx) return rx.ToList(); } }

    public bool WaitForReceived(string line, int ms)
    {
        var sw = Stopwatch.StartNew();
        while (!Received.Contains(line))
        {
            if (sw.ElapsedMilliseconds > ms) return false;
            Thread.Sleep(20);
        }
        return true;
    }

    // SIGTERM, so the script removes its link
    public void Dispose()
    {
        if (!proc.HasExited) kill(proc.Id, 15);
        proc.WaitForExit(5000);
    }
}
