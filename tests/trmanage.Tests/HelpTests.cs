/*
 * Checks that every help keyword given to controls in FormMain.Designer.cs and FormSettings.cs
 * names a page present in the compiled trmanage.chm. The file is unpacked with extract_chmLib into
 * a temporary folder, and the form sources are scanned with a regular expression. Where a keyword
 * carries an anchor, the page must also hold a matching name attribute.
 */
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace trmanage.Tests
{
    public class HelpTests
    {
        /// <summary>
        /// Every page and anchor that F1 on a control of FormMain or FormSettings opens is in the
        /// compiled trmanage.chm beside the program.
        /// </summary>
        [Fact]
        public void HelpFileHoldsEveryTopicTheFormsName()
        {
            string chm = Path.Combine(Simulator.Root, "src/bin/Release/trmanage.chm");
            string dir = Path.Combine(Path.GetTempPath(), "trm-chm-" + Path.GetRandomFileName());
            Process.Start(new ProcessStartInfo("extract_chmLib", chm + " " + dir) { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();
            int topics = 0;
            foreach (string form in new[] { "FormMain.Designer.cs", "FormSettings.cs" })
            {
                string code = File.ReadAllText(Path.Combine(Simulator.Root, "src", form));
                // The page is the quoted text up to '#'. The optional anchor is whatever follows
                // it, up to the closing quote.
                foreach (Match m in Regex.Matches(code, @"SetHelpKeyword\([^""]*""(?<page>[^""#]+)(#(?<anchor>[^""]+))?"""))
                {
                    string page = Path.Combine(dir, m.Groups["page"].Value);
                    Assert.True(File.Exists(page), m.Value);
                    if (m.Groups["anchor"].Success)
                        Assert.Contains("name=\"" + m.Groups["anchor"].Value + "\"", File.ReadAllText(page));
                    topics++;
                }
            }
            // More than 40 matches confirms that the pattern still finds the keywords in the
            // sources.
            Assert.True(topics > 40);
            Directory.Delete(dir, true);
        }
    }
}
