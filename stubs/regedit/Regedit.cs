// Stand-in for Windows' regedit.exe and reg.exe, which the settings form starts to import and
// export its settings. It does that work on the registry that the form uses here (Mono's), for
// the command forms the form uses:
//   regedit.exe /S file      reg.exe import file
//   regedit.exe /E file key  reg.exe export key file
// Files are registry export text: a header line, [HKEY_LOCAL_MACHINE\...] sections and
// "name"="string", "name"=dword:xxxxxxxx or @= (the default value) lines.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;

static class Regedit
{
    static int Main(string[] args)
    {
        switch (args.Length == 0 ? "" : args[0].ToLowerInvariant())
        {
            case "/s":
            case "import":
                Import(args[1]);
                return 0;
            case "/e":
                Export(args[2], args[1]);
                return 0;
            case "export":
                Export(args[1], args[2]);
                return 0;
        }
        Console.Error.WriteLine("usage: regedit.exe /S file | regedit.exe /E file key | reg.exe import file | reg.exe export key file");
        return 1;
    }

    // Only HKEY_LOCAL_MACHINE is served; name is the full key name with its hive.
    static RegistryKey Open(string name, bool create)
    {
        string path = name.Substring(name.IndexOf('\\') + 1);
        return create ? Registry.LocalMachine.CreateSubKey(path) : Registry.LocalMachine.OpenSubKey(path);
    }

    static void Import(string file)
    {
        RegistryKey key = null;
        foreach (string raw in File.ReadAllLines(file))
        {
            string line = raw.Trim();
            if (line.StartsWith("["))
            {
                if (key != null)
                {
                    key.Close();
                }
                key = Open(line.Substring(1, line.Length - 2), true);
            }
            else if (key != null && (line.StartsWith("@=") || line.StartsWith("\"")))
            {
                int end = line.StartsWith("@") ? 1 : line.IndexOf("\"=", 1) + 1;
                string name = line.StartsWith("@") ? "" : Regex.Unescape(line.Substring(1, end - 2));
                string data = line.Substring(end + 1);
                if (data.StartsWith("dword:"))
                {
                    key.SetValue(name, Convert.ToInt32(data.Substring(6), 16), RegistryValueKind.DWord);
                }
                else
                {
                    key.SetValue(name, Regex.Unescape(data.Substring(1, data.Length - 2)));
                }
            }
        }
        if (key != null)
        {
            key.Close();
        }
    }

    static void Export(string name, string file)
    {
        using (StreamWriter writer = new StreamWriter(file, false, Encoding.Unicode))
        {
            writer.NewLine = "\r\n";
            writer.WriteLine("Windows Registry Editor Version 5.00");
            Export(writer, name);
            writer.WriteLine();
        }
    }

    static void Export(StreamWriter writer, string name)
    {
        using (RegistryKey key = Open(name, false))
        {
            writer.WriteLine();
            writer.WriteLine("[" + name + "]");
            foreach (string value in key.GetValueNames())
            {
                object data = key.GetValue(value);
                string text = key.GetValueKind(value) == RegistryValueKind.DWord ? "dword:" + ((int)data).ToString("x8") : Quote(data.ToString());
                writer.WriteLine((value == "" ? "@" : Quote(value)) + "=" + text);
            }
            foreach (string subKey in key.GetSubKeyNames())
            {
                Export(writer, name + "\\" + subKey);
            }
        }
    }

    static string Quote(string text)
    {
        return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
}
