// WBTB 编辑器的客户端脚本：编辑框、工具栏按钮、菜单、模式切换和提交
var WBTB = { pasteTextOnly: false, tempEdit: false, startHtml: false, filterScript: false, XhtmlEnabled: false };
var WBTB_bTextMode = false;
var WBTB_charset = "UTF-8";
var WBTB_gridlines = false;

function WBTB_win()
{
    return document.getElementById("WBTB_Composition").contentWindow;
}

function WBTB_doc()
{
    return WBTB_win().document;
}

function WBTB_htmlArea()
{
    return document.getElementById("WBTB_HtmlArea");
}

function WBTB_encode(text)
{
    return text.replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
}

function WBTB_addEvent(target, name, handler)
{
    if (target.addEventListener)
    {
        target.addEventListener(name, handler, false);
    }
    else
    {
        target.attachEvent("on" + name, handler);
    }
}

// 编辑框：隐藏字段的 HTML 写入框架，并打开设计模式
function WBTB_InitDocument(id, charset)
{
    WBTB_charset = charset;
    var doc = WBTB_doc();
    doc.open();
    doc.write("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + charset + "\"/></head><body>"
        + document.getElementById(id).value + "</body></html>");
    doc.close();
    doc.designMode = "on";
    if (WBTB.pasteTextOnly)
    {
        WBTB_addEvent(doc, "paste", WBTB_onPasteText);
    }
    WBTB_addEvent(doc, "click", WBTB_hideMenu);
    WBTB_addEvent(document, "click", WBTB_hideMenu);
    if (WBTB.startHtml)
    {
        WBTB_setMode();
    }
}

function WBTB_onPasteText(e)
{
    e = e || WBTB_win().event;
    var text = e.clipboardData ? e.clipboardData.getData("text/plain") : window.clipboardData.getData("Text");
    WBTB_InsertText(text);
    if (e.preventDefault)
    {
        e.preventDefault();
    }
    e.returnValue = false;
    return false;
}

function WBTB_getHtml()
{
    return WBTB_bTextMode ? WBTB_htmlArea().value : WBTB_doc().body.innerHTML;
}

// 提交前把当前 HTML 写回隐藏字段
function WBTB_CopyData(id)
{
    var html = WBTB_getHtml();
    if (WBTB.filterScript)
    {
        html = html.replace(/<script[\s\S]*?<\/script\s*>/gi, "").replace(/<script[^>]*>/gi, "");
    }
    if (WBTB.XhtmlEnabled)
    {
        var temp = document.getElementById("WBTB_divTemp");
        temp.innerHTML = html;
        html = WBTB_xhtml(temp);
        temp.innerHTML = "";
    }
    document.getElementById(id).value = html;
}

function WBTB_xhtml(node)
{
    var html = "";
    for (var child = node.firstChild; child; child = child.nextSibling)
    {
        if (child.nodeType == 3)
        {
            html += WBTB_encode(child.nodeValue).replace(/&quot;/g, "\"");
        }
        else if (child.nodeType == 8)
        {
            html += "<!--" + child.nodeValue + "-->";
        }
        else if (child.nodeType == 1)
        {
            var tag = child.nodeName.toLowerCase();
            html += "<" + tag;
            for (var i = 0; i < child.attributes.length; i++)
            {
                var attr = child.attributes[i];
                if (attr.specified)
                {
                    html += " " + attr.nodeName.toLowerCase() + "=\"" + WBTB_encode(String(attr.nodeValue)) + "\"";
                }
            }
            if (/^(br|hr|img|input|embed|param|area|col|meta|link)$/.test(tag))
            {
                html += " />";
            }
            else
            {
                html += ">" + (tag == "script" || tag == "style" ? child.innerHTML : WBTB_xhtml(child)) + "</" + tag + ">";
            }
        }
    }
    return html;
}

// 不提交 HTML 模式的原始副本
function WBTB_ClearArea()
{
    WBTB_htmlArea().value = "";
}

function WBTB_designMode()
{
    if (WBTB_bTextMode)
    {
        alert("请先切换到设计模式");
        return false;
    }
    WBTB_win().focus();
    return true;
}

function WBTB_format(cmd, value)
{
    if (WBTB_designMode())
    {
        WBTB_doc().execCommand(cmd, false, value == null ? "" : value);
    }
}

function WBTB_format1(cmd)
{
    WBTB_format(cmd);
}

