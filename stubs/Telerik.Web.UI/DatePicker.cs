// Stand-in for the grid library's date picker (see Ajax.cs): a text box for the date in DateFormat.
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public class RadDateInput : TextBox
	{
		public RadDateInput() { DateFormat = "dd/MM/yyyy"; }
		public string DateFormat { get; set; }
	}

	public class RadDatePicker : WebControl, INamingContainer
	{
		private readonly RadDateInput dateInput = new RadDateInput { ID = "dateInput" };

		public RadDatePicker()
		{
			Controls.Add(dateInput);
		}

		public RadDateInput DateInput { get { return dateInput; } }

		/// <summary>
		/// The typed date, read in DateFormat or else as the current culture reads it; null when empty or
		/// not a date.
		/// </summary>
		public DateTime? SelectedDate
		{
			get
			{
				DateTime date;
				if (DateTime.TryParseExact(dateInput.Text, dateInput.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return date;
				if (DateTime.TryParse(dateInput.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return date;
				return null;
			}
			set { dateInput.Text = value.HasValue ? value.Value.ToString(dateInput.DateFormat, CultureInfo.CurrentCulture) : ""; }
		}

		protected override void Render(HtmlTextWriter writer)
		{
			dateInput.Width = Width;
			dateInput.RenderControl(writer);
		}
	}
}
