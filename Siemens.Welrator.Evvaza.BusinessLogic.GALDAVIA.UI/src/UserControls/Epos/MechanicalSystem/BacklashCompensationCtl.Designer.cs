using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.MechanicalSystem
{
    partial class BacklashCompensationCtl
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BacklashCompensationCtl));
            this.EditField2583 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label2583 = new Siemens.Automation.UI.Controls.Label();
            this.PictureBacklash = new Siemens.Automation.UI.Controls.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2583)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBacklash)).BeginInit();
            this.PictureBacklash.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.BacklashCom);
            this.PictureBacklash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PictureBacklash.Location = new System.Drawing.Point(280, 0);
            this.PictureBacklash.Name = "pictureBoxUmkehrlose";
            this.PictureBacklash.Size = new System.Drawing.Size(109, 118);
            // 
            // Label2583
            //  
            this.Label2583.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Dual;
            this.Label2583.Location = new System.Drawing.Point(108, 75);
            this.Label2583.Name = "Label2583";
            this.Label2583.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotSpecified;
            this.Label2583.Size = new System.Drawing.Size(160, 18);
            this.Label2583.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.Label2583.Text = this.Label2583.Name;
            this.Label2583.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField
            // 
            this.EditField2583.Location = new System.Drawing.Point(108, 100);
            this.EditField2583.Name = "EditField2583";
            this.EditField2583.ShouldValidateValue = true;
            this.EditField2583.Size = new System.Drawing.Size(160, 18);
            this.EditField2583.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField2583.Text = "";
            this.EditField2583.ShowUnitText = true;
            this.EditField2583.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.EditField2583_PreviewKeyDown);
            // 
            // BacklashCompensationCtl
            // 
            this.Name = "BacklashCompensationCtl";
            this.Size = new System.Drawing.Size(1000, 200);
            this.Controls.Add(this.EditField2583);
            this.Controls.Add(this.Label2583);
            this.Controls.Add(this.PictureBacklash);
            ((System.ComponentModel.ISupportInitialize)(this.EditField2583)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBacklash)).EndInit();
            
		}

		#endregion

        private Siemens.Automation.UI.Controls.PictureBox PictureBacklash;
        private Siemens.Automation.UI.Controls.TextBox EditField2583;
        private Siemens.Automation.UI.Controls.Label Label2583;

        private void EditField2583_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Label2583.Focus();                
            }
        }
	}
}     
