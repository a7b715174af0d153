using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CacheRight.Tests
{
    /// <summary>
    /// Gives each test a machine of its own: a registry in a temporary folder holding what the
    /// installer writes, IIS's stand-in files under %windir% and the sites' folders under
    /// %SystemDrive%. The test starts the form as Program does and drives it by its controls.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        protected const string Key = "Software\\Melvevio\\CacheRight";
        protected static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        protected static readonly string Stubs = Path.GetFullPath(Path.Combine(Bin, "../../../../stubs"));
        protected readonly string Temp = Path.Combine(Path.GetTempPath(), "cacheright-test-" + Guid.NewGuid().ToString("N"));
        protected readonly string ProgFiles;
        protected CacheRightForm form;

        static Harness()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "cacheright-test-registry-" + Process.GetCurrentProcess().Id));
        }

        protected Harness()
        {
            ProgFiles = Path.Combine(Temp, "install");
            Directory.CreateDirectory(ProgFiles);
            Environment.SetEnvironmentVariable("windir", Path.Combine(Stubs, "Windows"));
            Environment.SetEnvironmentVariable("SystemDrive", Path.Combine(Temp, "drive"));
            foreach (string site in new[] { "wwwroot", "shop", "intranet" })
            {
                Directory.CreateDirectory(Path.Combine(Temp, "drive/inetpub/" + site));
            }
            Environment.CurrentDirectory = Bin;
            Registry.LocalMachine.DeleteSubKeyTree("Software\\Melvevio", false);
            Registry.LocalMachine.DeleteSubKeyTree("Software\\Wow6432Node", false);
            string seed = Path.Combine(Temp, "installer.reg");
            File.WriteAllText(seed, File.ReadAllText(Path.Combine(Stubs, "CacheRight.reg")).Replace("@PROGFILES@", ProgFiles));
            Process.Start("regedit.exe", "/S \"" + seed + "\"").WaitForExit();
        }

        public void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
            {
                open.Dispose();
            }
            Directory.Delete(Temp, true);
        }

        protected static string Read(string key, string name)
        {
            using (RegistryKey rkey = Registry.LocalMachine.OpenSubKey(key))
            {
                return rkey == null ? null : Convert.ToString(rkey.GetValue(name));
            }
        }

        protected static void Write(string key, string name, object value)
        {
            using (RegistryKey rkey = Registry.LocalMachine.CreateSubKey(key))
            {
                rkey.SetValue(name, value);
            }
        }

        protected CacheRightForm Start()
        {
            form = new CacheRightForm();
            form.Show();
            return form;
        }

        protected T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected TreeListView Sites
        {
            get { return Find<TreeListView>("sites"); }
        }

        /// <summary>
        /// Web site i (1-based) in the order IIS lists them.
        /// </summary>
        protected TreeListViewNode Site(int i)
        {
            return Sites.Nodes[1].Nodes[i - 1];
        }

        protected void Menu(string menu, string item)
        {
            ToolStripMenuItem top = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == menu);
            top.DropDownItems.Cast<ToolStripItem>().First(m => m.Text == item).PerformClick();
        }

        /// <summary>
        /// Clicks row r of the sites list (0 is Default Settings, 1 All Web Sites, then the
        /// sites) with the given modifier key held.
        /// </summary>
        protected void Click(int row, Keys modifier)
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            int vk = (int)(modifier == Keys.Shift ? Keys.ShiftKey : Keys.ControlKey);
            state[vk] = (byte)(modifier == Keys.None ? 0 : 0x80);
            try
            {
                int h = Math.Max(Sites.Font.Height, 16) + 4;
                MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                down.Invoke(Sites, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, h * (row + 1) + h / 2, 0) });
            }
            finally
            {
                state[vk] = 0;
            }
        }

        /// <summary>
        /// Runs action and answers the dialogs it opens, in turn, from inside their own loops:
        /// a path is typed into a file dialog, any other answer is the button to click. Returns
        /// each dialog's title and text.
        /// </summary>
        protected List<string> Answering(Action action, params string[] answers)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is CacheRightForm) && f.Visible);
                if (dialog == null || seen.Count == answers.Length)
                {
                    return;
                }
                string answer = answers[seen.Count];
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(dialog.Text + ": " + (message != null ? message.GetValue(dialog) : string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text))));
                if (answer.Contains("/"))
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = answer;
                    answer = dialog.Text == "Save As" ? "Save" : "Open";
                }
                dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Writes an executable named name into dir that records its arguments, one a line, in
        /// the returned file.
        /// </summary>
        protected static string Recorder(string dir, string name)
        {
            string script = Path.Combine(dir, name);
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            return script + ".args";
        }

        /// <summary>
        /// The text of a file that another process writes, once it is there.
        /// </summary>
        protected static string WaitFor(string file)
        {
            for (int i = 0; i < 100 && !File.Exists(file); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(200);
            return File.ReadAllText(file);
        }
    }
}
