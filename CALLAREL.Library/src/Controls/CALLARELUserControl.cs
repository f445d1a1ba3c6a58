/*
 * A base WinForms user control that translates its child controls and restores saved per-user
 * property values when it loads, and writes chosen child properties back as user preferences. It
 * also prints, previews, exports or mails reports through a report manager. PreparePrinting must
 * run before PrintReport or MailReport: it loads the report localization, settles the shared
 * printer settings and builds a fresh ReportManager holding one FileReportSlot, whose file path
 * the caller sets. PrintReport then renders each slot and, by the flags PreparePrinting stored,
 * writes export files, prints directly, or leaves preview or printing to
 * ReportSlot_RenderCompleted. Globals supplies the mandate, language, printer settings and shell
 * window that these steps share.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Reporting;
using CALLAREL.Library.Translation;
using CommonData = CALLAREL.Data;

using SysaVel.Reporting.Components;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export;
using SysaVel.Reporting.Export.Excel;
using SysaVel.Reporting.Export.Pdf;
using GarteToReportView = SysaVel.Reporting.View;

#region perpetuum imports

using System.Drawing.Printing;
using System.Reflection;
using SysaVel.Framework.Localization;

#endregion

#region outlook imports

using Outlook = Microsoft.Office.Interop.Outlook;

#endregion

#endregion

namespace CALLAREL.Library.Controls
{
	/// <summary>
	/// Base for the application's user controls; derived controls override ValidateControl and
	/// ShowInWizard and call the preference and reporting helpers below.
	/// </summary>
	public class CALLARELUserControl : UserControl
	{
		#region variable declaration

		/// <summary>
		/// Translations from the last PrintReport or MailReport call; the design path of
		/// ReportSlot_RenderCompleted passes them to the report viewer.
		/// </summary>
		private DataView dwTranslations;
		/// <summary>
		/// Set by PreparePrinting; with lShowPrinterDialog false, ReportSlot_RenderCompleted
		/// previews when this is true and prints directly when it is false.
		/// </summary>
		protected bool lPrintPreview;
		/// <summary>
		/// Set by PreparePrinting; when true, PrintReport renders and prints each slot itself, and
		/// ReportSlot_RenderCompleted does nothing.
		/// </summary>
		protected bool lShowPrinterDialog;

		/// <summary>
		/// Slot most recently rendered; ReportSlot_RenderCompleted previews or prints this slot,
		/// and wrapped exceptions quote its report name.
		/// </summary>
		private ReportSlot rCurrentReport;
		/// <summary>
		/// Name of a property of this control that a containing control's SaveUserPreferences
		/// records; empty means nothing is recorded.
		/// </summary>
		private string strPrefToSave = string.Empty;
		/// <summary>
		/// Translation key; empty means the runtime type name is used instead.
		/// </summary>
		private string strTranslationName;

		//Outlook App object to use for mailing
		private Outlook.Application oOutlookApp;
		/// <summary>
		/// The only slot PreparePrinting adds; callers set its FilePath before calling PrintReport.
		/// </summary>
		protected FileReportSlot oFileReportSlot;

		/// <summary>
		/// Replaced on every PreparePrinting call, and the previous manager is disposed first.
		/// </summary>
		protected ReportManager oReportManager;
		/// <summary>
		/// Kept as a field so ReportViewer_DocumentLoaded can reach the preview form that is open.
		/// </summary>
		GarteToReportView.PreviewForm previewForm;
		ExcelExportFilter excelExportFilter;
		PdfExportFilter pdfExportFilter;
        /// <summary>
        /// With both export flags set, Excel decides the file extension in PrintReport.
        /// </summary>
        protected bool ExcelExport = false;
        protected bool PdfExport = false;
        /// <summary>
        /// Created only when PreparePrinting is asked for an export.
        /// </summary>
        SaveFileDialog fileDialogSave;
		/// <summary>
		/// True from the constructor until OnCreateControl releases the last layout suspension.
		/// </summary>
		private bool lScalingDeferred;
		#endregion

		#region constructor

		public CALLARELUserControl()
		{
			SuspendLayout();
			// 
			// CALLARELUserControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "CALLARELUserControl";
			Size = new System.Drawing.Size(600, 426);
			DoubleClick += Event_DoubleClick;
			Load += CALLARELUserControl_Load;

			// Mono scales a control anew, with the controls scaled before, each time a class of its chain sets
			// AutoScaleDimensions in its InitializeComponent; .NET scales each bound once. The layout stays
			// suspended until the control is created, so that the design of the whole chain is scaled once, then.
			SuspendLayout();
			lScalingDeferred = true;
			// Undoes only one of the two SuspendLayout calls, so the layout stays suspended once;
			// false skips an immediate layout pass.
			ResumeLayout(false);

			strTranslationName = string.Empty;

			// Only the ESS module gets the shared default background colour; other application
			// types keep the inherited colour.
			if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.ESSModule)
			{
				BackColor = System.Drawing.Color.FromArgb(Globals.DefaultFormBackGroundColor);
			}
		}

		protected override void OnCreateControl()
		{
			// The flag makes the resume happen only once, so a repeated OnCreateControl call
			// cannot unbalance the suspend count.
			if (lScalingDeferred)
			{
				lScalingDeferred = false;
				ResumeLayout();
			}
			base.OnCreateControl();
		}

		private void CALLARELUserControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter (character 13) clicks every direct child CALLARELButton named btnApply or
			// btnOK, compared case-insensitively. Nested buttons are not searched.
			if (e.KeyChar == 13)
			{
				// Only direct children are enumerated.
				foreach (Control oControl in Controls)
				{
					// An exact type comparison, so subclasses of CALLARELButton do not match.
					if (oControl.GetType() == typeof(CALLARELButton))
					{
						if ((oControl.Name.ToUpper() == "BTNAPPLY") || (oControl.Name.ToUpper() == "BTNOK"))
						{
							if (!oControl.IsDisposed)
								((CALLARELButton)oControl).PerformClick();
						}
					}
				}
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// Used by TranslateControls and by the double-click translation editor as the translator
		/// key.
		/// </summary>
		public string TranslationName
		{
			set { strTranslationName = value; }
			get { return strTranslationName; }
		}

		public string PrefToSave
		{
			set { strPrefToSave = value; }
			get { return strPrefToSave; }
		}

		/// <summary>
		/// Forwards to Component.Dispose, which calls the Dispose(bool) override below with true.
		/// </summary>
		public void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// Default accepts; derived controls override it to report invalid input.
		/// </summary>
		public virtual bool ValidateControl()
		{
			return true;
		}

        /// <summary>
        /// Empty hook for derived controls.
        /// </summary>
        public virtual void ShowInWizard()
        { } 
       
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool pDisposing)
		{
			base.Dispose(pDisposing);
			// Only the reference is dropped; no Quit call is made on the Outlook application here.
			oOutlookApp = null;
		}

		/// <summary>
		/// The control's property of the name; where a control hides an inherited property with its own, its own.
		/// </summary>
		private static PropertyInfo Property(Type pType, string pName)
		{
			// Walks from the most derived type upward with DeclaredOnly, so the first match is the
			// hiding property; a plain GetProperty can throw AmbiguousMatchException when a
			// derived class hides an inherited property with a different type.
			for (Type type = pType; type != null; type = type.BaseType)
			{
				PropertyInfo property = type.GetProperty(pName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (property != null)
					return property;
			}
			// Null when no type in the chain declares a public instance property of that name.
			return null;
		}

		/// <summary>
		/// Each direct child with a non-empty PrefToSave yields one preference: owner is this
		/// control's full type name, key the child's Name, setting the property name and value its
		/// string form, e.g. a child grid with PrefToSave "Width" and width 300 stores "300".
		/// </summary>
		protected void SaveUserPreferences()
		{
			string strObject = GetType().FullName;

			List<CommonData.UserPreference> lstUserPreferences = new List<CommonData.UserPreference>();

			foreach (Control oControl in Controls)
			{
				PropertyInfo oFirstProperty = oControl.GetType().GetProperty("PrefToSave");
				if ((oFirstProperty != null) && oFirstProperty.GetValue(oControl, null).ToString() != string.Empty)
				{
					PropertyInfo oProperty = Property(oControl.GetType(), oFirstProperty.GetValue(oControl, null).ToString());
					string strValue;
					// A null property value makes ToString throw, and it is stored as an empty
					// string.
					try
					{
						strValue = oProperty.GetValue(oControl, null).ToString();
					}
					catch (NullReferenceException)
					{
						strValue = string.Empty;
					}
					lstUserPreferences.Add(new CommonData.UserPreference(strObject, oControl.Name, oProperty.Name, strValue));
				}
			}
			// When no child opts in, nothing is written, so preferences stored earlier stay
			// untouched.
			if (lstUserPreferences.Count > 0)
			{
				Globals.Mandate.User.SetPreferences(lstUserPreferences, strObject);
			}
		}

		/// <summary>
		/// Works only in translator debug mode, opening a modal translation editor over the direct
		/// children under TranslationName, or the full type name when that is empty.
		/// </summary>
		protected virtual void Event_DoubleClick(object sender, EventArgs e)
		{
			if (Globals.Translator.Debug)
			{
				if (strTranslationName != string.Empty)
				{
					TranslationWriter transNew = new TranslationWriter(strTranslationName, Controls);
					transNew.Caller = this;
					transNew.ShowDialog();
				}
				else
				{
					TranslationWriter transNew = new TranslationWriter(GetType().ToString(), Controls);
					transNew.Caller = this;
					transNew.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Translation and preference restore run first, then the shell window attaches its
		/// tooltips to the same child controls.
		/// </summary>
		private void CALLARELUserControl_Load(object sender, EventArgs e)
		{
			TranslateControls();
			if (Globals.ShellWindow != null)
			{
				Globals.ShellWindow.SetToolTipEvent(Controls);
			}
		}

		/// <summary>
		/// Without a mandate, controls are translated only in the configuration's last used
		/// language, or left alone when there is no configuration either. With a mandate, stored
		/// preferences for this type are restored first and the controls are then translated in the
		/// mandate's language.
		/// </summary>
		public void TranslateControls()
		{
			if (Globals.Mandate == null)
			{
			    if (Globals.Config == null)
			    {
			        return;
			    }
			    if (strTranslationName == string.Empty)
			    {
			        Globals.Translator.TranslateControls(GetType().ToString(), Controls, Globals.Config.LastUsedLanguage);
			    }
			    else
			    {
                    Globals.Translator.TranslateControls(strTranslationName, Controls, Globals.Config.LastUsedLanguage);
			    }
				return;
			}

			foreach (CommonData.UserPreference oUserPreferences in Globals.Mandate.User.GetPreferences(GetType().FullName))
			{
                // Looks the child up by its Name; null when no direct child has that key.
                Control oControl = Controls[oUserPreferences.Object];
				if (oControl != null)
				{
					PropertyInfo oProperty = Property(oControl.GetType(), oUserPreferences.Setting);
					if (oProperty != null)
					{
						try
						{
							// Convert.ChangeType turns the stored string into the property's type,
							// e.g. "True" into bool or "300" into int; a failed conversion is only
							// shown as a debug message.
							oProperty.SetValue(oControl, Convert.ChangeType(oUserPreferences.Value, oProperty.PropertyType), null);
						}
						catch (Exception oException)
						{
							CALLARELMessageBox.ShowDebug(oException.Message);
						}
					}
				}
			}
			if (strTranslationName == string.Empty)
			{
				Globals.Translator.TranslateControls(GetType().ToString(), Controls, Globals.Mandate.Language);
			}
			else
			{
                Globals.Translator.TranslateControls(strTranslationName, Controls, Globals.Mandate.Language);
			}
		}

        #region RSS Reporting

        /// <summary>
        /// Must run before PrintReport, MailReport or ResetReportManager, because it creates the
        /// report manager and file slot that they use.
        /// </summary>
        public virtual void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog,bool pPrintPdf, bool pPrintExcel)
        {
            ExcelExport = pPrintExcel;
            PdfExport = pPrintPdf;
            if (ExcelExport || PdfExport)
            {
                // The save dialog takes the shell window's title and accepts file names that do
                // not exist yet.
                fileDialogSave = new SaveFileDialog();
                fileDialogSave.Title = Globals.ShellWindow.Text;
                fileDialogSave.CheckPathExists = true;
                fileDialogSave.CheckFileExists = false;
            }
            try
            {
                // new localization file
                LocalizationFile llsFile = new LocalizationFile();
                // Requires Globals.Mandate; e.g. a mandate language "EN" reads RootPath +
                // "/Localisation/General/RSS-EN.xml".
                llsFile.Read(Globals.RootPath + "/Localisation/General/RSS-" + Globals.Mandate.Language + ".xml");

                // new language
                Language llsLanguage = new Language();
                llsLanguage.AddLocalizationFile(llsFile);
                // The reporting library's current language is process-wide, so it also affects the
                // reports of other controls.
                Language.CurrentLanguage = llsLanguage;
            }
            catch (Exception exException)
            {
                throw new Exception("Problem with localization file of RSS", exException);
            }
            finally
            {
                // The finally block builds the printer settings and report manager even when the
                // localization failed, before the wrapped exception propagates; a cancel thrown
                // here replaces that exception.
                if (Globals.PrinterSettings == null)
                {
                    // Default printer settings are created once and then shared through Globals
                    // across controls.
                    PrintDocument pdPrintVar = new PrintDocument();
                    Globals.PrinterSettings = pdPrintVar.PrinterSettings;
                }
                lPrintPreview = pPrintPreview;
                lShowPrinterDialog = pShowPrinterDialog;

                if (lShowPrinterDialog == true)
                {
                    PrintDialog oPrintDialog = new PrintDialog();
                    // Only in a 64-bit process (pointer size 8) is the extended dialog used.
                    if (IntPtr.Size == 8)
                        oPrintDialog.UseEXDialog = true;
                    // Selection is offered only if the shared settings already have a Selection
                    // range.
                    if (Globals.PrinterSettings.PrintRange == PrintRange.Selection)
                        oPrintDialog.AllowSelection = true;
                    switch (oPrintDialog.ShowDialog())
                    {
                        case DialogResult.OK:
                            Globals.PrinterSettings = oPrintDialog.PrinterSettings;
                            break;

                        case DialogResult.Cancel:
                            // Callers can recognise a cancelled dialog by this exact message;
                            // other dialog results keep the current settings.
                            throw new Exception("ReportPrintDialogCancel");
                    }
                }

                oFileReportSlot = new FileReportSlot();
                if (oReportManager != null)
                {
                    oReportManager.Dispose();
                    oReportManager = null;
                }
                oReportManager = new ReportManager();
                excelExportFilter = new ExcelExportFilter();
                pdfExportFilter = new PdfExportFilter();
                oReportManager.OwnerForm = Globals.ShellWindow;
                // Starts with no data sources; callers add theirs before PrintReport.
                oReportManager.DataSources = new ObjectPointerCollection(new string[0], new object[0]);
                oReportManager.Reports.AddRange(new ReportSlot[] { oFileReportSlot });
            }
        }

		/// <summary>
		/// Leaves an empty manager, so PrintReport does nothing until a slot is added again.
		/// </summary>
		protected void ResetReportManager()
		{
			oReportManager.DataSources.Clear();
			oReportManager.Reports.Clear();
		}

	    /// <summary>
	    /// With an export flag each slot goes to a file; with the printer dialog each slot prints
	    /// at once; otherwise printing or preview waits for each slot's RenderCompleted event.
	    /// </summary>
	    protected void PrintReport(DataView pTranslations)
        {
			if (oReportManager.Reports.Count > 0)
	        {
	            dwTranslations = pTranslations;
	            try
	            {
	                if (PdfExport || ExcelExport)
	                {
	                    string extension;
	                    // Excel wins over PDF: with both flags the extension is "XLS" and the
	                    // filter reads "XLS | *.XLS".
	                    if (ExcelExport)
	                      extension = "XLS";
	                    else extension ="Pdf";
	                    fileDialogSave.DefaultExt = "." + extension;
	                    fileDialogSave.Filter = extension + " | *." + extension; 
                    
                        string strFileName ;
                        ReportPrintDocument oReportPrintDocument;
                        // Each slot gets its own save dialog, with its rendered document name as
                        // the default file name; a cancel skips only that slot.
                        foreach (SysaVel.Reporting.Components.ReportSlot slot in oReportManager.Reports)
                        {
                            oReportPrintDocument = new ReportPrintDocument();
                            oReportPrintDocument.Source = slot;
                            oReportPrintDocument.PrinterSettings = Globals.PrinterSettings;
                            slot.RenderDocument();
                            //FileName default = naam report
                            fileDialogSave.FileName = slot.Document.Name;
							if (fileDialogSave.ShowDialog() == DialogResult.OK)
							{
								strFileName = fileDialogSave.FileName;

								if (PdfExport)
								{
									PdfExportFilter pdfExport = new PdfExportFilter();

									pdfExport.Export(oReportPrintDocument.Document, (@strFileName), false);
								}

								if (ExcelExport)
								{
									ExcelExportFilter excelExport = new ExcelExportFilter();
									excelExport.Export(oReportPrintDocument.Document, (@strFileName), false);
								}
							}
                        }
	                }
					else
					{
						if (lShowPrinterDialog)
						{
							foreach (SysaVel.Reporting.Components.ReportSlot slot in oReportManager.Reports)
							{
								ReportPrintDocument oReportPrintDocument = new ReportPrintDocument();
								oReportPrintDocument.Source = slot;
								oReportPrintDocument.PrinterSettings = Globals.PrinterSettings;
								slot.RenderDocument();
								oReportPrintDocument.Print();
							}
						}
						else
						{
							foreach (SysaVel.Reporting.Components.ReportSlot slot in oReportManager.Reports)
							{
								// Set before each render so that ReportSlot_RenderCompleted works
								// on this slot.
								rCurrentReport = slot;
								slot.RenderCompleted += ReportSlot_RenderCompleted;
								slot.RenderDocument();
							}
						}
					}
	            }
	            catch (Exception exException)
	            {
	                // With configuration debug on, the exception is swallowed; otherwise it is
	                // wrapped with the current report's name.
	                if (Globals.Config.Debug == false)
	                    throw new Exception("Report problem: " + rCurrentReport.ReportName,exException);
	            }
	        }
	    }

        /// <summary>
        /// Acts only when no printer dialog was used: it previews when lPrintPreview is set,
        /// otherwise it prints rCurrentReport with the shared printer settings.
        /// </summary>
        private void ReportSlot_RenderCompleted(object sender, EventArgs e)
        {
            if (lShowPrinterDialog == false)
            {
                if (lPrintPreview == true)
                {
                    if (Globals.Translator.Debug == true)
                    {
                        if (CALLARELMessageBox.Show("Debug is on... Would you like to design the report?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The design path opens a viewer for every slot and unsubscribes each
                            // one, so its rendering no longer triggers this handler.
                            foreach (SysaVel.Reporting.Components.ReportSlot slot in oReportManager.Reports)
                            {
                                CALLARELReportViewer oCALLARELReportViewer = new CALLARELReportViewer();
                                slot.RenderCompleted -= ReportSlot_RenderCompleted;
                                oCALLARELReportViewer.SetReport(slot);
                                oCALLARELReportViewer.SetTranslations(dwTranslations);
                                oCALLARELReportViewer.ShowDialog();
                            }
                        }
                        else
                        {
                            // The using block disposes the form once the modal dialog closes; the
                            // field keeps pointing at it for the DocumentLoaded handler while it
                            // is open.
                            using (previewForm = new CALLARELReportPreviewForm(rCurrentReport))
                            {
                                previewForm.ShowMenu = false;
                                previewForm.ReportViewer.ShowContent = false;
                                previewForm.ReportViewer.ShowDesigner = false;
                                previewForm.ReportViewer.ShowOpen = false;
                                previewForm.ReportViewer.ShowRefresh = false;
                                previewForm.ReportViewer.ShowSave = false;
                                previewForm.ReportViewer.ShowToolBar = true;
                                // The preview opens at a fixed 1024 by 768 with the menu and most
                                // viewer buttons hidden and only the toolbar shown.
                                previewForm.Size = new System.Drawing.Size(1024, 768);
                                previewForm.ReportViewer.DocumentLoaded += ReportViewer_DocumentLoaded;
                                previewForm.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        using (previewForm = new CALLARELReportPreviewForm(rCurrentReport))
                        {
                            previewForm.ShowMenu = false;
                            previewForm.ReportViewer.ShowContent = false;
                            previewForm.ReportViewer.ShowDesigner = false;
                            previewForm.ReportViewer.ShowOpen = false;
                            previewForm.ReportViewer.ShowRefresh = false;
                            previewForm.ReportViewer.ShowSave = false;
                            previewForm.ReportViewer.ShowToolBar = true;
                            previewForm.Size = new System.Drawing.Size(1024, 768);
                            previewForm.ReportViewer.DocumentLoaded += ReportViewer_DocumentLoaded;
                            previewForm.ShowDialog(this);
                        }
                    }
                }
                else
                {
                    using (ReportPrintDocument oReportPrintDocument = new ReportPrintDocument())
                    {
                        oReportPrintDocument.PrinterSettings = Globals.PrinterSettings;
                        oReportPrintDocument.Source = rCurrentReport;
                        oReportPrintDocument.Print();
                    }
                }
            }
        }

        private void ReportViewer_DocumentLoaded(object sender, EventArgs e)
        {
            // Sets the zoom factor to 1.0 each time a document loads into the preview.
            previewForm.ReportViewer.Zoom = new GarteToReportView.Zoom(1.0);
        }

        /// <summary>
        /// Builds a one-row table with Title, SubTitle and Message columns, binds it as the
        /// "Messages" data source of a fixed message report, and previews it without printer dialog
        /// or export, using an empty translations table.
        /// </summary>
        public void PrintSimpleMessage(string pTitle, string pSubTitle, string pMessage)
        {
            DataTable msgTable = new DataTable();
            msgTable.Columns.Add("Title", typeof(string));
            msgTable.Columns.Add("SubTitle", typeof(string));
            msgTable.Columns.Add("Message", typeof(string));

            DataRow msgRow = msgTable.NewRow();
            msgRow["Title"] = pTitle;
            msgRow["SubTitle"] = pSubTitle;
            msgRow["Message"] = pMessage;
            msgTable.Rows.Add(msgRow);

            PreparePrinting(true, false, false, false);
            oReportManager.DataSources.Add("Messages", msgTable);
            oFileReportSlot.FilePath = Globals.RootPath + "/Reports/General/Message2.rst";

            // lege vertaling
            CommonData.Salary.SalaryDataset.ReportTranslationsDataTable lddTranslation = new CommonData.Salary.SalaryDataset.ReportTranslationsDataTable();
            PrintReport(lddTranslation.DefaultView);
        }

        /// <summary>
        /// For each slot the data sources are replaced by the single row under pDataSources; the
        /// slot is rendered, exported as PDF to the temp folder under pPdfName, attached to a new
        /// mail, saved, sent, and the temp file is deleted.
        /// </summary>
        protected void MailReport(DataView pTranslations, DataRowView pRow, string pDataSources, string pEmail, string pSubject, string pBody, string pDisplayName, string pPdfName)
        {
			Outlook.MailItem olMail;
            string strFileName = pPdfName;
            if (oReportManager.Reports.Count > 0)
            {
                dwTranslations = pTranslations;
				// The Outlook application is created on first use and reused by later calls.
				if (oOutlookApp == null)
					oOutlookApp = new Outlook.Application();

                PdfExportFilter pdfExport = new PdfExportFilter();
				try
                {

                    foreach (SysaVel.Reporting.Components.ReportSlot slot in oReportManager.Reports)
                    {
                        rCurrentReport = slot;
                        oReportManager.DataSources.Clear();
                        oReportManager.DataSources.Add(pDataSources, pRow);
                        slot.RenderDocument();

                        pdfExport.Export(slot.Document, System.IO.Path.GetTempPath() + strFileName, false);

                        olMail = (Outlook.MailItem)oOutlookApp.CreateItem(Outlook.OlItemType.olMailItem);

						// An empty recipient is replaced by one built from the trimmed display
						// name.
						if (pEmail == "")
							pEmail = "Pers." + pDisplayName.Trim() + "@xx.yy";
						
						olMail.Recipients.Add(pEmail);
                        olMail.Subject = pSubject;
                        olMail.Body = pBody;
                        // Places the attachment after the body text, one character past its end.
                        int position = olMail.Body.Length + 1;
                        int iAttachType = (int)Outlook.OlAttachmentType.olByValue;
                        olMail.Attachments.Add(System.IO.Path.GetTempPath() + strFileName, iAttachType, position, pDisplayName);
                        olMail.Save();

                        // Send failures are ignored; the item has already been saved.
                        try { olMail.Send(); }


                        //want to prevent outlook opening then error is send
                        catch { }
                        olMail = null;
                        // The temp file is deleted after each mail, so every slot reuses the same
                        // file name.
                        System.IO.File.Delete(System.IO.Path.GetTempPath() + strFileName);
                    }
                }
                catch (Exception exException)
                {
                    // Any failure in rendering, export or mailing is wrapped with the current
                    // report's name.
                    throw new Exception("MailReport problem: " + rCurrentReport.ReportName, exException);
                }
            }
        }

        #endregion

		#endregion
    }
}