function WBTB_InsertHtml(html)
{
    if (!WBTB_designMode())
    {
        return;
    }
    var doc = WBTB_doc();
    if (doc.selection && doc.selection.createRange().pasteHTML)
    {
        doc.selection.createRange().pasteHTML(html);
    }
    else
    {
        // 不用 insertHTML：它会丢掉 embed
        var selection = WBTB_win().getSelection();
        var range = doc.createRange();
        if (selection.rangeCount > 0)
        {
            range = selection.getRangeAt(0);
            range.deleteContents();
        }
        else
        {
            range.selectNodeContents(doc.body);
            range.collapse(false);
        }
        var fragment = range.createContextualFragment(html);
        var last = fragment.lastChild;
        range.insertNode(fragment);
        if (last)
        {
            range.setStartAfter(last);
            range.collapse(true);
            selection.removeAllRanges();
            selection.addRange(range);
        }
    }
}

function WBTB_InsertText(text)
{
    WBTB_InsertHtml(WBTB_encode(text).replace(/\r?\n/g, "<br/>"));
}

function WBTB_selectedHtml()
{
    var doc = WBTB_doc();
    if (doc.selection)
    {
        return doc.selection.createRange().htmlText || "";
    }
    var selection = WBTB_win().getSelection();
    if (selection.rangeCount == 0)
    {
        return "";
    }
    var div = doc.createElement("div");
    div.appendChild(selection.getRangeAt(0).cloneContents());
    return div.innerHTML;
}

function WBTB_selectedElement()
{
    var doc = WBTB_doc();
    if (doc.selection)
    {
        var range = doc.selection.createRange();
        return range.parentElement ? range.parentElement() : range.item(0);
    }
    var selection = WBTB_win().getSelection();
    return selection.rangeCount == 0 ? null : selection.getRangeAt(0).startContainer;
}

// 菜单：在按钮下方的 menuDiv 中显示
function WBTB_menuItems(items, action)
{
    var html = "";
    for (var i = 0; i < items.length; i++)
    {
        html += "<div class=\"WBTB_MenuItem\" onclick=\"" + action + "('" + items[i][0] + "')\">" + items[i][1] + "</div>";
    }
    return html;
}

var WBTB_menu_para = WBTB_menuItems([["<p>", "普通"], ["<h1>", "<h1 style=\"margin:0\">标题 1</h1>"],
    ["<h2>", "<h2 style=\"margin:0\">标题 2</h2>"], ["<h3>", "<h3 style=\"margin:0\">标题 3</h3>"],
    ["<h4>", "<h4 style=\"margin:0\">标题 4</h4>"], ["<h5>", "<h5 style=\"margin:0\">标题 5</h5>"],
    ["<h6>", "<h6 style=\"margin:0\">标题 6</h6>"], ["<pre>", "<pre style=\"margin:0\">已编排格式</pre>"],
    ["<address>", "<address>地址</address>"]], "WBTB_paragraph");

var WBTB_menu_font = WBTB_menuItems([["宋体", "<font face=\"宋体\">宋体</font>"], ["黑体", "<font face=\"黑体\">黑体</font>"],
    ["楷体_GB2312", "<font face=\"楷体_GB2312\">楷体</font>"], ["仿宋_GB2312", "<font face=\"仿宋_GB2312\">仿宋</font>"],
    ["隶书", "<font face=\"隶书\">隶书</font>"], ["Arial", "<font face=\"Arial\">Arial</font>"],
    ["Times New Roman", "<font face=\"Times New Roman\">Times New Roman</font>"],
    ["Courier New", "<font face=\"Courier New\">Courier New</font>"], ["Verdana", "<font face=\"Verdana\">Verdana</font>"]], "WBTB_font");

var WBTB_menu_size = WBTB_menuItems([["1", "<font size=\"1\">一号</font>"], ["2", "<font size=\"2\">二号</font>"],
    ["3", "<font size=\"3\">三号</font>"], ["4", "<font size=\"4\">四号</font>"], ["5", "<font size=\"5\">五号</font>"],
    ["6", "<font size=\"6\">六号</font>"], ["7", "<font size=\"7\">七号</font>"]], "WBTB_size");

var WBTB_menu_symbols = (function ()
{
    var symbols = "©®™§¶°±×÷¥€£※★☆○●◎◇◆□■△▲→←↑↓【】《》「」";
    var html = "";
    for (var i = 0; i < symbols.length; i++)
    {
        html += "<span class=\"WBTB_MenuSymbol\" onclick=\"WBTB_symbol('" + symbols.charAt(i) + "')\">" + symbols.charAt(i) + "</span>";
    }
    return html;
})();

var WBTB_menu_table = WBTB_menuItems([["row", "插入行"], ["col", "插入列"], ["delrow", "删除行"], ["delcol", "删除列"]], "WBTB_table");

