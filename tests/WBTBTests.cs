/*
 * Drives the WBTB editor through pages served in-process by Host and inspects the HTML they
 * render. An IE user agent gets the rich editor, with its toolbar, scripts, a hidden field holding
 * the encoded value and the init calls. Other agents get a plain textarea. Further tests cover
 * postback to an editor inside a naming container, the height kept in a "wbtb" cookie, and query
 * options on Options.aspx that add or drop toolbar buttons. Each Post fetches a fresh page first,
 * so the tests share no state except the hosted site.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using Xunit;

namespace VELVOZO.Tests
{
    public class WBTBTests
    {
        /// <summary>
        /// Posts the editor field "Editor" with the Submit button, so the page handles a click;
        /// Host.Post adds the view state fields.
        /// </summary>
        private static NameValueCollection Fields(string editor)
        {
            NameValueCollection fields = new NameValueCollection();
            fields["Editor"] = editor;
            fields["Submit"] = "提交";
            return fields;
        }

        private static string WbtbCookie(string setCookie)
        {
            // Picks the wbtb cookie out of the Set-Cookie headers, which are joined one per line;
            // Multiline lets ^ and $ match at each line, and "." stops at the newline.
            return Regex.Match(setCookie, "^wbtb=.*$", RegexOptions.Multiline).Value;
        }

        private static int Count(string html, string part)
        {
            // Counts literal occurrences; Escape keeps parentheses such as those in "WBTB_href()"
            // from acting as pattern syntax.
            return Regex.Matches(html, Regex.Escape(part)).Count;
        }

        [Fact]
        public void IEGetsTheRichEditorWithItsLabelsAndScripts()
        {
            string setCookie;
            string html = Host.Post("Default.aspx", Host.IE, Fields("<b>\"简体\"</b>"), out setCookie);

            // The editor container must be rendered exactly once.
            Assert.Equal(1, Count(html, "id=\"WBTB_Container\""));
            // The posted value is HTML-encoded into the hidden field's value attribute, double
            // quotes included.
            Assert.Contains("<input type=\"hidden\" name=\"Editor\" id=\"Editor\" value=\"&lt;b&gt;&quot;简体&quot;&lt;/b&gt;\"/>", html);
            Assert.Contains("src=\"wbTextBox/images/paragraph.gif\" width=\"100\" height=\"16\" alt=\"段落\"", html);
            Assert.Contains("src=\"wbTextBox/images/bold.gif\" width=\"16\" height=\"16\" alt=\"粗体\"", html);
            Assert.Contains("alt=\"分隔符\"", html);
            Assert.Contains("<link rel=\"STYLESHEET\" type=\"text/css\" href=\"wbTextBox/edit.css\"/>", html);
            Assert.Contains("<script type=\"text/javascript\" src=\"wbTextBox/edit.js\"></script>", html);
            // With no options set, the extra edit_velvozo.js script is not included.
            Assert.DoesNotContain("edit_velvozo.js", html);
            // On submit, the editor content is copied into the hidden field before the editing
            // area is cleared.
            Assert.Contains("WBTB_CopyData('Editor');WBTB_ClearArea();", html);
            Assert.Contains("WBTB_InitDocument('Editor','UTF-8');", html);
            Assert.DoesNotContain("<textarea name=\"Editor\"", html);
        }

        [Fact]
        public void OtherBrowsersGetATextareaAndThePostedValueComesBack()
        {
            string setCookie;
            string html = Host.Post("Default.aspx", Host.Chromium, Fields("<b>简体</b>"), out setCookie);

            // The textarea holds the posted HTML encoded, with a fixed size of 550 by 300 pixels.
            Assert.Contains("<textarea name=\"Editor\" id=\"Editor\" class='WBTB_Compostion' style=\"width:550px;height:300px\">&lt;b&gt;简体&lt;/b&gt;</textarea>", html);
            Assert.DoesNotContain("WBTB_Container", html);
            Assert.DoesNotContain("edit.js", html);
            // The page echoes the posted value and its traditional-character form, which shows the
            // textarea's field is read back on postback.
            Assert.Contains("<code id=\"Html\">&lt;b&gt;简体&lt;/b&gt;</code>", html);
            Assert.Contains("<code id=\"Traditional\">&lt;b&gt;簡體&lt;/b&gt;</code>", html);
        }

        [Fact]
        public void PostbackReachesAnEditorInsideANamingContainer()
        {
            string html = Host.Get("Contained.aspx", Host.Chromium);
            // The textarea's name carries the naming container's prefix, so the test reads it from
            // the page instead of writing it out.
            Match name = Regex.Match(html, "<textarea name=\"([^\"]+)\"");
            NameValueCollection fields = new NameValueCollection();
            fields[name.Groups[1].Value] = "<b>简体</b>";
            fields["Submit"] = "提交";
            string setCookie;
            html = Host.Post("Contained.aspx", Host.Chromium, fields, out setCookie);
            Assert.Contains("<code id=\"Html\">&lt;b&gt;简体&lt;/b&gt;</code>", html);
            // The IE markup must pass the same prefixed name to WBTB_CopyData.
            Assert.Contains("WBTB_CopyData('" + name.Groups[1].Value + "')", Host.Get("Contained.aspx", Host.IE));
        }

        [Fact]
        public void PostedHeightIsKeptInACookie()
        {
            NameValueCollection fields = Fields("");
            // A posted wbtb_height of 400 is stored as "height=400" in the wbtb cookie and sizes
            // the area div.
            fields["wbtb_height"] = "400";
            string setCookie;
            string html = Host.Post("Default.aspx", Host.IE, fields, out setCookie);
            Assert.StartsWith("wbtb=height=400; ", WbtbCookie(setCookie));
            Assert.Contains("id=\"WBTB_areaDiv\" style=\"height:400px\"", html);
            Assert.Contains("id=\"wbtb_height\" value=\"400\"", html);

            // An empty height deletes the cookie: the value is empty and the expiry lies in the
            // past.
            fields["wbtb_height"] = "";
            Host.Post("Default.aspx", Host.IE, fields, out setCookie);
            Assert.StartsWith("wbtb=; ", WbtbCookie(setCookie));
            Match expires = Regex.Match(WbtbCookie(setCookie), "expires=([^;\n]+)");
            // Parse turns the GMT expiry into local time, so it compares correctly with
            // DateTime.Now.
            Assert.True(DateTime.Parse(expires.Groups[1].Value) < DateTime.Now);

            // A plain GET carrying the cookie by hand restores height 300 without any post.
            html = Host.Site.Request("Default.aspx", Host.IE, null, "wbtb=height=300", out setCookie);
            Assert.Contains("id=\"WBTB_areaDiv\" style=\"height:300px\"", html);
            Assert.Contains("id=\"wbtb_height\" value=\"300\"", html);
            // With no cookie and no post, the area falls back to 200 pixels.
            html = Host.Get("Default.aspx", Host.IE);
            Assert.Contains("id=\"WBTB_areaDiv\" style=\"height:200px\"", html);
        }

        [Fact]
        public void SimpleModeShortensTheToolbarAndLowersTheWidthFloor()
        {
            // Both requests ask for width 300, but full mode renders 550 and simple mode renders
            // 450, so each mode raises a small width to its own floor.
            string full = Host.Get("Options.aspx?width=300", Host.IE);
            string simple = Host.Get("Options.aspx?simple=1&width=300", Host.IE);

            Assert.Contains("id=\"WBTB_Container\" class=\"WBTB_Body\" width=\"550\"", full);
            Assert.Contains("id=\"WBTB_Container\" class=\"WBTB_Body\" width=\"450\"", simple);
            Assert.Contains("id=\"ExtToolbar\"", full);
            Assert.DoesNotContain("id=\"ExtToolbar\"", simple);
            Assert.DoesNotContain("WBTB_replace()", simple);
            Assert.DoesNotContain("superscript", simple);
            // The link button stays in both toolbars, exactly once.
            Assert.Equal(1, Count(full, "WBTB_href()"));
            Assert.Equal(1, Count(simple, "WBTB_href()"));
            // A width above the simple floor, 700, is kept as given.
            Assert.Contains("width=\"700\"", Host.Get("Options.aspx?simple=1&width=700", Host.IE));
        }

        [Fact]
        public void OptionsAddOrDropTheirButtons()
        {
            string plain = Host.Get("Options.aspx", Host.IE);
            // The second request sets every option at once; upload names the script call that the
            // upload button runs.
            string all = Host.Get("Options.aspx?tempedit=1&news=1&nomedia=1&pastetext=1&starthtml=1&filter=1&upload=openUpload()", Host.IE);

            Assert.DoesNotContain("edit_velvozo.js", plain);
            Assert.Contains("<script type=\"text/javascript\" src=\"wbTextBox/edit_velvozo.js\"></script>", all);
            Assert.DoesNotContain("WBTB_velvozo(", plain);
            Assert.Contains("onclick=\"WBTB_velvozoCss()\"", all);
            Assert.Contains("onclick=\"WBTB_velvozo('velvozo_adposition')\"", all);

            Assert.DoesNotContain("WBTB_code()", plain);
            // The quote and code buttons are absent by default and appear once the options are
            // set.
            Assert.Contains("onclick=\"WBTB_specialtype('<div class=quote>','</div>');\"", all);
            Assert.Contains("onclick=\"WBTB_code();\"><img class=\"WBTB_Ico\" src=\"wbTextBox/images/code.gif\" width=\"16\" height=\"16\" alt=\"代码\"", all);

            // Setting nomedia=1 removes the WBTB_forswf and WBTB_forrm buttons.
            Assert.Contains("WBTB_forswf()", plain);
            Assert.DoesNotContain("WBTB_forswf()", all);
            Assert.DoesNotContain("WBTB_forrm()", all);

            Assert.DoesNotContain("upload.gif", plain);
            Assert.Contains("onclick=\"openUpload()\"><img class=\"WBTB_Ico\" src=\"wbTextBox/images/upload.gif\" width=\"46\" height=\"16\" alt=\"上传文件\"", all);

            // Setting pastetext=1 removes both paste buttons and sets WBTB.pasteTextOnly.
            Assert.Contains("WBTB_pasteText()", plain);
            Assert.DoesNotContain("WBTB_pasteText()", all);
            Assert.DoesNotContain("WBTB_pasteWord()", all);
            // Each flag is written as a script assignment: filterScript follows the init call, and
            // the other flags come before it.
            Assert.Contains("WBTB.pasteTextOnly=false;WBTB.tempEdit=false;WBTB.startHtml=false;WBTB_InitDocument('Editor','UTF-8');WBTB.filterScript=false;", plain);
            Assert.Contains("WBTB.pasteTextOnly=true;WBTB.tempEdit=true;WBTB.startHtml=true;WBTB_InitDocument('Editor','UTF-8');WBTB.filterScript=true;", all);
        }
    }
}
