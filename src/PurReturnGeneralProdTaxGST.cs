/*
 * Binds the embedded PurReturnGeneralProdTaxGST.rpt layout to a typed ReportClass, which
 * CachedPurReturnGeneralProdTaxGST instantiates. Ten sections are exposed by name, each read from
 * a fixed position 0 through 9 in ReportDefinition.Sections. The property names do not follow that
 * positional order, so the index in each getter is what identifies a section. The resource names
 * and the generator flag are constants whose setters ignore assignments.
 */
namespace DRATAVIO
{
    using System.Runtime;
    
    
    /// <summary>
    /// Summary description for PurReturnGeneralProdTaxGST.
    /// </summary>
    public class PurReturnGeneralProdTaxGST : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public PurReturnGeneralProdTaxGST()
        {
        }
        
        /// <summary>
        /// Unqualified layout file name. It must match the tail of FullResourceName.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "PurReturnGeneralProdTaxGST.rpt";
            }
            set
            {
            }
        }

		  /// <summary>
		  /// Always true; values assigned through the setter are dropped.
		  /// </summary>
		  public override bool NewGenerator
		  {
				get
				{
					 return true;
				}
				set
				{
				}
		  }

        /// <summary>
        /// Manifest resource name formed as the DRATAVIO namespace plus ResourceName. A rename of
        /// either part needs both strings updated.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurReturnGeneralProdTaxGST.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Section1 maps to position 0. Each getter below reads one fixed index, so a change to the
        /// layout's section order needs matching edits here.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Named ReportHeaderSection2 but placed at position 1, ahead of ReportHeaderSection1 at
        /// position 2. Rely on the index, not the number in the name, to tell the two apart.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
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
        
        /// <summary>
        /// PageHeaderSection1 is position 4. It comes after both report header sections and
        /// Section2.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// DetailSection1 and DetailSection2 hold adjacent positions 6 and 7.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Section5 is position 9, the tenth and last mapped section. The layout must
                // contain at least ten sections for this index to exist.
                return this.ReportDefinition.Sections[9];
            }
        }
    }
}
