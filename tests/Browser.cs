using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace GcmTests
{
	/// <summary>
	/// Does what a browser does with a Web Forms page: GET with the cookies kept, and post back the
	/// last page's form (hidden fields, inputs, selects, textareas) with an event target or a button.
	/// </summary>
	public class Browser
	{
		private readonly HttpClient client;
		private readonly string baseUrl;

		/// <summary>Address of the last page, after redirects.</summary>
		public Uri Url { get; private set; }
		public HttpStatusCode Status { get; private set; }
		public string Html { get; private set; }
		/// <summary>The fields the last page's form would post, by name.</summary>
		public Dictionary<string, string> Fields { get; private set; }

		public Browser(SiteFixture site)
		{
			baseUrl = site.BaseUrl;
			HttpClientHandler handler = new HttpClientHandler { CookieContainer = new CookieContainer() };
			client = new HttpClient(handler) { Timeout = TimeSpan.FromMinutes(3) };
			// A current browser's name: the server writes its focus script only for such browsers.
			client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36");
		}

		/// <summary>GETs a path of the site (e.g. "Default.aspx") and returns the page.</summary>
		public string Get(string path)
		{
			return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(baseUrl), path)));
		}

		/// <summary>Posts the form back as __doPostBack(eventTarget, eventArgument) does.</summary>
		public string PostBack(string eventTarget, string eventArgument = "", IDictionary<string, string> fields = null)
		{
			Dictionary<string, string> values = new Dictionary<string, string>(Fields);
			values["__EVENTTARGET"] = eventTarget;
			values["__EVENTARGUMENT"] = eventArgument;
			return Post(values, fields);
		}

		/// <summary>Posts the form back as a click on the submit button of that name does.</summary>
		public string Click(string buttonName, IDictionary<string, string> fields = null)
		{
			Dictionary<string, string> values = new Dictionary<string, string>(Fields);
			values[buttonName] = "";
			return Post(values, fields);
		}

		/// <summary>Signs in through the sign-in stand-in and returns the page it leads to.</summary>
		public string SignIn(string name, bool readOnly = false)
		{
			Get("Login.aspx");
			Dictionary<string, string> fields = new Dictionary<string, string> { { "txtUserName", name } };
			if (readOnly) fields["chkReadOnly"] = "on";
			return Click("btnEnter", fields);
		}

		/// <summary>Signs in a new browser and opens a page of the site with it.</summary>
		public static Browser Open(SiteFixture site, string path, bool readOnly = false)
		{
			Browser browser = new Browser(site);
			browser.SignIn("Maria", readOnly);
			browser.Get(path);
			return browser;
		}

		// Overrides take the place of the form's values; a null value leaves the field out.
		private string Post(Dictionary<string, string> values, IDictionary<string, string> overrides)
		{
			if (overrides != null)
				foreach (KeyValuePair<string, string> field in overrides) values[field.Key] = field.Value;
			List<KeyValuePair<string, string>> body = new List<KeyValuePair<string, string>>();
			foreach (KeyValuePair<string, string> field in values)
				if (field.Value != null) body.Add(field);
			Match form = Regex.Match(Html, "<form[^>]*>", RegexOptions.IgnoreCase);
			string action = Attribute(form.Value, "action") ?? Url.ToString();
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action));
			request.Content = new FormUrlEncodedContent(body);
			return Send(request);
		}

		private string Send(HttpRequestMessage request)
		{
			HttpResponseMessage response = client.SendAsync(request).Result;
			Url = response.RequestMessage.RequestUri;
			Status = response.StatusCode;
			Html = response.Content.ReadAsStringAsync().Result;
			Fields = ParseFields(Html);
			return Html;
		}

		private static Dictionary<string, string> ParseFields(string html)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>();
			foreach (Match tag in Regex.Matches(html, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
			{
				string name = Attribute(tag.Value, "name");
				string type = (Attribute(tag.Value, "type") ?? "text").ToLowerInvariant();
				if (name == null || type == "submit" || type == "button" || type == "image" || type == "reset") continue;
				if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(tag.Value, "\\bchecked\\b", RegexOptions.IgnoreCase)) continue;
				fields[name] = Attribute(tag.Value, "value") ?? (type == "checkbox" || type == "radio" ? "on" : "");
			}
			foreach (Match select in Regex.Matches(html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				string name = Attribute(select.Groups[1].Value, "name");
				if (name == null) continue;
				MatchCollection options = Regex.Matches(select.Groups[2].Value, "<option\\b[^>]*>", RegexOptions.IgnoreCase);
				string value = null;
				for (int i = 0; i < options.Count; i++)
				{
					bool selected = Regex.IsMatch(options[i].Value, "\\bselected\\b", RegexOptions.IgnoreCase);
					if (i == 0 || selected) value = Attribute(options[i].Value, "value");
					if (selected) break;
				}
				if (value != null) fields[name] = value;
			}
			foreach (Match area in Regex.Matches(html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				string name = Attribute(area.Groups[1].Value, "name");
				if (name != null) fields[name] = WebUtility.HtmlDecode(area.Groups[2].Value);
			}
			return fields;
		}

		/// <summary>The decoded value of an attribute of a tag, or null.</summary>
		public static string Attribute(string tag, string name)
		{
			Match m = Regex.Match(tag, "\\s" + name + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)')", RegexOptions.IgnoreCase);
			if (!m.Success) return null;
			return WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
		}
	}
}
