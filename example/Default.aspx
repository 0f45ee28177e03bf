<%@ Page Language="C#" %>
<%@ Register Assembly="ChurnedAjaxToolkit" Namespace="ChurnedAjaxToolkit" TagPrefix="cat" %>
<html>
<head runat="server">
  <style>.label { color: navy } .hover { background: #ffd } .box { border: 2px solid navy }</style>
  <script>
    function onEdited(sender) { document.getElementById('edited').innerHTML = sender.get_element().value; }
  </script>
</head>
<body>
  <form runat="server">
    <asp:ScriptManager runat="server" />
    <p><asp:TextBox ID="Name" runat="server" Text="Ada" />
      <cat:TextEditExtender runat="server" TargetControlID="Name" LabelCssClass="label" LabelHoverCssClass="hover"
        TextboxCssClass="box" LabelTooltipText="Click to edit" TextboxTooltipText="Leave to save"
        MinTextboxWidth="150" MaxTextboxWidth="300" ClientEdited="onEdited" />
      Edited: <span id="edited"></span></p>
    <p><asp:TextBox ID="Notes" runat="server" TextMode="MultiLine" />
      <cat:TextEditExtender runat="server" TargetControlID="Notes" ActivationMode="DoubleClick" BlankText="(double-click to add notes)"
        ResizeTextboxWidth="false" MinTextboxHeight="60" MaxTextboxHeight="120" /></p>
    <p><asp:TextBox ID="City" runat="server" Text="London" />
      <cat:TextEditExtender runat="server" TargetControlID="City" ActivationMode="Hover" HoverActivationDelay="Medium" /></p>
  </form>
</body>
</html>
