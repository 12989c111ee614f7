/*
 * Renders a rich-text HTML editor as an ASP.NET control and carries its HTML between requests
 * through view state and a posted form field. OnInit reads toolbar captions from lang.xml into a
 * list indexed by position, and records whether the browser is IE 5 or later. OnLoad then raises
 * the width to a minimum. CreateChildControls emits one of two outputs: for capable browsers, the
 * full toolbar and iframe markup plus client script registrations; for other browsers, a plain
 * textarea. Both outputs name their posting field with UniqueID. On postback, LoadPostData
 * compares that field with the text kept in view state and updates Text when the two differ.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace VELVOZO.Controls
{
    /// <summary>
    /// ValidationProperty lets validators attached to this control check Text, and Text is also the
    /// designer's default property.
    /// </summary>
    [
    ValidationProperty("Text"), 
    DefaultProperty("Text"), 
    ControlBuilder(typeof(WBTBControlBuilder))
    ]
    public class WBTB : System.Web.UI.Control, INamingContainer, IPostBackDataHandler, IPostBackEventHandler
    {
        /// <summary>
        /// Defaults to true, so the separator and the swf, wmv and rm buttons appear in full mode
        /// unless this is turned off.
        /// </summary>
        private bool _mediaButton=true;
        private bool _filterScript;
        private bool _newsButton;
        private bool _simpleMode;
        /// <summary>
        /// Set only in OnInit, for IE 5 or later. It decides whether the menu, replace, clean,
        /// clipboard, table-menu, gridline, quote and code buttons get an onclick or are rendered
        /// with the disabled WBTB_BtnDis class. Netscape 5+ passes IsMshtmlEditorCapable but leaves
        /// this false.
        /// </summary>
        private bool _ie5;
        /// <summary>
        /// Empty means no upload button is rendered. A non-empty value is written verbatim as that
        /// button's onclick script.
        /// </summary>
        private string _uploadScript="";
        /// <summary>
        /// The default charset. It is replaced by the encoding declared in lang.xml when OnInit
        /// reads one, and it is passed to WBTB_InitDocument on the client.
        /// </summary>
        private string _charset = "UTF-8";
        /// <summary>
        /// Zero until set. OnLoad raises it to at least 450 in SimpleMode or 550 otherwise.
        /// </summary>
        private int _width;	
        /// <summary>
        /// Zero unless set, or restored in HtmlContent from the wbtb_height form field or cookie.
        /// Zero means a 200px edit area and an outer table Width pixels wide.
        /// </summary>
        private int _height;
        private bool _pasteTextOnly=false;
        private bool _tempEdit=false;
        private bool _startHtml=false;
        
        /// <summary>
        /// Holds the caption strings from lang.xml in document order. HtmlContent reads them by
        /// fixed index up to 45, so the file must supply at least 46 text nodes; otherwise indexing
        /// throws ArgumentOutOfRangeException while the markup is built.
        /// </summary>
        ArrayList alLang=null;

        /// <summary>
        /// Required by IPostBackEventHandler but does nothing here. Because it is virtual, a
        /// derived control can override it.
        /// </summary>
        public virtual void RaisePostBackEvent(string eventArgument)
        {
        }
        /// <summary>
        /// ASP.NET calls this after LoadPostData returns true. No change event is raised.
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
        }

        /// <summary>
        /// postDataKey is this control's UniqueID, which is also the name of the hidden input (or
        /// the downlevel textarea) that carries the editor's HTML. ASP.NET therefore routes that
        /// field here before Load runs.
        /// </summary>
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection values) 
        {
            // The value rendered on the previous request, restored from view state, is the
            // baseline for detecting a change.
            String postedValue = this.ViewStateText;

            // If the key is absent, input is null. String.Equals(null) is false, so Text becomes
            // null and true is returned.
            String input = values[postDataKey];
            // Example: view state holds "<p>a</p>" and the post holds "<p>b</p>", so Text is
            // updated and true is returned. If both hold "<p>a</p>", nothing changes and the
            // result is false.
            if (!postedValue.Equals(input)) 
            {
                this.Text = input;
                // if they are not equal, there was a change so update.
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Maps a missing or null view-state entry to an empty string, so LoadPostData's Equals
        /// call and the HtmlEncode calls never receive null from it.
        /// </summary>
        private String ViewStateText 
        {
            get 
            {
                object text = ViewState["Text"];
                if (text != null)
                {
                    return (String)text;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// InnerProperty persistence keeps Text as inner content of the control's tag in page
        /// markup, and Bindable allows data binding to it.
        /// </summary>
        [
        Bindable(true), 
        DefaultValue(""),
        PersistenceMode(PersistenceMode.InnerProperty), 
        ]
        public string Text 
        {
            get 
            {
                return this.ViewStateText;
            }
            set 
            {
                // Any child controls already built from the previous text are removed before the
                // new value is stored.
                if (this.HasControls()) 
                {
                    Controls.Clear();
                }
				// Stored in view state so that the next postback's LoadPostData has a value to
				// compare against.
				ViewState["Text"] = value;
            }
        }

        /// <summary>
        /// Read only by AddClientScript, which writes it to the client as WBTB.filterScript.
        /// </summary>
        public bool FilterScript 
        {
            get 
            {
                return _filterScript;
            }
            set 
            {
                _filterScript = value;
            }
        }

		/// <summary>
		/// Adds the quote and code buttons to the third toolbar row, but only when SimpleMode is
		/// off.
		/// </summary>
		public bool NewsButton 
        {
			get 
            {
				return _newsButton;
			}
			set 
            {
				_newsButton = value;
			}
		}

		/// <summary>
		/// Has no effect in SimpleMode, because the second toolbar row that holds the media buttons
		/// isn't rendered there.
		/// </summary>
		public bool MediaButton 
        {
			get 
            {
				return _mediaButton;
			}
			set 
            {
				_mediaButton = value;
			}
		}
		
		/// <summary>
		/// Used only in full mode, and the button appears only when the value is non-empty.
		/// </summary>
		public string UploadScript 
        {
			get 
            {
				return _uploadScript;
			}
			set 
            {
				_uploadScript = value;
			}
		}
        
        /// <summary>
        /// SimpleMode drops the second toolbar row, the replace, clean and upload buttons,
        /// superscript and subscript, and the NewsButton buttons. It moves link and unlink into the
        /// third row and lowers OnLoad's minimum width from 550 to 450.
        /// </summary>
        public bool SimpleMode 
        {
            get 
            {
                return _simpleMode;
            }
            set 
            {
                _simpleMode = value;
            }
        }
        /// <summary>
        /// A fixed id that matches the iframe written by HtmlContent. It does not vary with
        /// UniqueID.
        /// </summary>
        public string IframeID 
        {
            get 
            {
                return "WBTB_Composition";
            }
        }
        /// <summary>
        /// Starts as UTF-8 and is overwritten in OnInit by the upper-cased encoding from lang.xml's
        /// XML declaration.
        /// </summary>
        public string Charset 
        {
            get 
            {
                return _charset;
            }
            set 
            {
                _charset = value;
            }
        }

        /// <summary>
        /// Used as the outer table width only when Height is 0, and as the pixel width of the
        /// downlevel textarea.
        /// </summary>
        public int Width 
        {
            get 
            {
                return _width;
            }
            set 
            {
                _width = value;
            }
        }

        /// <summary>
        /// Sets the edit area's pixel height and switches the outer table to 100% width when
        /// positive. HtmlContent may overwrite it from the posted field or the cookie.
        /// </summary>
        public int Height 
        {
            get 
            {
                return _height;
            }
            set 
            {
                _height = value;
            }
        }

        /// <summary>
        /// When true, the paste-text and paste-Word buttons and the separator after them are
        /// omitted, and WBTB.pasteTextOnly is set to true on the client.
        /// </summary>
        public bool PasteTextOnly 
        {
            get 
            {
                return _pasteTextOnly;
            }
            set 
            {
                _pasteTextOnly = value;
            }
        }

        /// <summary>
        /// Adds a second script include and an extra toolbar row of WBTB_velvozoCss and
        /// WBTB_velvozo buttons, and is sent to the client as WBTB.tempEdit.
        /// </summary>
        public bool TempEdit 
        {
            get 
            {
                return _tempEdit;
            }
            set 
            {
                _tempEdit = value;
            }
        }

        /// <summary>
        /// Only forwarded to the client as WBTB.startHtml.
        /// </summary>
        public bool StartHtml 
        {
            get 
            {
                return _startHtml;
            }
            set 
            {
                _startHtml = value;
            }
        }
        
        /// <summary>
        /// Runs before CreateChildControls, which needs alLang filled and _ie5 set. Neither is kept
        /// in view state, so both are rebuilt on every request, including postbacks.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // 读入语言包
            XmlTextReader xtr = new XmlTextReader(Page.Server.MapPath("wbTextBox/lang.xml"));
            // A null resolver stops the reader from fetching any external DTD or entity that the
            // file references.
            xtr.XmlResolver = null;
            alLang = new ArrayList();
            // Only Text nodes are collected, so elements, whitespace and CDATA nodes don't shift
            // the caption indices. The XML declaration supplies the charset.
            while (xtr.Read())
            {
                switch (xtr.NodeType)
                {
                    case XmlNodeType.Text:
                        alLang.Add(xtr.Value);
                        break;
                    case XmlNodeType.XmlDeclaration:
                        // Moves onto the declaration's encoding attribute to read its value.
                        // MoveToElement then returns to the declaration node so the next Read
                        // continues from there.
                        xtr.MoveToAttribute("encoding");
                        // Example: encoding="utf-8" makes Charset "UTF-8".
                        this.Charset = xtr.Value.ToUpper();
                        xtr.MoveToElement();
                        break;
                }
            }
            xtr.Close();

            HttpBrowserCapabilities browser = Page.Request.Browser;
            // The browser name is compared upper-cased, so "IE" at major version 5 or above
            // enables the menu-style and clipboard buttons. Every other browser leaves _ie5 false.
            if (browser.Browser.ToUpper() == "IE" && browser.MajorVersion >= 5)
            {
                _ie5 = true;
            }
        }

        /// <summary>
        /// Runs after LoadPostData and before child controls are built. Width is only ever raised,
        /// never lowered.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);
            // Example: full mode with Width 300 becomes 550; SimpleMode with Width 600 stays 600;
            // Width 0 becomes 450 or 550.
            if (this.SimpleMode)
            {
                if (this.Width < 450)
                {
                    this.Width = 450;
                }
            }
            else
            {
                if (this.Width < 550)
                {
                    this.Width = 550;
                }
            }
        }
		
        /// <summary>
        /// ASP.NET calls this before rendering, so OnInit's captions and OnLoad's width are already
        /// in place. Capable browsers get the editor markup first and the init-script literal after
        /// it, so that script follows the elements it refers to. Other browsers get only the
        /// textarea. Both outputs post under UniqueID.
        /// </summary>
        protected override void CreateChildControls()
        {
            if (IsMshtmlEditorCapable)
            {
                Controls.Add(new LiteralControl(this.HtmlContent(UniqueID)));
                AddClientScript(this.UniqueID);
            }
            else
            {
                Controls.Add(new LiteralControl(this.WriteDownlevelHtml(UniqueID)));
            }
        }
        
        /// <summary>
        /// True only for IE, compared upper-cased, or for a browser named exactly "Netscape", at
        /// major version 5 or above. Any exception while reading the browser capabilities yields
        /// false, which selects the textarea fallback.
        /// </summary>
        public bool IsMshtmlEditorCapable
        {
            get 
            {
                try
                {
                    System.Web.HttpBrowserCapabilities browser = Page.Request.Browser;
                    if ((browser.Browser.ToUpper() == "IE") ||
                        (browser.Browser == "Netscape"))
                    {
                        if (browser.MajorVersion >= 5)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Registrations are keyed, so each key is emitted once per page. Several editors on one
        /// page therefore share the stylesheet link, the script include and one onsubmit statement.
        /// That statement calls WBTB_CopyData with the hidden field id before the form posts.
        /// </summary>
        protected void AddClientScript(string hiddenid)
        {
            StringBuilder statement = new StringBuilder();
            statement.Append("<script type=\"text/javascript\" src=\"wbTextBox/edit.js\"></script>");
            // The extra script include appears only with TempEdit, matching the extra toolbar row
            // that HtmlContent renders in that case.
            if (TempEdit)
            {
                statement.Append("\r\n<script type=\"text/javascript\" src=\"wbTextBox/edit_velvozo.js\"></script>");
            }
            Page.RegisterClientScriptBlock("wbtb_css",
                "<link rel=\"STYLESHEET\" type=\"text/css\" href=\"wbTextBox/edit.css\"/>");
            Page.RegisterClientScriptBlock("wbtb_script", statement.ToString());
            Page.RegisterOnSubmitStatement("wbtb_onsubmit",
                                           "WBTB_CopyData('" + hiddenid + "');WBTB_ClearArea();");

            // The flags are assigned before WBTB_InitDocument, except filterScript, which is set
            // after it. Example: PasteTextOnly true and the other flags false give
            // "WBTB.pasteTextOnly=true;WBTB.tempEdit=false;WBTB.startHtml=false;" followed by the
            // init call with the id and Charset in quotes.
            this.Controls.Add(new LiteralControl("<script type=\"text/javascript\">WBTB.pasteTextOnly=" +
                (_pasteTextOnly?"true":"false") + ";WBTB.tempEdit=" +
                (_tempEdit ? "true" : "false") + ";WBTB.startHtml=" +
                (_startHtml ? "true" : "false") + ";" +
                "WBTB_InitDocument('" + hiddenid + "','" + Charset + "');" +
                "WBTB.filterScript=" +
                (_filterScript ? "true" : "false") + ";" + "</script>"));
        }

        /// <summary>
        /// Builds the whole editor as one string: the hidden text field, the hidden height field,
        /// popup helper divs, up to four toolbar tables, the iframe and textarea edit area, and the
        /// mode bar. Button alt texts come from alLang by position. A disabled button keeps its
        /// image but gets no onclick.
        /// </summary>
        protected string HtmlContent(string hiddenid)
        {
            StringBuilder statement = new StringBuilder();
            statement.Append("<!--\r\n=================\r\n");
            statement.Append("  WBTextBox by sample_author(示例作者)\r\n");
            statement.Append("=================\r\n-->\r\n");
            // The field is named and identified by hiddenid. The onsubmit statement and the
            // iframe's onblur both pass this id to WBTB_CopyData, and LoadPostData reads the field
            // on postback.
            statement.Append("<input type=\"hidden\" name=\"");
            statement.Append(hiddenid);
            statement.Append("\" id=\"");
            statement.Append(hiddenid);
            statement.Append("\" value=\"");
            // Encoding stops markup in the text from ending the value attribute early. Example:
            // <b>"x"</b> is written as &lt;b&gt;&quot;x&quot;&lt;/b&gt;.
            statement.Append(HttpUtility.HtmlEncode(ViewStateText).Replace("\"", "&quot;"));
            statement.Append("\"/>");
            // The value comes from a posted wbtb_height first, else from the wbtb cookie;
            // otherwise it is left empty.
            statement.Append("<input type=\"hidden\" name=\"wbtb_height\" id=\"wbtb_height\" value=\"");
            // A posted wbtb_height, even an empty one, takes precedence, and the cookie is not
            // read at all.
            if (Page.Request.Form["wbtb_height"] != null)
            {
                String strh = Page.Request.Form["wbtb_height"];
                string path = Page.Request.Url.AbsolutePath;
                // The cookie path is the request's folder. Example: /admin/edit.aspx gives
                // /admin/.
                path = path.Substring(0, path.LastIndexOf("/") + 1);
                // An empty posted height deletes the cookie by sending it with an expiry one day
                // in the past. The field stays empty and Height keeps whatever value it already
                // had.
                if (strh.Length == 0)
                {
                    System.Web.HttpCookie cookie = new System.Web.HttpCookie("wbtb");
                    cookie.Path = path;
                    cookie.Expires = DateTime.Now.AddDays(-1); // delete cookie
                    Page.Response.Cookies.Add(cookie);
                }
                else
                {
                    // A non-empty height is kept for a year and parsed into Height. A non-numeric
                    // value makes Int32.Parse throw a FormatException during rendering. Example:
                    // "400" gives Height 400 and a field value of 400.
                    System.Web.HttpCookie cookie = new System.Web.HttpCookie("wbtb"); 
                    cookie["height"] = strh;
                    cookie.Path = path;
                    cookie.Expires = DateTime.Now.AddYears(1);
                    Page.Response.Cookies.Add(cookie);
                    this.Height = Int32.Parse(strh);
                    statement.Append(Height);
                }
            }
            else if (Page.Request.Cookies["wbtb"] != null)
            {
                // Reached only when no height was posted, for example on the page's first GET. A
                // cookie without a height key leaves the field empty.
                System.Web.HttpCookie cookie = Page.Request.Cookies["wbtb"];
                if (cookie["height"] != null)
                {
                    this.Height = Int32.Parse(cookie["height"]);
                    statement.Append(Height);
                }
            }
            statement.Append("\"/>");

            // menuDiv and WBTB_divTemp are hidden 1px divs with fixed ids, used by the client
            // script.
            statement.Append("<div id=\"menuDiv\" style=\"Z-INDEX: 1000; VISIBILITY: hidden; width: 1px; POSITION: absolute; HEIGHT: 1px; BACKGROUND-COLOR: #9cc5f8\"></div>");
            statement.Append("<div id=\"WBTB_divTemp\" style=\"VISIBILITY: hidden; OVERFLOW: hidden; POSITION: absolute; width: 1px; HEIGHT: 1px\"></div>");
            statement.Append("<table id=\"WBTB_Container\" class=\"WBTB_Body\" width=\"");
            // Example: Height 400 gives width="100%". Height 0 with Width 550 gives width="550".
            if (Height > 0)
            {
                statement.Append("100%");
            }
            else
            {
                statement.Append(Width);
            }
            statement.Append("\" cellpadding=\"3\" cellspacing=\"0\" border=\"0\">\n");
            statement.Append("<tr id=\"WBTB_Toolbars\">\n");
            statement.Append("<td>\n");
            statement.Append("<table cellpadding=\"0\" cellspacing=\"0\" unselectable=\"on\" oncontextmenu=\"event.returnValue=false;\">\n");
            statement.Append("<tr class=\"yToolbar\">\n");
            // First toolbar row: the paragraph, font, size and symbols menus are live only when
            // _ie5 is set.
            statement.Append("<td");
            if (!_ie5)
            {
                statement.Append(" class='WBTB_BtnDis'");
            }
            else
            {
                statement.Append(" class=\"WBTB_BtnMenu\" language=\"javascript\" onclick=\"ShowMenu(WBTB_menu_para,200)\"");
            }
            statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/paragraph.gif\" width=\"100\" height=\"16\" alt=\"");
            // Captions are positional: this row uses indices 0, 3, 4 and 5 for the menus, and 1
            // and 2 for the colour buttons that follow.
            statement.Append(alLang[0]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td");
            if (!_ie5)
            {
                statement.Append(" class='WBTB_BtnDis'");
            }
            else
            {
                statement.Append(" class=\"WBTB_BtnMenu\" language=\"javascript\" onclick=\"ShowMenu(WBTB_menu_font,300)\"");
            }
            statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/font.gif\" width=\"70\" height=\"16\" alt=\"");
            statement.Append(alLang[3]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td");
            if (!_ie5)
            {
                statement.Append(" class='WBTB_BtnDis'");
            }
            else
            {
                statement.Append(" class=\"WBTB_BtnMenu\" language=\"javascript\" onclick=\"ShowMenu(WBTB_menu_size,300)\"");
            }
            statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/size.gif\" width=\"70\" height=\"16\" alt=\"");
            statement.Append(alLang[4]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td");
            if (!_ie5)
            {
                statement.Append(" class='WBTB_BtnDis'");
            }
            else
            {
                statement.Append(" class=\"WBTB_BtnMenu\" language=\"javascript\" onclick=\"ShowMenu(WBTB_menu_symbols,120)\"");
            }
            statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/symbols.gif\" width=\"90\" height=\"16\" alt=\"");
            statement.Append(alLang[5]);
            statement.Append("\"/>\r\n</td>\r\n");

            // The foreground and background colour buttons have no _ie5 check, so they are always
            // clickable.
            statement.Append("<td");
            statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_foreColor();\"");
            statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/fgcolor.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[1]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td");
            statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_backColor();\"");
            statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/fbcolor.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[2]);
            statement.Append("\"/>\r\n</td>\r\n");
			
            // Full mode only: a separator, replace, clean code and the optional upload button.
            if (!this.SimpleMode)
            {
                statement.Append("<td><img src=\"wbTextBox/images/separator.gif\" alt=\"");
                statement.Append("\"/></td>\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_replace();\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/replace.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[6]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_CleanCode();\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/cleancode.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[7]);
                statement.Append("\"/>\r\n</td>\r\n");

                // The upload button appears only for a non-empty UploadScript, and that script is
                // placed verbatim in onclick.
                if (UploadScript.Length > 0)
                {
                    statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"" + this.UploadScript + "\">");
                    statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/upload.gif\" width=\"46\" height=\"16\" alt=\"");
                    statement.Append(alLang[8]);
                    statement.Append("\"/>\r\n</td>\r\n");
                }			
            }

            // The help button closes the first row in both modes.
            statement.Append("<td><img src=\"wbTextBox/images/separator.gif\"/></td> \n");
            statement.Append("<td");
            statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_help();\"");
            statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/help.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[9]);
            statement.Append("\"/>\r\n</td>\r\n");
            statement.Append("</tr></table>\n");

            // The second toolbar row, with id ExtToolbar, exists only in full mode.
            if (!this.SimpleMode)
            {
                statement.Append("<table cellpadding=\"0\" cellspacing=\"0\" unselectable=\"on\" oncontextmenu=\"event.returnValue=false;\">\n");
                statement.Append("<tr class=\"yToolbar\" id=\"ExtToolbar\">\n");

                // Select all, undo, redo, insert table, link, unlink, image, horizontal rule and
                // line break are always live. Cut, copy, paste, the table menu and gridlines
                // depend on _ie5.
                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('selectAll');\">\n");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/selectAll.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[10]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('cut');\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/cut.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[11]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('copy');\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/copy.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[12]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('paste');\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/paste.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[13]);
                statement.Append("\"/>\r\n</td>\r\n");

                // Skipped entirely when PasteTextOnly is true, including the separator that
                // follows the two paste buttons.
                if (!_pasteTextOnly)
                {
                    statement.Append("<td");
                    if (!_ie5)
                    {
                        statement.Append(" class='WBTB_BtnDis'");
                    }
                    else
                    {
                        statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_pasteText();\"");
                    }
                    statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/pastetext.gif\" width=\"16\" height=\"16\" alt=\"");
                    statement.Append(alLang[14]);
                    statement.Append("\"/>\r\n</td>\r\n");

                    statement.Append("<td");
                    if (!_ie5)
                    {
                        statement.Append(" class='WBTB_BtnDis'");
                    }
                    else
                    {
                        statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_pasteWord();\"");
                    }
                    statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/pasteword.gif\" width=\"16\" height=\"16\" alt=\"");
                    statement.Append(alLang[15]);
                    statement.Append("\"/>\r\n</td>\r\n");

                    statement.Append("<td><img src=\"wbTextBox/images/separator.gif\" alt=\"");
                    statement.Append("\"/></td>\r\n");
                }

                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('undo');\">");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/undo.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[16]);
                statement.Append("\"/></td>\r\n");

                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('redo');\">");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/redo.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[17]);
                statement.Append("\"/></td>\r\n");

                statement.Append("<td><img src=\"wbTextBox/images/separator.gif\" alt=\"");
                statement.Append("\"/></td>\n");

                statement.Append("<td");
                statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_insertTable();\"");
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/table.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[18]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_BtnMenu\" language=\"javascript\" onclick=\"ShowMenu(WBTB_menu_table,100);\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/menu.gif\" width=\"8\" height=\"16\" alt=\"");
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_showGridlines();\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/gridline.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append("\"/>\r\n</td>\r\n");

                // This separator is the only one given a caption, alLang[45]. It is the highest
                // index read, which is what sets the 46-entry minimum for lang.xml.
                statement.Append("<td><img src=\"wbTextBox/images/separator.gif\" alt=\"");
                statement.Append(alLang[45]);
                statement.Append("\"/></td>\n");

                statement.Append("<td");
                statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_href();\"");
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/wlink.gif\" width=\"18\" height=\"18\" alt=\"");
                statement.Append(alLang[19]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('Unlink');\">\n");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/unlink.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[20]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td");
                statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_img();\"");
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/img.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[21]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('InsertHorizontalRule')\">\n");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/hr.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[22]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_InsertHtml('<br/>');\">\n");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/br.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[44]);
                statement.Append("\"/>\r\n</td>\r\n");

                // The media group is rendered only while _mediaButton is true. Its three buttons
                // have no _ie5 check.
                if (this._mediaButton)
                {
                    statement.Append("<td><img src=\"wbTextBox/images/separator.gif\" alt=\"");
                    statement.Append("\"/></td>\n");

                    statement.Append("<td");
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_forswf();\"");
                    statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/swf.gif\" width=\"16\" height=\"16\" alt=\"");
                    statement.Append(alLang[23]);
                    statement.Append("\"/>\r\n</td>\r\n");

                    statement.Append("<td");
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_forwmv();\"");
                    statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/wmv.gif\" width=\"16\" height=\"16\" alt=\"");
                    statement.Append(alLang[24]);
                    statement.Append("\"/>\r\n</td>\r\n");

                    statement.Append("<td");
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_forrm();\"");
                    statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/rm.gif\" width=\"16\" height=\"16\" alt=\"");
                    statement.Append(alLang[25]);
                    statement.Append("\"/>\r\n</td>\r\n");
                }

                statement.Append("<td></td> \n");

                statement.Append("</tr>\n");
                statement.Append("</table>\n");
            }

            // The third toolbar row is always rendered: bold, italic, underline, strikethrough,
            // remove format, alignment, lists and indentation.
            statement.Append("<table cellpadding=\"0\" cellspacing=\"0\" unselectable=\"on\" oncontextmenu=\"event.returnValue=false;\">\n");
            statement.Append("<tr class=\"yToolbar\">\n");

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('bold');\" >\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/bold.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[26]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('italic');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/italic.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[27]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('underline');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/underline.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[28]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('strikethrough');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/strikethrough.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[29]);
            statement.Append("\"/>\r\n</td>\r\n");

            // Superscript and subscript appear only in full mode, with captions 30 and 31.
            if (!this.SimpleMode)
            {
                statement.Append("<td><img src=\"wbTextBox/images/separator.gif\"/></td>\n");

                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('superscript');\">\n");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/superscript.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[30]);
                statement.Append("\"/>\r\n</td>\r\n");
			
                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('subscript');\">\n");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/subscript.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[31]);
                statement.Append("\"/>\r\n</td>\r\n");			
            }

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('RemoveFormat');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/removeformat.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[32]);
            statement.Append("\"/>\r\n</td>\r\n");			

            statement.Append("<td><img src=\"wbTextBox/images/separator.gif\" alt=\"");
            statement.Append("\"/></td>\n");

            statement.Append("<td class=\"WBTB_Btn\" name=\"Justify\" language=\"javascript\" onclick=\"WBTB_format('justifyleft');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/aleft.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[33]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td class=\"WBTB_Btn\" name=\"Justify\" language=\"javascript\" onclick=\"WBTB_format('justifycenter');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/center.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[34]);
            statement.Append("\"/>\r\n</td>\r\n");			

            statement.Append("<td class=\"WBTB_Btn\" name=\"Justify\" language=\"javascript\" onclick=\"WBTB_format('justifyright');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/aright.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[35]);
            statement.Append("\"/>\r\n</td>\r\n");			

            statement.Append("<td><img src=\"wbTextBox/images/separator.gif\" alt=\"");
            statement.Append("\"/></td>\n");

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('insertorderedlist');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/numlist.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[36]);
            statement.Append("\"/>\r\n</td>\r\n");

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('insertunorderedlist');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/bullist.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[37]);
            statement.Append("\"/>\r\n</td>\r\n");			

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('outdent');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/outdent.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[38]);
            statement.Append("\"/>\r\n</td>\r\n");			

            statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format('indent');\">\n");
            statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/indent.gif\" width=\"16\" height=\"16\" alt=\"");
            statement.Append(alLang[39]);
            statement.Append("\"/>\r\n</td>\r\n");			
			
            // NewsButton adds quote and code only in full mode. SimpleMode instead gets link and
            // unlink here, because its second row is absent. With NewsButton on in SimpleMode,
            // neither quote nor code appears.
            if (this.NewsButton && !this.SimpleMode)
            {
                statement.Append("<td><img src=\"wbTextBox/images/separator.gif\" alt=\"");
                statement.Append("\"/></td>\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_specialtype('<div class=quote>','</div>');\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/quote.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[40]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td");
                if (!_ie5)
                {
                    statement.Append(" class='WBTB_BtnDis'");
                }
                else
                {
                    statement.Append(" class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_code();\"");
                }
                statement.Append("><img class=\"WBTB_Ico\" src=\"wbTextBox/images/code.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[41]);
                statement.Append("\"/>\r\n</td>\r\n");
            }
            else if (this.SimpleMode)
            {
                statement.Append("<td><img src=\"wbTextBox/images/separator.gif\"></td>\n");

                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_href();\">\n");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/wlink.gif\" width=\"18\" height=\"18\" alt=\"");
                statement.Append(alLang[19]);
                statement.Append("\"/>\r\n</td>\r\n");

                statement.Append("<td class=\"WBTB_Btn\" language=\"javascript\" onclick=\"WBTB_format1('Unlink');\">\n");
                statement.Append("<img class=\"WBTB_Ico\" src=\"wbTextBox/images/unlink.gif\" width=\"16\" height=\"16\" alt=\"");
                statement.Append(alLang[20]);
                statement.Append("\"/>\r\n</td>\r\n");            
            }

            statement.Append("</tr>\r\n");
            statement.Append("</table>\r\n");


            // With TempEdit, a fourth toolbar table is added. Its titles are hard-coded here
            // rather than taken from alLang.
            if (TempEdit)
            {
                statement.Append("\t<table cellpadding=0 cellspacing=0>\r\n");
                statement.Append("\t<tr class=\"yToolbar\">\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"style\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozoCss()\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_style.gif\" title=\"风格\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"frame\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_frame')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_frame.gif\" title=\"栏目\"/>\r\n");
                statement.Append("\t</td>\r\n");                
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"toplist\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_toplist')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_toplist.gif\" title=\"新闻列表\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"imgtoplist\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_imgtoplist')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_imgtoplist.gif\" title=\"图片新闻\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"toplistsummary\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_toplistsummary')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_toplistsummary.gif\" title=\"简介新闻列表\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"headline\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_headline')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_headline.gif\" title=\"头条新闻\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"headlinesummary\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_headlinesummary')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_headlinesummary.gif\" title=\"头条简介新闻\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"imgheadline\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_imgheadline')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_imgheadline.gif\" title=\"头条图片新闻\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"getLinks\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_getlinks')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_getlinks.gif\" title=\"友情链接\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t<td><img src=\"wbTextBox/images/separator.gif\"></td>\r\n");
                statement.Append("\t<td class=\"WBTB_BtnMenu\" TITLE=\"adposition\" LANGUAGE=\"javascript\" onclick=\"WBTB_velvozo('velvozo_adposition')\">\r\n");
                statement.Append("\t<img src=\"wbTextBox/images/velvozo_adposition.gif\" title=\"广告位\"/>\r\n");
                statement.Append("\t</td>\r\n");
                statement.Append("\t</tr></table>\r\n");
            }
            statement.Append("</td></tr>");
            // The edit area's height is Height pixels when positive, otherwise 200. Example:
            // Height 400 gives "height:400px".
            statement.Append("<tr><td><div id=\"WBTB_areaDiv\" style=\"height:");
            if (Height > 0)
            {
                statement.Append(Height);
            }
            else
            {
                statement.Append("200");
            }
            statement.Append("px\"><input type=\"hidden\" id=\"richtext\" name=\"richtext\"/>\n");
            // The iframe's id matches IframeID. Its onblur calls WBTB_CopyData with the same field
            // id as the onsubmit statement.
            statement.Append("<iframe class=\"WBTB_Composition\" id=\"WBTB_Composition\" ");
            statement.Append(" marginheight=\"5\" marginwidth=\"5\" width=\"100%\" height=\"100%\" onblur=\"WBTB_CopyData('"+hiddenid+"');\"></iframe>\n"); 
            // The WBTB_HtmlArea textarea starts hidden and shares the div's full width and height.
            statement.Append("<textarea class='WBTB_Compostion' id='WBTB_HtmlArea' name='WBTB_HtmlArea' style='clear:both;display:none;width:100%;height:100%;word-break:break-all;' ></textarea>");
            statement.Append("</div></td>\n");
            statement.Append("</tr>\n");
            statement.Append("<tr><td>");

            // The mode bar below the edit area holds the Design, HTML and VIEW tabs, the XHTML
            // checkbox and the resize links.
            statement.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" width=\"100%\" unselectable=\"on\" oncontextmenu=\"event.returnValue=false;\">");
            statement.Append("<TR><td width=\"10\">&nbsp;</td>");
            // The Design and HTML tabs call WBTB_setMode only when the client flag WBTB_bTextMode
            // shows that the other mode is active.
            statement.Append("<td CLASS=\"WBTB_TabOn\" id=\"WBTB_TabDesign\" onClick=\"if (WBTB_bTextMode) {WBTB_setMode();}\" width='30'>");
            statement.Append("<nobr><img src=\"wbTextBox/images/mode.design.gif\" align=\"absmiddle\" width=\"21\" height=\"20\" alt=\"");
            statement.Append("\"/>&nbsp;Design</nobr>");
            statement.Append("</td><td style=\"width:10px\"></td>");
            statement.Append("<td CLASS=\"WBTB_TabOff\" id=\"WBTB_TabHtml\" onClick=\"if (!WBTB_bTextMode) {WBTB_setMode();}\" width='30'>");
            statement.Append("<nobr><img src=\"wbTextBox/images/mode.html.gif\" align=\"absmiddle\" width=\"21\" height=\"20\" alt=\"");
            statement.Append("\"/>&nbsp;HTML</nobr>");
            statement.Append("</td>\n");


            statement.Append("<td style=\"width:10px\">\n");
            statement.Append("</td>\n");
            statement.Append("<td CLASS=\"WBTB_TabOff\" id=\"WBTB_TabView\" onClick=\"WBTB_View();\" width='30'>\n");
            statement.Append("<nobr><img src=\"wbTextBox/images/mode.view.gif\" align=\"absmiddle\" width=\"20\" height=\"20\" alt=\"");
            statement.Append("\" />&nbsp;VIEW</nobr>\n");
            statement.Append("</td>\n");
            statement.Append("<td width='30'>\n");
            // The checkbox starts unchecked and sets WBTB.XhtmlEnabled to its checked state on
            // each click.
            statement.Append("<nobr><input type=\"checkbox\" onclick=\"javascript:this.checked ? WBTB.XhtmlEnabled=true : WBTB.XhtmlEnabled=false;\" ");
            statement.Append("/><font face=\"Arial\">XHTML</font></nobr>\n");
            statement.Append("</td>\n");

            statement.Append("<td align=\"right\">");
            // The minus and plus links call WBTB_Size with -200 and 200.
            statement.Append("<a href=\"javascript:WBTB_Size(-200)\"><img src=\"wbTextBox/images/minus.gif\" unselectable=\"on\" border=\"0\" alt=\"");
            statement.Append("\"/></a> <a href=\"javascript:WBTB_Size(200)\"><img src=\"wbTextBox/images/plus.gif\" unselectable=\"on\" border=\"0\" alt=\"");
            statement.Append("\"/></a>");
            statement.Append("</td><td width=\"20\"></td></TR></TABLE>");

            statement.Append("</td></tr>");
            statement.Append("</table>\n");

            return statement.ToString();
        }

        /// <summary>
        /// The fallback for browsers that fail IsMshtmlEditorCapable: a textarea named UniqueID,
        /// Width pixels wide (at least 450 after OnLoad) and 300px high, holding the encoded text.
        /// Because it posts under the same key, LoadPostData handles it unchanged. No scripts are
        /// registered and no captions are read.
        /// </summary>
        private String WriteDownlevelHtml(string hiddenid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<textarea name=\"");
            sb.Append(hiddenid);
            sb.Append("\" id=\"");
            sb.Append(hiddenid);
            sb.Append("\" class='WBTB_Compostion' style=\"width:");
            sb.Append(this.Width);
            sb.Append("px;height:300px\">");
            sb.Append(HttpUtility.HtmlEncode(ViewStateText).Replace("\"", "&quot;"));
            sb.Append("</textarea>");
            return sb.ToString();
        }
    }
}
