// Stand-in for the grid library's combo box (see Ajax.cs). Its list is filled on demand through
// ItemsRequested each time it renders, with the text typed in its search box; the chosen value
// posts back as the select's value.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public class RadComboBoxItem
	{
		private readonly Style style = new Style();

		public RadComboBoxItem(string text) : this(text, "") { }
		public RadComboBoxItem(string text, string value) { Text = text; Value = value; }
		public string Text { get; set; }
		public string Value { get; set; }
		public FontInfo Font { get { return style.Font; } }
	}

	/// <summary>
	/// What the client sends with a request for items; a key it did not send reads as null.
	/// </summary>
	public class RadComboBoxContext : Dictionary<string, object>
	{
		public new object this[string key]
		{
			get { object value; return TryGetValue(key, out value) ? value : null; }
			set { base[key] = value; }
		}
	}

	public class RadComboBoxItemsRequestedEventArgs : EventArgs
	{
		private readonly RadComboBoxContext context = new RadComboBoxContext();
		public RadComboBoxContext Context { get { return context; } }
		public string Text { get; set; }
		public int NumberOfItems { get; set; }
		public bool EndOfItems { get; set; }
	}

	public delegate void RadComboBoxItemsRequestedEventHandler(object sender, RadComboBoxItemsRequestedEventArgs e);

	public class RadComboBox : WebControl, IPostBackDataHandler
	{
		private readonly List<RadComboBoxItem> items = new List<RadComboBoxItem>();
		private string searchText = "";

		public event RadComboBoxItemsRequestedEventHandler ItemsRequested;

		public List<RadComboBoxItem> Items { get { return items; } }
		public string SelectedValue { get; set; }
		public string Text { get; set; }

		/// <summary>
		/// Script run when the user picks another item (the grid's filter row sets it).
		/// </summary>
		internal string ChangeScript { get; set; }

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			SelectedValue = postCollection[postDataKey];
			searchText = postCollection[postDataKey + "$search"] ?? "";
			// Always returns false, so no change event follows a postback; Telerik's RadComboBox
			// raises SelectedIndexChanged when the posted selection differs.
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		protected override void Render(HtmlTextWriter writer)
		{
			bool endOfItems = true;
			// ItemsRequested is raised at every render with the text posted from the search box,
			// not only on a load-on-demand request as in Telerik's control.
			if (ItemsRequested != null)
			{
				RadComboBoxItemsRequestedEventArgs e = new RadComboBoxItemsRequestedEventArgs { Text = searchText, NumberOfItems = 0 };
				e.Context["AllowFilter"] = searchText != "";
				e.Context["ItemsCount"] = items.Count;
				ItemsRequested(this, e);
				endOfItems = e.EndOfItems;
			}
			writer.Write("<span id=\"{0}\" class=\"RadComboBox\"><input type=\"text\" name=\"{1}$search\" value=\"{2}\" placeholder=\"buscar\" size=\"6\" onchange=\"this.form.submit();\" />",
				ClientID, UniqueID, HttpUtility.HtmlAttributeEncode(searchText));
			writer.Write("<select name=\"{0}\"", UniqueID);
			foreach (string key in Attributes.Keys) writer.Write(" {0}=\"{1}\"", key, HttpUtility.HtmlAttributeEncode(Attributes[key]));
			if (ChangeScript != null) writer.Write(" onchange=\"{0}\"", HttpUtility.HtmlAttributeEncode(ChangeScript));
			writer.Write(">");
			string selected = SelectedValue ?? "";
			if (!items.Exists(i => i.Value == ""))
				WriteOption(writer, "", "", selected == "");
			if (selected != "" && !items.Exists(i => i.Value == selected))
				WriteOption(writer, selected, Text ?? selected, true);
			foreach (RadComboBoxItem item in items)
				WriteOption(writer, item.Value, item.Text, item.Value == selected);
			if (!endOfItems) writer.Write("<option value=\"\" disabled=\"disabled\">... (digite para buscar)</option>");
			writer.Write("</select></span>");
		}

		private static void WriteOption(HtmlTextWriter writer, string value, string text, bool selected)
		{
			writer.Write("<option value=\"{0}\"{1}>{2}</option>", HttpUtility.HtmlAttributeEncode(value), selected ? " selected=\"selected\"" : "", HttpUtility.HtmlEncode(text));
		}
	}
}
