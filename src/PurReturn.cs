using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace DRATAVIO
{
    /// <summary>
    /// Typed wrapper over PurReturn.rpt, which has twelve sections (indexes 0 to 11). These
    /// constants must track the section order in the layout.
    /// </summary>
    public class PurReturn  : ReportClass
    {
	    #region Section Index Constants
		
        private const int DetailSectionIndex = 0;

        private const int ReportHeaderSectionIndex = 1;

        private const int SectionHeaderSectionIndex = 2;

        private const int SectionHeaderSectionIndex1 = 3;

        private const int PageHeaderSectionIndex = 4;

        private const int GroupHeaderSectionIndex = 5;

        private const int GroupFooterSectionIndex = 6;

        private const int DetailSectionIndex1 = 7;

        private const int DetailSectionIndex2 = 8;

        private const int PageFooterSectionIndex = 9;

        private const int SectionFooterSectionIndex = 10;

        private const int SectionFooterSectionIndex1 = 11;
	#endregion
		
		#region Constructors
		
		public PurReturn()
		{
		}
		#endregion

        #region Section Properties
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
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[ReportHeaderSectionIndex];
            }
        }

        /// <summary>
        /// ReportHeaderSection1 reads index 2 (SectionHeaderSectionIndex), while
        /// ReportHeaderSection2 reads index 1. The numbers in the names run the opposite way to the
        /// section order.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[SectionHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[SectionHeaderSectionIndex1];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[PageHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[GroupHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[GroupFooterSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[DetailSectionIndex1];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
            get
            {
                return this.ReportDefinition.Sections[DetailSectionIndex2];
            }
        }

        /// <summary>
        /// GroupFooterSection1 reads index 9 (PageFooterSectionIndex), not GroupFooterSectionIndex,
        /// which is 6 and is exposed as Section3.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[PageFooterSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[SectionFooterSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[SectionFooterSectionIndex1];
            }
        }
        #endregion
		
		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PurReturn.rpt";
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
        /// Manifest resource name. It must match how PurReturn.rpt is embedded.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurReturn.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
