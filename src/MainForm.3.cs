/*
 * The partial MainForm routes ribbon actions to the grid on the visible panel: record counts in
 * the status bar, clearing filters, expanding and collapsing, the column chooser and Excel export.
 * It also binds the tables of the shared Data.DataSet to binding sources and reloads them from the
 * database file. It runs the settings, about, backup, hotel data and change-database dialogs,
 * applies the chosen colour scheme and handles the grid events. Each action picks its grid by
 * testing panel visibility in a fixed order, and the first visible panel wins. Most methods show
 * the general error message and pass the exception to ExceptionHandler.RecordException instead of
 * letting it escape, and many restore the default cursor in a finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.TimeLine;
using Janus.Windows.Common;
using CalvaNo;
using HotelDesk.Globals;
using Application = HotelDesk.Globals.Application;

namespace HotelDesk
{
	public partial class MainForm: Form
	{
		/// <summary>
		/// Writes the record count of the grid on the visible panel into infoCommand. The text is
		/// the grid's RecordCount, a space and the lower-cased RecordsText resource, so a count of
		/// 12 gives "12" followed by that text. grid_RowCountChanged calls it, so the count follows
		/// rows being added, deleted or filtered.
		/// </summary>
		private void UpdateStatusBar()
		{
			try
			{
				// The text is cleared first, so when no branch matches (for example the
				// reservations panel with reservationsDataPanel hidden) the status bar shows
				// nothing rather than the count of the previous grid.
				infoCommand.Text = "";
				if (this.customersPanel.Visible)
				{
					infoCommand.Text = this.customersGrid.RecordCount + " " + Properties.Resources.RecordsText.ToLower();
				}
				else if (this.roomsPanel.Visible)
				{
					infoCommand.Text = this.roomsGrid.RecordCount + " " + Properties.Resources.RecordsText.ToLower();
				}
				else if (this.reservationsPanel.Visible)
				{
					if (this.reservationsDataPanel.Visible)
					{
						infoCommand.Text = this.reservationsGrid.RecordCount + " " + Properties.Resources.RecordsText.ToLower();
					}
				}
				else if (this.accountingPanel.Visible)
				{
					// On the accounting panel, expenses is tested before receipts, so only one of
					// the two counts is shown.
					if (this.expensesDataPanel.Visible)
					{
						infoCommand.Text = this.expensesGrid.RecordCount + " " + Properties.Resources.RecordsText.ToLower();
					}
					else if (this.receiptsDataPanel.Visible)
					{
						infoCommand.Text = this.receiptsGrid.RecordCount + " " + Properties.Resources.RecordsText.ToLower();
					}
				}
				else if (this.agenciesPanel.Visible)
				{
					infoCommand.Text = this.agenciesGrid.RecordCount + " " + Properties.Resources.RecordsText.ToLower();
				}
			}

			catch (Exception ex)
			{
				// The error is shown and recorded here rather than thrown, so a failure in this
				// method does not break the grid event that called it.
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Selects the timeline ribbon tab while the timeline panel is visible. Otherwise, if that
		/// tab is still selected, it switches to the general tab so the tab is not left open for a
		/// hidden view. Any other tab the user has selected is left alone.
		/// </summary>
		private void UpdateRibbonTabs()
		{
			try
			{
				if (this.reservationsTimeLinePanel.Visible)
				{
					ribbon.SelectedTab = this.reservationsTimeLineRibbonTab;
				}
				else
				{
					if (this.reservationsTimeLineRibbonTab.Selected)
					{
						ribbon.SelectedTab = this.generalRibbonTab;
					}
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Points each binding source at Data.DataSet, with the table name as DataMember.
		/// Reservations, today's arrivals and today's departures all read the Reservations table
		/// through three separate binding sources, so each grid keeps its own current position.
		/// Only those three grids are bound with SetDataBinding in this method.
		/// </summary>
		private void SetDataBindings()
		{
			try
			{
				customersBindingSource.DataSource = Data.DataSet;
				customersBindingSource.DataMember = Data.DataSet.Customers.TableName;
				roomsBindingSource.DataSource = Data.DataSet;
				roomsBindingSource.DataMember = Data.DataSet.Rooms.TableName;
				roomCategoriesBindingSource.DataSource = Data.DataSet;
				roomCategoriesBindingSource.DataMember = Data.DataSet.RoomCategories.TableName;
				reservationsBindingSource.DataSource = Data.DataSet;
				reservationsBindingSource.DataMember = Data.DataSet.Reservations.TableName;
				// An empty data member binds the grid to the binding source itself, which already
				// selects the table.
				this.reservationsGrid.SetDataBinding(this.reservationsBindingSource, "");
				todayArrivalsBindingSource.DataSource = Data.DataSet;
				todayArrivalsBindingSource.DataMember = Data.DataSet.Reservations.TableName;
				this.todayArrivalsGrid.SetDataBinding(this.todayArrivalsBindingSource, "");
				todayDeparturesBindingSource.DataSource = Data.DataSet;
				todayDeparturesBindingSource.DataMember = Data.DataSet.Reservations.TableName;
				this.todayDeparturesGrid.SetDataBinding(this.todayDeparturesBindingSource, "");
				expensesBindingSource.DataSource = Data.DataSet;
				expensesBindingSource.DataMember = Data.DataSet.Expenses.TableName;
				receiptsBindingSource.DataSource = Data.DataSet;
				receiptsBindingSource.DataMember = Data.DataSet.Receipts.TableName;
				agenciesBindingSource.DataSource = Data.DataSet;
				agenciesBindingSource.DataMember = Data.DataSet.Agencies.TableName;
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Reloads every table through Data.GetAllData and then rebuilds the value lists, but only
		/// if the database file exists. ShowSettings calls it when a reduced-data setting changes,
		/// and ShowChangeDatabaseForm calls it when the file name changes.
		/// </summary>
		private void RefreshData()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The folder and the file name are joined by plain concatenation, so
				// DatabaseFilePath must already end with a directory separator for the check to
				// find the file.
				if (File.Exists(Data.DatabaseFilePath + Properties.Resources.DatabaseFileName))
				{
					Data.GetAllData();
					// The value lists are built from the freshly loaded tables, so this call must
					// come after GetAllData.
					SetValueList();
				}

				else
				{
					// When the file is missing, the folder path is placed into the warning, and
					// the data already in memory stays as it was.
					MessageBox.Show(string.Format(Properties.Resources.DatabaseNotFoundMessage, Data.DatabaseFilePath), Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Removes the filters of the grid on the visible panel, using the same panel order as
		/// UpdateStatusBar. When no branch matches, nothing happens.
		/// </summary>
		private void ClearFilters()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (this.customersPanel.Visible)
				{
					this.customersGrid.RemoveFilters();
				}
				else if (this.roomsPanel.Visible)
				{
					this.roomsGrid.RemoveFilters();
				}
				else if (this.reservationsPanel.Visible)
				{
					if (this.reservationsDataPanel.Visible)
					{
						this.reservationsGrid.RemoveFilters();
					}
				}
				else if (this.accountingPanel.Visible)
				{
					if (this.expensesDataPanel.Visible)
					{
						this.expensesGrid.RemoveFilters();
					}
					else if (this.receiptsDataPanel.Visible)
					{
						this.receiptsGrid.RemoveFilters();
					}
				}
				else if (this.agenciesPanel.Visible)
				{
					this.agenciesGrid.RemoveFilters();
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Expands both group rows and record rows of the visible grid. Unlike UpdateStatusBar, it
		/// tests the inner data panels for reservations, expenses, receipts and agencies directly
		/// rather than their parent panels.
		/// </summary>
		private void ExpandAll()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (this.customersPanel.Visible)
				{
					this.customersGrid.ExpandGroups();
					this.customersGrid.ExpandRecords();
				}
				else if (this.roomsPanel.Visible)
				{
					this.roomsGrid.ExpandGroups();
					this.roomsGrid.ExpandRecords();
				}
				else if (this.reservationsDataPanel.Visible)
				{
					this.reservationsGrid.ExpandGroups();
					this.reservationsGrid.ExpandRecords();
				}
				else if (this.expensesDataPanel.Visible)
				{
					this.expensesGrid.ExpandGroups();
					this.expensesGrid.ExpandRecords();
				}
				else if (this.receiptsDataPanel.Visible)
				{
					this.receiptsGrid.ExpandGroups();
					this.receiptsGrid.ExpandRecords();
				}
				else if (this.agenciesDataPanel.Visible)
				{
					this.agenciesGrid.ExpandGroups();
					this.agenciesGrid.ExpandRecords();
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Mirror of ExpandAll: it collapses group rows and record rows of the grid chosen by the
		/// same panel tests.
		/// </summary>
		private void CollapseAll()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (this.customersPanel.Visible)
				{
					this.customersGrid.CollapseGroups();
					this.customersGrid.CollapseRecords();
				}
				else if (this.roomsPanel.Visible)
				{
					this.roomsGrid.CollapseGroups();
					this.roomsGrid.CollapseRecords();
				}
				else if (this.reservationsDataPanel.Visible)
				{
					this.reservationsGrid.CollapseGroups();
					this.reservationsGrid.CollapseRecords();
				}
				else if (this.expensesDataPanel.Visible)
				{
					this.expensesGrid.CollapseGroups();
					this.expensesGrid.CollapseRecords();
				}
				else if (this.receiptsDataPanel.Visible)
				{
					this.receiptsGrid.CollapseGroups();
					this.receiptsGrid.CollapseRecords();
				}
				else if (this.agenciesDataPanel.Visible)
				{
					this.agenciesGrid.CollapseGroups();
					this.agenciesGrid.CollapseRecords();
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Turns on column removal and opens the field chooser on the root table of the visible
		/// grid. Column removal is not switched back off afterwards.
		/// </summary>
		private void EditColumns()
		{
			try
			{
				// This check stands apart from the else-if chain below. Of the two today grids,
				// only the one that has focus gets a chooser, and if neither has focus nothing
				// opens for this panel.
				if (this.introTodayPanel.Visible)
				{
					if (this.todayArrivalsGrid.Focused)
					{
						this.todayArrivalsGrid.AllowRemoveColumns = InheritableBoolean.True;
						this.todayArrivalsGrid.ShowFieldChooser(this, Properties.Resources.FieldsText, this.todayArrivalsGrid.RootTable, true);
					}
					if (this.todayDeparturesGrid.Focused)
					{
						this.todayDeparturesGrid.AllowRemoveColumns = InheritableBoolean.True;
						this.todayDeparturesGrid.ShowFieldChooser(this, Properties.Resources.FieldsText, this.todayDeparturesGrid.RootTable, true);
					}
				}
				if (this.customersPanel.Visible)
				{
					this.customersGrid.AllowRemoveColumns = InheritableBoolean.True;
					this.customersGrid.ShowFieldChooser(this, Properties.Resources.FieldsText, this.customersGrid.RootTable, true);
				}
				else if (this.roomsPanel.Visible)
				{
					this.roomsGrid.AllowRemoveColumns = InheritableBoolean.True;
					this.roomsGrid.ShowFieldChooser(this, Properties.Resources.FieldsText, this.roomsGrid.RootTable, true);
				}
				else if (this.reservationsDataPanel.Visible)
				{
					this.reservationsGrid.AllowRemoveColumns = InheritableBoolean.True;
					this.reservationsGrid.ShowFieldChooser(this, Properties.Resources.FieldsText, this.reservationsGrid.RootTable, true);
				}
				else if (this.expensesDataPanel.Visible)
				{
					this.expensesGrid.AllowRemoveColumns = InheritableBoolean.True;
					this.expensesGrid.ShowFieldChooser(this, Properties.Resources.FieldsText, this.expensesGrid.RootTable, true);
				}
				else if (this.receiptsDataPanel.Visible)
				{
					this.receiptsGrid.AllowRemoveColumns = InheritableBoolean.True;
					this.receiptsGrid.ShowFieldChooser(this, Properties.Resources.FieldsText, this.receiptsGrid.RootTable, true);
				}
				else if (this.agenciesDataPanel.Visible)
				{
					this.agenciesGrid.AllowRemoveColumns = InheritableBoolean.True;
					this.agenciesGrid.ShowFieldChooser(this, Properties.Resources.FieldsText, this.agenciesGrid.RootTable, true);
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Opens the settings dialog. On OK it applies the timeline colours and item text,
		/// optionally resets the layouts of all eight grids, reloads data if needed, refetches the
		/// timeline and reapplies the colour scheme. On Cancel it changes nothing.
		/// </summary>
		private void ShowSettings()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The two reduced-data settings are captured before the dialog opens, so they can
				// be compared with the saved values afterwards. For example, changing the start
				// year from 2020 to 2022 triggers a reload, while changing only a colour does not.
				bool oldReducedDataEnabled = Properties.Settings.Default.ReducedDataEnabled;
				int oldReducedDataStartYear = Properties.Settings.Default.ReducedDataStartYear;
				SettingsForm settingsForm = new SettingsForm();
				if (settingsForm.ShowDialog() == DialogResult.OK)
				{
					this.reservationsTimeLine.ItemsFormatStyle.BackColor = Properties.Settings.Default.ReservationsTimeLineItemBackColor;
					this.reservationsTimeLine.TextMember = Properties.Settings.Default.ReservationsTimeLineItemText;
					// The check-in and check-out colours are applied through format conditions
					// looked up by the keys "WithCheckIn" and "WithCheckOut", so the timeline must
					// define conditions with those keys.
					this.reservationsTimeLine.FormatConditions["WithCheckIn"].FormatStyle.BackColor = Properties.Settings.Default.CheckInReservationsTimeLineItemBackColor;
					this.reservationsTimeLine.FormatConditions["WithCheckOut"].FormatStyle.BackColor = Properties.Settings.Default.CheckOutReservationsTimeLineItemBackColor;
					if (settingsForm.ResetGridSettings == true)
					{
						this.customersGrid.ResetComponentSettings();
						this.roomsGrid.ResetComponentSettings();
						this.reservationsGrid.ResetComponentSettings();
						this.todayArrivalsGrid.ResetComponentSettings();
						this.todayDeparturesGrid.ResetComponentSettings();
						this.receiptsGrid.ResetComponentSettings();
						this.expensesGrid.ResetComponentSettings();
						this.agenciesGrid.ResetComponentSettings();
					}
					if (oldReducedDataEnabled != Properties.Settings.Default.ReducedDataEnabled || oldReducedDataStartYear != Properties.Settings.Default.ReducedDataStartYear)
					{
						RefreshData();
					}
					// The timeline is refetched after any reload, so its items reflect both the
					// new data and the new TextMember.
					this.reservationsTimeLine.Refetch();
					SetLookAndFeel();
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Shows the about dialog. If the license status reads Expired once the dialog closes, the
		/// main form is closed.
		/// </summary>
		private void ShowAboutForm()
		{
			try
			{
				AboutForm aboutForm = new AboutForm();
				aboutForm.ShowDialog();
				if (Licenser.Status == LicenseStatus.Expired)
				{
					this.Close();
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Shows the backup dialog modally and disposes it once it has closed.
		/// </summary>
		private void ShowBackupForm()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				BackupForm backupForm = new BackupForm();
				backupForm.ShowDialog();
				// A restore replaces the database file, so the data in memory and the value lists
				// filled from it must be reread to match it.
				if (backupForm.BackupRestored == true)
				{
					Data.GetAllData();
					SetValueList();
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				backupForm.Dispose();
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Shows the hotel data dialog modally. No data is reloaded afterwards.
		/// </summary>
		private void ShowHotelDataForm()
		{
			try
			{
				HotelDataForm hotelDataForm = new HotelDataForm();
				hotelDataForm.ShowDialog();
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Lets the user pick another database file. With mandatory set, any result other than OK
		/// closes the main form, so the application does not carry on without a database. Without
		/// it, cancelling keeps the current data.
		/// </summary>
		private void ShowChangeDatabaseForm(bool mandatory)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				ChangeDatabaseForm changeDatabaseForm = new ChangeDatabaseForm(mandatory);
                if (changeDatabaseForm.ShowDialog() == DialogResult.OK)
				{
					// Accepting the dialog without changing the file name skips the reload.
					if (changeDatabaseForm.DatabaseFileNameChanged)
					{
						RefreshData();
					}
				} 
                
                else if (mandatory)
				{
					Close();
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

    	/// <summary>
    	/// Maps the LookAndFeel setting to a visualStyleManager scheme name and matching ribbon and
    	/// status bar colour schemes. "Office2003" uses the Default ribbon scheme. A value not
    	/// listed leaves all three controls as they were.
    	/// </summary>
    	private void SetLookAndFeel()
		{
			try
			{
				if (Properties.Settings.Default.LookAndFeel == "Office2007Blue")
				{
					visualStyleManager.DefaultColorScheme = Properties.Settings.Default.LookAndFeel;
					ribbon.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;
					statusBar.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;
				}
				else if (Properties.Settings.Default.LookAndFeel == "Office2007Silver")
				{
					visualStyleManager.DefaultColorScheme = Properties.Settings.Default.LookAndFeel;
					ribbon.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Silver;
					statusBar.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Silver;
				}
				else if (Properties.Settings.Default.LookAndFeel == "Office2007Black")
				{
					visualStyleManager.DefaultColorScheme = Properties.Settings.Default.LookAndFeel;
					ribbon.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Black;
					statusBar.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Black;
				}
				else if (Properties.Settings.Default.LookAndFeel == "Office2003")
				{
					visualStyleManager.DefaultColorScheme = Properties.Settings.Default.LookAndFeel;
					ribbon.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Default;
					statusBar.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Default;
				}
				else if (Properties.Settings.Default.LookAndFeel == "Twilight" || Properties.Settings.Default.LookAndFeel == "SlateGray" || Properties.Settings.Default.LookAndFeel == "Taupe" || Properties.Settings.Default.LookAndFeel == "Gray" || Properties.Settings.Default.LookAndFeel == "SteelBlue")
				{
					visualStyleManager.DefaultColorScheme = Properties.Settings.Default.LookAndFeel;
					ribbon.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
					ribbon.Office2007CustomColor = visualStyleManager.ColorSchemes[Properties.Settings.Default.LookAndFeel].Office2007CustomColor;
					statusBar.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
					statusBar.Office2007CustomColor = visualStyleManager.ColorSchemes[Properties.Settings.Default.LookAndFeel].Office2007CustomColor;
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Hides the window and then writes Properties.Settings.Default to storage. The close is
		/// never cancelled here, and a failed save is only reported.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				this.Hide();
				Properties.Settings.Default.Save();
            }
			
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// A double-click passes the clicked row to EditData.
		/// </summary>
		private void grid_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			EditData(e.Row);
		}

		/// <summary>
		/// Selection changes recompute which commands are enabled.
		/// </summary>
		private void grid_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateCommands();
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}

			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Before the grid switches layouts, calls Update on the outgoing layout, if one is loaded,
		/// and then refetches the grid. The sender is cast to GridEX, so this handler suits GridEX
		/// controls only.
		/// </summary>
		private void grid_CurrentLayoutChanging(object sender, CancelEventArgs e)
		{
			try
			{
				GridEX grid = (GridEX)sender;
				if (grid.CurrentLayout!=null)
				{
					grid.CurrentLayout.Update();
				}
				grid.Refetch();
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Unlike most handlers here, this one has no try block, so an exception from
		/// UpdateCommands propagates. UpdateStatusBar handles its own errors.
		/// </summary>
		private void grid_RowCountChanged(object sender, EventArgs e)
		{
			UpdateCommands();
			UpdateStatusBar();
		}

		/// <summary>
		/// Asks for confirmation before the grid deletes records. Answering No cancels the
		/// deletion, and Yes lets it go ahead.
		/// </summary>
		private void grid_DeletingRecords(object sender, CancelEventArgs e)
		{
			if (MessageBox.Show(Properties.Resources.DeleteDataConfirmationMessage, Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Ctrl+A selects every data row by adding each row's position to SelectedItems. Only
		/// e.Control is tested, so Ctrl+Shift+A also matches. A key already marked handled is
		/// ignored.
		/// </summary>
		private void grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (!e.Handled && e.Control && (e.KeyCode == Keys.A))
			{
				GridEX grid = (GridEX)sender;
				foreach (GridEXRow row in grid.GetDataRows())
				{
					grid.SelectedItems.Add(row.Position);
				}
			}
		}

		/// <summary>
		/// A mouse press also recomputes command states, alongside selection changes.
		/// </summary>
		private void grid_MouseDown(object sender, MouseEventArgs e)
		{
			UpdateCommands();
		}

		/// <summary>
		/// On every paint, copies the selected-row colours into the focus-cell style, so the
		/// focused cell looks like the rest of the selection. Any exception is swallowed without a
		/// message or a record.
		/// </summary>
		private void grid_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				GridEX grid = (GridEX)sender;
				grid.FocusCellFormatStyle.BackColor = grid.SelectedFormatStyle.BackColor;
				grid.FocusCellFormatStyle.ForeColor = grid.SelectedFormatStyle.ForeColor;
			}

			catch
			{
			}
		}

		/// <summary>
		/// Writes the current date in long form and the time in short form, both in the current
		/// culture's format, on each tick.
		/// </summary>
		private void clockTimer_Tick(object sender, EventArgs e)
		{
			this.clockCommand.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
		}

		/// <summary>
		/// Exports the visible grid to a file chosen in a save dialog that starts in the Personal
		/// folder, with the grid's root table caption as the default name. Cancelling writes
		/// nothing. Reservations and agencies are tested by their data panels before the accounting
		/// panel, and inside accounting, expenses wins over receipts.
		/// </summary>
		private void ExportToExcel()
		{
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				saveFileDialog.Title = Properties.Resources.SaveExcelText;
				saveFileDialog.Filter = "Excel Files | *.xls";
				if (this.customersPanel.Visible)
				{
					saveFileDialog.FileName = this.customersGrid.RootTable.Caption;
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						// FileMode.Create overwrites an existing file, and the using block closes
						// the stream even if Export throws.
						using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
						{
							// The one gridExporter is pointed at the target grid just before each
							// export, so it keeps referring to the last grid exported.
							this.gridExporter.GridEX = this.customersGrid;
							this.gridExporter.Export(stream);
						}
					}
				}
				else if (this.roomsPanel.Visible)
				{
					saveFileDialog.FileName = this.roomsGrid.RootTable.Caption;
					// The rooms grid can show either the Rooms or the RoomCategories table. For
					// these two keys the caption is replaced by a resource name, and any other key
					// keeps the caption.
					if (this.roomsGrid.RootTable.Key == "Rooms")
					{
						saveFileDialog.FileName = Properties.Resources.RoomsText;
					}
					else if (this.roomsGrid.RootTable.Key == "RoomCategories")
					{
						saveFileDialog.FileName = Properties.Resources.RoomCategoriesText;
					}
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
						{
							this.gridExporter.GridEX = this.roomsGrid;
							this.gridExporter.Export(stream);
						}
					}
				}
				else if (this.reservationsDataPanel.Visible)
				{
					saveFileDialog.FileName = this.reservationsGrid.RootTable.Caption;
                	if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
						{
							this.gridExporter.GridEX = this.reservationsGrid;
							this.gridExporter.Export(stream);
						}
					}
				}
				else if (this.agenciesDataPanel.Visible)
				{
					saveFileDialog.FileName = this.agenciesGrid.RootTable.Caption;
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
						{
							this.gridExporter.GridEX = this.agenciesGrid;
							this.gridExporter.Export(stream);
						}
					}
				}
				else if (this.accountingPanel.Visible)
				{
					if (this.expensesDataPanel.Visible)
					{
						saveFileDialog.FileName = this.expensesGrid.RootTable.Caption;
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
							{
								this.gridExporter.GridEX = this.expensesGrid;
								this.gridExporter.Export(stream);
							}
						}
					}
					else if (this.receiptsDataPanel.Visible)
					{
						saveFileDialog.FileName = this.receiptsGrid.RootTable.Caption;
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
							{
								this.gridExporter.GridEX = this.receiptsGrid;
								this.gridExporter.Export(stream);
							}
						}
					}
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}
		}
	}
}
