// Stands in for the Infragistics WinForms controls: the grid's enums, event arguments and
// delegates (Infragistics.Win.UltraWinGrid), as the project's files use them.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Enums, event arguments and delegates shaped like the grid's, with no behaviour of their own.
    /// Each argument class only keeps the values given to its constructor. The cancelable ones take
    /// Cancel from CancelEventArgs, which a handler sets for the raiser to read afterwards. The
    /// enums list only the members the project names, so casting other numbers into them gives
    /// unnamed values. BeforeRowsDeletedEventArgs starts with DisplayPromptMsg on and
    /// CellDataErrorEventArgs with RaiseErrorEvent on. Besides Cancel, a handler can change only
    /// ErrorText, DisplayPromptMsg, RaiseErrorEvent and RestoreOriginalValue.
    /// </summary>
    public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag }
    public enum TipStyle { Default, Hide }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, FixedAddRowOnTop }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
    public enum RowSizing { Default, Fixed }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ScrollStyle { Default, Immediate }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, RowIndicatorArea, WindowsXPCommand, WindowsVistaExplorer }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum ColumnAutoSizeMode { Default, AllRowsInBand }
    public enum AllowRowSummaries { Default, False, True, BasedOnDataType }
    public enum RowSelectorNumberStyle { Default, None, RowIndex, RowNumbers }
    public enum RowFilterAction { Default, AppearancesOnly, DisableFilteredOutRows, HideFilteredOutRows, HideFilteredOutRowsButKeepGroupsWithMatches }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum FilterOperatorLocation { Default, WithOperand, Hidden }
    public enum FilterOperandStyle { Default, Edit, Combo, DropDownList, UseColumnEditor, FilterUIProvider }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum ColumnStyle { Default, Edit, CheckBox, CheckBox3D, DateTime, DateWithoutDropDown, DropDown, DropDownList, DropDownValidate }
    public enum AllowColSizing { Default, None, Free }
    public enum AllowColMoving { Default, NotAllowed, WithinGroup }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum RowLayoutStyle { None, ColumnLayout }
    public enum RowLayoutSizing { Default, Both }
    public enum Scrollbars { Default, Horizontal }
    public enum PerformAutoSizeType { None, VisibleRows }
    public enum SortIndicator { None, Ascending, Descending }

    /// <summary>
    /// The grid's actions. The project compares some of them by number (24 enters edit mode, 42
    /// moves to the next row, 45 is the tab to the next cell), so those carry these numbers.
    /// </summary>
    public enum UltraGridAction
    {
        AboveCell = 1, BelowCell = 2, NextCell = 3, PrevCell = 4, PrevCellByTab = 5, PrevRow = 6,
        ExitEditMode = 7, CommitRow = 8, DeleteRows = 9, AppendRow = 10,
        Copy = 11, Cut = 12, Paste = 13, CopyActiveCellToClipboard = 14,
        EnterEditMode = 24, NextRow = 42, NextCellByTab = 45,
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; private set; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class DoubleClickHeaderEventArgs : EventArgs
    {
        public DoubleClickHeaderEventArgs(ColumnHeader header) { Header = header; }
        public ColumnHeader Header { get; private set; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows) { Rows = rows; DisplayPromptMsg = true; }
        public UltraGridRow[] Rows { get; private set; }
        public bool DisplayPromptMsg { get; set; }
    }

    public class BeforeRowInsertEventArgs : CancelEventArgs
    {
        public BeforeRowInsertEventArgs(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; private set; }
    }

    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
        public UltraGridCell Cell { get; private set; }
        public object NewValue { get; private set; }
    }

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool cancellingEditOperation) { CancellingEditOperation = cancellingEditOperation; }
        public bool CancellingEditOperation { get; private set; }
    }

    public class CellDataErrorEventArgs : EventArgs
    {
        public CellDataErrorEventArgs() { RaiseErrorEvent = true; }
        public bool RaiseErrorEvent { get; set; }
        public bool RestoreOriginalValue { get; set; }
    }

    /// <summary>What went wrong when the grid wrote a value to its data source.</summary>
    public class DataErrorInfo
    {
        public DataErrorInfo(Exception exception) { Exception = exception; }
        public Exception Exception { get; private set; }
    }

    public class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(DataErrorInfo info, string errorText) { DataErrorInfo = info; ErrorText = errorText; }
        public DataErrorInfo DataErrorInfo { get; private set; }
        public string ErrorText { get; set; }
    }

    public class BeforeUltraGridPerformActionEventArgs : CancelEventArgs
    {
        public BeforeUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
        public UltraGridAction UltraGridAction { get; private set; }
    }

    public class AfterUltraGridPerformActionEventArgs : EventArgs
    {
        public AfterUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
        public UltraGridAction UltraGridAction { get; private set; }
    }

    public class BeforeSelectChangeEventArgs : CancelEventArgs
    {
        public BeforeSelectChangeEventArgs(Selected newSelections) { NewSelections = newSelections; }
        public Selected NewSelections { get; private set; }
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type) { Type = type; }
        public Type Type { get; private set; }
    }

    public class AfterRowFilterChangedEventArgs : EventArgs
    {
        public AfterRowFilterChangedEventArgs(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; private set; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void DoubleClickHeaderEventHandler(object sender, DoubleClickHeaderEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);
    public delegate void AfterUltraGridPerformActionEventHandler(object sender, AfterUltraGridPerformActionEventArgs e);
    public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);
}
