<%@ Control Language="C#" %>
<%@ Register TagPrefix="velvozo" Namespace="VELVOZO.Controls" Assembly="VELVOZO.Controls" %>
<velvozo:WBTB runat="server" ID="Editor"></velvozo:WBTB>
