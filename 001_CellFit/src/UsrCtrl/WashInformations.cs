using CellFit.Globals;

namespace CellFit.UsrCtrl
{
    /// <summary>
    /// Conditions of one washing: fluid, pressure, temperature, loaded mass, density, comment and
    /// additional settings, shown as text and read back by WashUI.
    /// </summary>
    public partial class WashInformations : UserControl
    {
        /// <summary>
        /// Raised when the density or its unit changes, since volumes depend on it.
        /// </summary>
        public event EventHandler? OnCalculationRequired;

        public WashInformations()
        {
            InitializeComponent();
            UIDensityWash.OnDensityChanged += (s, e) => OnCalculationRequired?.Invoke(this, EventArgs.Empty);
        }

        public void HydrateUI(Washing W)
        {
            Fluid = W.Fluid ?? string.Empty;
            Pressure = W.Pressure.ToString(ThisApp.CII);
            Temperature = W.Temperature.ToString(ThisApp.CII);
            LoadedMass = (W.LoadedMass ?? 0).ToString(ThisApp.CII);
            // A washing without density keeps the control's default, 0 kg/m3.
            if (W.Density != null)
                Density = W.Density;
            Comment = W.Comment ?? string.Empty;
            // Listed with the box ticked, so that WashUI.Hydrate keeps them.
            ChkMoreParameters.Checked = W.MoreParameters != null;
            W.MoreParameters?.ForEach(p => DgvMoreParameters.Rows.Add(p.Label, p.Value, p.Unit));
        }

        public string Fluid { get => TxtFluid.Text; set => TxtFluid.Text = value; }
        public string Pressure { get => TxtPressure.Text; set => TxtPressure.Text = value; }
        public string Temperature { get => TxtTemperature.Text; set => TxtTemperature.Text = value; }
        public string LoadedMass { get => TxtLoadedMass.Text; set => TxtLoadedMass.Text = value; }
        public string Comment { get => TxtComment.Text; set => TxtComment.Text = value; }
        public PhysicalQuantity Density { get => UIDensityWash.Density; set => UIDensityWash.Density = value; }

        /// <summary>
        /// Null unless the box is checked and at least one row has a name, as in FiltrateInformations.
        /// </summary>
        public List<Parameter>? MoreParameters
        {
            get
            {
                List<Parameter>? lstMoreParameters = null;
                if (ChkMoreParameters.Checked)
                    for (int index = 0; index < DgvMoreParameters.Rows.Count; index++)
                    {
                        if (DgvMoreParameters[0, index].Value != null && DgvMoreParameters[0, index].Value!.ToString() != string.Empty)
                        {
                            lstMoreParameters ??= new();
                            lstMoreParameters.Add(new Parameter()
                            {
                                Label = DgvMoreParameters[0, index].Value!.ToString(),
                                Value = DgvMoreParameters[1, index].Value == null ? string.Empty : DgvMoreParameters[1, index].Value!.ToString(),
                                Unit = DgvMoreParameters[2, index].Value == null ? string.Empty : DgvMoreParameters[2, index].Value!.ToString()
                            });
                        }
                    }
                return lstMoreParameters;
            }
        }

        private void ChkMoreParameters_CheckedChanged(object sender, EventArgs e)
        {
            DgvMoreParameters.Visible = ChkMoreParameters.Checked;
        }
    }
}
