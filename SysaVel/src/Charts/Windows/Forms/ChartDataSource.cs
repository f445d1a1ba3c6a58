/*
 * Component that holds a chart's data source object, an optional data member and a display name.
 * System.Design editors and converters are attached to DataSource and DataMember, and the class is
 * hidden from the toolbox and design surface. The two-argument constructor chains to the
 * parameterless one, so the components container exists before the source and name are set.
 */
using System.ComponentModel;
using System.Drawing.Design;
using SysaVel.Charts;
using ChartArea = SysaVel.Charts.ChartArea;
using SysaVel.Framework.Utilities;

namespace SysaVel.Charts.Windows.Forms
{
    /// <summary>
    /// Holds a data source and its name for a chart.
    /// </summary>
    [ToolboxItem(false),
    DesignTimeVisible(false)]
    public class ChartDataSource : Component
    {
        /// <summary>
        /// Container created in InitializeComponent and disposed when Dispose is called with
        /// disposing true.
        /// </summary>
        private IContainer components;
        private object dataSource;
        private string dataMember;
        /// <summary>
        /// Starts empty, matching DefaultValue(""); dataSource and dataMember start null.
        /// </summary>
        private string dataSourceName = string.Empty;

        /// <summary>
        /// Registers with container before initializing; a null container throws
        /// NullReferenceException at Add.
        /// </summary>
        public ChartDataSource(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public ChartDataSource()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public ChartDataSource(object dataSource, string dataSourceName)
            : this()
        {
            DataSource = dataSource;
            DataSourceName = dataSourceName;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not when called with
            // disposing false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion		

        /// <summary>
        /// Stores any object without checks; RefreshProperties.Repaint makes the property grid
        /// repaint after a change.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint), Editor("System.Windows.Forms.Design.DataSourceListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design"), Category("Data"), DefaultValue((string)null), Description("DataGridDataSourceDescr")]
        public object DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
            }
        }

        /// <summary>
        /// Stored independently of DataSource; nothing here checks that it names a member of the
        /// source.
        /// </summary>
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(UITypeEditor)), Category("Data"), DefaultValue((string)null), Description("DataGridDataMemberDescr")]
        public string DataMember
        {
            get
            {
                return dataMember;
            }
            set
            {
                dataMember = value;
            }
        }

        [DefaultValue("")]
        public string DataSourceName
        {
            get { return dataSourceName; }
            set { dataSourceName = value; }
        }
    }
}
