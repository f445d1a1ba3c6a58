// Stand-in for the add-on framework's wrapper of the client's forms (SwissAddonFramework.UI.Components.Form and
// ComboBox) and its form events. The client's own forms are not part of the stand-in, so no form is open.
using System;
using System.Collections.Generic;
using SwissAddonFramework.UI.EventHandling.ItemEvents;

namespace SwissAddonFramework.UI.Components
{
    public class ModeComponent
    {
        public enum FormModes
        {
            All
        }
    }

    public class Form
    {
        public enum FormDataType
        {
            All,
            FormDataAdd,
            FormDataUpdate,
            FormDataDelete,
            FormDataLoad
        }

        private readonly List<FormUnloadEventHandler> unloadHandlers = new List<FormUnloadEventHandler>();
        private readonly List<FormDataEventHandler[]> formDataHandlers = new List<FormDataEventHandler[]>();

        private Form()
        {
        }

        /// <summary>The open form of the client with this UID.</summary>
        public static Form GetFormFromUID(string pFormUID)
        {
            throw new ArgumentException("No form " + pFormUID + " is open in the client");
        }

        public void AddHandler_Unload(ModeComponent.FormModes pModes, FormUnloadEventHandler pHandler)
        {
            this.unloadHandlers.Add(pHandler);
        }

        public void AddHandler_FormData(FormDataType pType, FormDataEventHandler pBefore, FormDataEventHandler pAfter)
        {
            this.formDataHandlers.Add(new[] { pBefore, pAfter });
        }
    }

    /// <summary>A combo box of a client's form.</summary>
    public class ComboBox
    {
        private ComboBox()
        {
        }
    }
}

namespace SwissAddonFramework.UI.EventHandling.ItemEvents
{
    public delegate void FormUnloadEventHandler(FormUnload ev);

    public delegate void FormDataEventHandler(FormData ev);

    public class FormUnload
    {
    }

    public class FormData
    {
        public SwissAddonFramework.UI.Components.Form.FormDataType FormDataEventType { get; set; }
    }
}
