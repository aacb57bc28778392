namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    internal class ActualValuesCtl : UserControlBase, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize
    {
        private Siemens.Automation.UI.Controls.Panel PanelActualValue;
        private Siemens.Automation.UI.Controls.TextBox EditField0062;
        private Siemens.Automation.UI.Controls.Label Label0062;
        private Siemens.Automation.UI.Controls.TextBox EditField0021;
        private Siemens.Automation.UI.Controls.Label Label0021;
        private Siemens.Automation.UI.Controls.TextBox EditField0026;
        private Siemens.Automation.UI.Controls.Label Label0026;
        private Siemens.Automation.UI.Controls.TextBox EditField0027;
        private Siemens.Automation.UI.Controls.Label Label0027;
        private Siemens.Automation.UI.Controls.TextBox EditField0030;
        private Siemens.Automation.UI.Controls.Label Label0030;
        private Siemens.Automation.UI.Controls.TextBox EditField0031;
        private Siemens.Automation.UI.Controls.Label Label0031;
        private Siemens.Automation.UI.Controls.TextBox EditField0037;
        private Siemens.Automation.UI.Controls.Label Label0037;
        private Siemens.Automation.UI.Controls.TextBox EditField0632;
        private Siemens.Automation.UI.Controls.Label Label0632;
        private Siemens.Automation.UI.Controls.TextBox EditField0034;
        private Siemens.Automation.UI.Controls.Label Label0034;

        internal override int HelpId => 160006;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActualValuesCtl"/> class.
        /// </summary>
        /// <param name="factory">user control factory</param>
        internal ActualValuesCtl(Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IUserControlFactory factory)
            : base(factory)
        {
            SuspendLayout();
            Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();

            BaseInit();

            ResumeLayout();
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        internal ActualValuesCtl()
        {
            InitializeComponent();
            BaseInit();
        }

        void Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize.Initialize(
        Siemens.Automation.Basics.DataBinding.IPropertyContainer propertyContainer,
        Siemens.Automation.Basics.NameObjectCollection parameters)
        {
            if (parameters != null)
            {
                // Initalisierung des Basis-User-Controls ausführen, andernfalls kann nicht auf die Symbole 
                // zugegriffen werden (Klasse Symbols ist an dieser Stelle noch nicht initialisiert).
                // Initialisierung ist in diesem Falls explezit durchzuführen, weil sich die UserControl-Klasse von der
                // Technology-UserControlBase-Klasse ableitet (namensgleiche Methode)

                this.baseInitialize(propertyContainer, parameters);


                // Symbol-Verwendung definieren
                Symbols.getSymbol( 2, 62).SymbolDescription.IsHelpLinkRequired = false;     // An dem Element soll kein Hilfesymbol angezeigt werden

                PropertyBindings    = new PropertyBinding[9];    // Die hier benötigten n Symbole abbilden

                // Datenbindungen definieren
                int i=0;
                PropertyBindings[i] =     PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 62), Label0062, EditField0062);
                PropertyBindings[++i] =   PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 21), Label0021, EditField0021);
                PropertyBindings[++i] =   PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 26), Label0026, EditField0026);
                PropertyBindings[++i] =   PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 27), Label0027, EditField0027);
                PropertyBindings[++i] =   PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 30), Label0030, EditField0030);
                PropertyBindings[++i] =   PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 31), Label0031, EditField0031);
                PropertyBindings[++i] =   PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 37), Label0037, EditField0037, false);
                PropertyBindings[6].replaceLabelText (new Siemens.Automation.Basics.MultiLanguageString("Text_Label0037", typeof (Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString());
                PropertyBindings[++i] =   PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 632), Label0632, EditField0632);
                PropertyBindings[7].replaceLabelText (new Siemens.Automation.Basics.MultiLanguageString("Text_Label0632", typeof (Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString());
                PropertyBindings[++i] =   PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol( 2, 34), Label0034, EditField0034);

                EditField0034.DecimalPlaces = 2;

                if (!IsOnline)
                {
                    this.PanelActualValue.Enabled = false;
                }


                // Anpassung des Controls an nicht standardmäßige Labelhöhen
                AdaptVertical();

                // Zugriffschutz bei Controls setzen aktivieren
                StateChanged(null, null);

            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActualValuesCtl));
            this.PanelActualValue = new Siemens.Automation.UI.Controls.Panel();
            this.EditField0062 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0062 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0021 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0021 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0026 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0026 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0027 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0027 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0030 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0030 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0031 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0031 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0037 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0037 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0632 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0632 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0034 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label0034 = new Siemens.Automation.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0062)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0021)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0026)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0027)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0030)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0031)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0037)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0632)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0034)).BeginInit();
            this.SuspendLayout();
            this.PanelActualValue.SuspendLayout();
            // 
            // PanelActualValue
            // 
            this.PanelActualValue.Controls.Add(this.EditField0062);
            this.PanelActualValue.Controls.Add(this.Label0062);
            this.PanelActualValue.Controls.Add(this.EditField0021);
            this.PanelActualValue.Controls.Add(this.Label0021);
            this.PanelActualValue.Controls.Add(this.EditField0026);
            this.PanelActualValue.Controls.Add(this.Label0026);
            this.PanelActualValue.Controls.Add(this.EditField0027);
            this.PanelActualValue.Controls.Add(this.Label0027);
            this.PanelActualValue.Controls.Add(this.EditField0030);
            this.PanelActualValue.Controls.Add(this.Label0030);
            this.PanelActualValue.Controls.Add(this.EditField0031);
            this.PanelActualValue.Controls.Add(this.Label0031);
            this.PanelActualValue.Controls.Add(this.EditField0037);
            this.PanelActualValue.Controls.Add(this.Label0037);
            this.PanelActualValue.Controls.Add(this.EditField0632);
            this.PanelActualValue.Controls.Add(this.Label0632);
            this.PanelActualValue.Controls.Add(this.EditField0034);
            this.PanelActualValue.Controls.Add(this.Label0034);
            this.PanelActualValue.Location = new System.Drawing.Point(0, 0);
            this.PanelActualValue.Name = "PanelActualValue";
            this.PanelActualValue.Size = new System.Drawing.Size(1000, 205);
            // 
            // Label0062
            // 
            this.Label0062.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0062.Location = new System.Drawing.Point(3, 0);
            this.Label0062.Name = "Label0062";
            this.Label0062.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0062.Size = new System.Drawing.Size(317, 18);
            this.Label0062.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0062.Text = "Label1216";
            this.Label0062.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0062
            // 
            this.EditField0062.Location = new System.Drawing.Point(326, 0);
            this.EditField0062.Name = "EditField0062";
            this.EditField0062.ShouldValidateValue = true;
            this.EditField0062.Size = new System.Drawing.Size(114, 18);
            this.EditField0062.Text = "";
            // 
            // Label0021
            // 
            this.Label0021.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0021.Location = new System.Drawing.Point(3, 22);
            this.Label0021.Name = "Label0021";
            this.Label0021.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0021.Size = new System.Drawing.Size(317, 18);
            this.Label0021.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0021.Text = "label2";
            this.Label0021.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0021
            // 
            this.EditField0021.Location = new System.Drawing.Point(326, 22);
            this.EditField0021.Name = "EditField0021";
            this.EditField0021.ShouldValidateValue = true;
            this.EditField0021.Size = new System.Drawing.Size(114, 18);
            this.EditField0021.Text = "";
            // 
            // Label0026
            // 
            this.Label0026.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0026.Location = new System.Drawing.Point(3, 44);
            this.Label0026.Name = "Label0026";
            this.Label0026.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0026.Size = new System.Drawing.Size(317, 18);
            this.Label0026.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0026.Text = "label3";
            this.Label0026.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0026
            // 
            this.EditField0026.Location = new System.Drawing.Point(326, 44);
            this.EditField0026.Name = "EditField0026";
            this.EditField0026.ShouldValidateValue = true;
            this.EditField0026.Size = new System.Drawing.Size(114, 18);
            this.EditField0026.Text = "";
            // 
            // Label0027
            // 
            this.Label0027.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0027.Location = new System.Drawing.Point(3, 66);
            this.Label0027.Name = "Label0027";
            this.Label0027.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0027.Size = new System.Drawing.Size(317, 18);
            this.Label0027.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0027.Text = "label4";
            this.Label0027.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0027
            // 
            this.EditField0027.Location = new System.Drawing.Point(326, 66);
            this.EditField0027.Name = "EditField0027";
            this.EditField0027.ShouldValidateValue = true;
            this.EditField0027.Size = new System.Drawing.Size(114, 18);
            this.EditField0027.Text = "";
            // 
            // Label0030
            // 
            this.Label0030.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0030.Location = new System.Drawing.Point(3, 88);
            this.Label0030.Name = "Label0030";
            this.Label0030.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0030.Size = new System.Drawing.Size(317, 18);
            this.Label0030.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0030.Text = "label6";
            this.Label0030.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0030
            // 
            this.EditField0030.Location = new System.Drawing.Point(326, 88);
            this.EditField0030.Name = "EditField0030";
            this.EditField0030.ShouldValidateValue = true;
            this.EditField0030.Size = new System.Drawing.Size(114, 18);
            this.EditField0030.Text = "";
            // 
            // Label0031
            // 
            this.Label0031.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0031.Location = new System.Drawing.Point(3, 110);
            this.Label0031.Name = "Label0031";
            this.Label0031.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0031.Size = new System.Drawing.Size(317, 18);
            this.Label0031.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0031.Text = "label7";
            this.Label0031.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0031
            // 
            this.EditField0031.Location = new System.Drawing.Point(326, 110);
            this.EditField0031.Name = "EditField0031";
            this.EditField0031.ShouldValidateValue = true;
            this.EditField0031.Size = new System.Drawing.Size(114, 18);
            this.EditField0031.Text = "";
            // 
            // Label0037
            // 
            this.Label0037.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0037.Location = new System.Drawing.Point(3, 132);
            this.Label0037.Name = "Label0037";
            this.Label0037.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0037.Size = new System.Drawing.Size(317, 18);
            this.Label0037.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0037.Text = "label8";
            this.Label0037.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0037
            // 
            this.EditField0037.Location = new System.Drawing.Point(326, 132);
            this.EditField0037.Name = "EditField0037";
            this.EditField0037.ShouldValidateValue = true;
            this.EditField0037.Size = new System.Drawing.Size(114, 18);
            this.EditField0037.Text = "";
            // 
            // Label0632
            // 
            this.Label0632.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0632.Location = new System.Drawing.Point(3, 154);
            this.Label0632.Name = "Label0632";
            this.Label0632.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0632.Size = new System.Drawing.Size(317, 18);
            this.Label0632.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0632.Text = "label9";
            this.Label0632.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0632
            // 
            this.EditField0632.Location = new System.Drawing.Point(326, 154);
            this.EditField0632.Name = "EditField0632";
            this.EditField0632.ShouldValidateValue = true;
            this.EditField0632.Size = new System.Drawing.Size(114, 18);
            this.EditField0632.Text = "";
            // 
            // Label0034
            // 
            this.Label0034.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultipleLines;
            this.Label0034.Location = new System.Drawing.Point(3, 176);
            this.Label0034.Name = "Label0034";
            this.Label0034.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label0034.Size = new System.Drawing.Size(317, 18);
            this.Label0034.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.Label0034.Text = "Label0034";
            this.Label0034.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField0034
            // 
            this.EditField0034.Location = new System.Drawing.Point(326, 176);
            this.EditField0034.Name = "EditField0034";
            this.EditField0034.ShouldValidateValue = true;
            this.EditField0034.Size = new System.Drawing.Size(114, 18);
            this.EditField0034.Text = "";
            // 
            // ActualValuesCtl
            // 
            this.Controls.Add(this.PanelActualValue);
            this.Name = "ActualValuesCtl";
            this.Size = new System.Drawing.Size(382, 279);
            ((System.ComponentModel.ISupportInitialize)(this.EditField0062)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0021)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0026)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0027)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0030)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0031)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0037)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0632)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField0034)).EndInit();
            this.ResumeLayout(false);

		}
    }
}
