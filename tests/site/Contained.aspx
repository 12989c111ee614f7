<%@ Page Language="C#" ValidateRequest="false" %>
<%@ Register TagPrefix="site" TagName="Editor" Src="Editor.ascx" %>
<%@ Import Namespace="VELVOZO.Controls" %>
<script runat="server">
    // The WBTB inside a user control, a naming container; a postback shows its Text.
    protected void Submit_Click(object sender, EventArgs e)
    {
        Html.Text = HttpUtility.HtmlEncode(((WBTB)Part.FindControl("Editor")).Text);
    }
</script>
<html>
<body>
    <form id="Form1" runat="server">
        <site:Editor runat="server" ID="Part"/>
        <asp:Button runat="server" ID="Submit" Text="提交" OnClick="Submit_Click"/>
        <code id="Html"><asp:Literal runat="server" ID="Html"/></code>
    </form>
</body>
</html>
