<%@ Page Language="C#" %>
<%@ Register TagPrefix="velvozo" Namespace="VELVOZO.Controls" Assembly="VELVOZO.Controls" %>
<script runat="server">
    // Each query key turns on the WBTB option of its name; width sets Width.
    protected void Page_Load(object sender, EventArgs e)
    {
        Editor.SimpleMode = Request.QueryString["simple"] != null;
        Editor.TempEdit = Request.QueryString["tempedit"] != null;
        Editor.NewsButton = Request.QueryString["news"] != null;
        Editor.MediaButton = Request.QueryString["nomedia"] == null;
        Editor.PasteTextOnly = Request.QueryString["pastetext"] != null;
        Editor.StartHtml = Request.QueryString["starthtml"] != null;
        Editor.FilterScript = Request.QueryString["filter"] != null;
        Editor.UploadScript = Request.QueryString["upload"] == null ? "" : Request.QueryString["upload"];
        Editor.Width = Request.QueryString["width"] == null ? 0 : Int32.Parse(Request.QueryString["width"]);
    }
</script>
<html>
<body>
    <form id="Form1" runat="server">
        <velvozo:WBTB runat="server" ID="Editor"></velvozo:WBTB>
    </form>
</body>
</html>
