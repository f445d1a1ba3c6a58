using System;

using SysaVel.Reporting.Designer.Services;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Designer.Actions
{
  #region SetCheckedValueAction

  /// <summary>
  /// Provide base functional for commands which
  /// can change property values of report elements (now only for boolean property)
  /// </summary>
  internal class SetCheckedValueAction : ReportAction
  {
    /// <summary>
    /// Init variables and determines text for command.
    /// </summary>
    /// <remarks>
    /// Always to use constructor to create <see cref="SetCheckedValueAction"/>.
    /// </remarks>
    /// <param name="service">
    /// Instance <see cref="PropertyAssignerService"/> to set/get property values of report elements
    /// </param>
    /// <param name="allowedTypes">
    /// Control's types for which Action will be available
    /// </param>
    /// <param name="controlPropertyName">
    /// Name of the controlled property (supports complex property names)
    /// </param>
    public SetCheckedValueAction(PropertyAssignerService service, 
                                 Type[] allowedTypes,
                                 string controlPropertyName,
                                 ReportDesigner designer)
    {
      // An empty array makes the action available for every control type; a null array makes
      // IsLegalControl throw.
      this.allowedTypes = allowedTypes;
      this.controlPropertyName = controlPropertyName;

      // Command name is the property name plus "Check", e.g. "VisibleCheck" for "Visible", so two
      // actions on the same property share a name.
      Name = controlPropertyName + "Check";

      // The property name doubles as the localization key and as the fallback label when no
      // translation exists.
      string propertyLabel = Language.CurrentLanguage.GetString("Common.Properties",
                                                                controlPropertyName,
                                                                controlPropertyName);

      Text = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel",
                                                              "CheckText",
                                                              "{0}"), propertyLabel);

      // The format arguments go to GetString, not to String.Format, so the outer Format call
      // receives no arguments of its own.
      ToolTip = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel",
                                                                 "CheckToolTip",
                                                                 "Check/Uncheck {0}",
                                                                 new object[] { propertyLabel }));
      this.service = service;
      this.designer = designer;

      // Execute is wired once here; Action_Execute runs for every raise of the event.
      Execute += new EventHandler(Action_Execute);
    }

    /// <summary>
    ///<para>Aditional feature for command.</para>
    /// </summary>
    /// <remarks>
    ///<para>
    /// Check is to current control the command can to apply.
    /// The command have list of allowed control's types.
    ///</para>
    ///<para>
    /// Returns true if the list of allowed types is empty.
    ///</para>
    /// </remarks>
    /// <param name="rc">
    /// A control for which applicable a command.
    /// </param>
    public override bool IsLegalControl(ReportControl rc)
    {
      // No type filter means every control qualifies.
      if (allowedTypes.Length == 0) { return true; }

      foreach (Type t in allowedTypes)
      {
        // Exact type match only: a subclass of an allowed type is rejected.
        if (t == rc.GetType()) { return true; }
      }
      return false;
    }

    /// <summary>
    /// Set value, direct set, full replace
    /// </summary>
    public override void Action_Execute(object sender, EventArgs e)
    {
      // Writes the negation of the current Checked state to every selected element, so a mixed
      // selection all gets the value opposite to the main element's.
      service.SetSelectionPropertyValue(controlPropertyName,
                                        typeof(bool),
                                        delegate(object OldValue, object NewValue)
        {
          // The merge delegate ignores the old value, so each element gets NewValue outright.
          return NewValue;
        },
      designer,
      !Checked);
    }
   
    public override void UpdateCheckState()
    {
      // With no main selection Checked keeps its previous value.
      if (designer.Selection.Main != null)
      {
        // The cast assumes the property exists and yields a bool; a null or non-bool result throws
        // here.
        Checked = (bool)service.GetPropertyValue(controlPropertyName,
                                               typeof(bool),
                                               delegate(object oldValue) { return oldValue; },
      designer.Selection.Main);


      }
    }

    /// <summary>
    /// Mirrors the constructor's text setup so a language switch relabels the command.
    /// </summary>
    public override void Localize()
    {
      string propertyLabel = Language.CurrentLanguage.GetString("Common.Properties",
                                                                controlPropertyName,
                                                                controlPropertyName);

      Text = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel",
                                                              "CheckText",
                                                              "{0}"), propertyLabel);

      ToolTip = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel",
                                                                 "CheckToolTip",
                                                                 "Check/Uncheck {0}",
                                                                 new object[] { propertyLabel }));

    }
    #region Fields

    private Type[] allowedTypes;
    private PropertyAssignerService service;
    private ReportDesigner designer;
    
    private string controlPropertyName;

    #endregion Fields
  }
  #endregion SetCheckedValueAction
}
