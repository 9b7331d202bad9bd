using System;
using System.Reflection;
using System.Windows.Forms;
using Busylight;

namespace Busylight_BRIVOLIA
{
    /// <summary>
    /// Shows the program's name and version and what the SDK says of the attached light.
    /// </summary>
    public class frmAboutBox : Form
    {
        private Label lblProduct;
        private Label lblLight;
        private Button btnOK;

        public frmAboutBox(KuandoSDK busylight)
        {
            InitializeComponent();

            lblProduct.Text = "Busylight for BRIVOLIAPhone Release " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            lblLight.Text = "Light: " + (busylight.IsLightSupported ? "connected" : "none")
                + "\nSound: " + (busylight.IsSoundSupported ? "yes" : "no")
                + "\nOmega: " + (busylight.IsOmegaConnected ? "yes" : "no");
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblLight = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();

            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Size = new System.Drawing.Size(300, 20);
            this.lblProduct.Name = "lblProduct";

            this.lblLight.Location = new System.Drawing.Point(12, 40);
            this.lblLight.Size = new System.Drawing.Size(300, 60);
            this.lblLight.Name = "lblLight";

            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(237, 108);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 143);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblLight);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About Busylight for BRIVOLIA Phone";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
