/*
 * Strongly typed wrapper over repTptQuoteSale.rpt, created by CachedrepTptQuoteSale. Seven
 * properties return sections 0 to 6 of ReportDefinition.Sections by fixed index, and ReportClass
 * loads the layout from the resource names in the overrides. Property names and constant names
 * follow different schemes, so the numeric index is what links them.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public class repTptQuoteSale  : ReportClass
    {
	    #region Section Index Constants
		
        /// <summary>
        /// Two constants start with DetailSectionIndex: DetailSectionIndex is 0 and
        /// DetailSectionIndex1 is 4. They back Section1 and DetailSection2 respectively.
        /// </summary>
        private const int DetailSectionIndex = 0;

        private const int ReportHeaderSectionIndex = 1;

        private const int PageHeaderSectionIndex = 2;

        private const int GroupHeaderSectionIndex = 3;

        private const int DetailSectionIndex1 = 4;

        private const int PageFooterSectionIndex = 5;

        private const int SectionFooterSectionIndex = 6;
	#endregion
		
		#region Constructors
		
		/// <summary>
		/// No setup in the constructor; unlike repGrossProfitReportTransport, no table is renamed
		/// here.
		/// </summary>
		public repTptQuoteSale()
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
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[ReportHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[PageHeaderSectionIndex];
            }
        }

        /// <summary>
        /// DetailSection1 reads GroupHeaderSectionIndex (3) and DetailSection2 reads index 4, so
        /// the two detail-named properties sit at adjacent indexes 3 and 4.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[GroupHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
            get
            {
                return this.ReportDefinition.Sections[DetailSectionIndex1];
            }
        }

        /// <summary>
        /// Section4 reads PageFooterSectionIndex (5) and Section5 reads index 6, the last one; the
        /// layout needs seven sections.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[PageFooterSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[SectionFooterSectionIndex];
            }
        }
        #endregion
		
		#region Overrides
        /// <summary>
        /// Bare layout file name; assignments are ignored, so the report cannot be pointed at
        /// another file through this property.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "repTptQuoteSale.rpt";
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
        /// Same name as ResourceName prefixed with DRATAVIO; keep the two in step.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptQuoteSale.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
