/*
 * Checks the web part's rendered HTML as exact text: each test sets properties on a new part,
 * renders it through Render, and compares the whole markup or a fragment of it.
 */
using System.IO;
using System.Web.UI;
using Xunit;

namespace EmbedFLVFile.Tests
{
	public class EmbedFLVFileTests
	{
		/// <summary>
		/// Renders the part with no page or host, collecting what RenderControl writes into a
		/// string.
		/// </summary>
		private static string Render(EmbedFLVFile part)
		{
			StringWriter output = new StringWriter();
			part.RenderControl(new HtmlTextWriter(output));
			return output.ToString();
		}

		[Fact]
		public void EmbedsTheMovieWithEverySetting()
		{
			EmbedFLVFile part = new EmbedFLVFile();
			part.ID = "Trailer";
			part.PlayerUrl = "/player/";
			part.MovieUrl = "/movies/clip.flv";
			part.PreviewUrl = "/movies/clip.jpg";
			part.MovieWidth = "320";
			part.MovieHeight = "240";
			part.AllowFullScreen = false;
			part.AutoStart = false;

			// The ID names both the fallback div and the target of s1.write, and PlayerUrl is used
			// as a folder prefix for both swfobject.js and player.swf.
			Assert.Equal(
				"<div id=\"Trailer\"><a href=\"http://www.macromedia.com/go/getflashplayer\">Get the Flash Player</a> to see this player.</div>"
				+ "<script type=\"text/javascript\" src=\"/player/swfobject.js\"></script>"
				+ "<script type=\"text/javascript\">"
				+ "var s1 = new SWFObject(\"/player/player.swf\",\"ply\",\"320\",\"240\",\"9\",\"#FFFFFF\");"
				+ "s1.addParam(\"allowfullscreen\",\"false\");"
				+ "s1.addParam(\"allowscriptaccess\",\"always\");"
				+ "s1.addParam(\"flashvars\",\"file=/movies/clip.flv&image=/movies/clip.jpg&autostart=false\");"
				+ "s1.write(\"Trailer\");"
				+ "</script>",
				Render(part));
		}

		[Fact]
		public void AsksForAMissingPlayerUrlThenMovieUrl()
		{
			EmbedFLVFile part = new EmbedFLVFile();
			part.MovieUrl = "/movies/clip.flv";
			// With PlayerUrl unset, only the prompt is expected and no script is rendered.
			Assert.Equal("<br><br><center>Please specify a Player Url.</center>", Render(part));

			part.PlayerUrl = "/player/";
			part.MovieUrl = "";
			Assert.Equal("<br><br><center>Please specify a Movie Url.</center>", Render(part));
		}

		[Fact]
		public void EncodesSettingsThatCouldEndTheScript()
		{
			EmbedFLVFile part = new EmbedFLVFile();
			part.PlayerUrl = "/player/";
			part.MovieUrl = "a\"b'</script><x>.flv";

			Assert.Contains("file=a\\u0022b\\u0027\\u003c/script\\u003e\\u003cx\\u003e.flv&image=&autostart=true", Render(part));
		}
	}
}
