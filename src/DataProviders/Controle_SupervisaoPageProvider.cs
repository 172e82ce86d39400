/*
 * Serves the supervision page's grid from tb_ordem_servico, with each order's vehicle name as
 * OS_VIATURA_DISPLAY, and fills its vehicle combo from tb_viatura. The combo stores VIA_ID and
 * shows VIA_VIATURA.
 */
using System.Data;
using Telerik.Web.UI;

namespace zentatro.DataProviders
{
	/// <summary>
	/// Provider of the Controle de Supervisão page: its grid over tb_ordem_servico and the VIATURA
	/// combo.
	/// </summary>
	public class Controle_SupervisaoPageProvider : GeneralPageProvider
	{
		public Controle_SupervisaoPageProvider(GeneralDataPage Page) : base(Page, "ID_OS")
		{
			// The display SQL is appended right after "SELECT *", so it must start with a comma.
			// An order whose OS_VIATURA matches no vehicle gets a null display.
			Controle_Supervisao_Grid1Provider = new GeneralGridProvider(this, new GeneralDataProvider(Page.Dao, "tb_ordem_servico", "ID_OS",
				", (SELECT VIA_VIATURA FROM tb_viatura WHERE VIA_ID = tb_ordem_servico.OS_VIATURA) AS OS_VIATURA_DISPLAY"));
		}

		public GeneralGridProvider Controle_Supervisao_Grid1Provider { get; private set; }

		public DataRow Grid1_GridColumn6_ComboBox_GetComboItem(string Value)
		{
			return GetComboItem("tb_viatura", "VIA_ID", "VIA_VIATURA", Value);
		}

		public bool FillGrid1_GridColumn6_ComboBox(RadComboBox Combo, int Start, string Text, bool AllowFilter)
		{
			// Reads up to 31 rows and adds at most 30, so a true result means no further page.
			return FillCombo(Combo, "tb_viatura", "VIA_ID", "VIA_VIATURA", Start, Text, AllowFilter);
		}
	}
}
