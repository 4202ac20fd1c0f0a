using System.Windows.Forms;

namespace TalmeVel
{
    /// <summary>
    /// Small progress window shown with Show() while long work runs. Ops names the operation and
    /// Step the current item; each is painted as soon as it is set, because the caller keeps the
    /// UI thread busy between awaits.
    /// </summary>
    public partial class Waiting : Form
    {
        public Waiting()
        {
            InitializeComponent();
        }

        public string Ops
        {
            set
            {
                lblOps.Text = value;
                Refresh();
                Application.DoEvents();
            }
        }

        public string Step
        {
            set
            {
                lblStep.Text = value;
                Refresh();
                Application.DoEvents();
            }
        }
    }//eoc
}//eons
