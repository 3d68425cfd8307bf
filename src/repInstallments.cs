/*
 * A strongly typed Crystal Reports document for the repInstallments.rpt layout, built on
 * ReportClass. The overridden name properties tell the base class which report resource to use,
 * and their setters throw away any assigned value. Each section property returns an entry of
 * ReportDefinition.Sections by fixed position, from 0 to 7. The property names do not follow those
 * positions, so adding, removing or reordering sections in the report file changes what each
 * property returns.
 */
#pragma warning disable 1591

namespace DRATAVIO {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for repInstallments.
    /// </summary>
    public class repInstallments : ReportClass
    {
        /// <summary>
        /// The constructor does no work of its own; the report is identified only by the name
        /// properties below.
        /// </summary>
        public repInstallments()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                // This short file name pairs with the namespace-qualified name in
                // FullResourceName, and assignments to it are ignored.
                return "repInstallments.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        public override bool NewGenerator {
            // Always reports true; the setter is empty.
            get { return true; }
            set { // do nothing
                }
        }
        
        public override string FullResourceName {
            // The namespace prefix plus the file name must match the embedded resource, so
            // renaming the namespace or the .rpt file means updating this string.
            get { return "DRATAVIO.repInstallments.rpt"; }
            set { // do nothing
                }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Position 0 in the section list; indexes are absolute, so a layout with fewer
                // sections makes the higher-index getters throw.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1 {
            get {
                // Despite the "1" in its name, this is position 1, the second section.
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                // Section2 is position 3, because the two report-header properties occupy
                // positions 1 and 2.
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                // The detail section sits at position 5, between Section3 at 4 and Section4 at 6.
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Position 7 is the highest index used here, so all of these getters work only if
                // the report has at least eight sections.
                return this.ReportDefinition.Sections[7];
            }
        }
    }
}

#pragma warning restore 1591
