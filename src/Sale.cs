/*
 * Strongly typed wrapper over the Sale.rpt layout, created by CachedSale. ReportClass loads the
 * embedded layout named by FullResourceName, and ten section properties each return the entry of
 * ReportDefinition.Sections at a fixed index from 0 to 9. The constants name one group header and
 * three group footers. The indexes track section order in the layout and must be edited together
 * with it.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public class Sale  : ReportClass
    {
	    #region Section Index Constants
		
        /// <summary>
        /// The constants run 0 to 9 without gaps, so inserting a section in the layout shifts every
        /// later index. For example, a section inserted at position 4 would make Section3 return
        /// the new section and GroupFooterSection1 return the old Section3.
        /// </summary>
        private const int Section1Index = 0;

        private const int Section2Index = 1;

        private const int PageHeaderSection1Index = 2;

        private const int GroupHeaderSection1Index = 3;

        private const int Section3Index = 4;

        private const int GroupFooterSection1Index = 5;

        private const int GroupFooterSection2Index = 6;

        private const int GroupFooterSection3Index = 7;

        private const int Section4Index = 8;

        private const int Section5Index = 9;
	#endregion
		
		#region Constructors
		
		/// <summary>
		/// Empty constructor; unlike repGrossProfitReportTransport, no database table is renamed
		/// before use.
		/// </summary>
		public Sale()
		{
		}
		#endregion

        #region Section Properties
        /// <summary>
        /// Each property reads the section at the index constant named after it. The property names
        /// do not follow the section kinds: PageHeaderSection1 reads index 2 and GroupHeaderSection1
        /// index 3. Callers depend on the property names.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[Section1Index];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[Section2Index];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[PageHeaderSection1Index];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[GroupHeaderSection1Index];
            }
        }

        /// <summary>
        /// Section3 at index 4 lies between the group header and the first group footer.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[Section3Index];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            // Indexes 5 to 9 are exposed as GroupFooterSection1 to 3, Section4 and Section5.
            get
            {
                return this.ReportDefinition.Sections[GroupFooterSection1Index];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[GroupFooterSection2Index];
            }
        }

        /// <summary>
        /// GroupFooterSection3 is index 7; with one header and three footers, the group sections
        /// span indexes 3 to 7.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[GroupFooterSection3Index];
            }
        }

        /// <summary>
        /// Section4 at index 8 follows the three group footers.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[Section4Index];
            }
        }

        /// <summary>
        /// Section5 uses index 9, so all ten properties resolve only when the layout has at least
        /// ten sections.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[Section5Index];
            }
        }
        #endregion
		
		#region Overrides
        /// <summary>
        /// Bare file name of the layout; the setter ignores assignments.
        /// </summary>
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
        
        /// <summary>
        /// Always true; the empty setter keeps the value from being changed.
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

        /// <summary>
        /// Namespace-qualified resource name; it must change in step with ResourceName and the
        /// DRATAVIO namespace.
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
