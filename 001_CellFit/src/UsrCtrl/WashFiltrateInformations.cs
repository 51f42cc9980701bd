/*
 * Shows a WashFiltrate's cumulated mass, mass and optional extra parameters for editing, and
 * writes the edits back into that same object. HydrateUIWith stores the reference in Filtrate and
 * fills the boxes and the grid. Hydrate later copies the UI back into it, so Filtrate must be set
 * before Hydrate runs. The grid is visible only while the check box is ticked.
 */
using CellFit.Globals;
using libBELLENIXCore8_winForms;
using System;
using System.Windows.Forms;

namespace CellFit.UsrCtrl
{
	public partial class WashFiltrateInformations : UserControl
	{
		public WashFiltrate Filtrate { get; set; }
		public WashFiltrateInformations()
		{
			InitializeComponent();
		}
		public WashFiltrateInformations(WashFiltrate WF)
		{
			InitializeComponent();
			this.Localize();
			this.HydrateUIWith(WF);
		}
		internal void HydrateUIWith(WashFiltrate WF)
		{
			this.Filtrate = WF;

			this.TxtCumulatedMass.Text = WF.CumulatedMass.ToString(ThisApp.CII);
			this.TxtMass.Text = WF.Mass.ToString(ThisApp.CII);
			// Listed with the box ticked, so that Hydrate keeps them.
			this.ChkMoreParameters.Checked = WF.MoreParameters != null;
			WF.MoreParameters?.ForEach(p => this.DgvMoreParameters.Rows.Add(p.Label, p.Value, p.Unit));
		}
		public void Hydrate()
		{


			// Unparsable text leaves the earlier mass in Filtrate unchanged.
			if (Double.TryParse(this.TxtCumulatedMass.Text, ThisApp.NS, ThisApp.CII, out double valCM))
			{
				this.Filtrate.CumulatedMass = valCM;
			}
			if (Double.TryParse(this.TxtMass.Text, ThisApp.NS, ThisApp.CII, out double valM))
			{
				this.Filtrate.Mass = valM;
			}

			// The list is rebuilt from scratch and stays null when the box is unticked or no row
			// has a name.
			this.Filtrate.MoreParameters = null;
			if (this.ChkMoreParameters.Checked)
			{
				for (int iCptUI = 0; iCptUI < this.DgvMoreParameters.Rows.Count; iCptUI++)
				{
					// Rows with an empty name cell, such as the grid's blank new row, are skipped.
					// A row ("pH", "7", empty) gives Label "pH", Value "7" and Unit "".
					if (this.DgvMoreParameters[0, iCptUI].Value != null)
					{
						if (this.Filtrate.MoreParameters == null)
						{
							this.Filtrate.MoreParameters = new System.Collections.Generic.List<Parameter>();
						}
						this.Filtrate.MoreParameters.Add(
							new Parameter()
							{
								Label = this.DgvMoreParameters[0, iCptUI].Value.ToString(),
								Value = this.DgvMoreParameters[1, iCptUI].Value != null ? this.DgvMoreParameters[1, iCptUI].Value.ToString() : string.Empty,
								Unit = this.DgvMoreParameters[2, iCptUI].Value != null ? this.DgvMoreParameters[2, iCptUI].Value.ToString() : string.Empty
							});
					}
				}
			}
		}
		private void ChkMoreParameters_CheckedChanged(object sender, EventArgs e)
		{
			this.DgvMoreParameters.Visible = this.ChkMoreParameters.Checked;
		}
	}
}
