/*
 * Ties the embedded JournalGstInward.rpt layout to a typed ReportClass that CachedJournalGstInward
 * creates. Seven of the layout's sections are exposed as named properties, each fetched by a fixed
 * position in ReportDefinition.Sections. The resource names and the generator flag are constants,
 * and their setters ignore any value assigned.
 */
namespace DRATAVIO
{
    using System.Runtime;
    
    
    /// <summary>
    /// Summary description for JournalGstInward.
    /// </summary>
    public class JournalGstInward : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public JournalGstInward()
        {
        }
        
        /// <summary>
        /// Bare file name of the embedded layout. It has to agree with FullResourceName below,
        /// which is the same name with the DRATAVIO namespace prefix.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "JournalGstInward.rpt";
            }
            set
            {
            }
        }
        
		  /// <summary>
		  /// Constant true; the setter below drops assignments.
		  /// </summary>
		  public override bool NewGenerator {
				get {
					 return true;
				}
				set {
				}
		  }

        /// <summary>
        /// The namespace-qualified resource name, "DRATAVIO." followed by ResourceName. Renaming
        /// the namespace or the .rpt file means editing both strings together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.JournalGstInward.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Every section property indexes Sections by a hard-coded position, so these properties
        /// must follow the section order stored in the layout. Section1 is position 0.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
        {
            get
            {
                // ReportHeaderSection2 is position 2, directly after ReportHeaderSection1 at
                // position 1. Adding or removing a section in the layout shifts every later index.
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Section5 reads position 6, the highest index used here. The layout is therefore
                // expected to hold at least seven sections.
                return this.ReportDefinition.Sections[6];
            }
        }
    }
}
