// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class MainForm
    {
        /// <summary>
        /// The form keeps its controls as instance fields of the partial MainForm, so every part of
        /// the class shares them. Each field holds null until something assigns it, so any code
        /// that runs before that point has to allow for null.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitMenu;
        /// <summary>
        /// The action controls come in Label and Button pairs with matching name stems:
        /// DeleteCancel, EditSave, NewAdd, Plot and CopyRemove.
        /// </summary>
        private System.Windows.Forms.Label labelDeleteCancelReport;
        private System.Windows.Forms.Button buttonDeleteCancelReport;
        private System.Windows.Forms.Label labelEditSaveReport;
        private System.Windows.Forms.Button buttonEditSaveReport;
        /// <summary>
        /// The well measurements are free-text TextBox fields, so any numeric use has to parse
        /// their Text. InnerCasing, OuterTubing, InnerTubing, GL, CF and KB each also have a
        /// ComboBox with "Unit" in its name.
        /// </summary>
        private System.Windows.Forms.ComboBox comboWellInnerCasingUnit;
        private System.Windows.Forms.ComboBox comboWellOuterTubingUnit;
        private System.Windows.Forms.TextBox textWellCompanyName;
        private System.Windows.Forms.ComboBox comboWellInnerTubingUnit;
        private System.Windows.Forms.TextBox textWellCompanyAddress;
        private System.Windows.Forms.ComboBox comboGLUnit;
        private System.Windows.Forms.ComboBox comboCFUnit;
        private System.Windows.Forms.TextBox textWellWellName;
        private System.Windows.Forms.ComboBox comboKBUnit;
        private System.Windows.Forms.TextBox textWellUWI;
        private System.Windows.Forms.TextBox textWellInnerCasing;
        private System.Windows.Forms.TextBox textWellField;
        private System.Windows.Forms.TextBox textWellOuterTubing;
        private System.Windows.Forms.TextBox textWellFormation;
        private System.Windows.Forms.TextBox textWellInnerTubing;
        private System.Windows.Forms.TextBox textWellLicense;
        private System.Windows.Forms.TextBox textWellGL;
        private System.Windows.Forms.TextBox textWellCF;
        private System.Windows.Forms.ComboBox comboWellStatus;
        private System.Windows.Forms.ComboBox comboWellType;
        private System.Windows.Forms.ComboBox comboWellDrill;
        private System.Windows.Forms.TextBox textWellKB;
        private System.Windows.Forms.ComboBox comboWellPacker;
        private System.Windows.Forms.ComboBox comboWellTubing;
        private System.Windows.Forms.ComboBox comboWellFlow;
        private System.Windows.Forms.TextBox textSerco;
        /// <summary>
        /// Initial and final tubing and casing pressures and the surface temperature follow the
        /// same pattern: a TextBox for the value and a unit ComboBox of matching name.
        /// </summary>
        private System.Windows.Forms.ComboBox comboSurfaceTempUnit;
        private System.Windows.Forms.ComboBox comboFinalCasingPressUnit;
        private System.Windows.Forms.TextBox textTestType;
        private System.Windows.Forms.ComboBox comboFinalTubingPressUnit;
        private System.Windows.Forms.ComboBox comboInitCasingPressUnit;
        private System.Windows.Forms.ComboBox comboH2S;
        private System.Windows.Forms.ComboBox comboInitTubingPressUnit;
        private System.Windows.Forms.ComboBox comboTestPurpose;
        private System.Windows.Forms.TextBox textSurfaceTemp;
        private System.Windows.Forms.TextBox textInitTubingPress;
        private System.Windows.Forms.TextBox textFinalCasingPress;
        private System.Windows.Forms.TextBox textInitCasingPress;
        private System.Windows.Forms.TextBox textFinalTubingPress;
        private System.Windows.Forms.DataGridView dataGridViewReport;
        private System.Windows.Forms.Label labelNewAddReport;
        private System.Windows.Forms.Button buttonNewAddReport;
        private System.Windows.Forms.Label labelReports;
        private System.Windows.Forms.Label labelPlotReport;
        private System.Windows.Forms.Button buttonPlotReport;
        private System.Windows.Forms.TreeView treeViewJobDB;
        private System.Windows.Forms.Label labelCopyRemoveReport;
        private System.Windows.Forms.Button buttonCopyRemoveReport;
        private System.Windows.Forms.ComboBox comboFinalDepthUnit;
        private System.Windows.Forms.Button buttonFinalReport;
        /// <summary>
        /// Unlike the other text fields, textComments is a RichTextBox, so its Text can hold line
        /// breaks and formatting.
        /// </summary>
        private System.Windows.Forms.RichTextBox textComments;
        private System.Windows.Forms.TextBox textTubingDepth;
        private System.Windows.Forms.ComboBox comboTubingDepthUnit;
        private System.Windows.Forms.ComboBox comboPBTDepthUnit;
        private System.Windows.Forms.TextBox textPBTDepth;
        /// <summary>
        /// The field is static, so every MainForm instance and every thread shares it. The upload
        /// and backup code concatenates it directly with relative paths such as
        /// "Databackups/pdf_files/" and "settings//". For those paths to resolve inside the folder,
        /// the value must already end with a path separator.
        /// </summary>
        public static string cur_dir;
        /// <summary>
        /// The field is static and shared across all instances, like cur_dir.
        /// </summary>
        public static string search_str;
        /// <summary>
        /// The list is static and starts as null until a List is assigned. List&lt;T&gt; does no
        /// locking of its own, so callers on different threads must coordinate any access to it.
        /// </summary>
        public static System.Collections.Generic.List<string> job_array;        
    }
}
