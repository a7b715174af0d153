/*
 * Tests the buttons and menu items that launch outside programs. Each test puts a Recorder script
 * where the program would be and reads back the arguments it logged. The dialogs the form raises
 * along the way are answered through Answering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CacheRight.Tests
{
    public class RulesFileTests : Harness
    {
        [Fact]
        public void EditCreatesTheRulesFileWhenTheUserAgreesAndOpensItInNotepad()
        {
            Start();
            string rules = Find<Label>("path").Text + "\\rules.cr";
            // Making Temp the current directory lets the form's launch of notepad.exe reach this
            // script.
            string args = Recorder(Temp, "notepad.exe");
            Environment.CurrentDirectory = Temp;
            // Answering "No" to the missing-file prompt must leave no rules file behind.
            Answering(() => Find<Button>("edit").PerformClick(), "No");
            Assert.False(File.Exists(rules));
            List<string> seen = Answering(() => Find<Button>("edit").PerformClick(), "Yes");
            Assert.StartsWith("CacheRight: Could not find " + rules, seen[0]);
            Assert.StartsWith("{\tCacheRight SAMPLE RULES FILE (rules.cr)", File.ReadAllText(rules));
            // The recorder writes one argument per line, so a single trailing newline means only
            // the rules path was passed.
            Assert.Equal(rules + "\n", WaitFor(args));
            File.WriteAllText(Path.Combine(ProgFiles, "rules.cr"), "ExpiresDefault template");
            // Row 3 selects the second site, whose rules file is missing. With rules.cr now in the
            // install folder, answering Yes copies that file instead of the sample.
            Click(3, Keys.None);
            Answering(() => Find<Button>("edit").PerformClick(), "Yes");
            Assert.Equal("ExpiresDefault template", File.ReadAllText(Find<Label>("path").Text + "\\rules.cr"));
        }

        [Fact]
        public void ValidateStartsTheCheckerOnTheRulesFileOrSaysItIsMissing()
        {
            Start();
            List<string> seen = Answering(() => Find<Button>("validate").PerformClick(), "OK");
            Assert.StartsWith("File Not Found: SyntaxCheckerGUI.exe does not exist.", seen[0]);
            // Once the checker exists in the install folder, no dialog appears and the rules path
            // is its only argument.
            string args = Recorder(ProgFiles, "SyntaxCheckerGUI.exe");
            Find<Button>("validate").PerformClick();
            Assert.Equal(Find<Label>("path").Text + "\\rules.cr\n", WaitFor(args));
        }

        [Fact]
        public void HelpHandsTheWebPageToTheDesktop()
        {
            string args = Recorder(Temp, "xdg-open");
            // Temp comes first in PATH, so the xdg-open recorder is found before any real one.
            // PATH is set before Start.
            Environment.SetEnvironmentVariable("PATH", Temp + ":" + Stubs + "/desktop:" + Environment.GetEnvironmentVariable("PATH"));
            Start();
            Find<Button>("help").PerformClick();
            Assert.Equal("http://vendor.example/products/cacheright/docs\n", WaitFor(args));
            // Deleting the log makes the second WaitFor wait for the menu item's own write.
            File.Delete(args);
            Menu("&Help", "&CacheRight Help");
            Assert.Equal("http://vendor.example/products/cacheright/docs\n", WaitFor(args));
        }
    }
}