function ShowMenu(menu, width)
{
    var e = window.event;
    var button = e ? (e.srcElement || e.target) : null;
    while (button && button.nodeName != "TD")
    {
        button = button.parentNode;
    }
    var div = document.getElementById("menuDiv");
    div.innerHTML = menu;
    div.style.width = width + "px";
    div.style.height = "auto";
    if (button)
    {
        var rect = button.getBoundingClientRect();
        var scroll = document.documentElement.scrollTop || document.body.scrollTop;
        var scrollLeft = document.documentElement.scrollLeft || document.body.scrollLeft;
        div.style.left = (rect.left + scrollLeft) + "px";
        div.style.top = (rect.bottom + scroll) + "px";
    }
    div.style.visibility = "visible";
    if (e)
    {
        e.cancelBubble = true;
        if (e.stopPropagation)
        {
            e.stopPropagation();
        }
    }
}

function WBTB_hideMenu()
{
    document.getElementById("menuDiv").style.visibility = "hidden";
}

function WBTB_paragraph(tag)
{
    WBTB_hideMenu();
    WBTB_format("formatBlock", tag);
}

function WBTB_font(name)
{
    WBTB_hideMenu();
    WBTB_format("fontName", name);
}

function WBTB_size(size)
{
    WBTB_hideMenu();
    WBTB_format("fontSize", size);
}

function WBTB_symbol(symbol)
{
    WBTB_hideMenu();
    WBTB_InsertHtml(symbol);
}

// 表格菜单：在光标所在的单元格处增删行、列
function WBTB_table(action)
{
    WBTB_hideMenu();
    if (!WBTB_designMode())
    {
        return;
    }
    var cell = WBTB_selectedElement();
    while (cell && cell.nodeName != "TD" && cell.nodeName != "TH")
    {
        cell = cell.parentNode;
    }
    if (!cell)
    {
        alert("请先把光标放在表格中");
        return;
    }
    var row = cell.parentNode;
    var table = row.parentNode;
    while (table.nodeName != "TABLE")
    {
        table = table.parentNode;
    }
    var index = cell.cellIndex;
    var i;
    if (action == "row")
    {
        var newRow = table.insertRow(row.rowIndex + 1);
        for (i = 0; i < row.cells.length; i++)
        {
            newRow.insertCell(-1).innerHTML = "&nbsp;";
        }
    }
    else if (action == "delrow")
    {
        table.deleteRow(row.rowIndex);
    }
    else
    {
        for (i = 0; i < table.rows.length; i++)
        {
            if (action == "col")
            {
                table.rows[i].insertCell(Math.min(index + 1, table.rows[i].cells.length)).innerHTML = "&nbsp;";
            }
            else if (table.rows[i].cells.length > index)
            {
                table.rows[i].deleteCell(index);
            }
        }
    }
}

function WBTB_color(cmd, message, value)
{
    var color = prompt(message, value);
    if (color)
    {
        WBTB_format(cmd, color);
    }
}

function WBTB_foreColor()
{
    WBTB_color("foreColor", "字体颜色（如 #FF0000 或 red）：", "#000000");
}

function WBTB_backColor()
{
    WBTB_color("backColor", "背景颜色（如 #FFFF00 或 yellow）：", "#FFFF00");
}

// 替换：只在文字中替换，不改标记
function WBTB_replace()
{
    if (!WBTB_designMode())
    {
        return;
    }
    var find = prompt("查找：", "");
    if (!find)
    {
        return;
    }
    var replacement = prompt("替换为：", "");
    if (replacement == null)
    {
        return;
    }
    WBTB_replaceText(WBTB_doc().body, find, replacement);
}

function WBTB_replaceText(node, find, replacement)
{
    for (var child = node.firstChild; child; child = child.nextSibling)
    {
        if (child.nodeType == 3)
        {
            child.nodeValue = child.nodeValue.split(find).join(replacement);
        }
        else if (child.nodeType == 1)
        {
            WBTB_replaceText(child, find, replacement);
        }
    }
}

