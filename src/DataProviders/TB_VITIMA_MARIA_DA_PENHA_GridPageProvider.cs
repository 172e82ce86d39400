/*
 * Serves the Maria da Penha victims grid from tb_vitima_maria_da_penha, showing each district's
 * name as BAIRRO_DISPLAY. It fills the UF combo from tb_uf and the BAIRRO combo from tb_bairro.
 * GeneralGridProvider.Validate hands the grid's rows to the override here, which requires a name.
 */
using System.Data;
using Telerik.Web.UI;

namespace zentatro.DataProviders
{
	/// <summary>
	/// Provider of the Guardia Maria da Penha page: its grid over tb_vitima_maria_da_penha and the UF
	/// and BAIRRO combos.
	/// </summary>
	public class TB_VITIMA_MARIA_DA_PENHA_GridPageProvider : GeneralPageProvider
	{
		public TB_VITIMA_MARIA_DA_PENHA_GridPageProvider(GeneralDataPage Page) : base(Page, "ID")
		{
			TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider = new GeneralGridProvider(this, new GeneralDataProvider(Page.Dao, "tb_vitima_maria_da_penha", "ID",
				", (SELECT bai_no FROM tb_bairro WHERE bai_nu_sequencial = tb_vitima_maria_da_penha.BAIRRO) AS BAIRRO_DISPLAY"));
		}

		public GeneralGridProvider TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider { get; private set; }

		/// <summary>
		/// A victim's record needs her name.
		/// </summary>
		public override void Validate(GeneralDataProviderItem Item)
		{
			// GetFormattedValue gives "" for null, so a null, empty or blank name adds the error.
			// The lookup ignores case, because CreateItemFields builds the dictionary with
			// OrdinalIgnoreCase.
			if (string.IsNullOrWhiteSpace(Item["NOME"].GetFormattedValue())) Item.Errors.Add("NOME", "NOME não pode ser vazio!");
		}

		public DataRow Grid1_GridColumn17_ComboBox_GetComboItem(string Value)
		{
			// Key and display are the same column, so both the returned key and DISPLAY_FIELD hold
			// the state code.
			return GetComboItem("tb_uf", "ufe_sg", "ufe_sg", Value);
		}

		public bool FillGrid1_GridColumn17_ComboBox(RadComboBox Combo, int Start, string Text, bool AllowFilter)
		{
			return FillCombo(Combo, "tb_uf", "ufe_sg", "ufe_sg", Start, Text, AllowFilter);
		}

		public DataRow Grid1_GridColumn19_ComboBox_GetComboItem(string Value)
		{
			return GetComboItem("tb_bairro", "bai_nu_sequencial", "bai_no", Value);
		}

		public bool FillGrid1_GridColumn19_ComboBox(RadComboBox Combo, int Start, string Text, bool AllowFilter)
		{
			// With AllowFilter and Text "cen", only districts whose bai_no matches LIKE '%cen%'
			// are added, ordered by name.
			return FillCombo(Combo, "tb_bairro", "bai_nu_sequencial", "bai_no", Start, Text, AllowFilter);
		}
	}
}
