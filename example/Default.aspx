<%@ Page Language="C#" %>
<%@ Register TagPrefix="zr" Namespace="zalnoRo.WebControls" Assembly="zalnoRo.WebControls" %>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		HtmlTableColumn names = new HtmlTableColumn();
		names.Align = "right";
		HtmlTableColumn values = new HtmlTableColumn();
		values.Span = 2;
		values.VAlign = "top";
		Grid.Columns.Add(names);
		Grid.Columns.Add(values);
	}

	protected void Show_Click(object sender, EventArgs e)
	{
		Chosen.Text = string.Format("Type: {0}, Value: {1}", Size.Type, Size.Value);
	}
</script>
<!DOCTYPE html>
<html>
<head>
	<title>zalnoRo.WebControls</title>
</head>
<body>
	<form id="Form" runat="server">
		<h2>GaugeBar</h2>
		<zr:GaugeBar ID="Disk" runat="server" Value="42.6" Maximum="100" Segments="10" FormatString="{0:0}% used"
			ForeColor="SteelBlue" Width="300px" TextStyle-Font-Name="Tahoma" TextStyle-DisplayTextAtBottom="false"
			GlowEffect="Glow,50,6,Orange" />
		<br />
		<zr:GaugeBar ID="Tasks" runat="server" Value="3" Maximum="8" Segments="8" FormatString="{0} of 8 tasks"
			ForeColor="Olive" Width="200px" TextStyle-RenderInsideTable="true" TextStyle-Font-Bold="true" />

		<h2>MenuLabel</h2>
		<zr:MenuLabel ID="Menu" runat="server" Text="Home" RenderExtraTags="true" />

		<h2>UnitInput</h2>
		<zr:UnitInput ID="Size" runat="server" />
		<asp:Button ID="Show" runat="server" Text="Show" OnClick="Show_Click" />
		<asp:Label ID="Chosen" runat="server" />

		<h2>HtmlTableWithColumns</h2>
		<zr:HtmlTableWithColumns ID="Grid" runat="server" border="1">
			<tr><td>Name</td><td>zalnoRo</td><td>WebControls</td></tr>
			<tr><td>Target</td><td>.NET Framework</td><td>4.8</td></tr>
		</zr:HtmlTableWithColumns>
	</form>
</body>
</html>
