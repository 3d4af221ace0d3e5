<%@ Page Language="C#" %>
<%@ Register TagPrefix="flv" Namespace="EmbedFLVFile" Assembly="EmbedFLVFile" %>
<html>
<body>
	<form runat="server">
		<flv:EmbedFLVFile ID="Movie" runat="server" PlayerUrl="/player/" MovieUrl="/movies/clip.flv" PreviewUrl="/movies/clip.jpg" MovieWidth="320" MovieHeight="240" AllowFullScreen="true" AutoStart="false" />
	</form>
</body>
</html>
