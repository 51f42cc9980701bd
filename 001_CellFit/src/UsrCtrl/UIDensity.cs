/*
 * Edits a density as a number plus one of two fixed units, read and written as a PhysicalQuantity
 * through Density. FillUI must run before Density is set, because SelectUnit can only pick items
 * already in the list. Leaving the text box or changing the unit parses the text with ThisApp.NS
 * and ThisApp.CII. Success raises OnDensityChanged and clears the background, and failure turns
 * the control red.
 */
using CellFit.Globals;
using libBELLENIXCore8_winForms;
using System;
using System.Windows.Forms;

namespace CellFit.UsrCtrl
{
	public partial class UIDensity : UserControl
	{
		// Ajout pour déclenchement de qqch à l'extérieur de ce contrôle utilisateur
		public event EventHandler OnDensityChanged;


		public UIDensity()
		{
			InitializeComponent();
			this.Localize();
			this.FillUI();
		}
		public UIDensity(PhysicalQuantity D)
		{
			InitializeComponent();

			this.FillUI();
			Density = D;
		}
		private void FillUI()
		{
			CboDensityUnit.Items.Add("kg/m3");
			CboDensityUnit.Items.Add("g/cm3");

			CboDensityUnit.SelectedIndex = 0;

		}
		/// <summary>
		/// Leaves the current selection unchanged when Unit matches no item, for example "kg/L".
		/// </summary>
		private void SelectUnit(string Unit)
		{
			for (int i = 0; i < CboDensityUnit.Items.Count; i++)
			{
				if (CboDensityUnit.Items[i].ToString() == Unit)
				{
					CboDensityUnit.SelectedIndex = i;
				}
			}
		}
		/// <summary>
		/// Unparsable text yields a value of 0, so callers cannot tell typed "0" from bad input.
		/// Unit is the combo's current text.
		/// </summary>
		public PhysicalQuantity Density
		{
			get
			{
				PhysicalQuantity pq = new PhysicalQuantity();
				if (Double.TryParse(this.TxtDensity.Text, ThisApp.NS, ThisApp.CII, out double val))
				{
					pq.Value = val;
				}
				else
				{
					pq.Value = 0d;
				}

				pq.Unit = this.CboDensityUnit.Text;
				pq.Text = "density"; // ce n'est pas le label (le label est un ThisApp.Localize.Translate("local§...")

				return pq;
			}
			set
			{
				this.TxtDensity.Text = value.Value.ToString(ThisApp.CII);
				SelectUnit(value.Unit);
			}
		}

		private void TxtDensity_Validated(object sender, EventArgs e)
		{
			if (Double.TryParse(this.TxtDensity.Text, ThisApp.NS, ThisApp.CII, out double val))
			{
				// The event is raised with a null sender and null arguments, so handlers must read
				// Density themselves.
				OnDensityChanged?.Invoke(null, null);
				PutOnError(false);
			}
			else
			{
				PutOnError(true);
			}

		}

		private void CboDensityUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Double.TryParse(this.TxtDensity.Text, ThisApp.NS, ThisApp.CII, out double val))
			{
				OnDensityChanged?.Invoke(null, null);
				PutOnError(false);
			}
			else
			{
				PutOnError(true);
			}
		}
		private void PutOnError(bool err)
		{
			this.BackColor = (err ? System.Drawing.Color.Red : System.Drawing.Color.Transparent);
		}
	}
}
