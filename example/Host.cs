// Stands in for the web part page's host (SharePoint, IIS or xsp), and does only that:
// it runs one page of this folder through ASP.NET's own page pipeline and writes the response to standard output.
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Example
{
	/// <summary>
	/// CreateApplicationHost builds this in a new application domain and returns a proxy, hence
	/// MarshalByRefObject.
	/// </summary>
	public class Host : MarshalByRefObject
	{
		public void Process(string page)
		{
			HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, "", Console.Out));
			Console.Out.Flush();
		}

		public static void Main(string[] args)
		{
			// Serves the current directory as "/".
			Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Directory.GetCurrentDirectory());
			host.Process(args.Length > 0 ? args[0] : "Default.aspx");
		}
	}
}
