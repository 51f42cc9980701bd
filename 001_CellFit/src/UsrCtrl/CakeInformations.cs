/*
 * A user control that edits one cake's measurements. HydrateUI writes a Cake into the text boxes
 * with invariant-culture formatting, and the Cake property parses them back. The property yields
 * null unless all three numeric fields parse. SetMissingValues flags those three boxes red.
 */
using CellFit.Globals;
using libBELLENIXCore8_winForms;
using System.Drawing;
using System.Windows.Forms;

namespace CellFit.UsrCtrl
{
    public partial class CakeInformations : UserControl
    {
        public CakeInformations()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls already exist.
            Locale.Localize(this, null);
        }

        public void HydrateUI(Cake C)
        {
            // Invariant formatting writes a dot decimal, for example "12.5", which Hydrate parses
            // back with the same culture.
            DryMass = C.DryMass.ToString(ThisApp.CII);
            WetMass = C.WetMass.ToString(ThisApp.CII);
            MyHeight = C.Height.ToString(ThisApp.CII);
            TxtAspect.Text = C.Aspect;
            TxtDetachment.Text = C.Detachment;
        }

        private Cake? Hydrate()
        {
            Cake? C = null;
            // The checks short-circuit, so the first failure returns null. Float style rejects
            // thousands separators, so "1,5" fails.
            if ((double.TryParse(DryMass, ThisApp.NS, ThisApp.CII, out double dry)) &&
                (double.TryParse(WetMass, ThisApp.NS, ThisApp.CII, out double wet)) &&
                (double.TryParse(MyHeight, ThisApp.NS, ThisApp.CII, out double height)))
            {
                C = new Cake()
                {
                    DryMass = dry,
                    WetMass = wet,
                    Height = height,
                    Aspect = TxtAspect.Text,
                    Detachment = TxtDetachment.Text
                };
            }
            return C;
        }

        /// <summary>
        /// Builds a new Cake on every read; nothing is cached.
        /// </summary>
        public Cake? Cake { get { return Hydrate(); } }


        /// <summary>
        /// True paints all three numeric boxes red, and false resets them all to white.
        /// </summary>
        public void SetMissingValues(bool Missing)
        {
            txtDryContent.BackColor = (Missing ? Color.Red : Color.White);
            txtWetContent.BackColor = (Missing ? Color.Red : Color.White);
            txtHeight.BackColor = (Missing ? Color.Red : Color.White);
        }

        /// <summary>
        /// Raw, unvalidated text.
        /// </summary>
        public string DryMass { get { return txtDryContent.Text; } set { txtDryContent.Text = value; } }
        public string WetMass { get { return txtWetContent.Text; } set { txtWetContent.Text = value; } }
        public string MyHeight { get { return txtHeight.Text; } set { txtHeight.Text = value; } }
    }
}
