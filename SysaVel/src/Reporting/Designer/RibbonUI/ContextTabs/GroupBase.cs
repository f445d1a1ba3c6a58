/*
 * Base for ribbon groups that edit the report controls currently selected in a ReportDesigner.
 * Only controls whose runtime type equals the type given at construction are affected. Properties
 * are read and written through that type's browsable PropertyDescriptors, which are cached by
 * name. Every edit over the selection is collected into one CompositeCommand. That command is
 * either registered with the designer for undo or, in preview mode, kept aside so that the next
 * reset can undo it. The KryptonRibbonGroup itself is built by the subclass's Create the first
 * time Group is read.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using ComponentFactory.Krypton.Ribbon;
using System.Collections.Generic;
using System.Collections;
using SysaVel.Reporting.DOM;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.Designer.RibbonUI.Localization;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    /// <summary>
    /// Subclasses supply Create to build the group's controls and Update to refresh them from the
    /// selection. Localize is an optional hook that does nothing here.
    /// </summary>
    internal abstract class GroupBase
    {
        /// <summary>
        /// Filled by Create through the Group getter. While Create returns null, the field stays
        /// null and Create is called again on every read.
        /// </summary>
        private KryptonRibbonGroup ribbonGroup;
        /// <summary>
        /// Holds the browsable properties of _type, read once in the constructor. Every lookup
        /// searches only this collection, so a property marked Browsable(false) counts as absent in
        /// HasProperty.
        /// </summary>
        private PropertyDescriptorCollection propertyCollection;
        /// <summary>
        /// Holds the change applied in preview mode. ResetPreviewCommand undoes it and clears the
        /// field, so at most one preview is pending at a time.
        /// </summary>
        private CompositeCommand _previewCommand;
        public ObjectLocalizer _localizer;

        #region поля

        protected ReportDesigner _designer { get; set; }
        protected Type _type { get; set; }
        /// <summary>
        /// While true, every SaveValue overload returns without reading or writing anything.
        /// SetPropertyValue and SetSubPropertyValue do not check it.
        /// </summary>
        protected bool componentInit { get; set; }
        protected SelectionPropertyAccessor PropertyAccessor { get; set; }
        /// <summary>
        /// Stores only names that were found. A miss is not cached, so an unknown name is searched
        /// for again on every call.
        /// </summary>
        private Dictionary<string, PropertyDescriptor> propertyDescriptorCache = new Dictionary<string, PropertyDescriptor>();
        #endregion

        /// <summary>
        /// Private, so subclasses must chain to the constructor that takes a designer and a type.
        /// </summary>
        private GroupBase()
        {
        }

        #region методы

        /// <summary>
        /// Wraps the public _localizer field; both read and write the same storage.
        /// </summary>
        public ObjectLocalizer Localizer
        {
            get
            {
                return _localizer;
            }
            set
            {
                _localizer = value;
            }
        }

        /// <summary>
        /// Инициализация группы.
        /// </summary>
        public GroupBase(ReportDesigner designer, Type type)
        {
            _type = type;
            _designer = designer;
            propertyCollection = TypeDescriptor.GetProperties(_type, new Attribute[] { new BrowsableAttribute(true) });
            // The accessor is bound to the same designer and type, and ResetPreviewCommand calls
            // it on every reset, so it must exist before any write path runs.
            PropertyAccessor = new SelectionPropertyAccessor(_designer, _type);
        }

        /// <summary>
        /// Создание обьекта KryptonRibbonGroup.
        /// </summary>
        protected virtual KryptonRibbonGroup Create()
        {
            return null;
        }

		/// <summary>
		/// Обновление данных для группы
		/// </summary>
		public abstract void Update();

		public virtual void Localize()
		{
		}

        /// <summary>
        /// Отобразить группу
        /// </summary>
        public KryptonRibbonGroup Group
        {
            get
            {
                if (ribbonGroup == null)
                {
                    ribbonGroup = Create();
                }
                return ribbonGroup;
            }
        }

        /// <summary>
        /// Replaces the contents of originalCollection with those of newCollection. The steps are
        /// returned as one command, which is not registered with the designer. Items are always
        /// removed from index 0, so every DeleteCommand records index 0, and each added item
        /// records its final index. Example: original [a, b] and new [c] give Delete(a, 0),
        /// Delete(b, 0), Add(c, 0), leaving originalCollection as [c].
        /// </summary>
        protected CompositeCommand GenerateUndoCommandOnLists(IList originalCollection, IList newCollection)
        {
            CompositeCommand command = new CompositeCommand();
            // The count is captured before the loop because RemoveAt shrinks the list on each
            // pass.
            int oldCount = originalCollection.Count;
            for (int i = 0; i < oldCount; i++)
            {
                command.Commands.Add(new DeleteCommand(originalCollection[0], originalCollection, 0));
                originalCollection.RemoveAt(0);
            }
            for (int i = 0; i < newCollection.Count; i++)
            {
                originalCollection.Add(newCollection[i]);
                command.Commands.Add(new AddCommand(newCollection[i], originalCollection, i));
            }
            return command;
        }

        protected void SaveValue(string propertyName, object value)
        {
            SaveValue(propertyName, value, null);
        }

        /// <summary>
        /// Writes value to the named property of each selected control whose type is exactly _type;
        /// controls of derived types are skipped. With no command given, a new one collects one
        /// ChangePropertyCommand per changed control. With a command given, nothing is added to it,
        /// and it is registered only if it already holds commands. Nothing happens when
        /// componentInit is set or the property is unknown.
        /// </summary>
        protected void SaveValue(string propertyName, object value, CompositeCommand command)
        {
            if (componentInit)
                return;
            if (HasProperty(propertyName))
            {
                CompositeCommand changeCommand = command;
                if (command == null)
                    changeCommand = new CompositeCommand();
                foreach (ReportControl report in _designer.Selection.Selection)
                {
                    Type type = report.GetType();
                    if (_type == type)
                    {
                        object oldValue = GetPropertyValue(report, propertyName);
                        if (oldValue != value)
                        {
                            if (command == null)
                            {
                                ChangePropertyCommand cppCommand = new ChangePropertyCommand(report, propertyName, value, oldValue);
                                changeCommand.Commands.Add(cppCommand);
                            }
                            SetPropertyValue(report, propertyName, value);
                        }
                    }
                }
                // Registration and the view refresh happen only when there is something to undo.
                if (changeCommand.Commands.Count > 0)
                {
                    _designer.AddCommand(changeCommand);
                    _designer.UpdateView();
                }
            }
        }

        protected void SaveValue(string propertyName, CompositeCommand command, SettingValueDelegate svDelegate, object parameters)
        {
            SaveValue(propertyName, command, svDelegate, parameters, false);
        }

        /// <summary>
        /// The new value for each control comes from svDelegate, applied to that control's own old
        /// value and parameters, so controls with different old values can each get a different new
        /// value. In preview mode, the command is kept as _previewCommand and the view is refreshed
        /// with UpdateView, instead of being registered and marking the document changed.
        /// </summary>
        protected void SaveValue(string propertyName, CompositeCommand command, SettingValueDelegate svDelegate, object parameters, bool previewMode)
        {
            if (componentInit)
                return;
            // The reset must come before old values are read; otherwise the previous preview's
            // values would be recorded as the originals.
            if (previewMode)
                ResetPreviewCommand();
            if (HasProperty(propertyName))
            {
                CompositeCommand resultCommand = command;
                if (command == null)
                    resultCommand = new CompositeCommand();
                foreach (ReportControl report in _designer.Selection.Selection)
                {
                    Type type = report.GetType();
                    if (_type == type)
                    {
                        object oldValue = GetPropertyValue(report, propertyName);
                        object newValue = svDelegate(oldValue, parameters);
                        if (oldValue != newValue)
                        {
                            if (command == null)
                            {
                                ChangePropertyCommand cppCommand = new ChangePropertyCommand(report, propertyName, newValue, oldValue);
                                resultCommand.Commands.Add(cppCommand);
                            }
                            SetPropertyValue(report, propertyName, newValue);
                        }
                    }
                }
                if (resultCommand.Commands.Count > 0)
                {
                    if (previewMode)
                    {
                        _previewCommand = resultCommand;
                        _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
                    }
                    else
                    {
                        _designer.AddCommand(resultCommand);
                        _designer.UpdateView(new DesignerToolArgs() { DocumentChanged = true });
                    }
                }
            }
        }

        /// <summary>
        /// Receives one control's current value and the caller's parameters, and returns the value
        /// to store on that control.
        /// </summary>
        public delegate object SettingValueDelegate(object oldValue, object Parameters);

        /// <summary>
        /// Получить описание свойства
        /// </summary>
        /// <param name="propertyName">Имя свойства</param>
        /// <returns>Описание свойства</returns>
        private PropertyDescriptor GetPropertyDescriptor(string propertyName)
        {
            PropertyDescriptor descriptor = null;
            if (!propertyDescriptorCache.TryGetValue(propertyName, out descriptor))
            {
                // Find is case-sensitive here (ignoreCase is false). It gives null when the
                // property is missing or not browsable.
                descriptor = propertyCollection.Find(propertyName, false);
                if (descriptor != null)
                    propertyDescriptorCache.Add(propertyName, descriptor);
            }
            return descriptor;
        }

        /// <summary>
        /// Установить значение свойства компоненту
        /// </summary>
        /// <param name="component">Компонент</param>
        /// <param name="propertyName">Имя свойства</param>
        /// <param name="value">Значение свойства</param>
        private void SetPropertyValue(object component, string propertyName, object value)
        {
            // The descriptor is used without a null check; the SaveValue paths confirm the name
            // with HasProperty beforehand.
            PropertyDescriptor descriptor = GetPropertyDescriptor(propertyName);
            descriptor.SetValue(component, value);
        }

        /// <summary>
        /// Вернуть значение свойства компонента
        /// </summary>
        /// <param name="component">Компонент</param>
        /// <param name="propertyName">Имя свойства</param>
        /// <returns>Значение свойства</returns>
        private object GetPropertyValue(object component, string propertyName)
        {
            PropertyDescriptor descriptor = GetPropertyDescriptor(propertyName);
            return descriptor.GetValue(component);
        }

        /// <summary>
        /// Вернуть значение свойства для множества выделенных компонентов одного типа
        /// </summary>
        /// <param name="propertyName">Имя свойства</param>
        protected object GetOnlyPropertyValue(string propertyName, out bool metOnlyValue)
        {
            object result = null;
            // Despite its name, isFirst becomes true once the first matching control has been
            // read. From then on, each later value is compared with that one.
            bool isFirst = false;
            metOnlyValue = true;
            // With no designer, document or selection, the result is null and metOnlyValue stays
            // true. The same happens when no selected control has type _type.
            if ((_designer != null) && (_designer.Document != null) && (_designer.Selection.Selection.Count > 0))
            {
                foreach (ReportControl report in _designer.Selection.Selection)
                {
                    Type type = report.GetType();
                    if (_type == type)
                    {
                        object o = GetPropertyValue(report, propertyName);
                        if (isFirst)
                        {
                            // Two nulls count as equal. Example: values 5, 5, 7 return null at the
                            // third control with metOnlyValue false, while 5, 5 return 5 with
                            // metOnlyValue true.
                            if ((result != null && !result.Equals(o)) || (result == null && o != null))
                            {
                                metOnlyValue = false;
                                return null;
                            }
                        }
                        result = o;
                        isFirst = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Проверить наличие у группы свойства
        /// </summary>
        /// <param name="propertyName">Имя свойства</param>
        /// <returns>Есть-ли свойство</returns>
        protected bool HasProperty(string propertyName)
        {
            return (GetPropertyDescriptor(propertyName) != null);
        }

        /// <summary>
        /// Имя группы
        /// </summary>
        protected string TypeName
        {
            get { return _type.Name; }
        }

        /// <summary>
        /// Вернуть значение простого свойства (не UITypeEditor'а и не ExpandableObject'а)
        /// </summary>
        /// <param name="descriptor">Описание свойства</param>
        /// <param name="value">Значение свойства</param>
        protected bool TryGetSimplePropertyValue(PropertyDescriptor descriptor, out object value)
        {
            value = null;
            // Returns false when there is no designer, document or selection. Otherwise it returns
            // true unless two matching controls differ, even when no control matched, in which
            // case value stays null.
            if ((_designer != null) && (_designer.Document != null) && (_designer.Selection.Selection.Count > 0))
            {
                bool isFirst = true;

                foreach (ReportControl report in _designer.Selection.Selection)
                {
                    Type type = report.GetType();
                    if (_type == type)
                    {
                        if (isFirst)
                        {
                            value = descriptor.GetValue(report);
                            isFirst = false;
                        }
                        else
                        {
                            object o = descriptor.GetValue(report);
                            // Checking from both sides makes a null against a non-null count as
                            // different. On a mismatch, value keeps the first control's value
                            // instead of being reset to null.
                            if ((value != null && !value.Equals(o)) || (o != null && !o.Equals(value)))
                                return false;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Откатить предпросмототровые изменения
        /// </summary>
        protected void ResetPreviewCommand()
        {
            // The accessor's own preview is cleared first, then the preview command stored by this
            // class.
            PropertyAccessor.ResetPreview();
            if (_previewCommand != null)
            {
                // Undo restores the old values recorded in the preview command. Clearing the field
                // stops a second reset from undoing them twice.
                _previewCommand.Undo();
                _previewCommand = null;
            }
        }

        /// <summary>
        /// Установить значение обычного свойства
        /// </summary>
        /// <param name="propertyName">Имя свойств</param>
        /// <param name="value">Значение свойства</param>
        protected void SetPropertyValue(string propertyName, object value)
        {
            SetPropertyValue(propertyName, value, false);
        }

        /// <summary>
        /// Установить значение обычного свойства
        /// </summary>
        /// <param name="propertyName">Имя свойства</param>
        /// <param name="value">Значение свойства</param>
        /// <param name="previewMode">Режим предпросмотра изменений</param>
        protected void SetPropertyValue(string propertyName, object value, bool previewMode)
        {
            // Runs even when previewMode is false, so a committed change first discards any
            // pending preview.
            ResetPreviewCommand();
            if ((_designer != null) && (_designer.Document != null) && (_designer.Selection.Selection.Count > 0))
            {
                CompositeCommand command = new CompositeCommand();
                // Looked up once, outside the loop; no HasProperty check is made on this path.
                PropertyDescriptor descriptor = GetPropertyDescriptor(propertyName);

                foreach (ReportControl report in _designer.Selection.Selection)
                {
                    Type type = report.GetType();
                    if (_type == type)
                    {
                        object oldValue = descriptor.GetValue(report);
                        descriptor.SetValue(report, value);
                        // The value is read back after setting, so the command records what the
                        // property actually holds, which can differ from value if the setter
                        // adjusts it. A command is added for every matching control, even when
                        // nothing changed.
                        object newValue = descriptor.GetValue(report);

                        command.Commands.Add(new ChangePropertyCommand(report, descriptor.Name, newValue, oldValue));
                    }
                }
                if (command.Commands.Count > 0)
                {
                    if (previewMode)
                    {
                        _previewCommand = command;
                        _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
                    }
                    else
                    {
                        _designer.AddCommand(command);
                        _designer.UpdateView(new DesignerToolArgs() { DocumentChanged = true });
                    }
                }
            }
        }

        protected void SetSubPropertyValue(string propertyName, string subPropertyName, object value)
        {
            SetSubPropertyValue(propertyName, subPropertyName, value, false);
        }

        /// <summary>
        /// Changes one member of a property whose value has child properties, found among the
        /// parent descriptor's browsable children. Unlike SetPropertyValue, an earlier preview is
        /// reset only when previewMode is true.
        /// </summary>
        protected void SetSubPropertyValue(string propertyName, string subPropertyName, object value, bool previewMode)
        {
            if (previewMode)
                ResetPreviewCommand();
            if ((_designer != null) && (_designer.Document != null) && (_designer.Selection.Selection.Count > 0))
            {
                CompositeCommand command = new CompositeCommand();
                PropertyDescriptor parent = GetPropertyDescriptor(propertyName);
                PropertyDescriptor child = parent.GetChildProperties(new Attribute[] { BrowsableAttribute.Yes }).Find(subPropertyName, false);

                foreach (ReportControl report in _designer.Selection.Selection)
                {
                    Type type = report.GetType();
                    if (_type == type)
                    {
                        object oldValue = parent.GetValue(report);
                        // The child is set on the object CopyObject returns, not on oldValue. That
                        // object is then assigned through the parent descriptor, so the parent's
                        // setter runs and the command keeps oldValue as the prior state.
                        object newValue = CopyObjectHelper.CopyObject(oldValue);
                        child.SetValue(newValue, value);

                        parent.SetValue(report, newValue);
                        // Re-read so the command holds the object the control stores after the
                        // assignment.
                        newValue = parent.GetValue(report);
                        command.Commands.Add(new ChangePropertyCommand(report, parent.Name, newValue, oldValue));
                    }
                }
                if (command.Commands.Count > 0)
                {
                    if (previewMode)
                    {
                        _previewCommand = command;
                        _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
                    }
                    else
                    {
                        _designer.AddCommand(command);
                        _designer.UpdateView(new DesignerToolArgs() { DocumentChanged = true });
                    }
                }
            }
        }

        #endregion

    }

}
