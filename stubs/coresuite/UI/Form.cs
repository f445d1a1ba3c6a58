// Stand-in for the add-on framework's wrapper of the client's forms (SwissAddonFramework.UI.Components.Form and
// ComboBox) and its form events. A form of the client is open from Open to Close (the client's own windows are not
// part of the stand-in): opening raises its load item event, its data events and its close reach the handlers
// the modules added.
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

        /// <summary>The client's open forms, by UID.</summary>
        private static readonly Dictionary<string, Form> forms = new Dictionary<string, Form>();

        private readonly List<FormUnloadEventHandler> unloadHandlers = new List<FormUnloadEventHandler>();
        private readonly List<FormDataEventHandler[]> formDataHandlers = new List<FormDataEventHandler[]>();

        private Form(string pFormUID, int pFormType)
        {
            this.UniqueID = pFormUID;
            this.FormType = pFormType;
        }

        public string UniqueID { get; private set; }

        public int FormType { get; private set; }

        /// <summary>The open form of the client with this UID.</summary>
        public static Form GetFormFromUID(string pFormUID)
        {
            Form form;
            if (!forms.TryGetValue(pFormUID, out form))
            {
                throw new ArgumentException("No form " + pFormUID + " is open in the client");
            }
            return form;
        }

        /// <summary>The client opens a form of the type: its load event goes to the modules, before and after the load.</summary>
        public static Form Open(string pFormUID, int pFormType)
        {
            Form form = new Form(pFormUID, pFormType);
            forms.Add(pFormUID, form);
            form.RaiseItemEvent(SAPbouiCOM.BoEventTypes.et_FORM_LOAD, true);
            form.RaiseItemEvent(SAPbouiCOM.BoEventTypes.et_FORM_LOAD, false);
            return form;
        }

        /// <summary>The form's data is added, updated, deleted or loaded: the handlers before, then after.</summary>
        public void RaiseFormData(FormDataType pType)
        {
            FormData data = new FormData { FormDataEventType = pType };
            foreach (FormDataEventHandler[] handlers in this.formDataHandlers.ToArray())
            {
                handlers[0](data);
            }
            foreach (FormDataEventHandler[] handlers in this.formDataHandlers.ToArray())
            {
                handlers[1](data);
            }
        }

        /// <summary>The client closes the form.</summary>
        public void Close()
        {
            this.RaiseItemEvent(SAPbouiCOM.BoEventTypes.et_FORM_UNLOAD, true);
            foreach (FormUnloadEventHandler handler in this.unloadHandlers.ToArray())
            {
                handler(new FormUnload());
            }
            forms.Remove(this.UniqueID);
        }

        private void RaiseItemEvent(SAPbouiCOM.BoEventTypes pType, bool pBefore)
        {
            Global.RaiseItemEvent(this.UniqueID, new SAPbouiCOM.ItemEvent { FormUID = this.UniqueID, FormType = this.FormType, EventType = pType, Before_Action = pBefore });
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
