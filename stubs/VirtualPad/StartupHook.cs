// A stand-in for the Xbox 360 gamepad, driven from a file: loaded through DOTNET_STARTUP_HOOKS, it
// attaches the virtual pad once the game has started SDL and carries out the lines of the file
// that VIRTUALPAD names, as they are written (a named pipe works too):
//   wait MS | press BUTTON [MS] | stick X Y MS | blank lines and # comments are skipped
// A press or a stick is let go 100 ms before the next line, so that the game sees it let go.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

internal class StartupHook {
    public static void Initialize() {
        string path = Environment.GetEnvironmentVariable("VIRTUALPAD");
        if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
        new Thread(() => Play(path)) { IsBackground = true }.Start();
    }

    static void Play(string path) {
        VirtualPad.Attach();
        using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
            while (true) {
                string line = reader.ReadLine();
                if (line == null) {
                    Thread.Sleep(100);
                    continue;
                }
                Run(line.Trim());
            }
        }
    }

    static void Run(string line) {
        if (line.Length == 0 || line.StartsWith("#")) return;
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        try {
            if (w[0] == "wait" && w.Length == 2) {
                Thread.Sleep(int.Parse(w[1]));
            }
            else if (w[0] == "press" && (w.Length == 2 || w.Length == 3)) {
                VirtualPad.Press(w[1]);
                Thread.Sleep(w.Length == 3 ? int.Parse(w[2]) : 150);
                VirtualPad.Release(w[1]);
                Thread.Sleep(100);
            }
            else if (w[0] == "stick" && w.Length == 4) {
                VirtualPad.Stick(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture));
                Thread.Sleep(int.Parse(w[3]));
                VirtualPad.Stick(0, 0);
                Thread.Sleep(100);
            }
            else {
                throw new FormatException();
            }
        }
        catch (Exception) {
            Console.WriteLine("VirtualPad: unknown line: " + line);
        }
    }
}
