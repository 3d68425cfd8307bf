/*
 * Strongly typed wrapper over repGrossProfitReportTransport.rpt. Unlike the other report classes
 * here, its constructor renames the first database table to rTptGrossProfit before any caller can
 * use the report. Five properties return sections 0 to 4 of ReportDefinition.Sections, but they
 * are named Section1 to Section5 while the constants carry section-kind names.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public class repGrossProfitReportTransport  : ReportClass
    {
	    #region Section Index Constants
		
        /// <summary>
        /// Constant names and property names differ: Section1 reads DetailSectionIndex and Section5
        /// reads SectionFooterSectionIndex. Match properties to sections by the numeric index, not
        /// by either name.
        /// </summary>
        private const int DetailSectionIndex = 0;

        private const int PageHeaderSectionIndex = 1;

        private const int GroupHeaderSectionIndex = 2;

        private const int GroupFooterSectionIndex = 3;

        private const int SectionFooterSectionIndex = 4;
	#endregion
		
		#region Constructors
		
		public repGrossProfitReportTransport()
		{
            // Needs the layout to define at least one table, since index 0 is read directly. The
            // name set here applies to each new instance, including those made by
            // CachedrepGrossProfitReportTransport.CreateReport.
            Database.Tables[0].Name = "rTptGrossProfit"; // the table the layout reads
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
                return this.ReportDefinition.Sections[PageHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[GroupHeaderSectionIndex];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[GroupFooterSectionIndex];
            }
        }

        /// <summary>
        /// Section5 is the last, at index 4; the layout needs five sections for all the properties
        /// to resolve.
        /// </summary>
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
        /// ResourceName and FullResourceName must agree: the second is the first prefixed with the
        /// namespace DRATAVIO.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "repGrossProfitReportTransport.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true; the setter is a no-op.
        /// </summary>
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

        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repGrossProfitReportTransport.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
