using System.Web.UI.WebControls;

namespace zentatro
{
	/// <summary>
	/// Input masks. Scripts/gcm.js applies them while the user types: 9 is a digit, @! turns the
	/// text to upper case, and dd/MM/yyyy and HH:mm take the digits of a date and a time.
	/// </summary>
	public static class Mask
	{
		/// <summary>
		/// Sets the mask and the length of an editor; a Numeric one (a plain number) is right-aligned.
		/// </summary>
		public static void SetMask(WebControl Control, string MaskText, int MaxLength, bool Numeric)
		{
			Control.Attributes["data-mask"] = MaskText;
			Control.Attributes["maxlength"] = MaxLength.ToString();
			if (Numeric) Control.Style["text-align"] = "right";
		}
	}
}
