namespace HotelDesk
{
    partial class ReservationForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label endDateLabel;
            System.Windows.Forms.Label startDateLabel;
            System.Windows.Forms.Label subjectLabel;
            System.Windows.Forms.Label customerIDLabel;
            System.Windows.Forms.Label roomIDLabel;
            System.Windows.Forms.Label reservationIDLabel;
            System.Windows.Forms.Label agencyLabel;
            System.Windows.Forms.Label adultsLabel;
            System.Windows.Forms.Label childrenLabel;
            System.Windows.Forms.Label breakfastTimeLabel;
            System.Windows.Forms.Label contactPhoneLabel;
            System.Windows.Forms.Label amountLabel;
            System.Windows.Forms.Label advanceAmountLabel;
            System.Windows.Forms.Label bankLabel;
            System.Windows.Forms.Label howFoundUsLabel;
            System.Windows.Forms.Label advanceAmountDateLabel;
            System.Windows.Forms.Label paymentTypeLabel;
            System.Windows.Forms.Label faxLabel;
            Janus.Windows.UI.CommandBars.UICommand NewCustomer1;
            System.Windows.Forms.Label debtLabel;
            Janus.Windows.UI.CommandBars.UICommand SendEmail1;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            Janus.Windows.UI.CommandBars.UICommand Separator3;
            Janus.Windows.UI.CommandBars.UICommand ReservationReport1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReservationForm));
            Janus.Windows.Common.JanusColorScheme janusColorScheme1 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme2 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme3 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme4 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme5 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme6 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme7 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme8 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme9 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.SuperTipSettings superTipSettings1 = new Janus.Windows.Common.SuperTipSettings();
            Janus.Windows.Common.SuperTipSettings superTipSettings2 = new Janus.Windows.Common.SuperTipSettings();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.GridEX.GridEXLayout roomIDCmbBox_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout customerIDCmbBox_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout receiptsGrid_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.receiptsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelDeskDataSet = new HotelDeskDataSet();
            this.reservationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.commandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.SaveAndClose1 = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
            this.SaveAndNew1 = new Janus.Windows.UI.CommandBars.UICommand("SaveAndNew");
            this.Delete1 = new Janus.Windows.UI.CommandBars.UICommand("Delete");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Preview2 = new Janus.Windows.UI.CommandBars.UICommand("Preview");
            this.Print2 = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.PageSetup2 = new Janus.Windows.UI.CommandBars.UICommand("PageSetup");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.NewReceipt1 = new Janus.Windows.UI.CommandBars.UICommand("NewReceipt");
            this.saveAndCloseCmd = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
            this.previewCmd = new Janus.Windows.UI.CommandBars.UICommand("Preview");
            this.printCmd = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.deleteCmd = new Janus.Windows.UI.CommandBars.UICommand("Delete");
            this.pageSetupCmd = new Janus.Windows.UI.CommandBars.UICommand("PageSetup");
            this.File = new Janus.Windows.UI.CommandBars.UICommand("File");
            this.PageSetup1 = new Janus.Windows.UI.CommandBars.UICommand("PageSetup");
            this.Preview1 = new Janus.Windows.UI.CommandBars.UICommand("Preview");
            this.Print1 = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.saveAndNewCmd = new Janus.Windows.UI.CommandBars.UICommand("SaveAndNew");
            this.newCustomerCmd = new Janus.Windows.UI.CommandBars.UICommand("NewCustomer");
            this.sendEmailCmd = new Janus.Windows.UI.CommandBars.UICommand("SendEmail");
            this.reservationReportCmd = new Janus.Windows.UI.CommandBars.UICommand("ReservationReport");
            this.newReceiptCmd = new Janus.Windows.UI.CommandBars.UICommand("NewReceipt");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.visualStyleManager = new Janus.Windows.Common.VisualStyleManager(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.roomsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.customersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.notesTabPage = new System.Windows.Forms.TabPage();
            this.notesTextBox = new System.Windows.Forms.TextBox();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.checkInChkBox = new System.Windows.Forms.CheckBox();
            this.agencyCmbBox = new Janus.Windows.EditControls.UIComboBox();
            this.agenciesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.showRoomBtn = new System.Windows.Forms.Button();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.faxTextBox = new System.Windows.Forms.TextBox();
            this.contactPhone1TextBox = new System.Windows.Forms.TextBox();
            this.contactPhone2TextBox = new System.Windows.Forms.TextBox();
            this.editCustomerBtn = new System.Windows.Forms.Button();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.amountByDayTxtBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.debtNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.paymentTypeUIComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.advanceAmountNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.amountNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.advanceAmountDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.bankTextBox = new System.Windows.Forms.TextBox();
            this.howFoundUsTextBox = new System.Windows.Forms.TextBox();
            this.reservationIDTextBox = new System.Windows.Forms.TextBox();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.breakfastTimeDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.breakfastCheckBox = new System.Windows.Forms.CheckBox();
            this.childrenUpDown = new System.Windows.Forms.NumericUpDown();
            this.adultsUpDown = new System.Windows.Forms.NumericUpDown();
            this.endTimeDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.startDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.startTimeDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.endDateDtPick = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.roomIDCmbBox = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.customerIDCmbBox = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.receiptsTabPage = new System.Windows.Forms.TabPage();
            this.receiptsGrid = new Janus.Windows.GridEX.GridEX();
            this.superTip = new Janus.Windows.Common.JanusSuperTip(this.components);
            this.checkOutChkBox = new System.Windows.Forms.CheckBox();
            endDateLabel = new System.Windows.Forms.Label();
            startDateLabel = new System.Windows.Forms.Label();
            subjectLabel = new System.Windows.Forms.Label();
            customerIDLabel = new System.Windows.Forms.Label();
            roomIDLabel = new System.Windows.Forms.Label();
            reservationIDLabel = new System.Windows.Forms.Label();
            agencyLabel = new System.Windows.Forms.Label();
            adultsLabel = new System.Windows.Forms.Label();
            childrenLabel = new System.Windows.Forms.Label();
            breakfastTimeLabel = new System.Windows.Forms.Label();
            contactPhoneLabel = new System.Windows.Forms.Label();
            amountLabel = new System.Windows.Forms.Label();
            advanceAmountLabel = new System.Windows.Forms.Label();
            bankLabel = new System.Windows.Forms.Label();
            howFoundUsLabel = new System.Windows.Forms.Label();
            advanceAmountDateLabel = new System.Windows.Forms.Label();
            paymentTypeLabel = new System.Windows.Forms.Label();
            faxLabel = new System.Windows.Forms.Label();
            NewCustomer1 = new Janus.Windows.UI.CommandBars.UICommand("NewCustomer");
            debtLabel = new System.Windows.Forms.Label();
            SendEmail1 = new Janus.Windows.UI.CommandBars.UICommand("SendEmail");
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            ReservationReport1 = new Janus.Windows.UI.CommandBars.UICommand("ReservationReport");
            ((System.ComponentModel.ISupportInitialize)(this.receiptsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelDeskDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reservationsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersBindingSource)).BeginInit();
            this.notesTabPage.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.agenciesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.childrenUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adultsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomIDCmbBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerIDCmbBox)).BeginInit();
            this.tabControl.SuspendLayout();
            this.receiptsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receiptsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // endDateLabel
            // 
            endDateLabel.AutoSize = true;
            endDateLabel.Location = new System.Drawing.Point(26, 138);
            endDateLabel.Name = "endDateLabel";
            endDateLabel.Size = new System.Drawing.Size(112, 13);
            endDateLabel.TabIndex = 12;
            endDateLabel.Text = "Ημ/νία Αναχώρησης:";
            // 
            // startDateLabel
            // 
            startDateLabel.AutoSize = true;
            startDateLabel.Location = new System.Drawing.Point(56, 114);
            startDateLabel.Name = "startDateLabel";
            startDateLabel.Size = new System.Drawing.Size(82, 13);
            startDateLabel.TabIndex = 10;
            startDateLabel.Text = "Ημ/νία Άφιξης:";
            // 
            // subjectLabel
            // 
            subjectLabel.AutoSize = true;
            subjectLabel.Location = new System.Drawing.Point(43, 87);
            subjectLabel.Name = "subjectLabel";
            subjectLabel.Size = new System.Drawing.Size(95, 13);
            subjectLabel.TabIndex = 6;
            subjectLabel.Text = "Τίτλος Κράτησης:";
            // 
            // customerIDLabel
            // 
            customerIDLabel.AutoSize = true;
            customerIDLabel.Location = new System.Drawing.Point(85, 62);
            customerIDLabel.Name = "customerIDLabel";
            customerIDLabel.Size = new System.Drawing.Size(53, 13);
            customerIDLabel.TabIndex = 4;
            customerIDLabel.Text = "Πελάτης:";
            // 
            // roomIDLabel
            // 
            roomIDLabel.AutoSize = true;
            roomIDLabel.Location = new System.Drawing.Point(85, 35);
            roomIDLabel.Name = "roomIDLabel";
            roomIDLabel.Size = new System.Drawing.Size(53, 13);
            roomIDLabel.TabIndex = 2;
            roomIDLabel.Text = "Δωμάτιο:";
            // 
            // reservationIDLabel
            // 
            reservationIDLabel.AutoSize = true;
            reservationIDLabel.Location = new System.Drawing.Point(59, 9);
            reservationIDLabel.Name = "reservationIDLabel";
            reservationIDLabel.Size = new System.Drawing.Size(79, 13);
            reservationIDLabel.TabIndex = 0;
            reservationIDLabel.Text = "Αρ. Κράτησης:";
            // 
            // agencyLabel
            // 
            agencyLabel.AutoSize = true;
            agencyLabel.Location = new System.Drawing.Point(70, 217);
            agencyLabel.Name = "agencyLabel";
            agencyLabel.Size = new System.Drawing.Size(68, 13);
            agencyLabel.TabIndex = 82;
            agencyLabel.Text = "Πρακτορείο:";
            // 
            // adultsLabel
            // 
            adultsLabel.AutoSize = true;
            adultsLabel.Location = new System.Drawing.Point(85, 164);
            adultsLabel.Name = "adultsLabel";
            adultsLabel.Size = new System.Drawing.Size(53, 13);
            adultsLabel.TabIndex = 83;
            adultsLabel.Text = "Ενήλικες:";
            // 
            // childrenLabel
            // 
            childrenLabel.AutoSize = true;
            childrenLabel.Location = new System.Drawing.Point(95, 190);
            childrenLabel.Name = "childrenLabel";
            childrenLabel.Size = new System.Drawing.Size(43, 13);
            childrenLabel.TabIndex = 84;
            childrenLabel.Text = "Παιδιά:";
            // 
            // breakfastTimeLabel
            // 
            breakfastTimeLabel.AutoSize = true;
            breakfastTimeLabel.Location = new System.Drawing.Point(388, 192);
            breakfastTimeLabel.Name = "breakfastTimeLabel";
            breakfastTimeLabel.Size = new System.Drawing.Size(78, 13);
            breakfastTimeLabel.TabIndex = 87;
            breakfastTimeLabel.Text = "Ώρα Πρωινού:";
            // 
            // contactPhoneLabel
            // 
            contactPhoneLabel.AutoSize = true;
            contactPhoneLabel.Location = new System.Drawing.Point(62, 22);
            contactPhoneLabel.Name = "contactPhoneLabel";
            contactPhoneLabel.Size = new System.Drawing.Size(70, 13);
            contactPhoneLabel.TabIndex = 88;
            contactPhoneLabel.Text = "Τηλέφωνο 1:";
            // 
            // amountLabel
            // 
            amountLabel.AutoSize = true;
            amountLabel.Location = new System.Drawing.Point(96, 22);
            amountLabel.Name = "amountLabel";
            amountLabel.Size = new System.Drawing.Size(36, 13);
            amountLabel.TabIndex = 89;
            amountLabel.Text = "Ποσό:";
            // 
            // advanceAmountLabel
            // 
            advanceAmountLabel.AutoSize = true;
            advanceAmountLabel.Location = new System.Drawing.Point(55, 48);
            advanceAmountLabel.Name = "advanceAmountLabel";
            advanceAmountLabel.Size = new System.Drawing.Size(77, 13);
            advanceAmountLabel.TabIndex = 90;
            advanceAmountLabel.Text = "Προκαταβολή:";
            // 
            // bankLabel
            // 
            bankLabel.AutoSize = true;
            bankLabel.Location = new System.Drawing.Point(407, 70);
            bankLabel.Name = "bankLabel";
            bankLabel.Size = new System.Drawing.Size(53, 13);
            bankLabel.TabIndex = 91;
            bankLabel.Text = "Τράπεζα:";
            // 
            // howFoundUsLabel
            // 
            howFoundUsLabel.AutoSize = true;
            howFoundUsLabel.Location = new System.Drawing.Point(53, 243);
            howFoundUsLabel.Name = "howFoundUsLabel";
            howFoundUsLabel.Size = new System.Drawing.Size(85, 13);
            howFoundUsLabel.TabIndex = 0;
            howFoundUsLabel.Text = "Πως μας βρήκε:";
            // 
            // advanceAmountDateLabel
            // 
            advanceAmountDateLabel.AutoSize = true;
            advanceAmountDateLabel.Location = new System.Drawing.Point(12, 75);
            advanceAmountDateLabel.Name = "advanceAmountDateLabel";
            advanceAmountDateLabel.Size = new System.Drawing.Size(120, 13);
            advanceAmountDateLabel.TabIndex = 92;
            advanceAmountDateLabel.Text = "Ημ/νία Προκαταβολής:";
            // 
            // paymentTypeLabel
            // 
            paymentTypeLabel.AutoSize = true;
            paymentTypeLabel.Location = new System.Drawing.Point(361, 45);
            paymentTypeLabel.Name = "paymentTypeLabel";
            paymentTypeLabel.Size = new System.Drawing.Size(99, 13);
            paymentTypeLabel.TabIndex = 92;
            paymentTypeLabel.Text = "Τρόπος Πληρωμής:";
            // 
            // faxLabel
            // 
            faxLabel.AutoSize = true;
            faxLabel.Location = new System.Drawing.Point(428, 22);
            faxLabel.Name = "faxLabel";
            faxLabel.Size = new System.Drawing.Size(32, 13);
            faxLabel.TabIndex = 89;
            faxLabel.Text = "Φαξ:";
            // 
            // NewCustomer1
            // 
            NewCustomer1.Key = "NewCustomer";
            NewCustomer1.Name = "NewCustomer1";
            // 
            // debtLabel
            // 
            debtLabel.AutoSize = true;
            debtLabel.Location = new System.Drawing.Point(76, 100);
            debtLabel.Name = "debtLabel";
            debtLabel.Size = new System.Drawing.Size(56, 13);
            debtLabel.TabIndex = 92;
            debtLabel.Text = "Υπόλοιπο:";
            // 
            // SendEmail1
            // 
            SendEmail1.Key = "SendEmail";
            SendEmail1.Name = "SendEmail1";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(62, 48);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 13);
            label3.TabIndex = 91;
            label3.Text = "Τηλέφωνο 2:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(298, 18);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(162, 13);
            label4.TabIndex = 95;
            label4.Text = "Συμφωνηθέν Ποσό ανά Ημέρα:";
            // 
            // Separator3
            // 
            Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            Separator3.Key = "Separator";
            Separator3.Name = "Separator3";
            // 
            // ReservationReport1
            // 
            ReservationReport1.Key = "ReservationReport";
            ReservationReport1.Name = "ReservationReport1";
            // 
            // receiptsBindingSource
            // 
            this.receiptsBindingSource.DataMember = "Receipts";
            this.receiptsBindingSource.DataSource = this.hotelDeskDataSet;
            // 
            // hotelDeskDataSet
            // 
            this.hotelDeskDataSet.DataSetName = "HotelDeskDataSet";
            this.hotelDeskDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reservationsBindingSource
            // 
            this.reservationsBindingSource.DataMember = "Reservations";
            this.reservationsBindingSource.DataSource = this.hotelDeskDataSet;
            // 
            // commandManager
            // 
            this.commandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.commandManager.AlwaysShowFullMenus = true;
            this.commandManager.BottomRebar = this.BottomRebar1;
            this.commandManager.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar1});
            this.commandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.saveAndCloseCmd,
            this.previewCmd,
            this.printCmd,
            this.deleteCmd,
            this.pageSetupCmd,
            this.File,
            this.saveAndNewCmd,
            this.newCustomerCmd,
            this.sendEmailCmd,
            this.reservationReportCmd,
            this.newReceiptCmd});
            this.commandManager.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.commandManager.ContainerControl = this;
            this.commandManager.EditContextMenu.Key = "";
            this.commandManager.Id = new System.Guid("181f63a0-ed80-4424-a75d-0652f415dc7d");
            this.commandManager.LeftRebar = this.LeftRebar1;
            this.commandManager.LockCommandBars = true;
            this.commandManager.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.commandManager.RightRebar = this.RightRebar1;
            this.commandManager.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.commandManager.ShowQuickCustomizeMenu = false;
            this.commandManager.TopRebar = this.TopRebar1;
            this.commandManager.VisualStyleManager = this.visualStyleManager;
            this.commandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.commandManager_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.commandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 532);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.BottomRebar1.Size = new System.Drawing.Size(702, 0);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
            this.uiCommandBar1.CommandManager = this.commandManager;
            this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.SaveAndClose1,
            this.SaveAndNew1,
            this.Delete1,
            this.Separator1,
            this.Preview2,
            this.Print2,
            this.PageSetup2,
            this.Separator2,
            NewCustomer1,
            SendEmail1,
            this.NewReceipt1,
            Separator3,
            ReservationReport1});
            this.uiCommandBar1.Key = "Menu";
            this.uiCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.uiCommandBar1.RowIndex = 0;
            this.uiCommandBar1.Size = new System.Drawing.Size(747, 22);
            this.uiCommandBar1.Text = "Menu";
            // 
            // SaveAndClose1
            // 
            this.SaveAndClose1.Key = "SaveAndClose";
            this.SaveAndClose1.Name = "SaveAndClose1";
            // 
            // SaveAndNew1
            // 
            this.SaveAndNew1.Key = "SaveAndNew";
            this.SaveAndNew1.Name = "SaveAndNew1";
            // 
            // Delete1
            // 
            this.Delete1.Key = "Delete";
            this.Delete1.Name = "Delete1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // Preview2
            // 
            this.Preview2.Key = "Preview";
            this.Preview2.Name = "Preview2";
            // 
            // Print2
            // 
            this.Print2.Key = "Print";
            this.Print2.Name = "Print2";
            // 
            // PageSetup2
            // 
            this.PageSetup2.Key = "PageSetup";
            this.PageSetup2.Name = "PageSetup2";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // NewReceipt1
            // 
            this.NewReceipt1.Key = "NewReceipt";
            this.NewReceipt1.Name = "NewReceipt1";
            // 
            // saveAndCloseCmd
            // 
            this.saveAndCloseCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("saveAndCloseCmd.Icon")));
            this.saveAndCloseCmd.ImageIndex = 0;
            this.saveAndCloseCmd.Key = "SaveAndClose";
            this.saveAndCloseCmd.Name = "saveAndCloseCmd";
            this.saveAndCloseCmd.Shortcut = System.Windows.Forms.Shortcut.F12;
            this.saveAndCloseCmd.Text = "Αποθήκευση && Κλείσιμο (F12)";
            // 
            // previewCmd
            // 
            this.previewCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("previewCmd.Icon")));
            this.previewCmd.ImageIndex = 3;
            this.previewCmd.Key = "Preview";
            this.previewCmd.Name = "previewCmd";
            this.previewCmd.Text = "Προεσκόπηση";
            this.previewCmd.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // printCmd
            // 
            this.printCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("printCmd.Icon")));
            this.printCmd.ImageIndex = 4;
            this.printCmd.Key = "Print";
            this.printCmd.Name = "printCmd";
            this.printCmd.Text = "Εκτύπωση";
            this.printCmd.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // deleteCmd
            // 
            this.deleteCmd.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.deleteCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("deleteCmd.Icon")));
            this.deleteCmd.ImageIndex = 1;
            this.deleteCmd.Key = "Delete";
            this.deleteCmd.Name = "deleteCmd";
            this.deleteCmd.Text = "Διαγραφή";
            this.deleteCmd.ToolTipText = "Διαγραφή";
            // 
            // pageSetupCmd
            // 
            this.pageSetupCmd.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.pageSetupCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("pageSetupCmd.Icon")));
            this.pageSetupCmd.Key = "PageSetup";
            this.pageSetupCmd.Name = "pageSetupCmd";
            this.pageSetupCmd.Text = "Ρύθμιση Σελίδας";
            this.pageSetupCmd.ToolTipText = "Ρύθμιση Σελίδας";
            this.pageSetupCmd.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // File
            // 
            this.File.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.PageSetup1,
            this.Preview1,
            this.Print1});
            this.File.Key = "File";
            this.File.Name = "File";
            this.File.Text = "Αρχείο";
            // 
            // PageSetup1
            // 
            this.PageSetup1.Key = "PageSetup";
            this.PageSetup1.Name = "PageSetup1";
            // 
            // Preview1
            // 
            this.Preview1.Key = "Preview";
            this.Preview1.Name = "Preview1";
            // 
            // Print1
            // 
            this.Print1.Key = "Print";
            this.Print1.Name = "Print1";
            // 
            // saveAndNewCmd
            // 
            this.saveAndNewCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("saveAndNewCmd.Icon")));
            this.saveAndNewCmd.Key = "SaveAndNew";
            this.saveAndNewCmd.Name = "saveAndNewCmd";
            this.saveAndNewCmd.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.saveAndNewCmd.Text = "Αποθήκευση && Νέα (F11)";
            // 
            // newCustomerCmd
            // 
            this.newCustomerCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("newCustomerCmd.Icon")));
            this.newCustomerCmd.Key = "NewCustomer";
            this.newCustomerCmd.Name = "newCustomerCmd";
            this.newCustomerCmd.Text = "Νέος Πελάτης";
            this.newCustomerCmd.ToolTipText = "Νέος Πελάτης";
            // 
            // sendEmailCmd
            // 
            this.sendEmailCmd.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.sendEmailCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("sendEmailCmd.Icon")));
            this.sendEmailCmd.Key = "SendEmail";
            this.sendEmailCmd.Name = "sendEmailCmd";
            this.sendEmailCmd.Text = "Αποστολή Email";
            this.sendEmailCmd.ToolTipText = "Αποστολή email στον πελάτη";
            // 
            // reservationReportCmd
            // 
            this.reservationReportCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("reservationReportCmd.Icon")));
            this.reservationReportCmd.Key = "ReservationReport";
            this.reservationReportCmd.Name = "reservationReportCmd";
            this.reservationReportCmd.Text = "Αναφορά Κράτησης";
            this.reservationReportCmd.ToolTipText = "Αναφορά Κράτησης";
            // 
            // newReceiptCmd
            // 
            this.newReceiptCmd.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.newReceiptCmd.Icon = ((System.Drawing.Icon)(resources.GetObject("newReceiptCmd.Icon")));
            this.newReceiptCmd.Key = "NewReceipt";
            this.newReceiptCmd.Name = "newReceiptCmd";
            this.newReceiptCmd.Text = "Νέα Απόδειξη";
            this.newReceiptCmd.ToolTipText = "Νέα Απόδειξη";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.commandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 26);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.LeftRebar1.Size = new System.Drawing.Size(0, 506);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.commandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(702, 26);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.RightRebar1.Size = new System.Drawing.Size(0, 506);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar1});
            this.TopRebar1.CommandManager = this.commandManager;
            this.TopRebar1.Controls.Add(this.uiCommandBar1);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.TopRebar1.Size = new System.Drawing.Size(747, 22);
            // 
            // visualStyleManager
            // 
            janusColorScheme1.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme1.ActiveCaptionTextColor = System.Drawing.Color.White;
            janusColorScheme1.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme1.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme1.ControlTextColor = System.Drawing.Color.Black;
            janusColorScheme1.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme1.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme1.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme1.HighlightTextColor = System.Drawing.Color.White;
            janusColorScheme1.InfoColor = System.Drawing.Color.White;
            janusColorScheme1.InfoTextColor = System.Drawing.Color.Black;
            janusColorScheme1.MenuColor = System.Drawing.Color.White;
            janusColorScheme1.MenuTextColor = System.Drawing.Color.Black;
            janusColorScheme1.Name = "Office2007Blue";
            janusColorScheme1.OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme.Blue;
            janusColorScheme1.OfficeCustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(195)))), ((int)(((byte)(171)))));
            janusColorScheme1.UseThemes = false;
            janusColorScheme1.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme1.WindowColor = System.Drawing.Color.White;
            janusColorScheme1.WindowTextColor = System.Drawing.Color.Black;
            janusColorScheme2.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme2.ActiveCaptionTextColor = System.Drawing.Color.White;
            janusColorScheme2.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme2.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme2.ControlTextColor = System.Drawing.Color.Black;
            janusColorScheme2.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme2.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme2.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme2.HighlightTextColor = System.Drawing.Color.White;
            janusColorScheme2.InfoColor = System.Drawing.Color.White;
            janusColorScheme2.InfoTextColor = System.Drawing.Color.Black;
            janusColorScheme2.MenuColor = System.Drawing.Color.White;
            janusColorScheme2.MenuTextColor = System.Drawing.Color.Black;
            janusColorScheme2.Name = "Office2007Silver";
            janusColorScheme2.OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme.Silver;
            janusColorScheme2.OfficeCustomColor = System.Drawing.Color.Empty;
            janusColorScheme2.UseThemes = false;
            janusColorScheme2.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme2.WindowColor = System.Drawing.Color.White;
            janusColorScheme2.WindowTextColor = System.Drawing.Color.Black;
            janusColorScheme3.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme3.ActiveCaptionTextColor = System.Drawing.Color.White;
            janusColorScheme3.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme3.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme3.ControlTextColor = System.Drawing.Color.Black;
            janusColorScheme3.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme3.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme3.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme3.HighlightTextColor = System.Drawing.Color.White;
            janusColorScheme3.InfoColor = System.Drawing.Color.White;
            janusColorScheme3.InfoTextColor = System.Drawing.Color.Black;
            janusColorScheme3.MenuColor = System.Drawing.Color.White;
            janusColorScheme3.MenuTextColor = System.Drawing.Color.Black;
            janusColorScheme3.Name = "Office2007Black";
            janusColorScheme3.OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme.Black;
            janusColorScheme3.OfficeCustomColor = System.Drawing.Color.Empty;
            janusColorScheme3.UseThemes = false;
            janusColorScheme3.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme3.WindowColor = System.Drawing.Color.White;
            janusColorScheme3.WindowTextColor = System.Drawing.Color.Black;
            janusColorScheme4.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme4.Name = "Office2003";
            janusColorScheme4.OfficeCustomColor = System.Drawing.Color.Empty;
            janusColorScheme5.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(81)))), ((int)(((byte)(132)))));
            janusColorScheme5.ActiveCaptionTextColor = System.Drawing.Color.White;
            janusColorScheme5.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(124)))), ((int)(((byte)(200)))));
            janusColorScheme5.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(81)))), ((int)(((byte)(132)))));
            janusColorScheme5.ControlTextColor = System.Drawing.Color.Black;
            janusColorScheme5.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(124)))), ((int)(((byte)(200)))));
            janusColorScheme5.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(81)))), ((int)(((byte)(132)))));
            janusColorScheme5.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(81)))), ((int)(((byte)(132)))));
            janusColorScheme5.HighlightTextColor = System.Drawing.Color.White;
            janusColorScheme5.InfoColor = System.Drawing.Color.White;
            janusColorScheme5.InfoTextColor = System.Drawing.Color.Black;
            janusColorScheme5.MenuColor = System.Drawing.Color.White;
            janusColorScheme5.MenuTextColor = System.Drawing.Color.Black;
            janusColorScheme5.Name = "Twilight";
            janusColorScheme5.OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme.Custom;
            janusColorScheme5.OfficeCustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(123)))), ((int)(((byte)(200)))));
            janusColorScheme5.UseThemes = false;
            janusColorScheme5.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme5.WindowColor = System.Drawing.Color.White;
            janusColorScheme5.WindowTextColor = System.Drawing.Color.Black;
            janusColorScheme6.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme6.ActiveCaptionTextColor = System.Drawing.Color.White;
            janusColorScheme6.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme6.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme6.ControlTextColor = System.Drawing.Color.Black;
            janusColorScheme6.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme6.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme6.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme6.HighlightTextColor = System.Drawing.Color.White;
            janusColorScheme6.InfoColor = System.Drawing.Color.White;
            janusColorScheme6.InfoTextColor = System.Drawing.Color.Black;
            janusColorScheme6.MenuColor = System.Drawing.Color.White;
            janusColorScheme6.MenuTextColor = System.Drawing.Color.Black;
            janusColorScheme6.Name = "SlateGray";
            janusColorScheme6.OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme.Custom;
            janusColorScheme6.OfficeCustomColor = System.Drawing.Color.LightSlateGray;
            janusColorScheme6.UseThemes = false;
            janusColorScheme6.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme6.WindowColor = System.Drawing.Color.White;
            janusColorScheme6.WindowTextColor = System.Drawing.Color.Black;
            janusColorScheme7.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme7.ActiveCaptionTextColor = System.Drawing.Color.White;
            janusColorScheme7.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme7.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme7.ControlTextColor = System.Drawing.Color.Black;
            janusColorScheme7.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme7.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme7.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme7.HighlightTextColor = System.Drawing.Color.White;
            janusColorScheme7.InfoColor = System.Drawing.Color.White;
            janusColorScheme7.InfoTextColor = System.Drawing.Color.Black;
            janusColorScheme7.MenuColor = System.Drawing.Color.White;
            janusColorScheme7.MenuTextColor = System.Drawing.Color.Black;
            janusColorScheme7.Name = "Taupe";
            janusColorScheme7.OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme.Custom;
            janusColorScheme7.OfficeCustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(148)))), ((int)(((byte)(132)))));
            janusColorScheme7.UseThemes = false;
            janusColorScheme7.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme7.WindowColor = System.Drawing.Color.White;
            janusColorScheme7.WindowTextColor = System.Drawing.Color.Black;
            janusColorScheme8.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme8.ActiveCaptionTextColor = System.Drawing.Color.White;
            janusColorScheme8.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme8.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme8.ControlTextColor = System.Drawing.Color.Black;
            janusColorScheme8.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            janusColorScheme8.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme8.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            janusColorScheme8.HighlightTextColor = System.Drawing.Color.White;
            janusColorScheme8.InfoColor = System.Drawing.Color.White;
            janusColorScheme8.InfoTextColor = System.Drawing.Color.Black;
            janusColorScheme8.MenuColor = System.Drawing.Color.White;
            janusColorScheme8.MenuTextColor = System.Drawing.Color.Black;
            janusColorScheme8.Name = "Gray";
            janusColorScheme8.OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme.Custom;
            janusColorScheme8.OfficeCustomColor = System.Drawing.Color.Gray;
            janusColorScheme8.UseThemes = false;
            janusColorScheme8.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme8.WindowColor = System.Drawing.Color.White;
            janusColorScheme8.WindowTextColor = System.Drawing.Color.Black;
            janusColorScheme9.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(98)))), ((int)(((byte)(126)))));
            janusColorScheme9.ActiveCaptionTextColor = System.Drawing.Color.White;
            janusColorScheme9.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            janusColorScheme9.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(98)))), ((int)(((byte)(126)))));
            janusColorScheme9.ControlTextColor = System.Drawing.Color.Black;
            janusColorScheme9.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            janusColorScheme9.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(98)))), ((int)(((byte)(126)))));
            janusColorScheme9.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(98)))), ((int)(((byte)(126)))));
            janusColorScheme9.HighlightTextColor = System.Drawing.Color.White;
            janusColorScheme9.InfoColor = System.Drawing.Color.White;
            janusColorScheme9.InfoTextColor = System.Drawing.Color.Black;
            janusColorScheme9.MenuColor = System.Drawing.Color.White;
            janusColorScheme9.MenuTextColor = System.Drawing.Color.Black;
            janusColorScheme9.Name = "SteelBlue";
            janusColorScheme9.OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme.Custom;
            janusColorScheme9.OfficeCustomColor = System.Drawing.Color.SteelBlue;
            janusColorScheme9.UseThemes = false;
            janusColorScheme9.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme9.WindowColor = System.Drawing.Color.White;
            janusColorScheme9.WindowTextColor = System.Drawing.Color.Black;
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme1);
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme2);
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme3);
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme4);
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme5);
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme6);
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme7);
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme8);
            this.visualStyleManager.ColorSchemes.Add(janusColorScheme9);
            this.visualStyleManager.DefaultColorScheme = "SteelBlue";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // roomsBindingSource
            // 
            this.roomsBindingSource.DataMember = "Rooms";
            this.roomsBindingSource.DataSource = this.hotelDeskDataSet;
            // 
            // customersBindingSource
            // 
            this.customersBindingSource.DataMember = "Customers";
            this.customersBindingSource.DataSource = this.hotelDeskDataSet;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label7.ForeColor = System.Drawing.Color.Orange;
            this.label7.Location = new System.Drawing.Point(12, 607);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 31);
            this.label7.TabIndex = 79;
            this.label7.Text = "*";
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.OrangeRed;
            this.label23.Location = new System.Drawing.Point(34, 611);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(82, 13);
            this.label23.TabIndex = 78;
            this.label23.Text = "= Υποχρεωτικό";
            // 
            // notesTabPage
            // 
            this.notesTabPage.Controls.Add(this.notesTextBox);
            this.notesTabPage.Location = new System.Drawing.Point(4, 22);
            this.notesTabPage.Name = "notesTabPage";
            this.notesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.notesTabPage.Size = new System.Drawing.Size(715, 510);
            this.notesTabPage.TabIndex = 1;
            this.notesTabPage.Text = "Σημειώσεις";
            this.notesTabPage.UseVisualStyleBackColor = true;
            // 
            // notesTextBox
            // 
            this.notesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notesTextBox.Location = new System.Drawing.Point(6, 6);
            this.notesTextBox.MaxLength = 2000;
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notesTextBox.Size = new System.Drawing.Size(703, 498);
            this.notesTextBox.TabIndex = 27;
            // 
            // generalTabPage
            // 
            this.generalTabPage.AutoScroll = true;
            this.generalTabPage.Controls.Add(this.checkOutChkBox);
            this.generalTabPage.Controls.Add(this.checkInChkBox);
            this.generalTabPage.Controls.Add(this.agencyCmbBox);
            this.generalTabPage.Controls.Add(this.showRoomBtn);
            this.generalTabPage.Controls.Add(this.uiGroupBox2);
            this.generalTabPage.Controls.Add(this.editCustomerBtn);
            this.generalTabPage.Controls.Add(this.uiGroupBox1);
            this.generalTabPage.Controls.Add(howFoundUsLabel);
            this.generalTabPage.Controls.Add(this.howFoundUsTextBox);
            this.generalTabPage.Controls.Add(this.reservationIDTextBox);
            this.generalTabPage.Controls.Add(this.subjectTextBox);
            this.generalTabPage.Controls.Add(this.breakfastTimeDtPick);
            this.generalTabPage.Controls.Add(breakfastTimeLabel);
            this.generalTabPage.Controls.Add(this.breakfastCheckBox);
            this.generalTabPage.Controls.Add(this.childrenUpDown);
            this.generalTabPage.Controls.Add(this.adultsUpDown);
            this.generalTabPage.Controls.Add(childrenLabel);
            this.generalTabPage.Controls.Add(adultsLabel);
            this.generalTabPage.Controls.Add(agencyLabel);
            this.generalTabPage.Controls.Add(this.endTimeDtPick);
            this.generalTabPage.Controls.Add(this.startDateDtPick);
            this.generalTabPage.Controls.Add(this.startTimeDtPick);
            this.generalTabPage.Controls.Add(this.endDateDtPick);
            this.generalTabPage.Controls.Add(this.roomIDCmbBox);
            this.generalTabPage.Controls.Add(this.label1);
            this.generalTabPage.Controls.Add(this.customerIDCmbBox);
            this.generalTabPage.Controls.Add(reservationIDLabel);
            this.generalTabPage.Controls.Add(roomIDLabel);
            this.generalTabPage.Controls.Add(customerIDLabel);
            this.generalTabPage.Controls.Add(subjectLabel);
            this.generalTabPage.Controls.Add(startDateLabel);
            this.generalTabPage.Controls.Add(endDateLabel);
            this.generalTabPage.Controls.Add(this.label2);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(715, 537);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "Γενικά";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // checkInChkBox
            // 
            this.checkInChkBox.AutoSize = true;
            this.checkInChkBox.Location = new System.Drawing.Point(144, 266);
            this.checkInChkBox.Name = "checkInChkBox";
            this.checkInChkBox.Size = new System.Drawing.Size(69, 17);
            this.checkInChkBox.TabIndex = 88;
            this.checkInChkBox.Text = "Check In";
            this.checkInChkBox.UseVisualStyleBackColor = true;
            // 
            // agencyCmbBox
            // 
            this.agencyCmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agencyCmbBox.DataSource = this.agenciesBindingSource;
            this.agencyCmbBox.DisplayMember = "AgencyName";
            this.agencyCmbBox.Location = new System.Drawing.Point(144, 214);
            this.agencyCmbBox.Name = "agencyCmbBox";
            this.agencyCmbBox.Size = new System.Drawing.Size(541, 20);
            this.agencyCmbBox.TabIndex = 14;
            this.agencyCmbBox.ValueMember = "AgencyID";
            // 
            // agenciesBindingSource
            // 
            this.agenciesBindingSource.DataMember = "Agencies";
            this.agenciesBindingSource.DataSource = this.hotelDeskDataSet;
            // 
            // showRoomBtn
            // 
            this.showRoomBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showRoomBtn.Enabled = false;
            this.showRoomBtn.Location = new System.Drawing.Point(610, 30);
            this.showRoomBtn.Name = "showRoomBtn";
            this.showRoomBtn.Size = new System.Drawing.Size(75, 23);
            superTipSettings1.HeaderText = "Εμφάνιση Δωματίου";
            superTipSettings1.ImageListProvider = null;
            superTipSettings1.Text = "Εμφανίζει τα στοιχεία του επιλεγμένου δωματίου.";
            this.superTip.SetSuperTip(this.showRoomBtn, superTipSettings1);
            this.showRoomBtn.TabIndex = 2;
            this.showRoomBtn.Text = "Εμφάνιση";
            this.showRoomBtn.UseVisualStyleBackColor = true;
            this.showRoomBtn.Click += new System.EventHandler(this.showRoomBtn_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.Controls.Add(label3);
            this.uiGroupBox2.Controls.Add(this.faxTextBox);
            this.uiGroupBox2.Controls.Add(this.contactPhone1TextBox);
            this.uiGroupBox2.Controls.Add(faxLabel);
            this.uiGroupBox2.Controls.Add(this.contactPhone2TextBox);
            this.uiGroupBox2.Controls.Add(contactPhoneLabel);
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
            this.uiGroupBox2.Location = new System.Drawing.Point(6, 302);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.uiGroupBox2.Size = new System.Drawing.Size(703, 74);
            this.uiGroupBox2.TabIndex = 16;
            this.uiGroupBox2.Text = "Επικοινωνία";
            // 
            // faxTextBox
            // 
            this.faxTextBox.Location = new System.Drawing.Point(466, 19);
            this.faxTextBox.MaxLength = 20;
            this.faxTextBox.Name = "faxTextBox";
            this.faxTextBox.Size = new System.Drawing.Size(213, 20);
            this.faxTextBox.TabIndex = 2;
            // 
            // contactPhone1TextBox
            // 
            this.contactPhone1TextBox.Location = new System.Drawing.Point(138, 19);
            this.contactPhone1TextBox.MaxLength = 20;
            this.contactPhone1TextBox.Name = "contactPhone1TextBox";
            this.contactPhone1TextBox.Size = new System.Drawing.Size(215, 20);
            this.contactPhone1TextBox.TabIndex = 0;
            // 
            // contactPhone2TextBox
            // 
            this.contactPhone2TextBox.Location = new System.Drawing.Point(138, 45);
            this.contactPhone2TextBox.MaxLength = 20;
            this.contactPhone2TextBox.Name = "contactPhone2TextBox";
            this.contactPhone2TextBox.Size = new System.Drawing.Size(215, 20);
            this.contactPhone2TextBox.TabIndex = 1;
            // 
            // editCustomerBtn
            // 
            this.editCustomerBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editCustomerBtn.Enabled = false;
            this.editCustomerBtn.Location = new System.Drawing.Point(610, 57);
            this.editCustomerBtn.Name = "editCustomerBtn";
            this.editCustomerBtn.Size = new System.Drawing.Size(75, 23);
            superTipSettings2.HeaderText = "Εμφάνιση Πελάτη";
            superTipSettings2.ImageListProvider = null;
            superTipSettings2.Text = "Εμφανίζει τα στοιχεία του επιλεγμένου πελάτη.";
            this.superTip.SetSuperTip(this.editCustomerBtn, superTipSettings2);
            this.editCustomerBtn.TabIndex = 4;
            this.editCustomerBtn.Text = "Εμφάνιση";
            this.editCustomerBtn.UseVisualStyleBackColor = true;
            this.editCustomerBtn.Click += new System.EventHandler(this.editCustomerBtn_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.AutoScroll = true;
            this.uiGroupBox1.Controls.Add(this.amountByDayTxtBox);
            this.uiGroupBox1.Controls.Add(label4);
            this.uiGroupBox1.Controls.Add(debtLabel);
            this.uiGroupBox1.Controls.Add(this.debtNumericEditBox);
            this.uiGroupBox1.Controls.Add(this.paymentTypeUIComboBox);
            this.uiGroupBox1.Controls.Add(paymentTypeLabel);
            this.uiGroupBox1.Controls.Add(this.advanceAmountNumericEditBox);
            this.uiGroupBox1.Controls.Add(advanceAmountDateLabel);
            this.uiGroupBox1.Controls.Add(this.amountNumericEditBox);
            this.uiGroupBox1.Controls.Add(this.advanceAmountDateCalendarCombo);
            this.uiGroupBox1.Controls.Add(amountLabel);
            this.uiGroupBox1.Controls.Add(advanceAmountLabel);
            this.uiGroupBox1.Controls.Add(bankLabel);
            this.uiGroupBox1.Controls.Add(this.bankTextBox);
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(6, 401);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.uiGroupBox1.Size = new System.Drawing.Size(703, 129);
            this.uiGroupBox1.TabIndex = 17;
            this.uiGroupBox1.Text = "Οικονομικά";
            // 
            // amountByDayTxtBox
            // 
            this.amountByDayTxtBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.amountByDayTxtBox.Location = new System.Drawing.Point(466, 15);
            this.amountByDayTxtBox.MaxLength = 7;
            this.amountByDayTxtBox.Name = "amountByDayTxtBox";
            this.amountByDayTxtBox.Size = new System.Drawing.Size(104, 20);
            this.amountByDayTxtBox.TabIndex = 4;
            this.amountByDayTxtBox.Text = "0,00 €";
            this.amountByDayTxtBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // debtNumericEditBox
            // 
            this.debtNumericEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.debtNumericEditBox.Location = new System.Drawing.Point(138, 97);
            this.debtNumericEditBox.Name = "debtNumericEditBox";
            this.debtNumericEditBox.ReadOnly = true;
            this.debtNumericEditBox.Size = new System.Drawing.Size(104, 20);
            this.debtNumericEditBox.TabIndex = 3;
            this.debtNumericEditBox.TabStop = false;
            this.debtNumericEditBox.Text = "0,00 €";
            this.debtNumericEditBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // paymentTypeUIComboBox
            // 
            this.paymentTypeUIComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.IsSeparator = false;
            uiComboBoxItem1.Text = "";
            uiComboBoxItem1.Value = ((short)(0));
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.IsSeparator = false;
            uiComboBoxItem2.Text = "Πιστωτική Κάρτα";
            uiComboBoxItem2.Value = ((short)(1));
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.IsSeparator = false;
            uiComboBoxItem3.Text = "Μετρητά";
            uiComboBoxItem3.Value = ((short)(2));
            uiComboBoxItem4.FormatStyle.Alpha = 0;
            uiComboBoxItem4.IsSeparator = false;
            uiComboBoxItem4.Text = "Κατάθεση σε Τράπεζα";
            uiComboBoxItem4.Value = ((short)(3));
            this.paymentTypeUIComboBox.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3,
            uiComboBoxItem4});
            this.paymentTypeUIComboBox.Location = new System.Drawing.Point(466, 41);
            this.paymentTypeUIComboBox.Name = "paymentTypeUIComboBox";
            this.paymentTypeUIComboBox.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.paymentTypeUIComboBox.Size = new System.Drawing.Size(213, 20);
            this.paymentTypeUIComboBox.TabIndex = 5;
            // 
            // advanceAmountNumericEditBox
            // 
            this.advanceAmountNumericEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.advanceAmountNumericEditBox.Location = new System.Drawing.Point(138, 45);
            this.advanceAmountNumericEditBox.MaxLength = 7;
            this.advanceAmountNumericEditBox.Name = "advanceAmountNumericEditBox";
            this.advanceAmountNumericEditBox.Size = new System.Drawing.Size(104, 20);
            this.advanceAmountNumericEditBox.TabIndex = 1;
            this.advanceAmountNumericEditBox.Text = "0,00 €";
            this.advanceAmountNumericEditBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.advanceAmountNumericEditBox.ValueChanged += new System.EventHandler(this.advanceAmountNumericEditBox_ValueChanged);
            // 
            // amountNumericEditBox
            // 
            this.amountNumericEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.amountNumericEditBox.Location = new System.Drawing.Point(138, 19);
            this.amountNumericEditBox.MaxLength = 7;
            this.amountNumericEditBox.Name = "amountNumericEditBox";
            this.amountNumericEditBox.Size = new System.Drawing.Size(104, 20);
            this.amountNumericEditBox.TabIndex = 0;
            this.amountNumericEditBox.Text = "0,00 €";
            this.amountNumericEditBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.amountNumericEditBox.ValueChanged += new System.EventHandler(this.amountNumericEditBox_ValueChanged);
            // 
            // advanceAmountDateCalendarCombo
            // 
            this.advanceAmountDateCalendarCombo.DropDownCalendar.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.advanceAmountDateCalendarCombo.DropDownCalendar.Visible = false;
            this.advanceAmountDateCalendarCombo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.advanceAmountDateCalendarCombo.Location = new System.Drawing.Point(138, 71);
            this.advanceAmountDateCalendarCombo.Name = "advanceAmountDateCalendarCombo";
            this.advanceAmountDateCalendarCombo.NullButtonText = "Καμία";
            this.advanceAmountDateCalendarCombo.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.advanceAmountDateCalendarCombo.ShowNullButton = true;
            this.advanceAmountDateCalendarCombo.Size = new System.Drawing.Size(104, 20);
            this.advanceAmountDateCalendarCombo.TabIndex = 2;
            this.advanceAmountDateCalendarCombo.TodayButtonText = "Σήμερα";
            this.advanceAmountDateCalendarCombo.Value = new System.DateTime(2011, 2, 21, 0, 0, 0, 0);
            // 
            // bankTextBox
            // 
            this.bankTextBox.Location = new System.Drawing.Point(466, 67);
            this.bankTextBox.MaxLength = 255;
            this.bankTextBox.Name = "bankTextBox";
            this.bankTextBox.Size = new System.Drawing.Size(213, 20);
            this.bankTextBox.TabIndex = 6;
            // 
            // howFoundUsTextBox
            // 
            this.howFoundUsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.howFoundUsTextBox.Location = new System.Drawing.Point(144, 240);
            this.howFoundUsTextBox.MaxLength = 255;
            this.howFoundUsTextBox.Name = "howFoundUsTextBox";
            this.howFoundUsTextBox.Size = new System.Drawing.Size(541, 20);
            this.howFoundUsTextBox.TabIndex = 15;
            // 
            // reservationIDTextBox
            // 
            this.reservationIDTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reservationsBindingSource, "ReservationID", true));
            this.reservationIDTextBox.Location = new System.Drawing.Point(144, 6);
            this.reservationIDTextBox.Name = "reservationIDTextBox";
            this.reservationIDTextBox.ReadOnly = true;
            this.reservationIDTextBox.Size = new System.Drawing.Size(200, 20);
            this.reservationIDTextBox.TabIndex = 0;
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subjectTextBox.Location = new System.Drawing.Point(144, 84);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(541, 20);
            this.subjectTextBox.TabIndex = 5;
            // 
            // breakfastTimeDtPick
            // 
            this.breakfastTimeDtPick.CustomFormat = "HH:mm";
            this.breakfastTimeDtPick.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.breakfastTimeDtPick.DropDownCalendar.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.breakfastTimeDtPick.DropDownCalendar.Visible = false;
            this.breakfastTimeDtPick.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.breakfastTimeDtPick.Location = new System.Drawing.Point(472, 188);
            this.breakfastTimeDtPick.Name = "breakfastTimeDtPick";
            this.breakfastTimeDtPick.NullButtonText = "Καμία";
            this.breakfastTimeDtPick.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.breakfastTimeDtPick.ShowDropDown = false;
            this.breakfastTimeDtPick.ShowNullButton = true;
            this.breakfastTimeDtPick.ShowUpDown = true;
            this.breakfastTimeDtPick.Size = new System.Drawing.Size(91, 20);
            this.breakfastTimeDtPick.TabIndex = 13;
            this.breakfastTimeDtPick.Value = new System.DateTime(2004, 1, 2, 0, 0, 0, 0);
            // 
            // breakfastCheckBox
            // 
            this.breakfastCheckBox.AutoSize = true;
            this.breakfastCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.breakfastCheckBox.Location = new System.Drawing.Point(420, 163);
            this.breakfastCheckBox.Name = "breakfastCheckBox";
            this.breakfastCheckBox.Size = new System.Drawing.Size(65, 17);
            this.breakfastCheckBox.TabIndex = 11;
            this.breakfastCheckBox.Text = "Πρωινό:";
            this.breakfastCheckBox.UseVisualStyleBackColor = true;
            // 
            // childrenUpDown
            // 
            this.childrenUpDown.Location = new System.Drawing.Point(144, 188);
            this.childrenUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.childrenUpDown.Name = "childrenUpDown";
            this.childrenUpDown.Size = new System.Drawing.Size(60, 20);
            this.childrenUpDown.TabIndex = 12;
            // 
            // adultsUpDown
            // 
            this.adultsUpDown.Location = new System.Drawing.Point(144, 162);
            this.adultsUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.adultsUpDown.Name = "adultsUpDown";
            this.adultsUpDown.Size = new System.Drawing.Size(60, 20);
            this.adultsUpDown.TabIndex = 10;
            // 
            // endTimeDtPick
            // 
            this.endTimeDtPick.CustomFormat = "HH:mm";
            this.endTimeDtPick.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.endTimeDtPick.DropDownCalendar.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.endTimeDtPick.DropDownCalendar.Visible = false;
            this.endTimeDtPick.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.endTimeDtPick.Location = new System.Drawing.Point(268, 136);
            this.endTimeDtPick.Name = "endTimeDtPick";
            this.endTimeDtPick.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.endTimeDtPick.ShowDropDown = false;
            this.endTimeDtPick.ShowUpDown = true;
            this.endTimeDtPick.Size = new System.Drawing.Size(91, 20);
            this.endTimeDtPick.TabIndex = 9;
            this.endTimeDtPick.Value = new System.DateTime(2004, 1, 2, 0, 0, 0, 0);
            this.endTimeDtPick.Visible = false;
            // 
            // startDateDtPick
            // 
            this.startDateDtPick.DropDownCalendar.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.startDateDtPick.DropDownCalendar.Visible = false;
            this.startDateDtPick.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.startDateDtPick.Location = new System.Drawing.Point(144, 110);
            this.startDateDtPick.Name = "startDateDtPick";
            this.startDateDtPick.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.startDateDtPick.Size = new System.Drawing.Size(112, 20);
            this.startDateDtPick.TabIndex = 6;
            this.startDateDtPick.TodayButtonText = "Σήμερα";
            this.startDateDtPick.Value = new System.DateTime(2004, 1, 2, 0, 0, 0, 0);
            this.startDateDtPick.ValueChanged += new System.EventHandler(this.startDateDtPick_ValueChanged);
            // 
            // startTimeDtPick
            // 
            this.startTimeDtPick.CustomFormat = "HH:mm";
            this.startTimeDtPick.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.startTimeDtPick.DropDownCalendar.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.startTimeDtPick.DropDownCalendar.Visible = false;
            this.startTimeDtPick.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.startTimeDtPick.Location = new System.Drawing.Point(268, 110);
            this.startTimeDtPick.Name = "startTimeDtPick";
            this.startTimeDtPick.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.startTimeDtPick.ShowDropDown = false;
            this.startTimeDtPick.ShowUpDown = true;
            this.startTimeDtPick.Size = new System.Drawing.Size(91, 20);
            this.startTimeDtPick.TabIndex = 7;
            this.startTimeDtPick.Value = new System.DateTime(2004, 1, 2, 0, 0, 0, 0);
            this.startTimeDtPick.Visible = false;
            // 
            // endDateDtPick
            // 
            this.endDateDtPick.DropDownCalendar.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.endDateDtPick.DropDownCalendar.Visible = false;
            this.endDateDtPick.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.endDateDtPick.Location = new System.Drawing.Point(144, 136);
            this.endDateDtPick.Name = "endDateDtPick";
            this.endDateDtPick.OfficeColorScheme = Janus.Windows.CalendarCombo.OfficeColorScheme.Custom;
            this.endDateDtPick.Size = new System.Drawing.Size(112, 20);
            this.endDateDtPick.TabIndex = 8;
            this.endDateDtPick.TodayButtonText = "Σήμερα";
            this.endDateDtPick.Value = new System.DateTime(2004, 1, 2, 0, 0, 0, 0);
            // 
            // roomIDCmbBox
            // 
            this.roomIDCmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roomIDCmbBox.DataSource = this.roomsBindingSource;
            roomIDCmbBox_DesignTimeLayout.LayoutString = resources.GetString("roomIDCmbBox_DesignTimeLayout.LayoutString");
            this.roomIDCmbBox.DesignTimeLayout = roomIDCmbBox_DesignTimeLayout;
            this.roomIDCmbBox.DisplayMember = "RoomNumber";
            this.roomIDCmbBox.Location = new System.Drawing.Point(144, 32);
            this.roomIDCmbBox.Name = "roomIDCmbBox";
            this.roomIDCmbBox.SelectedIndex = -1;
            this.roomIDCmbBox.SelectedItem = null;
            this.roomIDCmbBox.Size = new System.Drawing.Size(436, 20);
            this.roomIDCmbBox.TabIndex = 1;
            this.roomIDCmbBox.ValueMember = "RoomID";
            this.roomIDCmbBox.ValueChanged += new System.EventHandler(this.roomIDCmbBox_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(582, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 31);
            this.label1.TabIndex = 80;
            this.label1.Text = "*";
            // 
            // customerIDCmbBox
            // 
            this.customerIDCmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customerIDCmbBox.DataSource = this.customersBindingSource;
            customerIDCmbBox_DesignTimeLayout.LayoutString = resources.GetString("customerIDCmbBox_DesignTimeLayout.LayoutString");
            this.customerIDCmbBox.DesignTimeLayout = customerIDCmbBox_DesignTimeLayout;
            this.customerIDCmbBox.DisplayMember = "FullName";
            this.customerIDCmbBox.Location = new System.Drawing.Point(144, 59);
            this.customerIDCmbBox.Name = "customerIDCmbBox";
            this.customerIDCmbBox.SelectedIndex = -1;
            this.customerIDCmbBox.SelectedItem = null;
            this.customerIDCmbBox.Size = new System.Drawing.Size(436, 20);
            this.customerIDCmbBox.TabIndex = 3;
            this.customerIDCmbBox.ValueMember = "CustomerID";
            this.customerIDCmbBox.ValueChanged += new System.EventHandler(this.customerIDCmbBox_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label2.ForeColor = System.Drawing.Color.Orange;
            this.label2.Location = new System.Drawing.Point(582, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 31);
            this.label2.TabIndex = 82;
            this.label2.Text = "*";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.generalTabPage);
            this.tabControl.Controls.Add(this.notesTabPage);
            this.tabControl.Controls.Add(this.receiptsTabPage);
            this.tabControl.Location = new System.Drawing.Point(12, 32);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(723, 563);
            this.tabControl.TabIndex = 0;
            // 
            // receiptsTabPage
            // 
            this.receiptsTabPage.Controls.Add(this.receiptsGrid);
            this.receiptsTabPage.Location = new System.Drawing.Point(4, 22);
            this.receiptsTabPage.Name = "receiptsTabPage";
            this.receiptsTabPage.Size = new System.Drawing.Size(715, 510);
            this.receiptsTabPage.TabIndex = 2;
            this.receiptsTabPage.Text = "Αποδείξεις";
            this.receiptsTabPage.UseVisualStyleBackColor = true;
            // 
            // receiptsGrid
            // 
            this.receiptsGrid.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.receiptsGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.receiptsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.receiptsGrid.BackColor = System.Drawing.Color.White;
            this.receiptsGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.receiptsGrid.DataSource = this.receiptsBindingSource;
            this.receiptsGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.receiptsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.receiptsGrid.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.receiptsGrid.GroupByBoxVisible = false;
            this.receiptsGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            this.receiptsGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            receiptsGrid_Layout_0.DataSource = this.receiptsBindingSource;
            receiptsGrid_Layout_0.IsCurrentLayout = true;
            receiptsGrid_Layout_0.Key = "Default";
            receiptsGrid_Layout_0.LayoutString = resources.GetString("receiptsGrid_Layout_0.LayoutString");
            this.receiptsGrid.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            receiptsGrid_Layout_0});
            this.receiptsGrid.Location = new System.Drawing.Point(3, 3);
            this.receiptsGrid.Name = "receiptsGrid";
            this.receiptsGrid.OfficeColorScheme = Janus.Windows.GridEX.OfficeColorScheme.Custom;
            this.receiptsGrid.OfficeCustomColor = System.Drawing.Color.SteelBlue;
            this.receiptsGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.receiptsGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.receiptsGrid.SettingsKey = "ReservationReceiptsGrid";
            this.receiptsGrid.Size = new System.Drawing.Size(709, 504);
            this.receiptsGrid.TabIndex = 3;
            this.receiptsGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.receiptsGrid.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.receiptsGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.receiptsGrid.VisualStyleManager = this.visualStyleManager;
            this.receiptsGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.receiptsGrid_LoadingRow);
            this.receiptsGrid.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.receiptsGrid_LinkClicked);
            // 
            // superTip
            // 
            this.superTip.AutoPopDelay = 2000;
            this.superTip.ImageList = null;
            this.superTip.ShowAlways = true;
            // 
            // checkOutChkBox
            // 
            this.checkOutChkBox.AutoSize = true;
            this.checkOutChkBox.Location = new System.Drawing.Point(267, 267);
            this.checkOutChkBox.Name = "checkOutChkBox";
            this.checkOutChkBox.Size = new System.Drawing.Size(77, 17);
            this.checkOutChkBox.TabIndex = 89;
            this.checkOutChkBox.Text = "Check Out";
            this.checkOutChkBox.UseVisualStyleBackColor = true;
            // 
            // ReservationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 641);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.TopRebar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(760, 598);
            this.Name = "ReservationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Κράτηση";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReservationForm_FormClosing);
            this.Load += new System.EventHandler(this.ReservationForm_Load);
            this.Shown += new System.EventHandler(this.ReservationForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReservationForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.receiptsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelDeskDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reservationsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersBindingSource)).EndInit();
            this.notesTabPage.ResumeLayout(false);
            this.notesTabPage.PerformLayout();
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.agenciesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.childrenUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adultsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomIDCmbBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerIDCmbBox)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.receiptsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.receiptsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Janus.Windows.UI.CommandBars.UICommandManager commandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommandBar uiCommandBar1;
        private Janus.Windows.UI.CommandBars.UICommand SaveAndClose1;
        private Janus.Windows.UI.CommandBars.UICommand SaveAndNew1;
        private Janus.Windows.UI.CommandBars.UICommand Delete1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand Preview2;
        private Janus.Windows.UI.CommandBars.UICommand Print2;
        private Janus.Windows.UI.CommandBars.UICommand PageSetup2;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand saveAndCloseCmd;
        private Janus.Windows.UI.CommandBars.UICommand previewCmd;
        private Janus.Windows.UI.CommandBars.UICommand printCmd;
        private Janus.Windows.UI.CommandBars.UICommand deleteCmd;
        private Janus.Windows.UI.CommandBars.UICommand pageSetupCmd;
        private Janus.Windows.UI.CommandBars.UICommand File;
        private Janus.Windows.UI.CommandBars.UICommand PageSetup1;
        private Janus.Windows.UI.CommandBars.UICommand Preview1;
        private Janus.Windows.UI.CommandBars.UICommand Print1;
        private Janus.Windows.UI.CommandBars.UICommand saveAndNewCmd;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.BindingSource reservationsBindingSource;
        private HotelDeskDataSet hotelDeskDataSet;
        private System.Windows.Forms.BindingSource customersBindingSource;
        private System.Windows.Forms.BindingSource roomsBindingSource;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage generalTabPage;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.GridEX.EditControls.NumericEditBox advanceAmountNumericEditBox;
        private Janus.Windows.GridEX.EditControls.NumericEditBox amountNumericEditBox;
        private Janus.Windows.CalendarCombo.CalendarCombo advanceAmountDateCalendarCombo;
        private System.Windows.Forms.TextBox bankTextBox;
        private System.Windows.Forms.TextBox howFoundUsTextBox;
        private System.Windows.Forms.TextBox contactPhone1TextBox;
        private System.Windows.Forms.TextBox reservationIDTextBox;
        private System.Windows.Forms.TextBox subjectTextBox;
        private Janus.Windows.CalendarCombo.CalendarCombo breakfastTimeDtPick;
        private System.Windows.Forms.CheckBox breakfastCheckBox;
        private System.Windows.Forms.NumericUpDown childrenUpDown;
        private System.Windows.Forms.NumericUpDown adultsUpDown;
        private Janus.Windows.CalendarCombo.CalendarCombo endTimeDtPick;
        private Janus.Windows.CalendarCombo.CalendarCombo startDateDtPick;
        private Janus.Windows.CalendarCombo.CalendarCombo startTimeDtPick;
        private Janus.Windows.CalendarCombo.CalendarCombo endDateDtPick;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo roomIDCmbBox;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo customerIDCmbBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage notesTabPage;
        private System.Windows.Forms.TextBox notesTextBox;
        private Janus.Windows.EditControls.UIComboBox paymentTypeUIComboBox;
        private System.Windows.Forms.TextBox contactPhone2TextBox;
        private System.Windows.Forms.TextBox faxTextBox;
        private System.Windows.Forms.Button editCustomerBtn;
        private Janus.Windows.UI.CommandBars.UICommand newCustomerCmd;
        private Janus.Windows.GridEX.EditControls.NumericEditBox debtNumericEditBox;
        private Janus.Windows.UI.CommandBars.UICommand sendEmailCmd;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private System.Windows.Forms.Button showRoomBtn;
        private Janus.Windows.Common.JanusSuperTip superTip;
        private Janus.Windows.GridEX.EditControls.NumericEditBox amountByDayTxtBox;
        private Janus.Windows.UI.CommandBars.UICommand reservationReportCmd;
        private Janus.Windows.UI.CommandBars.UICommand NewReceipt1;
        private Janus.Windows.UI.CommandBars.UICommand newReceiptCmd;
        private System.Windows.Forms.TabPage receiptsTabPage;
        private Janus.Windows.GridEX.GridEX receiptsGrid;
        private System.Windows.Forms.BindingSource receiptsBindingSource;
        private Janus.Windows.Common.VisualStyleManager visualStyleManager;
        private Janus.Windows.EditControls.UIComboBox agencyCmbBox;
        private System.Windows.Forms.BindingSource agenciesBindingSource;
        private System.Windows.Forms.CheckBox checkInChkBox;
        private System.Windows.Forms.CheckBox checkOutChkBox;
    }
}
