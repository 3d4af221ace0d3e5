/*
 * An ASP.NET web part that embeds a Flash video player in the page. Its settings are
 * personalizable, browser-editable properties. Render shows a prompt if either URL is missing;
 * otherwise it writes a placeholder div, loads swfobject.js from the player folder, and emits a
 * script that builds an SWFObject from those settings and writes it into that div.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EmbedFLVFile
{
    [Guid("560cc928-d8f3-48a6-87d4-7dc2ccf170ff")]
    public class EmbedFLVFile : System.Web.UI.WebControls.WebParts.WebPart
    {
		
		private string _movieurl;		
		private string _playerurl;
		private string _previewurl;

		[WebDescription("Specify the path of the FLV Player")]
		[Personalizable()]
		[WebBrowsable()]
		[WebDisplayName("Player Url")]
		public string PlayerUrl
		{
			get
			{
				return _playerurl;
			}
			set
			{
				_playerurl = value;
			}

		}
		[WebDisplayName("Movie Url")]
		[WebBrowsable()]
		[WebDescription("Specify the name of the FLV movie to show")]
		[Personalizable()]
		public string MovieUrl
		{
			get
			{
				return _movieurl;
			}
			set
			{
				_movieurl = value;
			}

		}
		[WebDescription("Specify the path of a preview file (jpg or png)")]
		[WebDisplayName("Preview Url")]
		[WebBrowsable()]
		[Personalizable()]
		public string PreviewUrl
		{
			get
			{
				return _previewurl;
			}
			set
			{
				_previewurl = value;
			}

		}

		private string _movieheight = "100";

		[WebDisplayName("Movie Height")]
		[WebDescription("")]
		[Personalizable()]
		[WebBrowsable()]
		public string MovieHeight
		{
			get
			{
				return _movieheight;
			}
			set
			{
				_movieheight = value;
			}
		}

		private string _moviewidth = "200";

		[WebBrowsable()]
		[WebDescription("")]
		[Personalizable()]
		[WebDisplayName("Movie Width")]
		public string MovieWidth
		{
			get
			{
				return _moviewidth;
			}
			set
			{
				_moviewidth = value;
			}
		}

		
		private bool _allowfullscreen = true;

		[WebBrowsable()]
		[Personalizable()]
		[WebDisplayName("Allow Full Screen View")]
		[WebDescription("")]
		public bool AllowFullScreen
		{
			get
			{
				return _allowfullscreen;
			}
			set
			{
				_allowfullscreen = value;
			}
		}

		
		private bool _autostart = true;

		[WebBrowsable()]
		[Personalizable()]
		[WebDisplayName("Auto start the movie")]
		[WebDescription("")]
		public bool AutoStart
		{
			get
			{
				return _autostart;
			}
			set
			{
				_autostart = value;
			}
		}
		


        public EmbedFLVFile()
        {

        }

		private static string JsEncode(string value)
		{
			if (string.IsNullOrEmpty(value))
				return string.Empty;
			StringBuilder sb = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				if (char.IsLetterOrDigit(c) || " ./:-_?=%#,~+;@!*()".IndexOf(c) >= 0)
					sb.Append(c);
				else
					sb.AppendFormat("\\u{0:x4}", (int)c);
			}
			return sb.ToString();
		}
		
		
		protected override void Render(HtmlTextWriter writer)
        {
			// The player URL is checked first, so when both URLs are empty only the player prompt
			// appears.
			if(string.IsNullOrEmpty(PlayerUrl))
			{
				writer.Write("<br><br><center>Please specify a Player Url.</center>");
			}	
			else if(string.IsNullOrEmpty(MovieUrl))
			{
				writer.Write("<br><br><center>Please specify a Movie Url.</center>");
			}			
			else
			{												
				// The div id is ClientID, the same id passed to s1.write below. The link text
				// inside it stays visible only if the script does not replace it.
				writer.Write("<div id=\"" + ClientID + "\"><a href=\"http://www.macromedia.com/go/getflashplayer\">Get the Flash Player</a> to see this player.</div>");
				// PlayerUrl is joined directly to the file name, so it needs a trailing separator.
				// For example, "/flv/" gives "/flv/swfobject.js".
				writer.Write("<script type=\"text/javascript\" src=\"" + HttpUtility.HtmlAttributeEncode(PlayerUrl + "swfobject.js") + "\"></script>");
				writer.Write("<script type=\"text/javascript\">");				
				// The arguments are the movie path, the object id "ply", the width and height
				// (defaults "200" and "100"), Flash version "9" and a white background.
				writer.Write("var s1 = new SWFObject(\"" + JsEncode(PlayerUrl + "player.swf") + "\",\"ply\",\"" + JsEncode(MovieWidth) + "\",\"" + JsEncode(MovieHeight) + "\",\"9\",\"#FFFFFF\");");
				writer.Write("s1.addParam(\"allowfullscreen\",\"");
				if(AllowFullScreen)
				{
					writer.Write("true");				
				}
				else
					writer.Write("false");
				
				writer.Write("\");");							
				writer.Write("s1.addParam(\"allowscriptaccess\",\"always\");");
				// This opens the flashvars string literal, which is completed by the autostart
				// value and closed by the write after it.
				writer.Write("s1.addParam(\"flashvars\",\"file=" + JsEncode(MovieUrl) + "&image=" + JsEncode(PreviewUrl) + "&autostart=");
				if(AutoStart)
				{
					writer.Write("true");				
				}
				else
					writer.Write("false");
				
				writer.Write("\");");
				
				writer.Write("s1.write(\"" + ClientID + "\");");
				writer.Write("</script>");		
			}

        }
    }
}
