namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
    partial class Control_OperationValues
    {
        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            new System.ComponentModel.ComponentResourceManager(typeof(Control_OperationValues));

            this.edit_p0063 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0080 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0026 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0027 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0025 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p1045 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0079 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p1538 = new Siemens.Automation.UI.Controls.TextBox();

            this.title_p0063 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0080 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0026 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0027 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0025 = new Siemens.Automation.UI.Controls.Label();
            this.title_p1045 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0079 = new Siemens.Automation.UI.Controls.Label();
            this.title_p1538 = new Siemens.Automation.UI.Controls.Label();

            this.SuspendLayout();

            #region EDITS
            InitializeTextBox(this.edit_p0063, 250, 0, 110, 18);
            InitializeTextBox(this.edit_p0080, 250, 22, 110, 18);
            InitializeTextBox(this.edit_p0026, 250, 66, 110, 18);
            InitializeTextBox(this.edit_p0027, 250, 88, 110, 18);
            InitializeTextBox(this.edit_p0025, 250, 110, 110, 18);
            InitializeTextBox(this.edit_p1045, 750, 0, 110, 18);
            InitializeTextBox(this.edit_p0079, 750, 22, 110, 18);
            InitializeTextBox(this.edit_p1538, 750, 44, 110, 18);
            #endregion

            #region LABELS
            InitializeAnchorLabel(this.title_p0063, this.edit_p0063, System.Drawing.ContentAlignment.MiddleLeft, 250, 16, 2);
            InitializeAnchorLabel(this.title_p0080, this.edit_p0080, System.Drawing.ContentAlignment.MiddleLeft, 250, 16, 2);
            InitializeAnchorLabel(this.title_p0026, this.edit_p0026, System.Drawing.ContentAlignment.MiddleLeft, 250, 16, 2);
            InitializeAnchorLabel(this.title_p0027, this.edit_p0027, System.Drawing.ContentAlignment.MiddleLeft, 250, 16, 2);
            InitializeAnchorLabel(this.title_p0025, this.edit_p0025, System.Drawing.ContentAlignment.MiddleLeft, 250, 16, 2);
            InitializeAnchorLabel(this.title_p1045, this.edit_p1045, System.Drawing.ContentAlignment.MiddleLeft, 385, 16, 2);
            InitializeAnchorLabel(this.title_p0079, this.edit_p0079, System.Drawing.ContentAlignment.MiddleLeft, 385, 16, 2);
            InitializeAnchorLabel(this.title_p1538, this.edit_p1538, System.Drawing.ContentAlignment.MiddleLeft, 385, 16, 2);

            this.title_p0063.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.title_p0080.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.title_p0026.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.title_p0027.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.title_p0025.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.title_p1045.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.title_p0079.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.title_p1538.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            #endregion

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.Controls.Add(this.title_p0063);
            this.Controls.Add(this.title_p0080);
            this.Controls.Add(this.title_p0026);
            this.Controls.Add(this.title_p0027);
            this.Controls.Add(this.title_p0025);
            this.Controls.Add(this.title_p1045);
            this.Controls.Add(this.title_p0079);
            this.Controls.Add(this.title_p1538);

            this.Controls.Add(this.edit_p0063);
            this.Controls.Add(this.edit_p0080);
            this.Controls.Add(this.edit_p0026);
            this.Controls.Add(this.edit_p0027);
            this.Controls.Add(this.edit_p0025);
            this.Controls.Add(this.edit_p1045);
            this.Controls.Add(this.edit_p0079);
            this.Controls.Add(this.edit_p1538);

            this.Size = new System.Drawing.Size(512, 264);
            this.ResumeLayout(false);
        }

        #region EDITS
        private Siemens.Automation.UI.Controls.TextBox edit_p0063;
        private Siemens.Automation.UI.Controls.TextBox edit_p0080;
        private Siemens.Automation.UI.Controls.TextBox edit_p0026;
        private Siemens.Automation.UI.Controls.TextBox edit_p0027;
        private Siemens.Automation.UI.Controls.TextBox edit_p0025;
        private Siemens.Automation.UI.Controls.TextBox edit_p1045;
        private Siemens.Automation.UI.Controls.TextBox edit_p0079;
        private Siemens.Automation.UI.Controls.TextBox edit_p1538;


        #endregion

        #region LABELS
        private Siemens.Automation.UI.Controls.Label title_p0063;
        private Siemens.Automation.UI.Controls.Label title_p0080;
        private Siemens.Automation.UI.Controls.Label title_p0026;
        private Siemens.Automation.UI.Controls.Label title_p0027;
        private Siemens.Automation.UI.Controls.Label title_p0025;
        private Siemens.Automation.UI.Controls.Label title_p1045;
        private Siemens.Automation.UI.Controls.Label title_p0079;
        private Siemens.Automation.UI.Controls.Label title_p1538;

        #endregion

    }
}
