using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public class RadComboBoxItem
	{
		public RadComboBoxItem() : this("", "") { }
		public RadComboBoxItem(string text) : this(text, "") { }
		public RadComboBoxItem(string text, string value) { Text = text; Value = value; style = new Style(); }
		public string Text { get; set; }
		public string Value { get; set; }
		private readonly Style style;
		public FontInfo Font { get { return style.Font; } }
	}

	public class RadComboBox : WebControl
	{
		private readonly List<RadComboBoxItem> items = new List<RadComboBoxItem>();
		public List<RadComboBoxItem> Items { get { return items; } }
		public string SelectedValue { get; set; }
		public string Text { get; set; }
	}
}
