using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace DRATAVIO
{
    /// <summary>
    /// Strongly typed wrapper over the embedded Sale.rpt layout. Each index constant must match the
    /// section order in that layout; if sections are added or reordered in the designer, these
    /// indexes silently point at different sections.
    /// </summary>
    public class Sale  : ReportClass
    {
	    #region Section Index Constants
		
        private const int DetailSectionIndex = 0;

        private const int PageHeaderSectionIndex = 1;

        private const int GroupHeaderSectionIndex = 2;

        private const int GroupFooterSectionIndex1 = 3;

        private const int GroupFooterSectionIndex2 = 4;

        private const int SectionFooterSectionIndex = 5;

        private const int SectionFooterSectionIndex1 = 6;

        private const int SectionFooterSectionIndex2 = 7;

        private const int SectionFooterSectionIndex3 = 8;

        private const int SectionFooterSectionIndex4 = 9;
	#endregion
		
		#region Constructors
		
		public Sale()
		{
		}
		#endregion

        #region Section Properties
        /// <summary>
        /// The property names do not follow the constant names. For example, PageHeaderSection1
        /// reads index 2 (GroupHeaderSectionIndex) and GroupHeaderSection1 reads index 3. Callers
        /// depend on the names, so renaming either side changes which section they get.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[DetailSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[PageHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[GroupHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[GroupFooterSectionIndex1];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[GroupFooterSectionIndex2];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            // Indexes 5 to 9 all go through the SectionFooter constants, but the properties that
            // expose them are called GroupFooterSection1 to 3, Section4 and Section5.
            get
            {
                return this.ReportDefinition.Sections[SectionFooterSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[SectionFooterSectionIndex1];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[SectionFooterSectionIndex2];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[SectionFooterSectionIndex3];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[SectionFooterSectionIndex4];
            }
        }
        #endregion
		
		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "Sale.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// The layout is loaded as a manifest resource. This name must equal the default namespace
        /// plus the file name, so renaming the namespace or the .rpt file breaks loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.Sale.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
