namespace HotelDesk.Reporting
{
    partial class ReportsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsForm));
            Janus.Windows.GridEX.GridEXLayout labelsProductCmbBox_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
            this.previewBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.exportToFileBtn = new Janus.Windows.EditControls.UIButton();
            this.exportToFileCtxMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.commandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ExportToHtml = new Janus.Windows.UI.CommandBars.UICommand("ExportToHtml");
            this.ExportToPdf = new Janus.Windows.UI.CommandBars.UICommand("ExportToPdf");
            this.ExportToRtf = new Janus.Windows.UI.CommandBars.UICommand("ExportToRtf");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ExportToHtml1 = new Janus.Windows.UI.CommandBars.UICommand("ExportToHtml");
            this.ExportToPdf1 = new Janus.Windows.UI.CommandBars.UICommand("ExportToPdf");
            this.ExportToRtf1 = new Janus.Windows.UI.CommandBars.UICommand("ExportToRtf");
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.optionsTab = new Janus.Windows.UI.Tab.UITab();
            this.arrivalsDeparturesTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.arrivalsDeparturesDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.customersLabelsTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customersLabelsSelectedOnlyRad = new System.Windows.Forms.RadioButton();
            this.customersLabelsAllRad = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.fontBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.includeFatherNameChkBox = new System.Windows.Forms.CheckBox();
            this.homeDataRad = new System.Windows.Forms.RadioButton();
            this.workDataRad = new System.Windows.Forms.RadioButton();
            this.editCustomLabelBtn = new System.Windows.Forms.Button();
            this.labelsProductCmbBox = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.expensesTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this.showExpensesMonthlyGroupChkBox = new System.Windows.Forms.CheckBox();
            this.showExpensesYearlyGroupChkBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.expensesToDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.expensesFromDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.reservationsTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this.showReservationsMonthlyGroupChkBox = new System.Windows.Forms.CheckBox();
            this.showReservationsYearlyGroupChkBox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.reservationsToDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label8 = new System.Windows.Forms.Label();
            this.reservationsFromDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.receiptsTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this.showReceiptsYearlyGroupChkBox = new System.Windows.Forms.CheckBox();
            this.showReceiptsMonthlyGroupChkBox = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.receiptsToDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label10 = new System.Windows.Forms.Label();
            this.receiptsFromDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.commissionsTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this.showCommissionsYearlyGroupChkBox = new System.Windows.Forms.CheckBox();
            this.showCommissionsMonthlyGroupChkBox = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.commissionsToDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label12 = new System.Windows.Forms.Label();
            this.commissionsFromDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.receiptTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.receiptModeCmbBox = new Janus.Windows.EditControls.UIComboBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.exportToFileCtxMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTab)).BeginInit();
            this.optionsTab.SuspendLayout();
            this.arrivalsDeparturesTabPage.SuspendLayout();
            this.customersLabelsTabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelsProductCmbBox)).BeginInit();
            this.expensesTabPage.SuspendLayout();
            this.reservationsTabPage.SuspendLayout();
            this.receiptsTabPage.SuspendLayout();
            this.commissionsTabPage.SuspendLayout();
            this.receiptTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // previewBtn
            // 
            this.previewBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.previewBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.previewBtn.Image = global::HotelDesk.Properties.Resources.Preview16x;
            this.previewBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.previewBtn.Location = new System.Drawing.Point(331, 12);
            this.previewBtn.Name = "previewBtn";
            this.previewBtn.Size = new System.Drawing.Size(150, 24);
            this.previewBtn.TabIndex = 1;
            this.previewBtn.Text = "Προεπισκόπηση";
            this.previewBtn.UseVisualStyleBackColor = true;
            this.previewBtn.Click += new System.EventHandler(this.previewBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(404, 246);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Άκυρο";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Image = global::HotelDesk.Properties.Resources.Print16x;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(331, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 24);
            this.button1.TabIndex = 2;
            this.button1.Text = "Εκτύπωση";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Image = global::HotelDesk.Properties.Resources.PageSettings16x;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(331, 72);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(150, 24);
            this.button2.TabIndex = 3;
            this.button2.Text = "Ρυθμίσεις Εκτυπωτή";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.pageSettingsBtn_Click);
            // 
            // exportToFileBtn
            // 
            this.exportToFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportToFileBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.exportToFileBtn.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDownButton;
            this.exportToFileBtn.DropDownContextMenu = this.exportToFileCtxMenu;
            this.exportToFileBtn.Location = new System.Drawing.Point(331, 102);
            this.exportToFileBtn.Name = "exportToFileBtn";
            this.exportToFileBtn.Size = new System.Drawing.Size(150, 24);
            this.exportToFileBtn.TabIndex = 4;
            this.exportToFileBtn.Text = "Εξαγωγή Αρχείου";
            // 
            // exportToFileCtxMenu
            // 
            this.exportToFileCtxMenu.CommandManager = this.commandManager;
            this.exportToFileCtxMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ExportToHtml1,
            this.ExportToPdf1,
            this.ExportToRtf1});
            this.exportToFileCtxMenu.Key = "ExportToFileCtxMenu";
            this.exportToFileCtxMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.exportToFileCtxMenu.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // commandManager
            // 
            this.commandManager.BottomRebar = this.BottomRebar1;
            this.commandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ExportToHtml,
            this.ExportToPdf,
            this.ExportToRtf});
            this.commandManager.ContainerControl = this;
            this.commandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.exportToFileCtxMenu});
            // 
            // 
            // 
            this.commandManager.EditContextMenu.Key = "";
            this.commandManager.Id = new System.Guid("2b8034b3-ac17-4042-a185-ecb0fe885b07");
            this.commandManager.LeftRebar = this.LeftRebar1;
            this.commandManager.RightRebar = this.RightRebar1;
            this.commandManager.TopRebar = this.TopRebar1;
            this.commandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.commandManager_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.commandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // ExportToHtml
            // 
            this.ExportToHtml.Icon = ((System.Drawing.Icon)(resources.GetObject("ExportToHtml.Icon")));
            this.ExportToHtml.Key = "ExportToHtml";
            this.ExportToHtml.Name = "ExportToHtml";
            this.ExportToHtml.Text = "Html";
            // 
            // ExportToPdf
            // 
            this.ExportToPdf.Icon = ((System.Drawing.Icon)(resources.GetObject("ExportToPdf.Icon")));
            this.ExportToPdf.Key = "ExportToPdf";
            this.ExportToPdf.Name = "ExportToPdf";
            this.ExportToPdf.Text = "Pdf";
            // 
            // ExportToRtf
            // 
            this.ExportToRtf.Icon = ((System.Drawing.Icon)(resources.GetObject("ExportToRtf.Icon")));
            this.ExportToRtf.Key = "ExportToRtf";
            this.ExportToRtf.Name = "ExportToRtf";
            this.ExportToRtf.Text = "Rtf";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.commandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.commandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.commandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(493, 0);
            // 
            // ExportToHtml1
            // 
            this.ExportToHtml1.Key = "ExportToHtml";
            this.ExportToHtml1.Name = "ExportToHtml1";
            // 
            // ExportToPdf1
            // 
            this.ExportToPdf1.Key = "ExportToPdf";
            this.ExportToPdf1.Name = "ExportToPdf1";
            // 
            // ExportToRtf1
            // 
            this.ExportToRtf1.Key = "ExportToRtf";
            this.ExportToRtf1.Name = "ExportToRtf1";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.Controls.Add(this.optionsTab);
            this.uiGroupBox1.Location = new System.Drawing.Point(13, 12);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(312, 257);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "Ρυθμίσεις Αναφοράς";
            // 
            // optionsTab
            // 
            this.optionsTab.FirstTabOffset = 3;
            this.optionsTab.Location = new System.Drawing.Point(6, 19);
            this.optionsTab.Name = "optionsTab";
            this.optionsTab.PageBorder = Janus.Windows.UI.Tab.PageBorder.None;
            this.optionsTab.Size = new System.Drawing.Size(300, 232);
            this.optionsTab.TabIndex = 0;
            this.optionsTab.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.arrivalsDeparturesTabPage,
            this.customersLabelsTabPage,
            this.expensesTabPage,
            this.reservationsTabPage,
            this.receiptsTabPage,
            this.commissionsTabPage,
            this.receiptTabPage});
            this.optionsTab.UseThemes = false;
            // 
            // arrivalsDeparturesTabPage
            // 
            this.arrivalsDeparturesTabPage.Controls.Add(this.label1);
            this.arrivalsDeparturesTabPage.Controls.Add(this.arrivalsDeparturesDateDtPick);
            this.arrivalsDeparturesTabPage.Key = "ArrivalsDepartures";
            this.arrivalsDeparturesTabPage.Location = new System.Drawing.Point(0, 20);
            this.arrivalsDeparturesTabPage.Name = "arrivalsDeparturesTabPage";
            this.arrivalsDeparturesTabPage.Size = new System.Drawing.Size(300, 212);
            this.arrivalsDeparturesTabPage.TabStop = true;
            this.arrivalsDeparturesTabPage.Tag = "ArrivalsDepartures";
            this.arrivalsDeparturesTabPage.Text = "ArrivalsDepartures";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Ημερομηνία:";
            // 
            // arrivalsDeparturesDateDtPick
            // 
            // 
            // 
            // 
            this.arrivalsDeparturesDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.arrivalsDeparturesDateDtPick.Location = new System.Drawing.Point(78, 3);
            this.arrivalsDeparturesDateDtPick.Name = "arrivalsDeparturesDateDtPick";
            this.arrivalsDeparturesDateDtPick.Size = new System.Drawing.Size(139, 20);
            this.arrivalsDeparturesDateDtPick.TabIndex = 0;
            this.arrivalsDeparturesDateDtPick.TodayButtonText = "Σήμερα";
            this.arrivalsDeparturesDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            // 
            // customersLabelsTabPage
            // 
            this.customersLabelsTabPage.Controls.Add(this.panel1);
            this.customersLabelsTabPage.Controls.Add(this.fontBtn);
            this.customersLabelsTabPage.Controls.Add(this.label3);
            this.customersLabelsTabPage.Controls.Add(this.includeFatherNameChkBox);
            this.customersLabelsTabPage.Controls.Add(this.homeDataRad);
            this.customersLabelsTabPage.Controls.Add(this.workDataRad);
            this.customersLabelsTabPage.Controls.Add(this.editCustomLabelBtn);
            this.customersLabelsTabPage.Controls.Add(this.labelsProductCmbBox);
            this.customersLabelsTabPage.Controls.Add(this.label2);
            this.customersLabelsTabPage.Key = "CustomersLabels";
            this.customersLabelsTabPage.Location = new System.Drawing.Point(0, 20);
            this.customersLabelsTabPage.Name = "customersLabelsTabPage";
            this.customersLabelsTabPage.Size = new System.Drawing.Size(300, 212);
            this.customersLabelsTabPage.TabStop = true;
            this.customersLabelsTabPage.Text = "CustomersLabels";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.customersLabelsSelectedOnlyRad);
            this.panel1.Controls.Add(this.customersLabelsAllRad);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(-6, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 49);
            this.panel1.TabIndex = 0;
            // 
            // customersLabelsSelectedOnlyRad
            // 
            this.customersLabelsSelectedOnlyRad.AutoSize = true;
            this.customersLabelsSelectedOnlyRad.Checked = true;
            this.customersLabelsSelectedOnlyRad.Location = new System.Drawing.Point(99, 3);
            this.customersLabelsSelectedOnlyRad.Name = "customersLabelsSelectedOnlyRad";
            this.customersLabelsSelectedOnlyRad.Size = new System.Drawing.Size(170, 17);
            this.customersLabelsSelectedOnlyRad.TabIndex = 0;
            this.customersLabelsSelectedOnlyRad.TabStop = true;
            this.customersLabelsSelectedOnlyRad.Text = "Μόνο οι επιλεγμένοι πελάτες";
            // 
            // customersLabelsAllRad
            // 
            this.customersLabelsAllRad.AutoSize = true;
            this.customersLabelsAllRad.Location = new System.Drawing.Point(99, 26);
            this.customersLabelsAllRad.Name = "customersLabelsAllRad";
            this.customersLabelsAllRad.Size = new System.Drawing.Size(105, 17);
            this.customersLabelsAllRad.TabIndex = 1;
            this.customersLabelsAllRad.Text = "Όλοι οι πελάτες";
            this.customersLabelsAllRad.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 60;
            this.label6.Text = "Να εκτυπωθούν:";
            // 
            // fontBtn
            // 
            this.fontBtn.Location = new System.Drawing.Point(3, 186);
            this.fontBtn.Name = "fontBtn";
            this.fontBtn.Size = new System.Drawing.Size(109, 23);
            this.fontBtn.TabIndex = 6;
            this.fontBtn.Text = "Γραμματοσειρά";
            this.fontBtn.UseVisualStyleBackColor = true;
            this.fontBtn.Click += new System.EventHandler(this.fontBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 13);
            this.label3.TabIndex = 59;
            this.label3.Text = "Να εκτυπώνονται τα στοιχεία:";
            // 
            // includeFatherNameChkBox
            // 
            this.includeFatherNameChkBox.AutoSize = true;
            this.includeFatherNameChkBox.Location = new System.Drawing.Point(3, 163);
            this.includeFatherNameChkBox.Name = "includeFatherNameChkBox";
            this.includeFatherNameChkBox.Size = new System.Drawing.Size(201, 17);
            this.includeFatherNameChkBox.TabIndex = 5;
            this.includeFatherNameChkBox.Text = "Να περιλαμβάνεται το πατρώνυμο ";
            this.includeFatherNameChkBox.UseVisualStyleBackColor = true;
            // 
            // homeDataRad
            // 
            this.homeDataRad.AutoSize = true;
            this.homeDataRad.Location = new System.Drawing.Point(167, 110);
            this.homeDataRad.Name = "homeDataRad";
            this.homeDataRad.Size = new System.Drawing.Size(74, 17);
            this.homeDataRad.TabIndex = 3;
            this.homeDataRad.Text = "Κατοικίας";
            this.homeDataRad.UseVisualStyleBackColor = true;
            // 
            // workDataRad
            // 
            this.workDataRad.AutoSize = true;
            this.workDataRad.Location = new System.Drawing.Point(167, 133);
            this.workDataRad.Name = "workDataRad";
            this.workDataRad.Size = new System.Drawing.Size(73, 17);
            this.workDataRad.TabIndex = 4;
            this.workDataRad.Text = "Εργασίας";
            this.workDataRad.UseVisualStyleBackColor = true;
            // 
            // editCustomLabelBtn
            // 
            this.editCustomLabelBtn.Enabled = false;
            this.editCustomLabelBtn.Location = new System.Drawing.Point(3, 84);
            this.editCustomLabelBtn.Name = "editCustomLabelBtn";
            this.editCustomLabelBtn.Size = new System.Drawing.Size(138, 23);
            this.editCustomLabelBtn.TabIndex = 2;
            this.editCustomLabelBtn.Text = "Επεξεργασία Custom";
            this.editCustomLabelBtn.UseVisualStyleBackColor = true;
            this.editCustomLabelBtn.Click += new System.EventHandler(this.editCustomLabelBtn_Click);
            // 
            // labelsProductCmbBox
            // 
            this.labelsProductCmbBox.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            labelsProductCmbBox_DesignTimeLayout.LayoutString = resources.GetString("labelsProductCmbBox_DesignTimeLayout.LayoutString");
            this.labelsProductCmbBox.DesignTimeLayout = labelsProductCmbBox_DesignTimeLayout;
            this.labelsProductCmbBox.DisplayMember = "Code";
            this.labelsProductCmbBox.Location = new System.Drawing.Point(94, 58);
            this.labelsProductCmbBox.Name = "labelsProductCmbBox";
            this.labelsProductCmbBox.SelectedIndex = -1;
            this.labelsProductCmbBox.SelectedItem = null;
            this.labelsProductCmbBox.SelectInDataSource = true;
            this.labelsProductCmbBox.Size = new System.Drawing.Size(156, 20);
            this.labelsProductCmbBox.TabIndex = 1;
            this.labelsProductCmbBox.ValueMember = "Code";
            this.labelsProductCmbBox.ValueChanged += new System.EventHandler(this.labelsProductCmbBox_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Τύπος Ετικέτας:";
            // 
            // expensesTabPage
            // 
            this.expensesTabPage.Controls.Add(this.showExpensesMonthlyGroupChkBox);
            this.expensesTabPage.Controls.Add(this.showExpensesYearlyGroupChkBox);
            this.expensesTabPage.Controls.Add(this.label5);
            this.expensesTabPage.Controls.Add(this.expensesToDateDtPick);
            this.expensesTabPage.Controls.Add(this.label4);
            this.expensesTabPage.Controls.Add(this.expensesFromDateDtPick);
            this.expensesTabPage.Key = "Expenses";
            this.expensesTabPage.Location = new System.Drawing.Point(0, 20);
            this.expensesTabPage.Name = "expensesTabPage";
            this.expensesTabPage.Size = new System.Drawing.Size(300, 212);
            this.expensesTabPage.TabStop = true;
            this.expensesTabPage.Text = "Expenses";
            // 
            // showExpensesMonthlyGroupChkBox
            // 
            this.showExpensesMonthlyGroupChkBox.AutoSize = true;
            this.showExpensesMonthlyGroupChkBox.Location = new System.Drawing.Point(6, 65);
            this.showExpensesMonthlyGroupChkBox.Name = "showExpensesMonthlyGroupChkBox";
            this.showExpensesMonthlyGroupChkBox.Size = new System.Drawing.Size(143, 17);
            this.showExpensesMonthlyGroupChkBox.TabIndex = 3;
            this.showExpensesMonthlyGroupChkBox.Text = "Ομαδοποίηση ανά μήνα";
            this.showExpensesMonthlyGroupChkBox.UseVisualStyleBackColor = true;
            // 
            // showExpensesYearlyGroupChkBox
            // 
            this.showExpensesYearlyGroupChkBox.AutoSize = true;
            this.showExpensesYearlyGroupChkBox.Location = new System.Drawing.Point(6, 42);
            this.showExpensesYearlyGroupChkBox.Name = "showExpensesYearlyGroupChkBox";
            this.showExpensesYearlyGroupChkBox.Size = new System.Drawing.Size(142, 17);
            this.showExpensesYearlyGroupChkBox.TabIndex = 2;
            this.showExpensesYearlyGroupChkBox.Text = "Ομαδοποίηση ανά έτος";
            this.showExpensesYearlyGroupChkBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(156, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Έως:";
            // 
            // expensesToDateDtPick
            // 
            // 
            // 
            // 
            this.expensesToDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.expensesToDateDtPick.Location = new System.Drawing.Point(191, 3);
            this.expensesToDateDtPick.Name = "expensesToDateDtPick";
            this.expensesToDateDtPick.Size = new System.Drawing.Size(106, 20);
            this.expensesToDateDtPick.TabIndex = 1;
            this.expensesToDateDtPick.TodayButtonText = "Σήμερα";
            this.expensesToDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Από:";
            // 
            // expensesFromDateDtPick
            // 
            // 
            // 
            // 
            this.expensesFromDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.expensesFromDateDtPick.Location = new System.Drawing.Point(38, 3);
            this.expensesFromDateDtPick.Name = "expensesFromDateDtPick";
            this.expensesFromDateDtPick.Size = new System.Drawing.Size(106, 20);
            this.expensesFromDateDtPick.TabIndex = 0;
            this.expensesFromDateDtPick.TodayButtonText = "Σήμερα";
            this.expensesFromDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            this.expensesFromDateDtPick.ValueChanged += new System.EventHandler(this.expensesFromDateDtPick_ValueChanged);
            // 
            // reservationsTabPage
            // 
            this.reservationsTabPage.Controls.Add(this.showReservationsMonthlyGroupChkBox);
            this.reservationsTabPage.Controls.Add(this.showReservationsYearlyGroupChkBox);
            this.reservationsTabPage.Controls.Add(this.label7);
            this.reservationsTabPage.Controls.Add(this.reservationsToDateDtPick);
            this.reservationsTabPage.Controls.Add(this.label8);
            this.reservationsTabPage.Controls.Add(this.reservationsFromDateDtPick);
            this.reservationsTabPage.Key = "Reservations";
            this.reservationsTabPage.Location = new System.Drawing.Point(0, 20);
            this.reservationsTabPage.Name = "reservationsTabPage";
            this.reservationsTabPage.Size = new System.Drawing.Size(300, 212);
            this.reservationsTabPage.TabStop = true;
            this.reservationsTabPage.Text = "Reservations";
            // 
            // showReservationsMonthlyGroupChkBox
            // 
            this.showReservationsMonthlyGroupChkBox.AutoSize = true;
            this.showReservationsMonthlyGroupChkBox.Location = new System.Drawing.Point(6, 65);
            this.showReservationsMonthlyGroupChkBox.Name = "showReservationsMonthlyGroupChkBox";
            this.showReservationsMonthlyGroupChkBox.Size = new System.Drawing.Size(143, 17);
            this.showReservationsMonthlyGroupChkBox.TabIndex = 3;
            this.showReservationsMonthlyGroupChkBox.Text = "Ομαδοποίηση ανά μήνα";
            this.showReservationsMonthlyGroupChkBox.UseVisualStyleBackColor = true;
            // 
            // showReservationsYearlyGroupChkBox
            // 
            this.showReservationsYearlyGroupChkBox.AutoSize = true;
            this.showReservationsYearlyGroupChkBox.Location = new System.Drawing.Point(6, 42);
            this.showReservationsYearlyGroupChkBox.Name = "showReservationsYearlyGroupChkBox";
            this.showReservationsYearlyGroupChkBox.Size = new System.Drawing.Size(142, 17);
            this.showReservationsYearlyGroupChkBox.TabIndex = 2;
            this.showReservationsYearlyGroupChkBox.Text = "Ομαδοποίηση ανά έτος";
            this.showReservationsYearlyGroupChkBox.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(156, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Έως:";
            // 
            // reservationsToDateDtPick
            // 
            // 
            // 
            // 
            this.reservationsToDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.reservationsToDateDtPick.Location = new System.Drawing.Point(191, 3);
            this.reservationsToDateDtPick.Name = "reservationsToDateDtPick";
            this.reservationsToDateDtPick.Size = new System.Drawing.Size(106, 20);
            this.reservationsToDateDtPick.TabIndex = 1;
            this.reservationsToDateDtPick.TodayButtonText = "Σήμερα";
            this.reservationsToDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Από:";
            // 
            // reservationsFromDateDtPick
            // 
            // 
            // 
            // 
            this.reservationsFromDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.reservationsFromDateDtPick.Location = new System.Drawing.Point(38, 3);
            this.reservationsFromDateDtPick.Name = "reservationsFromDateDtPick";
            this.reservationsFromDateDtPick.Size = new System.Drawing.Size(106, 20);
            this.reservationsFromDateDtPick.TabIndex = 0;
            this.reservationsFromDateDtPick.TodayButtonText = "Σήμερα";
            this.reservationsFromDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            // 
            // receiptsTabPage
            // 
            this.receiptsTabPage.Controls.Add(this.showReceiptsYearlyGroupChkBox);
            this.receiptsTabPage.Controls.Add(this.showReceiptsMonthlyGroupChkBox);
            this.receiptsTabPage.Controls.Add(this.label9);
            this.receiptsTabPage.Controls.Add(this.receiptsToDateDtPick);
            this.receiptsTabPage.Controls.Add(this.label10);
            this.receiptsTabPage.Controls.Add(this.receiptsFromDateDtPick);
            this.receiptsTabPage.Key = "Receipts";
            this.receiptsTabPage.Location = new System.Drawing.Point(0, 20);
            this.receiptsTabPage.Name = "receiptsTabPage";
            this.receiptsTabPage.Size = new System.Drawing.Size(300, 212);
            this.receiptsTabPage.TabStop = true;
            this.receiptsTabPage.Text = "Receipts";
            // 
            // showReceiptsYearlyGroupChkBox
            // 
            this.showReceiptsYearlyGroupChkBox.AutoSize = true;
            this.showReceiptsYearlyGroupChkBox.Location = new System.Drawing.Point(6, 42);
            this.showReceiptsYearlyGroupChkBox.Name = "showReceiptsYearlyGroupChkBox";
            this.showReceiptsYearlyGroupChkBox.Size = new System.Drawing.Size(142, 17);
            this.showReceiptsYearlyGroupChkBox.TabIndex = 2;
            this.showReceiptsYearlyGroupChkBox.Text = "Ομαδοποίηση ανά έτος";
            this.showReceiptsYearlyGroupChkBox.UseVisualStyleBackColor = true;
            // 
            // showReceiptsMonthlyGroupChkBox
            // 
            this.showReceiptsMonthlyGroupChkBox.AutoSize = true;
            this.showReceiptsMonthlyGroupChkBox.Location = new System.Drawing.Point(6, 65);
            this.showReceiptsMonthlyGroupChkBox.Name = "showReceiptsMonthlyGroupChkBox";
            this.showReceiptsMonthlyGroupChkBox.Size = new System.Drawing.Size(143, 17);
            this.showReceiptsMonthlyGroupChkBox.TabIndex = 3;
            this.showReceiptsMonthlyGroupChkBox.Text = "Ομαδοποίηση ανά μήνα";
            this.showReceiptsMonthlyGroupChkBox.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(156, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Έως:";
            // 
            // receiptsToDateDtPick
            // 
            // 
            // 
            // 
            this.receiptsToDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.receiptsToDateDtPick.Location = new System.Drawing.Point(191, 3);
            this.receiptsToDateDtPick.Name = "receiptsToDateDtPick";
            this.receiptsToDateDtPick.Size = new System.Drawing.Size(106, 20);
            this.receiptsToDateDtPick.TabIndex = 1;
            this.receiptsToDateDtPick.TodayButtonText = "Σήμερα";
            this.receiptsToDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Από:";
            // 
            // receiptsFromDateDtPick
            // 
            // 
            // 
            // 
            this.receiptsFromDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.receiptsFromDateDtPick.Location = new System.Drawing.Point(38, 3);
            this.receiptsFromDateDtPick.Name = "receiptsFromDateDtPick";
            this.receiptsFromDateDtPick.Size = new System.Drawing.Size(106, 20);
            this.receiptsFromDateDtPick.TabIndex = 0;
            this.receiptsFromDateDtPick.TodayButtonText = "Σήμερα";
            this.receiptsFromDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            this.receiptsFromDateDtPick.ValueChanged += new System.EventHandler(this.receiptsFromDateDtPick_ValueChanged);
            // 
            // commissionsTabPage
            // 
            this.commissionsTabPage.Controls.Add(this.showCommissionsYearlyGroupChkBox);
            this.commissionsTabPage.Controls.Add(this.showCommissionsMonthlyGroupChkBox);
            this.commissionsTabPage.Controls.Add(this.label11);
            this.commissionsTabPage.Controls.Add(this.commissionsToDateDtPick);
            this.commissionsTabPage.Controls.Add(this.label12);
            this.commissionsTabPage.Controls.Add(this.commissionsFromDateDtPick);
            this.commissionsTabPage.Key = "Commissions";
            this.commissionsTabPage.Location = new System.Drawing.Point(0, 20);
            this.commissionsTabPage.Name = "commissionsTabPage";
            this.commissionsTabPage.Size = new System.Drawing.Size(300, 212);
            this.commissionsTabPage.TabStop = true;
            this.commissionsTabPage.Text = "Commissions";
            // 
            // showCommissionsYearlyGroupChkBox
            // 
            this.showCommissionsYearlyGroupChkBox.AutoSize = true;
            this.showCommissionsYearlyGroupChkBox.Location = new System.Drawing.Point(6, 42);
            this.showCommissionsYearlyGroupChkBox.Name = "showCommissionsYearlyGroupChkBox";
            this.showCommissionsYearlyGroupChkBox.Size = new System.Drawing.Size(142, 17);
            this.showCommissionsYearlyGroupChkBox.TabIndex = 2;
            this.showCommissionsYearlyGroupChkBox.Text = "Ομαδοποίηση ανά έτος";
            this.showCommissionsYearlyGroupChkBox.UseVisualStyleBackColor = true;
            // 
            // showCommissionsMonthlyGroupChkBox
            // 
            this.showCommissionsMonthlyGroupChkBox.AutoSize = true;
            this.showCommissionsMonthlyGroupChkBox.Location = new System.Drawing.Point(6, 65);
            this.showCommissionsMonthlyGroupChkBox.Name = "showCommissionsMonthlyGroupChkBox";
            this.showCommissionsMonthlyGroupChkBox.Size = new System.Drawing.Size(143, 17);
            this.showCommissionsMonthlyGroupChkBox.TabIndex = 3;
            this.showCommissionsMonthlyGroupChkBox.Text = "Ομαδοποίηση ανά μήνα";
            this.showCommissionsMonthlyGroupChkBox.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(156, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "Έως:";
            // 
            // commissionsToDateDtPick
            // 
            // 
            // 
            // 
            this.commissionsToDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.commissionsToDateDtPick.Location = new System.Drawing.Point(191, 3);
            this.commissionsToDateDtPick.Name = "commissionsToDateDtPick";
            this.commissionsToDateDtPick.Size = new System.Drawing.Size(106, 20);
            this.commissionsToDateDtPick.TabIndex = 1;
            this.commissionsToDateDtPick.TodayButtonText = "Σήμερα";
            this.commissionsToDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Από:";
            // 
            // commissionsFromDateDtPick
            // 
            // 
            // 
            // 
            this.commissionsFromDateDtPick.DropDownCalendar.FirstMonth = new System.DateTime(2011, 6, 1, 0, 0, 0, 0);
            this.commissionsFromDateDtPick.Location = new System.Drawing.Point(38, 3);
            this.commissionsFromDateDtPick.Name = "commissionsFromDateDtPick";
            this.commissionsFromDateDtPick.Size = new System.Drawing.Size(106, 20);
            this.commissionsFromDateDtPick.TabIndex = 0;
            this.commissionsFromDateDtPick.TodayButtonText = "Σήμερα";
            this.commissionsFromDateDtPick.Value = new System.DateTime(2011, 6, 29, 0, 0, 0, 0);
            this.commissionsFromDateDtPick.ValueChanged += new System.EventHandler(this.commissionsFromDateDtPick_ValueChanged);
            // 
            // receiptTabPage
            // 
            this.receiptTabPage.Controls.Add(this.label13);
            this.receiptTabPage.Controls.Add(this.receiptModeCmbBox);
            this.receiptTabPage.Key = "Receipt";
            this.receiptTabPage.Location = new System.Drawing.Point(0, 20);
            this.receiptTabPage.Name = "receiptTabPage";
            this.receiptTabPage.Size = new System.Drawing.Size(300, 212);
            this.receiptTabPage.TabStop = true;
            this.receiptTabPage.Text = "Receipt";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 17);
            this.label13.TabIndex = 11;
            this.label13.Text = "Μορφή Απόδειξης:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label13.UseCompatibleTextRendering = true;
            // 
            // receiptModeCmbBox
            // 
            this.receiptModeCmbBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.IsSeparator = false;
            uiComboBoxItem1.Text = "Μισό Α4 (για πελάτη & λογιστήριο)";
            uiComboBoxItem1.Value = "ReceiptHalfA4";
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.IsSeparator = false;
            uiComboBoxItem2.Text = "Ολόκληρο A4 (για πελάτη)";
            uiComboBoxItem2.Value = "ReceiptFullA4-Customer";
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.IsSeparator = false;
            uiComboBoxItem3.Text = "Ολόκληρο A4 (για λογιστήριο)";
            uiComboBoxItem3.Value = "ReceiptFullA4-Company";
            uiComboBoxItem4.FormatStyle.Alpha = 0;
            uiComboBoxItem4.IsSeparator = false;
            uiComboBoxItem4.Text = "Ολόκληρο A4 (για πελάτη & λογιστήριο)";
            uiComboBoxItem4.Value = "ReceiptFullA4-CustomerCompany";
            this.receiptModeCmbBox.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3,
            uiComboBoxItem4});
            this.receiptModeCmbBox.Location = new System.Drawing.Point(109, 3);
            this.receiptModeCmbBox.Name = "receiptModeCmbBox";
            this.receiptModeCmbBox.Size = new System.Drawing.Size(191, 20);
            this.receiptModeCmbBox.TabIndex = 10;
            // 
            // ReportsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(493, 281);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.exportToFileBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.previewBtn);
            this.Controls.Add(this.TopRebar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Αναφορά";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportsForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportsForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.exportToFileCtxMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsTab)).EndInit();
            this.optionsTab.ResumeLayout(false);
            this.arrivalsDeparturesTabPage.ResumeLayout(false);
            this.arrivalsDeparturesTabPage.PerformLayout();
            this.customersLabelsTabPage.ResumeLayout(false);
            this.customersLabelsTabPage.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelsProductCmbBox)).EndInit();
            this.expensesTabPage.ResumeLayout(false);
            this.expensesTabPage.PerformLayout();
            this.reservationsTabPage.ResumeLayout(false);
            this.reservationsTabPage.PerformLayout();
            this.receiptsTabPage.ResumeLayout(false);
            this.receiptsTabPage.PerformLayout();
            this.commissionsTabPage.ResumeLayout(false);
            this.commissionsTabPage.PerformLayout();
            this.receiptTabPage.ResumeLayout(false);
            this.receiptTabPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button previewBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private Janus.Windows.EditControls.UIButton exportToFileBtn;
        private Janus.Windows.UI.CommandBars.UIContextMenu exportToFileCtxMenu;
        private Janus.Windows.UI.CommandBars.UICommandManager commandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand ExportToHtml;
        private Janus.Windows.UI.CommandBars.UICommand ExportToPdf;
        private Janus.Windows.UI.CommandBars.UICommand ExportToRtf;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommand ExportToHtml1;
        private Janus.Windows.UI.CommandBars.UICommand ExportToPdf1;
        private Janus.Windows.UI.CommandBars.UICommand ExportToRtf1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.UI.Tab.UITab optionsTab;
        private Janus.Windows.UI.Tab.UITabPage arrivalsDeparturesTabPage;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.CalendarCombo.CalendarCombo arrivalsDeparturesDateDtPick;
        private Janus.Windows.UI.Tab.UITabPage customersLabelsTabPage;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo labelsProductCmbBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button editCustomLabelBtn;
        private System.Windows.Forms.Button fontBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox includeFatherNameChkBox;
        private System.Windows.Forms.RadioButton homeDataRad;
        private System.Windows.Forms.RadioButton workDataRad;
        private System.Windows.Forms.FontDialog fontDialog;
        private Janus.Windows.UI.Tab.UITabPage expensesTabPage;
        private System.Windows.Forms.Label label5;
        private Janus.Windows.CalendarCombo.CalendarCombo expensesToDateDtPick;
        private System.Windows.Forms.Label label4;
        private Janus.Windows.CalendarCombo.CalendarCombo expensesFromDateDtPick;
        private System.Windows.Forms.RadioButton customersLabelsAllRad;
        private System.Windows.Forms.RadioButton customersLabelsSelectedOnlyRad;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private Janus.Windows.UI.Tab.UITabPage reservationsTabPage;
        private System.Windows.Forms.Label label7;
        private Janus.Windows.CalendarCombo.CalendarCombo reservationsToDateDtPick;
        private System.Windows.Forms.Label label8;
        private Janus.Windows.CalendarCombo.CalendarCombo reservationsFromDateDtPick;
        private Janus.Windows.UI.Tab.UITabPage receiptsTabPage;
        private System.Windows.Forms.Label label9;
        private Janus.Windows.CalendarCombo.CalendarCombo receiptsToDateDtPick;
        private System.Windows.Forms.Label label10;
        private Janus.Windows.CalendarCombo.CalendarCombo receiptsFromDateDtPick;
        private System.Windows.Forms.CheckBox showReceiptsMonthlyGroupChkBox;
        private Janus.Windows.UI.Tab.UITabPage commissionsTabPage;
        private System.Windows.Forms.CheckBox showCommissionsMonthlyGroupChkBox;
        private System.Windows.Forms.Label label11;
        private Janus.Windows.CalendarCombo.CalendarCombo commissionsToDateDtPick;
        private System.Windows.Forms.Label label12;
        private Janus.Windows.CalendarCombo.CalendarCombo commissionsFromDateDtPick;
        private System.Windows.Forms.CheckBox showReservationsYearlyGroupChkBox;
        private System.Windows.Forms.CheckBox showReservationsMonthlyGroupChkBox;
        private System.Windows.Forms.CheckBox showCommissionsYearlyGroupChkBox;
        private System.Windows.Forms.CheckBox showReceiptsYearlyGroupChkBox;
        private System.Windows.Forms.CheckBox showExpensesMonthlyGroupChkBox;
        private System.Windows.Forms.CheckBox showExpensesYearlyGroupChkBox;
        private Janus.Windows.UI.Tab.UITabPage receiptTabPage;
        private System.Windows.Forms.Label label13;
        private Janus.Windows.EditControls.UIComboBox receiptModeCmbBox;
    }
}
