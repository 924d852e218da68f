// Stand-in for the Windows host program regedit.exe, which this machine does not have.
// It does only what the registry exporter asks of it: `regedit.exe /e "<file>" "<key>"`, reading the
// key and its subkeys from the registry as Mono keeps it and writing them as a .reg file.
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace RegeditStandin
{
    /// <summary>
    /// Exports one registry key and its subkeys as a UTF-16 .reg text, reading values through
    /// Microsoft.Win32 and writing each value kind in .reg notation.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Only the three-argument form works here, while regedit.exe also takes /e with a file
            // alone and exports the whole registry.
            if (args.Length != 3 || !args[0].Equals("/e", StringComparison.OrdinalIgnoreCase))
            {
                Console.Error.WriteLine("usage: regedit.exe /e <file> <key>");
                return 1;
            }
            string keyPath = args[2].TrimEnd('\\');
            int slash = keyPath.IndexOf('\\');
            RegistryKey root = RootKey(slash < 0 ? keyPath : keyPath.Substring(0, slash));
            if (root == null)
            {
                Console.Error.WriteLine("Unknown root key in " + keyPath);
                return 1;
            }
            using (RegistryKey key = slash < 0 ? root : root.OpenSubKey(keyPath.Substring(slash + 1), false))
            {
                if (key == null)
                {
                    Console.Error.WriteLine("Key not found: " + keyPath);
                    return 1;
                }
                StringBuilder text = new StringBuilder("Windows Registry Editor Version 5.00\r\n");
                WriteKey(text, key, keyPath);
                File.WriteAllText(args[1], text.ToString(), Encoding.Unicode);
            }
            return 0;
        }

        static RegistryKey RootKey(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "HKEY_CURRENT_USER": case "HKCU": return Registry.CurrentUser;
                case "HKEY_LOCAL_MACHINE": case "HKLM": return Registry.LocalMachine;
                case "HKEY_CLASSES_ROOT": case "HKCR": return Registry.ClassesRoot;
                case "HKEY_USERS": case "HKU": return Registry.Users;
                default: return null;
            }
        }

        static void WriteKey(StringBuilder text, RegistryKey key, string path)
        {
            text.Append("\r\n[").Append(path).Append("]\r\n");
            foreach (string name in key.GetValueNames())
            {
                text.Append(name.Length == 0 ? "@" : Quote(name)).Append('=');
                object value = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                switch (key.GetValueKind(name))
                {
                    case RegistryValueKind.DWord:
                        text.Append("dword:").Append(((uint)(int)value).ToString("x8"));
                        break;
                    case RegistryValueKind.QWord:
                        text.Append(Hex("hex(b):", BitConverter.GetBytes((long)value)));
                        break;
                    case RegistryValueKind.Binary:
                        text.Append(Hex("hex:", (byte[])value));
                        break;
                    case RegistryValueKind.MultiString:
                        text.Append(Hex("hex(7):", Encoding.Unicode.GetBytes(string.Join("\0", (string[])value) + "\0\0")));
                        break;
                    case RegistryValueKind.ExpandString:
                        text.Append(Hex("hex(2):", Encoding.Unicode.GetBytes(value + "\0")));
                        break;
                    default:
                        text.Append(Quote(Convert.ToString(value)));
                        break;
                }
                text.Append("\r\n");
            }
            foreach (string sub in key.GetSubKeyNames())
            {
                using (RegistryKey child = key.OpenSubKey(sub, false))
                {
                    WriteKey(text, child, path + "\\" + sub);
                }
            }
        }

        static string Quote(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        static string Hex(string prefix, byte[] bytes)
        {
            // All hex data stays on one line, whereas regedit.exe splits long hex values over
            // lines ending in a backslash.
            return prefix + BitConverter.ToString(bytes).Replace('-', ',').ToLowerInvariant();
        }
    }
}
