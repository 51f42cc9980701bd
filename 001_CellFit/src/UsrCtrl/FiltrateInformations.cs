/*
 * Edits a fluid's density, dynamic viscosity, appearance text and optional extra parameters,
 * converting between the controls and a Filtrate object. HydrateUI fills the controls from a
 * Filtrate. Each read of the Filtrate property builds a new one from the controls through Hydrate,
 * and SetMissingValues runs that same conversion to mark empty or zero quantities in red. Each
 * unit combo holds a single unit, which the constructor and HydrateUI both select.
 */
using CellFit.Globals;

namespace CellFit.UsrCtrl
{
    public partial class FiltrateInformations : UserControl
    {
        public FiltrateInformations()
        {
            InitializeComponent();
            // Each unit list has one entry, and selecting index 0 makes the combo's Text return
            // it, which Hydrate passes into PhysicalQuantity.
            cboDynamicViscosityUnit.Items.Add("mPa.s");
            cboDynamicViscosityUnit.SelectedIndex = 0;
            CboDensityUnit.Items.Add("kg/m3");
            CboDensityUnit.SelectedIndex = 0;
        }

        public void SetMissingValues()
        {
            var F = Hydrate();
            if (F == null)
            {
                BackColor = Color.Red;
                return;
            }
            // Text that fails to parse comes back from Hydrate as 0, so an empty box or "abc" is
            // marked red just like a typed 0.
            txtDensity.BackColor = F.Density == null || F.Density!.Value == 0 ? Color.Red : Color.White;
            txtDynamicViscosity.BackColor = F.DynamicViscosity == null || F.DynamicViscosity!.Value == 0 ? Color.Red : Color.White;
        }

        public void HydrateUI(Filtrate F)
        {
            // Needs non-null Density and DynamicViscosity, and writes them with ThisApp.CII so
            // Hydrate parses them back under the same culture.
            Density = F.Density!.Value.ToString(ThisApp.CII);
            DynamicViscosity = F.DynamicViscosity!.Value.ToString(ThisApp.CII);
            cboDynamicViscosityUnit.SelectedIndex = 0;
            CboDensityUnit.SelectedIndex = 0;
            TxtAspect.Text = F.Aspect;
            // Listed with the box ticked, so that reading Filtrate back keeps them.
            ChkMoreParameters.Checked = F.MoreParameters != null;
            DgvMoreParameters.Rows.Clear();
            F.MoreParameters?.ForEach(p => DgvMoreParameters.Rows.Add(p.Label, p.Value, p.Unit));
        }

        private Filtrate Hydrate()
        {
            double vDensity;
            double vDynamicViscosity;
            if (!double.TryParse(Density, ThisApp.NS, ThisApp.CII, out vDensity)) vDensity = 0;
            if (!double.TryParse(DynamicViscosity, ThisApp.NS, ThisApp.CII, out vDynamicViscosity)) vDynamicViscosity = 0;
            List<Parameter>? lstMoreParameters = null;
            // Rows whose name cell is null or empty are skipped. The list stays null unless at
            // least one row is kept, so an unchecked box or an all-blank grid gives null
            // MoreParameters.
            if (ChkMoreParameters.Checked)
                for (int index = 0; index < DgvMoreParameters.Rows.Count; index++)
                {
                    if (DgvMoreParameters[0, index].Value != null && DgvMoreParameters[0, index].Value!.ToString() != string.Empty)
                    {
                        lstMoreParameters ??= new();
                        lstMoreParameters.Add(new Parameter()
                        {
                            Label = DgvMoreParameters[0, index].Value == null ? string.Empty : DgvMoreParameters[0, index].Value!.ToString(),
                            Value = DgvMoreParameters[1, index].Value == null ? string.Empty : DgvMoreParameters[1, index].Value!.ToString(),
                            Unit = DgvMoreParameters[2, index].Value == null ? string.Empty : DgvMoreParameters[2, index].Value!.ToString()
                        });
                    }
                }
            var f = new Filtrate()
            {
                Density = new PhysicalQuantity(vDensity, "density", CboDensityUnit.Text),
                DynamicViscosity = new PhysicalQuantity(vDynamicViscosity, "dynamic_viscosity", cboDynamicViscosityUnit.Text),
                MoreParameters = lstMoreParameters,
                Aspect = TxtAspect.Text
            };
            return f;
        }


        /// <summary>
        /// Each read builds a fresh Filtrate, so changes made to the returned object never reach
        /// the controls.
        /// </summary>
        public Filtrate Filtrate { get => Hydrate(); }
        public string Density
        {
            get => txtDensity.Text;
            set => txtDensity.Text = value;
        }
        public string DynamicViscosity
        {
            get => txtDynamicViscosity.Text;
            set => txtDynamicViscosity.Text = value;
        }

        private void ChkMoreParameters_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the grid keeps its rows, and unchecking only makes Hydrate ignore them.
            DgvMoreParameters.Visible = ChkMoreParameters.Checked;
        }
    }
}
