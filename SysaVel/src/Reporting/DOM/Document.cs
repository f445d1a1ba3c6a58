#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.Designer;
using SysaVel.Reporting.Rendering;
using Image=System.Drawing.Image;

#endregion

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represents document object model of the Report Sharp-Shooter built template.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DOM.Design.DocumentTypeConverter))]
    public class Document : ReportComponent, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// The empty string means no master report. FindStyle then searches only this document's
        /// own style sheet, plus MasterReportInstance when one is set.
        /// </summary>
        private string masterReport = string.Empty;
	    private GraphicsSettings graphicsSettings = new GraphicsSettings();
        
        /// <summary>
        /// Guid identifying this document.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XSerializable]		
        public Guid DocumentGuid
        {
            // This getter can still return Guid.Empty before the setter first runs. The
            // constructor routes Guid.Empty through the setter so that a real value is always
            // generated.
            get { return documentGuid; }
            set
            {
                // Guid.Empty is never stored. It is swapped for a new Guid, so assigning
                // Guid.Empty re-identifies the document rather than clearing it.
                if (value.Equals(Guid.Empty))
                {
                    documentGuid = Guid.NewGuid();
                    return;
                }

                documentGuid = value;
            }
        }

		/// <summary>
		/// Specifies the master report name.
		/// </summary>
		/// <remarks>Master report is the report template whose styles will be used to build the current document.</remarks>
		[Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions", "Document.MasterReport", "Determines the master report name.")]
        [Editor(typeof(DOM.Design.SubReportNameEditor), typeof(UITypeEditor))]
		[DefaultValue("")]
        [XSerializable]
        public string MasterReport
        {
            get
            {
                return masterReport;
            }

            set
            {
                masterReport = value;
            }
        }

        /// <summary>
        /// Specifies the graphics settings for the document. 
        /// It is applied when you preview the document.
        /// </summary>
        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions", "Document.GraphicsSettings", "Determines the graphics settings to display controls in the given document.")]
        [XSerializable]
        public GraphicsSettings GraphicsSettings
        {
            get { return graphicsSettings; }
            set
            {
                // The cast uses 'as', so if Atom.GetImmutableOrNull returns something other than a
                // GraphicsSettings, null is stored.
                graphicsSettings = Atom.GetImmutableOrNull(value) as GraphicsSettings;
            }
        }


        /// <summary>
        /// The property grid and designer serialization find ShouldSerializeGraphicsSettings and
        /// ResetGraphicsSettings by name. Renaming either one detaches it from the property.
        /// </summary>
        [ExcludeDocumentation]
        public bool ShouldSerializeGraphicsSettings()
        {
            // The settings are written only when they differ from the defaults that
            // ResetGraphicsSettings builds.
            return (!GraphicsSettings.IsDefault());
        }

        [ExcludeDocumentation]
        public void ResetGraphicsSettings()
        {
            // All four rendering modes go back to their Default or SystemDefault values. IsDefault
            // in ShouldSerializeGraphicsSettings is expected to match this state.
            var gs = new GraphicsSettings
            {
                CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default,
                InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default,
                SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default,
                TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault
            };

            GraphicsSettings = gs;
        }

        /// <summary>
        /// Gets a collection of pages in the document.
        /// </summary>
        [XSerializable]
        [Browsable(false)]
        public PageCollection Pages
        {
            get
            {
                return pages;
            }
        }

		/// <summary>
		/// Gets a collection of parameters in the document.
		/// </summary>
        [XSerializable]
        [LocalizableDescription("Reporting.Descriptions", "Document.Parameters", "Determines the document parameters.")]
        public ParameterCollection Parameters
        {
            get
            {
                return parameters;
            }
        }

        /// <summary>
        /// Specifies the measuring unit in the document.
        /// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [DefaultValue(typeof(Unit), "Centimeter")]
        [LocalizableDescription("Reporting.Descriptions", "Document.MetricUnit", "Indicates the measure unit for the document.")]
        [XSerializable]
        public Unit MetricUnit
        {
            get { return metricUnit; }
            set { metricUnit = value; }
        }

    	/// <summary>
        /// Specifies whether the current document is a template or output document.
        /// </summary>
        [Browsable(false)]
        [XSerializable]
        public bool IsTemplate
        {
            get { return isTemplate; }
            set { isTemplate = value; }
        }

        /// <summary>
        /// Specifies whether to show the component boundaries in the designer.
        /// </summary>
        [DefaultValue(true)]
        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions", "Document.ShowObjectBounds", "Indicates whether the object bounds should be displayed in the design mode.")]
        [XSerializable]
        public bool ShowObjectBounds
        {
            get { return showObjectBounds; }
            set { showObjectBounds = value; }
        }

	    /// <summary>
	    /// Specifies whether to show the grid in the designer.
	    /// </summary>
		[Category("Grid Settings")]
        [LocalizableDescription("Reporting.Descriptions", "Document.ShowGrid", "Indicates whether the grid should be displayed in the design mode.")]
        [DefaultValue(true)]
        [XSerializable]
        public bool ShowGrid
        {
            get { return showGrid; }
            set { showGrid = value; }
        }

        /// <summary>
        /// Specifies whether to move objects to the closest grid point while moving them in the designer.
        /// </summary>
        [Category("Grid Settings")]
        [LocalizableDescription("Reporting.Descriptions", "Document.SnapToGrid", "Indicates whether objects should be snapped to grid in the design mode.")]
        [DefaultValue(true)]
        [XSerializable]
        public bool SnapToGrid
        {
            get { return snapToGrid; }
            set { snapToGrid = value; }
        }

        /// <summary>
        /// Specifies the grid step in the designer.
        /// </summary>
        [Category("Grid Settings")]
        [LocalizableDescription("Reporting.Descriptions", "Document.GridStep", "Determines the step of the grid.")]
        [TypeConverter(typeof(MeasuredDoubleConverter))]        
        [DefaultValue(59.05512f)]
        [XSerializable]
        public double GridStep
        {
            // Keep the DefaultValue attribute and the field initialiser equal. Otherwise the
            // property grid shows the default as changed and serializes it.
            get { return gridStep; }
            set
            {
                // Any value below 5 is raised to 5. For example, 2, 0 and -10 all store 5, while
                // 5.5 stays 5.5.
                if (value < 5)
                    gridStep = 5;
                else
                    gridStep = value;
            }
        }

        /// <summary>
        /// Gets or sets the script language.
        /// </summary>
        [Category("Script")]
        [LocalizableDescription("Reporting.Descriptions", "Document.ScriptLanguage", "Determines script language for the report template.")]
        [DefaultValue(ScriptLanguage.VisualBasicNET)]
        [XSerializable]
        public ScriptLanguage ScriptLanguage
        {
            get { return scriptLanguage; }
            set { scriptLanguage = value; }
        }

        /// <summary>
        /// Gets or sets string with the version for the compiler which will be used for the compilation of the document template scripts.
        /// </summary>
        [Category("Script")]
        [LocalizableDescription("Reporting.Descriptions", "Document.CompilerOptions", "Determines version for the compiler which is used for the compilation of the document template scripts.")]
        [DefaultValue("")]
        [XSerializable]
        public string CompilerVersion
        {
            get { return compilerVersion; }
            set { compilerVersion = value; }
        }

        /// <summary>
        /// Specified the full name of the CodeDOM language provider.
        /// </summary>
        [Category("Script")]
        [LocalizableDescription("Reporting.Descriptions", "Document.CustomLanguageProvider", "Determines full name of the custom script language provider. Allows to use any .NET language as a script language for Report Sharp-Shooter.")]
        [DefaultValue("")]
        [XSerializable]
        public string CustomLanguageProvider
        {
            get { return customLanguageProvider; }
            set
            {
                customLanguageProvider = value;
                // A non-empty provider name forces ScriptLanguage to Custom. Setting it back to
                // empty does not restore the earlier language.
                if (value != string.Empty)
                    scriptLanguage = ScriptLanguage.Custom;
            }
        }

        /// <summary>
        /// Gets or sets an object containing the source code for the script.
        /// </summary>
        [Category("Script")]
        [LocalizableDescription("Reporting.Descriptions", "Document.CommonScript", "Determines code of the main script sections. Allows you to declare global script variables as well as functions and procedures.")]
        [Editor(typeof(DOM.Design.ScriptEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        [XSerializable]
        public string CommonScript
        {
            get { return commonScript; }
            set { commonScript = value; }
        }

        /// <summary>
        /// Specifies whether the document should be generated in two passes or not.
        /// </summary>
        [Category("Behaviour")]
        [LocalizableDescription("Reporting.Descriptions", "Document.DoublePass", "Indicates whether second rendering pass should be executed.")]
        [DefaultValue(false)]
        [XSerializable]
        public bool DoublePass
        {
            get { return doublePass; }
            set { doublePass = value; }
        }

        /// <summary>
        /// Specifies the behavior when the pages render length differs on different passes of document generation.
        /// </summary>
        [Category("Behaviour")]
        [LocalizableDescription("Reporting.Descriptions", "Document.InvalidRenderLength", "Defines the behavior in case when the pages render length  differs on different passes of document generation.")]
        [DefaultValue(InvalidRenderLength.Ignore)]
        [XSerializable]                    
        public InvalidRenderLength InvalidRenderLength
        {
            get { return invalidRenderLength; }
            set { invalidRenderLength = value; }
        }

        /// <summary>
        /// Gets or sets the Generate event specific source code for the script contained in the document.
        /// </summary>
        [Category("Script")]
        [LocalizableDescription("Reporting.Descriptions", "Document.GenerateScript", "Determines code of the script that will be invoked before document is rendered.")]
        [Editor(typeof(Reporting.DOM.Design.ScriptEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        [XSerializable]
        public string GenerateScript
        {
            get { return generateScript; }
            set { generateScript = value; }
        }

        /// <summary>
        /// Gets or sets imports value in a folded format,
        /// so you can specify all the imports on one line or
        /// on separate lines in your code.
        /// </summary>
        [DefaultValue("")]
        [XSerializable]
        [Browsable(false)]
        public string ImportsString
        {
            get { return importsString; }
            set { importsString = value; }
        }

        /// <summary>
        /// Indicates the collection of the used namespaces.
        /// </summary>
        /// <remarks>Allows to use any namespaces available in the current application.</remarks>
        [Category("Script")]
        [LocalizableDescription("Reporting.Descriptions", "Document.Imports", "Determines collection of the used namespaces. Allows to use any namespaces available in the current application.")]
        [Editor(typeof(DOM.Design.TextEditor), typeof(UITypeEditor))]
        public string Imports
        {
            // Imports and ImportsString share one field. Imports is the browsable, editable face,
            // and ImportsString is the one that is serialized.
            get { return importsString; }
            set { importsString = value; }
        }

        /// <summary>
        /// Gets the document styles.
        /// </summary>
        [Category("Render")]
        [LocalizableDescription("Reporting.Descriptions", "Document.StyleSheet", "Determines style sheet for the document.")]
        [XSerializable]
        public StyleSheet StyleSheet
        {
            get { return styleSheet; }
            set { styleSheet = value; }
        }

        /// <summary>
        /// Gets or sets report generation engine.
        /// </summary>
        [Browsable(false)]
        public RenderEngine Engine
        {
            get { return engine; }
            set { engine = value; }
        }

		/// <summary>
		/// Gets or sets the description of the report.
		/// </summary>
        [LocalizableDescription("Reporting.Descriptions", "Document.Description", "Determines the document description.")]
		[Editor(typeof(DOM.Design.TextEditor), typeof(UITypeEditor))]
		[DefaultValue("")]
        [XSerializable]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

		/// <summary>
		/// Gets or sets the title of the report.
		/// </summary>
        [LocalizableDescription("Reporting.Descriptions", "Document.Title", "Determines the document title.")]
        [Editor(typeof(DOM.Design.TextEditor), typeof(UITypeEditor))]
		[DefaultValue("")]
        [XSerializable]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

		/// <summary>
		/// FindStyle uses this as the fallback when a style name is not found in this document's
		/// own style sheet.
		/// </summary>
		[Browsable(false)]
		internal Document MasterReportInstance
		{
			get { return masterReportInstance; }
			set { masterReportInstance = value; }
		}

		/// <summary>
		/// Gets the document data source collection.
		/// </summary>
        [LocalizableDescription("Reporting.Descriptions", "Document.DataSources", "Determines the document data sources.")]
		[Editor(typeof(Reporting.Data.Design.DocumentDataSourceEditor), typeof(UITypeEditor))]
		[XSerializable]
		public DocumentDataSourceCollection DataSources
		{
		    get { return dataSources; }
		    set
		    {
                if (value == null)
                    ExceptionBuilder.ArgumentNull("value");

                dataSources = value;
		    }
		}

		/// <summary>
		/// Initializes a new instance of the Document class.
		/// </summary>
        public Document()
        {
            // This goes through the setter, so every new document starts with a freshly generated
            // Guid.
            DocumentGuid = Guid.Empty;

            // The page collection is created here, not at the field declaration, because it needs
            // the owning document.
            pages = new PageCollection(this);
        }

        /// <summary>
        /// Represents the constructor that uses streaming context and serialization information.
        /// </summary>        
        protected Document(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : this()
        {
            // The key "Data" must match the one written in GetObjectData. The payload is the whole
            // document as XSerialization XML.
            var bytes = (byte[])info.GetValue("Data", typeof(byte[]));

            // With no payload, the document keeps the defaults set by this().
            if (bytes == null)
                return;

        	Document tDoc = null;

            var ms = new MemoryStream(bytes);

		    Stream xmlStream = ms;
            // The reader is used only to reach the first element and read its version attribute.
            // Setting XmlResolver to null stops it resolving external resources while doing so.
            var xmlTextReader = new XmlTextReader(ms);            
            xmlTextReader.XmlResolver = null;
            while (xmlTextReader.Read())
            {
                if (xmlTextReader.NodeType == XmlNodeType.Element)
                    break;
            }

            var version = xmlTextReader.GetAttribute("version");
            // The reader has advanced the stream. The stream must be rewound before it is
            // converted or deserialized from the start.
            ms.Position = 0;

            // A missing or empty version attribute marks the old 1.x format. That content is
            // converted into a new stream before it is read.
            if (version == null || version.Length == 0)   // 1.x
            {
                var streamNew = new MemoryStream();
                DocumentConverter.Convert(ms, streamNew);
                streamNew.Position = 0;
                xmlStream = streamNew;
				string str = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner",
					"TemplateHasBeenConverted2.xformat!", "The template has been converted to Report Sharp-Shooter 2.x format!");
				// Deserializing an old template shows a modal message box, so this constructor can
				// block on user input.
				MessageBox.Show(str, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // This reads either the original stream or the converted one, depending on the version
            // check above.
            tDoc = (Document)XSerializationManager.Read(xmlStream);

            if (tDoc == null) return;            
            // The data is copied into this instance, which the constructor has already built, from
            // the temporary document that was read.
            Assign(tDoc);
        }

        /// <summary>
        /// Implements ISerializable interface.
        /// </summary>
        /// <param name="info">SerializationInfo contains all the information needed to serialize or deserialize an object.</param>
        /// <param name="context">StreamingContext describes the source or destination of a given serialization stream.</param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            var ms = new MemoryStream();
            XSerializationManager.Write(this, ms);            
            // The whole document travels as one byte array, so ISerializable formatters never see
            // the individual members.
            info.AddValue("Data", ms.ToArray(), typeof(byte[]));
        }

        /// <summary>
        ///  Assigns one item to another.
        /// </summary>
        public virtual void Assign(object source)
        {
            // The source must be a Document. Any other type throws InvalidCastException.
            var doc = (Document)source;

            // GraphicsSettings is cloned, but StyleSheet below is assigned by reference, so both
            // documents share one style sheet.
            GraphicsSettings = (GraphicsSettings)doc.GraphicsSettings.Clone();
            GridStep = doc.GridStep;
            MetricUnit = doc.MetricUnit;
            Name = doc.Name;
            SnapToGrid = doc.SnapToGrid;
            ScriptLanguage = doc.ScriptLanguage;
            ShowGrid = doc.ShowGrid;
            ShowObjectBounds = doc.ShowObjectBounds;
            DoublePass = doc.DoublePass;
            CommonScript = doc.CommonScript;
            IsTemplate = doc.IsTemplate;
            CompilerVersion = doc.CompilerVersion;
            InvalidRenderLength = doc.InvalidRenderLength;
            // This runs after ScriptLanguage. A non-empty provider therefore leaves the language
            // as Custom, whatever the source's language was.
            CustomLanguageProvider = doc.CustomLanguageProvider;
            Title = doc.Title;
            Description = doc.Description;
            GenerateScript = doc.GenerateScript;
            ImportsString = doc.ImportsString;
            StyleSheet = doc.StyleSheet;
            MasterReport = doc.MasterReport;

            // Pages, parameters and data sources are appended to whatever this document already
            // holds. Nothing is removed first.
            foreach (Page page in doc.Pages)
                Pages.Add(page);

            foreach (Parameter param in doc.Parameters)
                Parameters.Add(param);            

            foreach (DocumentDataSource ds in doc.DataSources)                                
                DataSources.Add(ds);            
        }

        /// <summary>
        /// Populates first pass document properties.
        /// </summary>        
        private void PopulateProperties(Document productionDocument)
        {
            // The output document gets its own copy of the graphics settings. It is marked as a
            // non-template, with the grid hidden and snapping off.
            productionDocument.GraphicsSettings = new GraphicsSettings(GraphicsSettings);
            productionDocument.Name = Name;
            productionDocument.IsTemplate = false;
            productionDocument.MetricUnit = MetricUnit;
            productionDocument.Description = Description;
            productionDocument.Title = Title;
            productionDocument.SnapToGrid = false;
            productionDocument.ShowGrid = false;
            productionDocument.GridStep = GridStep;
            
            productionDocument.StyleSheet = new StyleSheet();
            productionDocument.StyleSheet.Title = StyleSheet.Title;
            productionDocument.StyleSheet.Description = StyleSheet.Description;

            // Styles are copied under a prefix supplied by the engine. For example, prefix "Sub"
            // and style "Header" give "Sub.Header", while an empty prefix keeps "Header".
            var stylePrefix = Engine.GetStylePrefix(this);

            foreach (Style style in StyleSheet.Styles)
            {
                var newStyle = (Style)style.Clone();

                if (stylePrefix != string.Empty)
                    newStyle.Name = stylePrefix + "." + style.Name;

                productionDocument.StyleSheet.Styles.Add(newStyle);
            }

            // Parameters are cloned. Pages are not copied here, because the engine fills them
            // while the template pages render.
            foreach (Parameter param in Parameters)                            
                productionDocument.Parameters.Add(param.Clone());                        
        }

        /// <summary>
        /// Used to get the pass document for the result generation.
        /// </summary>
        public Document RenderInstance()
        {
            var instance = new Document();
            // The engine must have the target document before rendering starts, and Engine must be
            // set or this throws.
            Engine.ProductionDocument = instance;

            return RenderInstance(instance);
        }

        internal Document RenderInstance(Document result)
        {
            // Generate runs before properties are copied and pages render, so script changes to
            // the template affect this output.
            RaiseGenerate();

            PopulateProperties(result);

            foreach (Page page in Pages)
            {
                // The engine needs to know the current template page before that page renders.
                Engine.TemplatePage = page;                
                page.Render();
                
                // Only visible pages advance the engine to a new output page.
                if (page.Visible)
                    Engine.NextPage();
            }

            // When the engine ends on a cleared page that is not the first instance, the trailing
            // output page is dropped. The count check guards an empty page list.
            if (Engine.isFirstPageInstance == false && Engine.IsClearPage)
            {
                if (result.Pages.Count > 0)
                    result.Pages.RemoveAt(result.Pages.Count - 1);
            }

            return result;
        }

        /// <summary>
        /// Represents the method that handles the Generate event of a Document.
        /// </summary>
        public event EventHandler Generate;

        /// <summary>
        /// Raises the Generate event and its side effects in a derived class.
        /// </summary>
        /// <param name="e">Event args passed when generate occured.</param>
        protected virtual void OnGenerate(EventArgs e)
        {
            // A handler exception is wrapped as a failed "Generate" script and passed to
            // Engine.Handle instead of escaping directly.
            if (Generate != null)
            {
                try
                {
                    Generate(this, e);
                }
                catch (Exception ex)
                {
                    Engine.Handle(ReportingExceptionBuilder.DocumentScriptFailed("Generate", ex));
                }
            }
        }

        /// <summary>
        /// Invokes the Generate event of a Document.
        /// </summary>
        protected void RaiseGenerate()
        {
            OnGenerate(new EventArgs());
        }

        /// <summary>
        /// This does the same as RaiseGenerate but is reachable internally, since RaiseGenerate is
        /// protected.
        /// </summary>
        internal void RaiseGenerateScript()
        {
            OnGenerate(new EventArgs());
        }

        /// <summary>
        /// Returns a collection of ScriptInfo's that contains information about the scripts bound to the conrtol.
        /// Should be overriden to include scripts stored in the enclosed components
        /// (such as Page for a Document, DetailGrBand for a Detail etc.).
        /// </summary>
        /// <param name="scripts">Colloection which members are filled with the inforamtion about the scripts.</param>
        public override void GetScripts(ScriptInfoCollection scripts)
        {            
            base.GetScripts(scripts);

            // An empty Generate script registers nothing. Otherwise it is bound to the Generate
            // event with the EventHandler signature.
            if (generateScript != string.Empty)
            {
                var scriptInfo = new ScriptInfo
                {
                    Control = this,
                    EventArgType = typeof(EventArgs),
                    EventDelegateType = typeof(EventHandler),
                    EventName = "Generate",
                    ScriptText = GenerateScript
                };

                scripts.Add(scriptInfo);
            }
        }

        /// <summary>
        /// Gets control by it's name
        /// </summary>        
        public ReportControl ControlByName(string controlName)
        {
            // Pages are searched in order and the first match wins. The method returns null when
            // no page has the name.
            foreach (Page page in Pages)
            {
                var control = page.ControlByName(controlName);

                if (control != null)
                    return control;
            }

            return null;
        }

        internal Style FindStyle(string styleName, out Document styleOwner)
        {
            // The document's own style sheet takes precedence. Master reports are tried only after
            // it, walking the MasterReportInstance chain.
            if (StyleSheet != null)
            {
                Style result = StyleSheet.Styles[styleName];
                if (result != null)
                {
                    // styleOwner reports which document in the chain defined the style. It is null
                    // whenever the result is null.
                    styleOwner = this;
                    return result;
                }
            }

            if (MasterReportInstance != null)
                return MasterReportInstance.FindStyle(styleName, out styleOwner);

            styleOwner = null;
            return null;
        }

        #region private members

        private Guid documentGuid;
        private PageCollection pages;
        private ParameterCollection parameters = new ParameterCollection();
        private Unit metricUnit = Unit.Centimeter;
        private bool isTemplate = true;
        private bool showObjectBounds = true;
        private bool showGrid = true;
        private bool snapToGrid = true;
        private double gridStep = 59.05512f;
        private ScriptLanguage scriptLanguage;
        private string compilerVersion = string.Empty;
        private string customLanguageProvider = string.Empty;
        private string commonScript = string.Empty;
        private bool doublePass;
        private InvalidRenderLength invalidRenderLength = InvalidRenderLength.Ignore;
        private string generateScript = string.Empty;
        private string importsString = string.Empty;
        private StyleSheet styleSheet = new StyleSheet();
        private RenderEngine engine;
        private string description = string.Empty;
        private string title = string.Empty;
        private Document masterReportInstance;
    	private DocumentDataSourceCollection dataSources = new DocumentDataSourceCollection();
    	
        #endregion
    }
}