// 清理 Word/Office 代码
function WBTB_CleanCode()
{
    if (!WBTB_designMode())
    {
        return;
    }
    var body = WBTB_doc().body;
    var html = body.innerHTML
        .replace(/<!--\[if[\s\S]*?<!\[endif\]-->/gi, "")
        .replace(/<\?xml[^>]*>/gi, "")
        .replace(/<\/?(o|v|w|m|st1):[^>]*>/gi, "")
        .replace(/\s+class=("?)Mso\w*\1/gi, "")
        .replace(/\s+lang=("?)[\w-]*\1/gi, "")
        .replace(/\s+style="[^"]*mso-[^"]*"/gi, "");
    var before;
    do
    {
        before = html;
        html = html.replace(/<span>([\s\S]*?)<\/span>/gi, "$1");
    }
    while (html != before);
    body.innerHTML = html;
}

function WBTB_help()
{
    alert("WBTB 编辑器\n\n设计模式中选中文字，再点工具栏按钮设置格式；\nHTML 模式中直接编辑代码；VIEW 预览；\n右下角的 - 和 + 调整编辑区高度。");
}

function WBTB_pasteText()
{
    if (!WBTB_designMode())
    {
        return;
    }
    var text = window.clipboardData ? window.clipboardData.getData("Text") : prompt("粘贴为纯文本：", "");
    if (text)
    {
        WBTB_InsertText(text);
    }
}

function WBTB_pasteWord()
{
    WBTB_format("paste");
    WBTB_CleanCode();
}

function WBTB_insertTable()
{
    var rows = parseInt(prompt("行数：", "2"), 10);
    var cols = parseInt(prompt("列数：", "2"), 10);
    if (!(rows > 0 && cols > 0))
    {
        return;
    }
    var html = "<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\" width=\"100%\">";
    for (var i = 0; i < rows; i++)
    {
        html += "<tr>";
        for (var j = 0; j < cols; j++)
        {
            html += "<td>&nbsp;</td>";
        }
        html += "</tr>";
    }
    WBTB_InsertHtml(html + "</table>");
}

// 网格线：在编辑框中显示表格的虚线边框，不写进内容
function WBTB_showGridlines()
{
    var doc = WBTB_doc();
    var style = doc.getElementById("WBTB_gridlines");
    WBTB_gridlines = !WBTB_gridlines;
    if (WBTB_gridlines && !style)
    {
        style = doc.createElement("style");
        style.id = "WBTB_gridlines";
        style.type = "text/css";
        var css = "table, td, th { border: 1px dashed #999999; }";
        if (style.styleSheet)
        {
            style.styleSheet.cssText = css;
        }
        else
        {
            style.appendChild(doc.createTextNode(css));
        }
        doc.getElementsByTagName("head")[0].appendChild(style);
    }
    else if (!WBTB_gridlines && style)
    {
        style.parentNode.removeChild(style);
    }
}

// 询问地址；取消或未改动时为空
function WBTB_promptUrl(title)
{
    var url = prompt(title + "地址：", "http://");
    return url && url != "http://" ? url : "";
}

function WBTB_href()
{
    var url = WBTB_promptUrl("链接");
    if (!url)
    {
        return;
    }
    if (WBTB_selectedHtml() == "")
    {
        WBTB_InsertHtml("<a href=\"" + WBTB_encode(url) + "\">" + WBTB_encode(url) + "</a>");
    }
    else
    {
        WBTB_format("createLink", url);
    }
}

function WBTB_img()
{
    var url = WBTB_promptUrl("图片");
    if (url)
    {
        WBTB_format("insertImage", url);
    }
}

function WBTB_media(title, type)
{
    var url = WBTB_promptUrl(title);
    if (url)
    {
        WBTB_InsertHtml("<embed src=\"" + WBTB_encode(url) + "\" type=\"" + type
            + "\" width=\"400\" height=\"300\" autostart=\"false\"></embed>");
    }
}

function WBTB_forswf()
{
    WBTB_media("Flash ", "application/x-shockwave-flash");
}

function WBTB_forwmv()
{
    WBTB_media("Windows Media ", "application/x-mplayer2");
}

function WBTB_forrm()
{
    WBTB_media("RealMedia ", "audio/x-pn-realaudio-plugin");
}

// 用 open 和 close 包住选中的内容
function WBTB_specialtype(open, close)
{
    if (WBTB_designMode())
    {
        WBTB_InsertHtml(open + (WBTB_selectedHtml() || "&nbsp;") + close);
    }
}

function WBTB_code()
{
    WBTB_specialtype("<div class=code>", "</div>");
}

// 设计模式和 HTML 模式轮换
function WBTB_setMode()
{
    var frame = document.getElementById("WBTB_Composition");
    var area = WBTB_htmlArea();
    if (WBTB_bTextMode)
    {
        WBTB_doc().body.innerHTML = area.value;
        area.style.display = "none";
        frame.style.display = "";
    }
    else
    {
        area.value = WBTB_doc().body.innerHTML;
        frame.style.display = "none";
        area.style.display = "block";
    }
    WBTB_bTextMode = !WBTB_bTextMode;
    document.getElementById("WBTB_TabDesign").className = WBTB_bTextMode ? "WBTB_TabOff" : "WBTB_TabOn";
    document.getElementById("WBTB_TabHtml").className = WBTB_bTextMode ? "WBTB_TabOn" : "WBTB_TabOff";
}

function WBTB_View()
{
    var view = window.open("", "WBTB_View", "width=640,height=480,resizable=yes,scrollbars=yes");
    view.document.open();
    view.document.write("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + WBTB_charset
        + "\"/><title>预览</title></head><body>" + WBTB_getHtml() + "</body></html>");
    view.document.close();
}

// 调整编辑区高度，写进 wbtb_height，由服务器记住
function WBTB_Size(delta)
{
    var area = document.getElementById("WBTB_areaDiv");
    var height = Math.max(100, parseInt(area.style.height, 10) + delta);
    area.style.height = height + "px";
    document.getElementById("wbtb_height").value = height;
}
