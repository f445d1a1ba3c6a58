/*
 * OLAP event delegates for calculating fields, creating cells and filtering pivots, each with
 * sender and arguments.
 */
namespace SysaVel.Reporting.DOM.Olap
{
    public delegate void CalculateFieldsEventHandler(object sender, CalculateFieldsEventArgs e);

    public delegate void CellCreatingEventHandler(object sender, CellCreatingEventArgs e);

    public delegate void PivotFilterEventHandler(object sender, PivotFilterEventArgs e);
}
