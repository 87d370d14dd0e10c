// Plain stand-in for the adb server on this machine (AdbHost) and for the touchscreen, an Android
// board at the end of its USB cable (TouchscreenDevice). The device keeps what it is sent: files with
// their modes and times, installed packages with their flags, the shell commands run and the reboots.
// Its shell knows rm (-r, -f, * in names), mkdir and am; other commands are logged and not found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using AdvancedSharpAdbClient.Models;

namespace Stubs.Adb
{
    public static class AdbHost
    {
        public static bool IsRunning { get; set; }

        /// <summary>
        /// The devices plugged in.
        /// </summary>
        public static List<TouchscreenDevice> Devices { get; } = new List<TouchscreenDevice>();

        internal static void Connect()
        {
            if (!IsRunning)
            {
                throw new SocketException(10061); // connection refused: no server on 127.0.0.1:5037
            }
        }

        internal static TouchscreenDevice Find(DeviceData device)
        {
            Connect();
            return Devices.FirstOrDefault(d => d.Serial == device.Serial)
                ?? throw new IOException($"device '{device.Serial}' not found");
        }
    }

    public class TouchscreenDevice
    {
        public TouchscreenDevice(string serial, string model, string name)
        {
            Serial = serial;
            Model = model;
            Name = name;
        }

        public string Serial { get; }
        public string Model { get; }
        public string Name { get; }

        public Dictionary<string, (byte[] Data, UnixFileMode Mode, DateTimeOffset Time)> Files { get; } = new Dictionary<string, (byte[], UnixFileMode, DateTimeOffset)>();
        public HashSet<string> Folders { get; } = new HashSet<string>();
        public List<(byte[] Apk, string[] Flags)> Packages { get; } = new List<(byte[], string[])>();
        public List<string> ShellCommands { get; } = new List<string>();
        public int Reboots { get; private set; }

        internal void Push(string path, byte[] data, UnixFileMode mode, DateTimeOffset time) => Files[path] = (data, mode, time);

        internal void Install(byte[] apk, string[] flags) => Packages.Add((apk, flags));

        /// <summary>
        /// This stub ignores the target and only counts the reboot, unlike adb, which reboots the
        /// device into the named mode.
        /// </summary>
        internal void Reboot(string into) => Reboots++;

        /// <summary>
        /// Runs one command line and gives back its output lines.
        /// </summary>
        internal List<string> Shell(string command)
        {
            ShellCommands.Add(command);
            var output = new List<string>();
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] options = words.Skip(1).TakeWhile(w => w.StartsWith("-")).ToArray();
            string[] operands = words.Skip(1 + options.Length).ToArray();
            switch (words.FirstOrDefault())
            {
                case "rm":
                    foreach (string operand in operands)
                    {
                        Remove(operand.TrimEnd('/'), options.Any(o => o.Contains('r')), options.Any(o => o.Contains('f')), output);
                    }
                    break;
                case "mkdir":
                    foreach (string folder in operands.Select(o => o.TrimEnd('/')))
                    {
                        if (IsFolder(folder) || Files.ContainsKey(folder))
                        {
                            output.Add($"mkdir: '{folder}': File exists");
                        }
                        else
                        {
                            Folders.Add(folder);
                        }
                    }
                    break;
                case "am":
                    break;
                default:
                    output.Add($"/system/bin/sh: {words.FirstOrDefault()}: not found");
                    break;
            }
            return output;
        }

        private bool IsFolder(string path) => Folders.Contains(path) || Files.Keys.Any(f => f.StartsWith(path + "/"));

        private void Remove(string pattern, bool recursive, bool force, List<string> output)
        {
            var regex = new Regex("^" + Regex.Escape(pattern).Replace(@"\*", "[^/]*") + "$");
            List<string> files = Files.Keys.Where(f => regex.IsMatch(f)).ToList();
            List<string> folders = Folders.Concat(Files.Keys.Select(f => f.Substring(0, Math.Max(0, f.LastIndexOf('/')))))
                .Where(f => regex.IsMatch(f)).Distinct().ToList();
            if (files.Count == 0 && folders.Count == 0 && !force)
            {
                output.Add($"rm: {pattern}: No such file or directory");
            }
            files.ForEach(f => Files.Remove(f));
            foreach (string folder in folders)
            {
                if (!recursive)
                {
                    output.Add($"rm: {folder}: is a directory");
                    continue;
                }
                Folders.RemoveWhere(f => f == folder || f.StartsWith(folder + "/"));
                Files.Keys.Where(f => f.StartsWith(folder + "/")).ToList().ForEach(f => Files.Remove(f));
            }
        }
    }
}
