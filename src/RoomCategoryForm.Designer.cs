using System.Drawing;
using System.Windows.Forms;

namespace HotelDesk
{
    partial class RoomCategoryForm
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
            Label categoryNameLabel = new Label();
            Label descriptionLabel = new Label();
            Janus.Windows.UI.CommandBars.UICommand separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.commandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.topRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.commandBar = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.saveAndCloseCmd = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
            this.saveAndNewCmd = new Janus.Windows.UI.CommandBars.UICommand("SaveAndNew");
            this.deleteCmd = new Janus.Windows.UI.CommandBars.UICommand("Delete");
            this.saveAndCloseLink = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
            this.saveAndNewLink = new Janus.Windows.UI.CommandBars.UICommand("SaveAndNew");
            this.deleteLink = new Janus.Windows.UI.CommandBars.UICommand("Delete");
            this.errorProvider = new ErrorProvider(this.components);
            this.categoryNameTextBox = new TextBox();
            this.descriptionTextBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.topRebar.SuspendLayout();
            this.SuspendLayout();
            this.commandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.commandManager.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.commandBar});
            this.commandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.saveAndCloseCmd,
            this.saveAndNewCmd,
            this.deleteCmd});
            this.commandManager.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.commandManager.ContainerControl = this;
            this.commandManager.LockCommandBars = true;
            this.commandManager.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.commandManager.TopRebar = this.topRebar;
            this.commandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.commandManager_CommandClick);
            this.commandBar.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
            this.commandBar.CommandManager = this.commandManager;
            this.commandBar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.saveAndCloseLink,
            this.saveAndNewLink,
            separator1,
            this.deleteLink});
            this.commandBar.Key = "Menu";
            this.commandBar.Location = new Point(0, 0);
            this.commandBar.Size = new Size(500, 22);
            this.commandBar.Text = "Menu";
            separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.saveAndCloseCmd.Shortcut = Shortcut.F12;
            this.saveAndCloseCmd.Text = "Αποθήκευση && Κλείσιμο (F12)";
            this.saveAndNewCmd.Shortcut = Shortcut.F11;
            this.saveAndNewCmd.Text = "Αποθήκευση && Νέα (F11)";
            this.deleteCmd.Text = "Διαγραφή";
            this.deleteCmd.ToolTipText = "Διαγραφή";
            this.topRebar.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.commandBar});
            this.topRebar.CommandManager = this.commandManager;
            this.topRebar.Controls.Add(this.commandBar);
            this.topRebar.Dock = DockStyle.Top;
            this.topRebar.Location = new Point(0, 0);
            this.topRebar.Size = new Size(500, 22);
            this.errorProvider.ContainerControl = this;
            categoryNameLabel.AutoSize = true;
            categoryNameLabel.Location = new Point(7, 39);
            categoryNameLabel.Text = "Όνομα: *";
            this.categoryNameTextBox.Location = new Point(112, 36);
            this.categoryNameTextBox.Size = new Size(370, 20);
            descriptionLabel.AutoSize = true;
            descriptionLabel.Location = new Point(7, 65);
            descriptionLabel.Text = "Περιγραφή:";
            this.descriptionTextBox.Location = new Point(112, 62);
            this.descriptionTextBox.Size = new Size(370, 60);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.ScrollBars = ScrollBars.Vertical;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 136);
            this.Controls.AddRange(new Control[] { categoryNameLabel, this.categoryNameTextBox, descriptionLabel, this.descriptionTextBox });
            this.Controls.Add(this.topRebar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Κατηγορία Δωματίων";
            this.FormClosing += new FormClosingEventHandler(this.RoomCategoryForm_FormClosing);
            this.KeyDown += new KeyEventHandler(this.RoomCategoryForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.topRebar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Janus.Windows.UI.CommandBars.UICommandManager commandManager;
        private Janus.Windows.UI.CommandBars.UIRebar topRebar;
        private Janus.Windows.UI.CommandBars.UICommandBar commandBar;
        private Janus.Windows.UI.CommandBars.UICommand saveAndCloseCmd;
        private Janus.Windows.UI.CommandBars.UICommand saveAndNewCmd;
        private Janus.Windows.UI.CommandBars.UICommand deleteCmd;
        private Janus.Windows.UI.CommandBars.UICommand saveAndCloseLink;
        private Janus.Windows.UI.CommandBars.UICommand saveAndNewLink;
        private Janus.Windows.UI.CommandBars.UICommand deleteLink;
        private ErrorProvider errorProvider;
        private TextBox categoryNameTextBox;
        private TextBox descriptionTextBox;
    }
}
