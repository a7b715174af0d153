/*
 * Tests the File menu's export and import by driving the form. Export answers the save dialog with
 * a path under the test's temporary folder and waits for the file, and Section cuts one key's
 * block out of the exported text. The import test feeds an edited copy of that export back in,
 * then checks the registry and the sites list.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CacheRight.Tests
{
    public class ImportExportTests : Harness
    {
        private string Export()
        {
            string file = Path.Combine(Temp, "settings.zeg");
            // The path contains "/", so Answering types it into the Save As dialog and clicks
            // Save. WaitFor then polls until the file exists.
            Answering(() => Menu("&File", "&Export Settings"), file);
            return WaitFor(file);
        }

        private static string Section(string text, string key)
        {
            int start = text.IndexOf("[HKEY_LOCAL_MACHINE\\" + key + "]", StringComparison.OrdinalIgnoreCase);
            // A block runs from its header to the first blank line (CRLF CRLF). If the key is
            // absent, start is -1 and IndexOf throws, which fails the test.
            return text.Substring(start, text.IndexOf("\r\n\r\n", start) - start);
        }

        [Fact]
        public void ExportSavesTheSettingsAndWritesTheKeyToTheChosenFile()
        {
            Start();
            Find<CheckBox>("overide").Checked = true;
            string text = Export();
            // Exporting first stores the form's pending change in the registry under Sites\1.
            Assert.Equal("1", Read(Key + "\\Sites\\1", "Override"));
            Assert.StartsWith("Windows Registry Editor Version 5.00\r\n", text);
            Assert.Contains("\"Version\"=\"1.0\"", Section(text, Key));
            Assert.Contains("\"Override\"=\"1\"", Section(text, Key + "\\Sites\\1"));
            Assert.Contains("\"Disable\"=\"0\"", Section(text, Key + "\\Sites\\1"));
            Assert.Contains("\"State\"=dword:00000001", Section(text, Key + "\\EKey"));
        }

        [Fact]
        public void ImportWritesTheFileToTheRegistryAndReloadsTheSites()
        {
            Start();
            Find<CheckBox>("disable").Checked = false;
            Click(3, Keys.None);
            string text = Export();
            // Overwriting the value after the export means the final check sees only what the
            // import wrote back.
            Write(Key + "\\Sites\\1", "Disable", "0");
            string file = Path.Combine(Temp, "settings.reg");
            // The extra key has a default value with escaped quotes and a backslash, which checks
            // unescaping. It is saved as UTF-16.
            File.WriteAllText(file, text + "[HKEY_LOCAL_MACHINE\\Software\\Melvevio\\Other]\r\n@=\"a \\\"b\\\" \\\\c\"\r\n", Encoding.Unicode);
            Answering(() => Menu("&File", "&Import Settings"), file);
            Assert.Equal("Disabled", Site(1).SubItems[1].Text);
            Assert.Same(Site(1), Sites.SelectedNode);
            Assert.False(Find<CheckBox>("disable").Checked);
            Assert.Equal("1", Read(Key + "\\Sites\\1", "Disable"));
            Assert.Equal("a \"b\" \\c", Read("Software\\Melvevio\\Other", ""));
        }
    }
}
