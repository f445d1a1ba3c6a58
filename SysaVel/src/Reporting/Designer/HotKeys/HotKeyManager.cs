/*
 * Maps key combinations to designer actions and runs the matching action when a key goes down.
 * InitializeHotKeys must run before ContainsKey or HandleKeyDown, because ActionByKey stays null
 * until then. Keys fall into two groups: those in globalKeys run only in a global pass, and all
 * other mapped keys run only in a non-global pass. An action also runs only while it is enabled.
 * The IgnoreKeys flag is stored here for callers and is not read by this class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SysaVel.Reporting.Windows.Forms;
using Action = SysaVel.Reporting.Windows.Forms.Action;

namespace SysaVel.Reporting.Designer.HotKeys
{
    class HotKeyManager
    {
        private ReportDesigner designer;
        /// <summary>
        /// Exposed through IgnoreKeys for callers to check; HandleKeyDown does not consult it.
        /// </summary>
        private bool ignoreKeys = false;
        /// <summary>
        /// Null until InitializeHotKeys runs. Each key is one Keys value with its modifier flags
        /// OR-ed in, so Ctrl+C (Keys.Control | Keys.C) is a different key from plain Keys.C.
        /// </summary>
        public Dictionary<Keys, Action> ActionByKey;

        public bool IgnoreKeys
        {
            get { return ignoreKeys; }
            set { ignoreKeys = value; }
        }

        /// <summary>
        /// Throws NullReferenceException if called before InitializeHotKeys.
        /// </summary>
        public bool ContainsKey(Keys key)
        {
            return ActionByKey.ContainsKey(key);
        }



        /// <summary>
        /// Returns true only when an action actually ran. For example, F12 is in globalKeys, so
        /// HandleKeyDown(F12, true) runs SaveAs while HandleKeyDown(F12, false) returns false.
        /// Ctrl+B is not in globalKeys, so it runs only when isGlobal is false.
        /// </summary>
        public bool HandleKeyDown(Keys key, bool isGlobal)
        {
            if (ActionByKey.ContainsKey(key))
            {
                // The key's group must match the pass the caller is in. A disabled action falls
                // through to false, so the caller can let the key be handled elsewhere.
                if (IsGlobalKey(key) == isGlobal
                    && ActionByKey[key].Enabled)
                {
                    ActionByKey[key].ExecuteAction();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// These are the combinations handled only in the global pass. Matching is exact, so a
        /// mapped key that is not listed here runs only in the non-global pass.
        /// </summary>
        private Keys[] globalKeys =
            new Keys[]
                {
                    Keys.Control | Keys.OemQuotes,
                    Keys.Control | Keys.Shift | Keys.OemQuotes,
                    Keys.Control | Keys.Alt | Keys.Shift | Keys.R,
                    Keys.Control | Keys.Alt | Keys.Shift | Keys.B,
                    Keys.Control | Keys.Alt | Keys.Shift | Keys.L,
                    Keys.Control | Keys.Alt | Keys.Shift | Keys.C,
                    Keys.Control | Keys.Shift | Keys.S,
                    Keys.F12,
                    Keys.Control | Keys.Alt | Keys.T,
                    Keys.Control | Keys.Alt | Keys.P,
                    Keys.Control | Keys.Shift | Keys.N
                };

        public HotKeyManager(ReportDesigner designer)
        {
            this.designer = designer;
        }

        /// <summary>
        /// Linear scan with whole-value equality, modifiers included. Plain Keys.S is therefore not
        /// global, even though Ctrl+Shift+S is.
        /// </summary>
        bool IsGlobalKey(Keys key)
        {
            foreach (Keys keys in globalKeys)
            {
                if (keys == key)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a fresh dictionary on each call. Dictionary.Add throws ArgumentException if a
        /// combination appears twice. The designer lookups throw KeyNotFoundException if a named
        /// action does not exist. Entries taken from ActionByItem are cast to Action, while those
        /// from Actions are used as they are.
        /// </summary>
        public void InitializeHotKeys()
        {
            ActionByKey = new Dictionary<Keys, Action>();

            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.F, (Action)this.designer.ActionByItem["FontDialog"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.B, (Action)this.designer.ActionByItem["BorderDialog"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.M, (Action)this.designer.ActionByItem["MarginsDialog"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.L, (Action)this.designer.ActionByItem["FillDialog"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.T, (Action)this.designer.ActionByItem["TextFormatDialog"]);
            // Several Keys members are OR-ed into one value, and only that exact combined value
            // matches. This entry and the next differ only by RButton, which keeps the two keys
            // distinct.
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.Space | Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.F17, (Action)this.designer.ActionByItem["tablesize++"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.Space | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.F17, (Action)this.designer.ActionByItem["tablesize--"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.OemCloseBrackets, (Action)this.designer.ActionByItem["Clockwise"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.OemOpenBrackets, (Action)this.designer.ActionByItem["CounterClockwise"]);
            ActionByKey.Add(Keys.Control | Keys.A, (Action)this.designer.ActionByItem["SelectAll"]);
            ActionByKey.Add(Keys.Control | Keys.C, this.designer.Actions["CopyObjects"]);
            ActionByKey.Add(Keys.Control | Keys.X, this.designer.Actions["CutObjects"]);
            // Cut and Copy get a second key each. Dictionary keys must differ, but values may
            // repeat, so one action can have several keys.
            ActionByKey.Add(Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift, this.designer.Actions["CutObjects"]);
            ActionByKey.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Control, this.designer.Actions["CopyObjects"]);
            ActionByKey.Add(Keys.Control | Keys.OemOpenBrackets, (Action)this.designer.ActionByItem["size++"]);
            ActionByKey.Add(Keys.Control | Keys.OemCloseBrackets, (Action)this.designer.ActionByItem["size--"]);
            ActionByKey.Add(Keys.Control | Keys.V, this.designer.Actions["PasteObjects"]);
            ActionByKey.Add(Keys.Control | Keys.B, (Action)this.designer.ActionByItem["BoldFontStyleChange"]);
            ActionByKey.Add(Keys.Control | Keys.I, (Action)this.designer.ActionByItem["ItalicFontStyleChange"]);
            ActionByKey.Add(Keys.Control | Keys.U, (Action)this.designer.ActionByItem["UnderlineFontStyleChange"]);
            ActionByKey.Add(Keys.Control | Keys.L, (Action)this.designer.ActionByItem["TextAlignleft"]);
            ActionByKey.Add(Keys.Control | Keys.R, (Action)this.designer.ActionByItem["TextAlignright"]);
            ActionByKey.Add(Keys.Control | Keys.E, (Action)this.designer.ActionByItem["TextAligncenter"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.F, this.designer.Actions["BringToFront"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.B, this.designer.Actions["SendToBack"]);
            ActionByKey.Add(Keys.Shift | Keys.LButton | Keys.MButton | Keys.Back | Keys.Space, this.designer.Actions["PasteObjects"]);
            ActionByKey.Add(Keys.Control | Keys.OemQuotes, this.designer.Actions["ShowGrid"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.OemQuotes, this.designer.Actions["SnapToGrid"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.Shift | Keys.R, this.designer.Actions["ShowRulers"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.Shift | Keys.B, this.designer.Actions["ShowObjectBounds"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.Shift | Keys.L, this.designer.Actions["LayoutBands"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.N, this.designer.Actions["AddPage"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.Shift | Keys.C, this.designer.Actions["CheckScript"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.S, this.designer.Actions["SaveAs"]);
            // F12 is a second route to SaveAs besides Ctrl+Shift+S, and both are listed in
            // globalKeys.
            ActionByKey.Add(Keys.F12, this.designer.Actions["SaveAs"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.P, this.designer.Actions["PageProperties"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.T, this.designer.Actions["DocumentProperties"]);
            ActionByKey.Add(Keys.Control | Keys.Space | Keys.LButton, (Action)this.designer.ActionByItem["PredDocumentPage"]);
            ActionByKey.Add(Keys.Control | Keys.Space | Keys.RButton, (Action)this.designer.ActionByItem["NextDocumentPage"]);
            ActionByKey.Add(Keys.Control | Keys.Alt | Keys.V, (Action)this.designer.ActionByItem["InsertIntoNewPage"]);
            ActionByKey.Add(Keys.Control | Keys.Back | Keys.MButton | Keys.LButton, (Action)this.designer.ActionByItem["ReportControlEdit"]);
            // Return and F2 also open ReportControlEdit. Neither is in globalKeys, so they act
            // only in the non-global pass.
            ActionByKey.Add(Keys.Return, (Action)this.designer.ActionByItem["ReportControlEdit"]);
            ActionByKey.Add(Keys.F2, (Action)this.designer.ActionByItem["ReportControlEdit"]);
            ActionByKey.Add(Keys.Control | Keys.Shift | Keys.A, (Action)this.designer.ActionByItem["SelectBrothersSelectParent"]);
        }
    }
}
