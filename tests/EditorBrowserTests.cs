/*
 * Runs the rendered editor in a real browser. It takes the IE markup of Default.aspx from the
 * in-process Host and injects a script. The script fills the editing iframe, selects its content,
 * clicks the bold toolbar cell and copies the result into the hidden field. Headless Chromium then
 * dumps the DOM, and the test checks the copied HTML. A chromium executable must be on the PATH.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace VELVOZO.Tests
{
    public class EditorBrowserTests
    {
        // The editor markup for IE, opened in headless Chromium beside wbTextBox/: bold through the toolbar, then the submit's copy.
        [Fact]
        public void BoldFromTheToolbarReachesTheHiddenField()
        {
            string html = Host.Get("Default.aspx", Host.IE);
            string script = "<pre id=\"Result\"></pre><script type=\"text/javascript\">"
                + "var doc = document.getElementById('WBTB_Composition').contentWindow.document;"
                + "doc.body.innerHTML = '简体';"
                + "var range = doc.createRange(); range.selectNodeContents(doc.body);"
                + "doc.defaultView.getSelection().addRange(range);"
                + "document.querySelector(\"td[onclick=\\\"WBTB_format('bold');\\\"]\").click();"
                + "WBTB_CopyData('Editor');"
                + "document.getElementById('Result').textContent = document.getElementById('Editor').value;"
                + "</script></body>";
            string page = Path.Combine(Host.SiteDir, "Bold.html");
            // The script takes the place of the closing body tag, so it runs after the editor
            // markup and its scripts are parsed. SiteDir is read only after Host.Get, which sets
            // it.
            File.WriteAllText(page, html.Replace("</body>", script));

            // The profile folder lives inside the temporary site folder, and --dump-dom prints the
            // DOM after the page's scripts have run.
            ProcessStartInfo start = new ProcessStartInfo("chromium", "--headless --no-sandbox --disable-gpu"
                + " --disable-background-networking --disable-component-update --no-first-run"
                + " --user-data-dir=" + Path.Combine(Host.SiteDir, "chromium") + " --dump-dom file://" + page);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            Process chromium = Process.Start(start);
            // Stderr is drained asynchronously, so a full error pipe cannot block Chromium while
            // stdout is read to its end.
            chromium.ErrorDataReceived += delegate { };
            chromium.BeginErrorReadLine();
            string dom = chromium.StandardOutput.ReadToEnd();
            chromium.WaitForExit();

            // The dump escapes the pre's text, so the field value <b>简体</b> appears as entities.
            Assert.Contains("<pre id=\"Result\">&lt;b&gt;简体&lt;/b&gt;</pre>", dom);
        }
    }
}
