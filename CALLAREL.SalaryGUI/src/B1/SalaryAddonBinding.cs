/*
 * Exposes the salary add-on's functions as public methods that callers may use from another
 * thread. Each public method checks InvokeRequired. If marshalling is needed, it passes a prebuilt
 * delegate to Invoke, which runs a private do-method on the thread that created this form's
 * handle. Otherwise it calls the worker method directly. Most workers restore the
 * ShellWindowSalary window to its full layout, write the function name and the mandate period into
 * its caption, and click the matching menu item so the shell's own handler opens the screen.
 * Employee delete and leave checks go straight to the employees screen. Termination disposes the
 * shell only when the shell window allows its controls to be disposed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Constants;
using CALLAREL.SalaryLogic;
using CALLAREL.SalaryGUI.Tools;
using CALLAREL.SalaryGUI.Master;

namespace CALLAREL.SalaryGUI.B1{
  /// <summary>
  /// Binds the Salary AddOn application's processes.
  /// </summary>
  public class SalaryAddonBinding : CALLARELForm{
    /// <summary>
    /// Parameterless signature shared by every marshalling callback below; Invoke runs such a
    /// delegate on the thread that owns this form's handle.
    /// </summary>
    private delegate void delegateCALLAREL();
    /// <summary>
    /// Win32 calls that raise and activate the shell window; they take the handle as a 32-bit int,
    /// which the show workers obtain through Handle.ToInt32().
    /// </summary>
    [DllImport("user32.dll")]
    static extern int BringWindowToTop( int hWnd);
    [DllImport("user32.dll")]
    static extern int SetForegroundWindow(int hWnd);
    [DllImport("user32.dll")]
    extern static int SetActiveWindow(int hWnd);
    /// <summary>
    /// Set by each delete request of the host (DeleteEmployee); DeleteEmployeeAddon reads this flag
    /// and clears it after a delete.
    /// </summary>
    private bool lCandDelete = false;

    /// <summary>
    /// The salary shell window this binding drives. It is created once in the constructor and
    /// reused by every show, hide and menu call until TerminateSalaryAddon disposes it; its menu
    /// items are clicked from code to open screens.
    /// </summary>
    private ShellWindowSalary SalaryAddOn;
  
    /// <summary>
    /// Each callback field is built once in the constructor and bound to a do-method, and the
    /// public method of the same function passes it to Invoke when called off the owning thread.
    /// Adding a function needs both a field and its assignment in the constructor.
    /// </summary>
    private delegateCALLAREL callbackShow;                  
    private delegateCALLAREL callbackShowDialog;                   
    private delegateCALLAREL callbackHide;                       
    private delegateCALLAREL callbackTerminate;              
    private delegateCALLAREL callbackMasterEmployees;        
    private delegateCALLAREL callbackMasterWageTypes;         
    private delegateCALLAREL callbackVariableData;           
    private delegateCALLAREL callbackPostPaySlip;            
    private delegateCALLAREL callbackAccountingTable;        
    private delegateCALLAREL callbackPrintPaySlips;          
    private delegateCALLAREL callbackPaymentOrder;             
    private delegateCALLAREL callbackContributions;          
    private delegateCALLAREL callbackWithHotlTax;            
    private delegateCALLAREL callbackCharegeOff;               
    private delegateCALLAREL callbackYearlyClosing;           
    private delegateCALLAREL callbackBrirelio;                
    private delegateCALLAREL callbackSettings;               
    private delegateCALLAREL callbackPrintPostedPaySlips;    
    private delegateCALLAREL callbackYearlyReports;           
    private delegateCALLAREL callbackReportingStatistics;     
    private delegateCALLAREL callbackActivatePeriod;         
    private delegateCALLAREL callbackCheckEmployeeForLeave;
    private delegateCALLAREL callbackDeleteEmpployee;    
    private delegateCALLAREL callbackToolsAdministration;     
    private delegateCALLAREL callbackToolsBackupData;         
    private delegateCALLAREL callbackToolsRestoreData;        
    private delegateCALLAREL callbackToolsRestoreDemoData;     
    private delegateCALLAREL callbackHelpManual;              
    private delegateCALLAREL callbackHelpCaseStudy;           
    private delegateCALLAREL callbackHelpAbout;   
    private delegateCALLAREL callbackToolsCheckWithhold2014TI;
    #region Constructors
    /// <summary>
    /// Builds the shell window for the current mandate with the add-on application type, then
    /// creates this form's handle and all callbacks. This binding form is not shown by this code;
    /// its handle only anchors the thread for InvokeRequired and Invoke.
    /// </summary>
    public SalaryAddonBinding(){
      SalaryAddOn = new ShellWindowSalary(Globals.Mandate.MandateID, General.ApplicationType.SalaryApplicationAddOn);
      // Lets the left panel shrink to nothing, since ShowDialogSalaryAddon collapses it and sets
      // SplitterDistance to 0.
      SalaryAddOn.sctrShellWindow.Panel1MinSize = 0;
      // Only in debug configuration does a click on the shell's help menu end the add-on and
      // dispose this binding, through CloseMenu_Click.
      if(Globals.Config.Debug){
        SalaryAddOn.ToolStripHelp.Click += new EventHandler(CloseMenu_Click);
      }
      // Creating the handle here ties this form to the constructing thread. Without a handle,
      // InvokeRequired reports false on every thread and Invoke cannot marshal, so calls from
      // other threads would reach the shell window directly.
      CreateHandle();
      callbackShow = new delegateCALLAREL(doShow);
      callbackShowDialog = new delegateCALLAREL(doShowDialog);
      callbackHide = new delegateCALLAREL(doHide);
      callbackTerminate = new delegateCALLAREL(doTerminate);
      callbackVariableData = new delegateCALLAREL(doVariableData);
      callbackPrintPaySlips = new delegateCALLAREL(doPrintPaySlips);
      callbackPaymentOrder = new delegateCALLAREL(doPaymentOrder);
      callbackToolsBackupData = new delegateCALLAREL(doToolsBackupData);
      callbackPostPaySlip = new delegateCALLAREL(doPostPaySlip);
      callbackMasterEmployees = new delegateCALLAREL(doMasterEmployees);
      callbackMasterWageTypes =new delegateCALLAREL(doMasterWageTypes); 
      callbackAccountingTable = new delegateCALLAREL(doMasterAccountingTable);
      callbackContributions = new delegateCALLAREL(doMasterContributions);
      callbackWithHotlTax = new delegateCALLAREL(doMasterWithHoldTax);
      callbackCharegeOff = new delegateCALLAREL(doToolsChargeOff);
      callbackYearlyClosing = new delegateCALLAREL(doToolsYearlyClosing);
      callbackSettings = new delegateCALLAREL(doToolsSettings);
      callbackPrintPostedPaySlips = new delegateCALLAREL(doReportingPostedPaySlips);
      callbackYearlyReports = new delegateCALLAREL(doReportingYearlyReports);
      callbackReportingStatistics = new delegateCALLAREL(doReportingStatistics);
      callbackActivatePeriod = new delegateCALLAREL(doActivatePeriod);
      callbackCheckEmployeeForLeave = new delegateCALLAREL(doCheckEmployeeForLeave);
      callbackDeleteEmpployee = new delegateCALLAREL(doDeleteEmployee);
      callbackToolsAdministration = new delegateCALLAREL(doToolsAdministration);
      callbackToolsRestoreDemoData = new delegateCALLAREL(doToolsRestoreDemoData);
      callbackToolsRestoreData = new delegateCALLAREL(doToolsRestoreData);
      callbackHelpAbout = new delegateCALLAREL(doHelpAbout);
      callbackHelpCaseStudy = new delegateCALLAREL(doHelpCaseStudy);
      callbackHelpManual = new delegateCALLAREL(doHelpManual);
      callbackBrirelio = new delegateCALLAREL(doToolsBrirelio);
      callbackToolsCheckWithhold2014TI = new delegateCALLAREL(doToolsCheckWithhold2014TI);
    }
    #endregion

    #region Close Menu

    /// <summary>
    /// Terminates the shell first, then disposes this binding form. If termination is refused,
    /// TerminateSalaryAddon reopens the shell modally, and Dispose runs only after that modal
    /// window closes.
    /// </summary>
    void CloseMenu_Click(object sender, EventArgs e){
      TerminateSalaryAddon();
      Dispose();
    }

    #endregion
    #region SalaryAddOn_Deactivate
      private void SalaryAddOn_Deactivate(object sender, EventArgs e){
          SalaryAddOn.Close();
      }
      #endregion

  #region ... doMethods}

    /// <summary>
    /// Each do-method is the target of one callback and runs on the owning thread after Invoke; it
    /// only forwards to the method that does the work.
    /// </summary>
    private void doTerminate(){
      TerminateSalaryAddon();
    }
    private void doShow(){
        ShowSalaryAddon();
    }
    private void doShowDialog(){
        ShowDialogSalaryAddon();
    }
    private void doHide(){
        HideSalaryAddon();
    }
    private void doActivatePeriod(){
      ActivatePeriodAddon();
    }
    private void doVariableData(){
      VariableDataSalaryAddon();
    }
    private void doPrintPaySlips(){
      PrintPaySlipsSalaryAddon();
    }
    private void doPaymentOrder(){
      PaymentOrderSalaryAddon();
    }
    private void doToolsBackupData(){
      ToolsBackupDataSalaryAddon();
    }
    private void doPostPaySlip(){
      PostPaySlipSalaryAddon();
    }
    private void doReportingPostedPaySlips(){
      ReportingPostedPaySlipsAddon();
    }
    private void doReportingYearlyReports(){
      ReportingYearlyReportsAddon();
    }
    private void doReportingStatistics(){
      ReportingStatisticsAddon();
    }
    private void doMasterEmployees(){
      MasterEmployeesSalaryAddon();
    }
    /// <summary>
    /// Forwards to the public CheckEmployeeForLeave rather than the worker. On the owning thread
    /// InvokeRequired is false, so that call reaches CheckEmployeeForLeaveAddon without a second
    /// Invoke.
    /// </summary>
    private void doCheckEmployeeForLeave(){
      CheckEmployeeForLeave();
    }
    /// <summary>
    /// Forwards to the public DeleteEmployee, so a marshalled delete sets lCandDelete a second time
    /// before DeleteEmployeeAddon runs; the flag is true either way.
    /// </summary>
    private void doDeleteEmployee(){
      DeleteEmployee();
    }
    private void doMasterWageTypes(){
      MasterWageTypesSalaryAddon();
    }
    private void doMasterAccountingTable(){
      MasterAccountingTableSalaryAddon();
    }
    private void doMasterContributions(){
      MasterContributionsSalaryAddon();
    }
    private void doMasterWithHoldTax(){
      MasterWithHoldTaxSalaryAddon();
    }
    private void doToolsChargeOff(){
      ToolsChargeOffSalaryAddon();
    }
    private void doToolsYearlyClosing(){
      ToolsYearlyClosingSalaryAddon();
    }
    private void doToolsBrirelio(){
      ToolsBrirelioSalaryAddon();
    }
    private void doToolsSettings(){
      ToolsSettingsSalaryAddon();
    }
    private void doToolsAdministration(){
      ToolsAdministrationSalaryAddon();
    }
    private void doToolsRestoreDemoData(){
      ToolsRestoreDemoDataSalaryAddon();
    }

    private void doToolsRestoreData(){
      ToolsRestoreDataSalaryAddon();
    }

    private void doToolsCheckWithhold2014TI() {
    ToolsCheckWithhold2014TISalaryAddon();
    }

    private void doHelpManual(){
      HelpManualSalaryAddon();
    }
    private void doHelpCaseStudy(){
      HelpCaseStudySalaryAddon();
    }
    private void doHelpAbout(){
      HelpAboutSalaryAddon();
    }
    #endregion

    #region ... Sendmesseges ...

    #region Show
    /// <summary>
    /// Every public entry point follows this pattern. Called on another thread, it blocks in Invoke
    /// until the callback has finished on the owning thread; called on the owner, it runs the
    /// worker directly. Either way the caller returns only after the work is done, so a modal
    /// window opened by that work holds the caller too.
    /// </summary>
    public void Show(){
      if(InvokeRequired){
        Invoke(callbackShow);
      }
      else{
        ShowSalaryAddon();
      }
    }
    #endregion

    #region ShowDialog
    /// <summary>
    /// Hides the inherited ShowDialog. Despite its name, it lays the shell out as a narrow window
    /// with the left panel collapsed and shows it without a modal loop, returning at once.
    /// </summary>
    public new void ShowDialog(){
      if(InvokeRequired){
        Invoke(callbackShowDialog);
      }
      else{
        ShowDialogSalaryAddon();
      }
    }
    #endregion

    #region Hide
    public void Hide(){
      if(InvokeRequired){
        Invoke(callbackHide);
      }
      else{
        HideSalaryAddon();
      }
    }
    #endregion

    #region Terminate
    /// <summary>
    /// Ends the add-on. When the shell refuses, TerminateSalaryAddon reopens the window modally
    /// instead, and this call blocks until that window closes.
    /// </summary>
    public void Terminate(){
      if(InvokeRequired){
        Invoke(callbackTerminate);
      }
      else{
        TerminateSalaryAddon();
      }
    }
    #endregion
    #region ActivatePeriod
    public void ActivatePeriod(){
      if(InvokeRequired){
        Invoke(callbackActivatePeriod);
      }
      else{
        ActivatePeriodAddon();
      }
    }
    #endregion
    #region VariableData
    public void VariableData(){
      if(InvokeRequired){
        Invoke(callbackVariableData);
      }
      else{
        VariableDataSalaryAddon();
      }
    }
    #endregion
    #region PrintPaySlips
    public void PrintPaySlips(){
      if(InvokeRequired){
        Invoke(callbackPrintPaySlips);
      }
      else{
        PrintPaySlipsSalaryAddon();
      }
    }
    #endregion
    #region PaymentOrder
    public void PaymentOrder(){
      if(InvokeRequired){
        Invoke(callbackPaymentOrder);
      }
      else{
        PaymentOrderSalaryAddon();
      }
    }
    #endregion
    #region ToolsBackupData
    public void ToolsBackupData(){
      if(InvokeRequired){
        Invoke(callbackToolsBackupData);
      }
      else{
        ToolsBackupDataSalaryAddon();
      }
    }
    #endregion
    #region PostPaySlip
    public void PostPaySlip(){
      if(InvokeRequired){
        Invoke(callbackPostPaySlip);
      }
      else{
        PostPaySlipSalaryAddon();
      }
    }
    #endregion

    #region ReportingPostedPaySlips
    /// <summary>
    /// Uses callbackPrintPostedPaySlips, which the constructor binds to doReportingPostedPaySlips.
    /// </summary>
    public void ReportingPostedPaySlips(){
      if(InvokeRequired){
        Invoke(callbackPrintPostedPaySlips);
      }
      else{
        ReportingPostedPaySlipsAddon();
      }
    }
    #endregion
    #region ReportingYearlyReports
    public void ReportingYearlyReports(){
      if(InvokeRequired){
        Invoke(callbackYearlyReports);
      }
      else{
        ReportingYearlyReportsAddon();
      }
    }
    #endregion
    #region ReportingStatistics
    public void ReportingStatistics(){
      if(InvokeRequired){
        Invoke(callbackReportingStatistics);
      }
      else{
        ReportingStatisticsAddon();
      }
    }
    #endregion

    #region MasterEmployees
    public void MasterEmployees(){
      if(InvokeRequired){
        Invoke(callbackMasterEmployees);
      }
      else{
        MasterEmployeesSalaryAddon();
      }
    }
    #endregion
    #region CheckEmployeeForLeave
    /// <summary>
    /// Unlike most entry points, this one neither shows nor captions the shell window; its worker
    /// only loads the employees screen and checks the current record.
    /// </summary>
    public void CheckEmployeeForLeave() {
      if (InvokeRequired) {
        Invoke(callbackCheckEmployeeForLeave);
      }
      else {
        CheckEmployeeForLeaveAddon();
      }
    }
    #endregion
    #region DeleteEmployee
    /// <summary>
    /// The flag is set before marshalling, so DeleteEmployeeAddon sees it true whether it runs
    /// directly or through the callback.
    /// </summary>
    public void DeleteEmployee() {
      lCandDelete = true;
      if (InvokeRequired) {
        Invoke(callbackDeleteEmpployee);
      }
      else {
        DeleteEmployeeAddon();
      }
    }
    #endregion
    #region MasterWageTypes
    public void MasterWageTypes(){
      if(InvokeRequired){
        Invoke(callbackMasterWageTypes);
      }
      else{
        MasterWageTypesSalaryAddon();
      }
    }
    #endregion
    #region MasterAccountingTypes
    public void MasterAccountingTable(){
      if(InvokeRequired){
        Invoke(callbackAccountingTable);
      }
      else{
        MasterAccountingTableSalaryAddon();
      }
    }
    #endregion
    #region MasterContributions
    public void MasterContributions(){
      if(InvokeRequired){
        Invoke(callbackContributions);
      }
      else{
        MasterContributionsSalaryAddon();
      }
    }
    #endregion
    #region MasterWithHoldTax
    public void WithHoldTax(){
      if(InvokeRequired){
        Invoke(callbackWithHotlTax);
      }
      else{
        MasterWithHoldTaxSalaryAddon();
      }
    }
    #endregion
    #region ToolsChargeOff
    public void ToolsChargeOff(){
      if(InvokeRequired){
        Invoke(callbackCharegeOff);
      }
      else{
        ToolsChargeOffSalaryAddon();
      }
    }
    #endregion
    #region ToolsYearlyClosing
    public void ToolsYearlyClosing(){
      if(InvokeRequired){
        Invoke(callbackYearlyClosing);
      }
      else{
        ToolsYearlyClosingSalaryAddon();
      }
    }
    #endregion
    #region ToolsBrirelio
    public void ToolsBrirelio(){
      if(InvokeRequired){
        Invoke(callbackBrirelio);
      }
      else{
        ToolsBrirelioSalaryAddon();
      }
    }
    #endregion
    #region ToolsSettings
    public void ToolsSettings(){
      if(InvokeRequired){
        Invoke(callbackSettings);
      }
      else{
        ToolsSettingsSalaryAddon();
      }
    }
    #endregion
    #region ToolsAdministration
    public void ToolsAdministration(){
      if(InvokeRequired){
        Invoke(callbackToolsAdministration);
      }
      else{
        ToolsAdministrationSalaryAddon();
      }
    }
    #endregion
    #region ToolsRestoreData
    public void ToolsRestoreData(){
      if(InvokeRequired){
        Invoke(callbackToolsRestoreData);
      }
      else{
        ToolsRestoreDataSalaryAddon();
      }
    }
    #endregion
    #region ToolsRestoreDemoData
    public void ToolsRestoreDemoData(){
      if(InvokeRequired){
        Invoke(callbackToolsRestoreDemoData);
      }
      else{
        ToolsRestoreDemoDataSalaryAddon();
      }
    }
    #endregion
    public void ToolsCheckWithhold2014TI() {
      if (InvokeRequired) {
        Invoke(callbackToolsCheckWithhold2014TI);
      } else {
        ToolsCheckWithhold2014TISalaryAddon();
      }
    }
    #region HelpManual
    public void HelpManual(){
      if(InvokeRequired){
        Invoke(callbackHelpManual);
      }
      else{
        HelpManualSalaryAddon();
      }
    }
    #endregion
    #region HelpCaseStudy
    public void HelpCaseStudy(){
      if(InvokeRequired){
        Invoke(callbackHelpCaseStudy);
      }
      else{
        HelpCaseStudySalaryAddon();
      }
    }
    #endregion
    #region HelpAbout
    public void HelpAbout(){
      if(InvokeRequired){
        Invoke(callbackHelpAbout);
      }
      else{
        HelpAboutSalaryAddon();
      }
    }
    #endregion
    #endregion

    #region ... Addon Methods ...

    #region ShowDialogSalaryAddon
    /// <summary>
    /// Narrow layout: 602 pixels wide against the 840 of ShowSalaryAddon, with the height taken
    /// from General by OS version. The left panel is collapsed and the splitter set to 0, which
    /// Panel1MinSize = 0 from the constructor permits.
    /// </summary>
    private void ShowDialogSalaryAddon() {
      int hWnd = SalaryAddOn.Handle.ToInt32();
      if (General.IsOSVersionXP)
        SalaryAddOn.Size = new System.Drawing.Size(602, General.WindowHeightB1XP);
      else
        SalaryAddOn.Size = new System.Drawing.Size(602, General.WindowHeightB1Normal);

      SalaryAddOn.sctrShellWindow.Panel1Collapsed = true;
      SalaryAddOn.sctrShellWindow.SplitterDistance = 0;
      // The window is raised and activated before Show, using the handle read at the top; Refresh
      // then repaints the new layout at once.
      SetForegroundWindow(hWnd);
      BringWindowToTop(hWnd);
      SetActiveWindow(hWnd);
      SalaryAddOn.Show();
      SalaryAddOn.Refresh();
    }
    #endregion
    #region ShowSalaryAddon
    /// <summary>
    /// Non-modal full layout; only TerminateSalaryAddon uses the overload with true.
    /// </summary>
    private void ShowSalaryAddon() {
      ShowSalaryAddon(false);
    }
    /// <summary>
    /// Restores the full layout: left panel expanded with the splitter at 234 pixels. The window is
    /// minimized and closed, shown again, set back to Normal and resized to 840 wide. It is then
    /// raised and activated through Win32, using the handle read before the close.
    /// </summary>
    private void ShowSalaryAddon(bool pShowDialog ) {
      SalaryAddOn.sctrShellWindow.Panel1Collapsed = false;
      SalaryAddOn.sctrShellWindow.SplitterDistance = 234;
      int hWnd = SalaryAddOn.Handle.ToInt32();
      SalaryAddOn.WindowState = FormWindowState.Minimized;
      SalaryAddOn.Close();
      // With pShowDialog, the window is first made invisible, because ShowDialog refuses a form
      // that is already visible. ShowDialog then blocks, so the state, size and activation steps
      // below run only after the modal window has closed.
      if (pShowDialog ) {
        SalaryAddOn.Visible = false;
        SalaryAddOn.ShowDialog();
      }
      else {
        SalaryAddOn.Show();
      }
      SalaryAddOn.WindowState = FormWindowState.Normal;
      // Magic number 840x482 size, depends on OSVersion !!!
      if (General.IsOSVersionXP)
        SalaryAddOn.Size = new System.Drawing.Size(840, General.WindowHeightB1XP);
      else
        SalaryAddOn.Size = new System.Drawing.Size(840, General.WindowHeightB1Normal);

      SetForegroundWindow(hWnd);
      BringWindowToTop(hWnd);
      SetActiveWindow(hWnd);
    }
    #endregion
    #region HideSalaryAddon
    /// <summary>
    /// Only closes the shell window. Unlike TerminateSalaryAddon, it does not clear panels, reset
    /// the application type or call Dispose, and SalaryAddOn keeps its reference for the next show
    /// call.
    /// </summary>
    private void HideSalaryAddon(){
      SalaryAddOn.Close();
    }
    #endregion
    #region TerminateSalaryAddon
    private void TerminateSalaryAddon() {
      // When the shell reports that its controls cannot be disposed, the window is shown and
      // CanDisposeControls is called again with true. The window is then hidden and reopened
      // modally. The method returns without resetting the application type or disposing anything,
      // and the caller blocks until that modal window closes.
      if (!Globals.ShellWindow.CanDisposeControls(false)) {
        ShowSalaryAddon();
        Globals.ShellWindow.CanDisposeControls(true);
        SalaryAddOn.Visible = false;
        ShowSalaryAddon(true);
        return;
      }
      // Reached only when disposal is allowed; the application type drops to None before the
      // shell's screens and window go away.
      Globals.ApplicationType = General.ApplicationType.None;
      // The screens are closed while the window stands: Mono's disposal of a window whose screen's browser holds the
      // focus seeks a next control without end.
      Globals.ShellWindow.PanelManager.ForceClearPanels();
      // This binding creates no new shell window, so any call after termination works on the
      // disposed one.
      SalaryAddOn.Dispose();
    }
    #endregion
    #region ActivatePeriodAddon
    /// <summary>
    /// Screen workers share one order: show the full window, set the caption from the menu item's
    /// own text, then click that item so the shell's handler opens the screen. The caption is
    /// assigned before the click, so it is already in place while the handler runs.
    /// </summary>
    private void ActivatePeriodAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiFileActivateMandate.Text);
      SalaryAddOn.tspmiFileActivateMandate.PerformClick();
    }
    #endregion

    #region VariableDataSalaryAddon
    private void VariableDataSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiProcessingVariableData.Text);
      SalaryAddOn.tspmiProcessingVariableData.PerformClick();
    }
    #endregion
    #region PrintPaySlipsSalaryAddon
    private void PrintPaySlipsSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiProcessingPrintPay.Text);
      SalaryAddOn.tspmiProcessingPrintPay.PerformClick();
    }
    #endregion
    #region PaymentOrderSalaryAddon
    private void PaymentOrderSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiProcessingPaymentOrder.Text);
      SalaryAddOn.tspmiProcessingPaymentOrder.PerformClick();
    }
    #endregion
    #region ToolsBackupDataSalaryAddon
    private void ToolsBackupDataSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiProcessingBackupData.Text);
      SalaryAddOn.tspmiProcessingBackupData.PerformClick();
    }
    #endregion
    #region PostPaySlipSalaryAddon
    private void PostPaySlipSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiProcessingPostPaySlip.Text);
      SalaryAddOn.tspmiProcessingPostPaySlip.PerformClick();
    }
    #endregion
    #region ReportingYearlyReportsAddon
    private void ReportingYearlyReportsAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiReportingYearlyReporting.Text);
      SalaryAddOn.tspmiReportingYearlyReporting.PerformClick();
    }
    #endregion
    #region ReportingStatisticsAddon
    private void ReportingStatisticsAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiReportingStatistics.Text);
      SalaryAddOn.tspmiReportingStatistics.PerformClick();
    }
    #endregion
    #region ReportingPostedPaySlipsAddon
    private void ReportingPostedPaySlipsAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiReportingPayslips.Text);
      SalaryAddOn.tspmiReportingPayslips.PerformClick();
    }
    #endregion
    #region CheckEmployeeForLeaveAddon
    /// <summary>
    /// Loads the employees screen into the right panel, then searches the panel's controls for it
    /// by exact type. With several matches the last one wins; if none is found, nothing is checked.
    /// </summary>
    private void CheckEmployeeForLeaveAddon() {
      EmployeesControl ec = null;
      SalaryAddOn.PanelManager.SetRightPanel(typeof(EmployeesControl));
      foreach (Control oControl in SalaryAddOn.PanelManager.RighPanel.Controls) {
        if (oControl.GetType() == typeof(EmployeesControl)) {
          ec = (EmployeesControl)oControl;
        }
      }
      if (ec != null) {
        ec.CheckCurrentForLeave(true);
      }  
    }
    #endregion
    #region DeleteEmployeeAddon
    /// <summary>
    /// Uses the same lookup as CheckEmployeeForLeaveAddon, then deletes only when the screen was
    /// found and a delete request has set lCandDelete.
    /// </summary>
    private void DeleteEmployeeAddon() {
      EmployeesControl ec = null;
      SalaryAddOn.PanelManager.SetRightPanel(typeof(EmployeesControl));
      foreach (Control oControl in SalaryAddOn.PanelManager.RighPanel.Controls) {
        if (oControl.GetType() == typeof(EmployeesControl)) {
          ec = (EmployeesControl)oControl;
        }
      }
      if (ec != null && lCandDelete) {
        ec.DeleteEmployee();
        // Cleared only after a delete runs, so a request that finds no employees screen leaves the
        // flag true.
        lCandDelete = false;
      }
    }
    #endregion
    #region MasterEmployeesSalaryAddon
    private void MasterEmployeesSalaryAddon() {
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiMasterEmployees.Text);
      SalaryAddOn.tspmiMasterEmployees.PerformClick();
    }
    #endregion
    #region MasterWageTypesSalaryAddon
    private void MasterWageTypesSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiMasterWageTypes.Text);
      SalaryAddOn.tspmiMasterWageTypes.PerformClick();
    }
    #endregion
    #region MasterAccoungingTableSalaryAddon
    private void MasterAccountingTableSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiAaccountingTable.Text);
      SalaryAddOn.tspmiAaccountingTable.PerformClick();
    }
    #endregion
    #region MasterContributionsSalaryAddon
    private void MasterContributionsSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiMasterContributions.Text);
      SalaryAddOn.tspmiMasterContributions.PerformClick();
    }
    #endregion
    #region MasterWithHoldTaxSalaryAddon
    private void MasterWithHoldTaxSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiMasterWithholdTax.Text);
      SalaryAddOn.tspmiMasterWithholdTax.PerformClick();
    }
    #endregion
    #region ToolsChargeOffSalaryAddon
    private void ToolsChargeOffSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiToolsChargeoff.Text);
      SalaryAddOn.tspmiToolsChargeoff.PerformClick();
    }
    #endregion
    #region ToolsYearlyClosingSalaryAddon
    private void ToolsYearlyClosingSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiToolsYearlyClosing.Text);
      SalaryAddOn.tspmiToolsYearlyClosing.PerformClick();
    }
    #endregion
    #region ToolsBrirelioSalaryAddOn
    private void ToolsBrirelioSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiToolsBrirelio.Text);
      SalaryAddOn.tspmiToolsBrirelio.PerformClick();
    }
    #endregion
    #region ToolsSettingsSalaryAddon
    private void ToolsSettingsSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiSettings.Text);
      SalaryAddOn.tspmiSettings.PerformClick();
      // PerformClick runs the menu handler before returning. Only then are the shell's panels
      // cleared and the window hidden, so the settings function leaves no screen open behind it.
      SalaryAddOn.PanelManager.ClearPanels();
      SalaryAddOn.Hide();
    }
    #endregion
    #region ToolsAdministrationSalaryAddon
    private void ToolsAdministrationSalaryAddon(){
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiToolAdministration.Text);
      SalaryAddOn.tspmiToolAdministration.PerformClick();
    }
    #endregion
    #region ToolsRestoreDataSalaryAddon
    private void ToolsRestoreDataSalaryAddon() {
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiToolsRestoreData.Text);
      SalaryAddOn.tspmiToolsRestoreData.PerformClick();
    }
    #endregion
    #region ToolsDevelopmentAddon
    private void ToolsDevelopmentAddon() {
    }
    #endregion
    #region ToolsRestoreDemoDataSalaryAddon
    /// <summary>
    /// Hides the window first and clicks without showing it or setting a caption, so the restore
    /// runs with the shell out of sight.
    /// </summary>
    private void ToolsRestoreDemoDataSalaryAddon(){
      SalaryAddOn.Hide();
      SalaryAddOn.tspmiRestoreDemoData.PerformClick();
    }
    #endregion
    #region ToolsCheckWithhold2014TISalaryAddon
    private void ToolsCheckWithhold2014TISalaryAddon() {
      ShowSalaryAddon();
      SetCaption(SalaryAddOn.tspmiToolsCheckWithhold2014TI.Text);
      SalaryAddOn.tspmiToolsCheckWithhold2014TI.PerformClick();
    }
    #endregion
    #region HelpManualSalaryAddon
    /// <summary>
    /// Help workers only click their menu item; they neither show the shell window nor change its
    /// caption.
    /// </summary>
    private void HelpManualSalaryAddon(){
      SalaryAddOn.tspmiHelpManual.PerformClick();
    }
    #endregion
    #region HelpCaseStudySalaryAddon
    private void HelpCaseStudySalaryAddon(){
      SalaryAddOn.tspmiHelpCaseStudy.PerformClick();
    }
    #endregion
    #region HelpAboutSalaryAddon
    private void HelpAboutSalaryAddon(){
      SalaryAddOn.tspmiHelpAbout.PerformClick();
    }
    #endregion
    #region SetCaption
    /// <summary>
    /// Builds the caption from the function name, a fixed run of spaces, then the mandate's start
    /// and end dates in the current culture's short date form joined by " - ". For a menu text of
    /// Employees the result is Employees, the spaces, the start date, a dash and the end date.
    /// </summary>
    private void SetCaption(string pFunctionName) {
      SalaryAddOn.CaptionTextToSet = pFunctionName + "             " + Globals.Mandate.StartDate.ToShortDateString() + " - " + Globals.Mandate.EndDate.ToShortDateString();
    }
    #endregion
    #endregion

  }
}
