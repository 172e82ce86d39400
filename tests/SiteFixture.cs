using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace GcmTests
{
	/// <summary>
	/// Runs ../start.sh on a free loopback port with a copy of the site and a fresh database, for
	/// all the test classes of the "Site" collection, and stops its whole process group at the end.
	/// </summary>
	public class SiteFixture : IDisposable
	{
		public string BaseUrl { get; }
		public string Folder { get; }
		public string DatabasePath { get { return Path.Combine(Folder, "site", "App_Data", "gcm.db"); } }
		private readonly Process process;

		[DllImport("libc")]
		private static extern int kill(int pid, int sig);

		public SiteFixture()
		{
			string root = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root);
			Folder = Path.Combine(Path.GetTempPath(), "gcm-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			int port = FreePort();
			BaseUrl = "http://127.0.0.1:" + port + "/";

			// setsid makes the script the leader of a new process group, so Dispose stops it all.
			ProcessStartInfo info = new ProcessStartInfo("setsid");
			info.ArgumentList.Add("bash");
			info.ArgumentList.Add("-c");
			info.ArgumentList.Add("exec \"$0\" > \"$SITE_COPY/start.log\" 2>&1");
			info.ArgumentList.Add(Path.Combine(root, "start.sh"));
			info.Environment["PORT"] = port.ToString();
			info.Environment["SITE_COPY"] = Folder;
			process = Process.Start(info);

			using (HttpClient client = new HttpClient())
			{
				DateTime end = DateTime.Now.AddMinutes(5);
				while (true)
				{
					if (process.HasExited || DateTime.Now > end)
						throw new Exception("The site did not start:\n" + File.ReadAllText(Path.Combine(Folder, "start.log")));
					try
					{
						if (client.GetAsync(BaseUrl + "Login.aspx").Result.StatusCode == HttpStatusCode.OK) break;
					}
					catch (AggregateException) { }
					Thread.Sleep(500);
				}
			}
		}

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>
		/// Runs SQL on the test database with the sqlite3 tool and returns what it prints.
		/// </summary>
		public string Sql(string sql)
		{
			ProcessStartInfo info = new ProcessStartInfo("sqlite3", "\"" + DatabasePath + "\"");
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using (Process p = Process.Start(info))
			{
				p.StandardInput.Write(sql);
				p.StandardInput.Close();
				string output = p.StandardOutput.ReadToEnd();
				string error = p.StandardError.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0) throw new Exception("sqlite3: " + error);
				return output.Trim();
			}
		}

		public void Dispose()
		{
			kill(-process.Id, 15);
			process.WaitForExit(15000);
			Thread.Sleep(500);
			if (kill(-process.Id, 0) == 0) kill(-process.Id, 9);
			try { Directory.Delete(Folder, true); } catch (Exception) { }
		}
	}

	[CollectionDefinition("Site")]
	public class SiteCollection : ICollectionFixture<SiteFixture>
	{
	}
}
