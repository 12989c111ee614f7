<%@ Page Language="C#" ValidateRequest="false" %>
<%@ Register TagPrefix="velvozo" Namespace="VELVOZO.Controls" Assembly="VELVOZO.Controls" %>
<%@ Import Namespace="VELVOZO.Controls" %>
<%@ Import Namespace="VELVOZO.Utility" %>
<script runat="server">
    protected void Submit_Click(object sender, EventArgs e)
    {
        string value = ControlUtility.GetControlValue(Editor);
        Html.Text = HttpUtility.HtmlEncode(value);
        Traditional.Text = HttpUtility.HtmlEncode(StrConvert.Simp2Trid(value));
    }
</script>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <title>WBTB</title>
</head>
<body>
    <form id="Form1" runat="server">
        <velvozo:WBTB runat="server" ID="Editor">
        </velvozo:WBTB>
        <asp:Button runat="server" ID="Submit" Text="提交" OnClick="Submit_Click"/>
        <p>HTML: <code id="Html"><asp:Literal runat="server" ID="Html"/></code></p>
        <p>繁体: <code id="Traditional"><asp:Literal runat="server" ID="Traditional"/></code></p>
    </form>
</body>
</html>
