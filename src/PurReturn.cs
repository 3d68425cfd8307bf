/*
 * Strongly typed wrapper over the PurReturn.rpt layout. ReportClass loads the layout named by the
 * resource properties, and each section property returns one entry of ReportDefinition.Sections by
 * a fixed index. The twelve index constants, 0 to 11, follow the section order stored in the
 * layout, so any change to the sections in the designer must be mirrored here. CachedPurReturn
 * creates instances of this class with its own Site.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public class PurReturn  : ReportClass
    {
	    #region Section Index Constants
		
        /// <summary>
        /// Indexes are positions in ReportDefinition.Sections, not identifiers. If the layout
        /// gains, loses or reorders a section, the properties below return a different section or
        /// fail on an index past the end.
        /// </summary>
        private const int Section1Index = 0;

        private const int ReportHeaderSection2Index = 1;

        private const int ReportHeaderSection1Index = 2;

        private const int Section2Index = 3;

        private const int PageHeaderSection1Index = 4;

        private const int GroupHeaderSection1Index = 5;

        private const int Section3Index = 6;

        private const int DetailSection1Index = 7;

        private const int DetailSection2Index = 8;

        private const int GroupFooterSection1Index = 9;

        private const int Section4Index = 10;

        private const int Section5Index = 11;
	#endregion
		
		#region Constructors
		
		/// <summary>
		/// Nothing is set up here; everything the report needs comes from the embedded layout named
		/// by the resource overrides.
		/// </summary>
		public PurReturn()
		{
		}
		#endregion

        #region Section Properties
        /// <summary>
        /// Each getter reads ReportDefinition.Sections anew on every access, so no section is held
        /// by this class; Section1 returns index 0, the first section in layout order.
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
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[ReportHeaderSection2Index];
            }
        }

        /// <summary>
        /// ReportHeaderSection1 reads index 2 (ReportHeaderSection1Index), while
        /// ReportHeaderSection2 reads index 1. The numbers in the names run the opposite way to the
        /// section order.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[ReportHeaderSection1Index];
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

        /// <summary>
        /// PageHeaderSection1 is the fifth section (index 4), after Section1, both report headers
        /// and Section2.
        /// </summary>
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
        /// Section3 sits at index 6, between GroupHeaderSection1 and the two detail sections.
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

        /// <summary>
        /// DetailSection1 and DetailSection2 are adjacent, at indexes 7 and 8, between Section3 and
        /// GroupFooterSection1.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[DetailSection1Index];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
            get
            {
                return this.ReportDefinition.Sections[DetailSection2Index];
            }
        }

        /// <summary>
        /// GroupFooterSection1 reads index 9 (GroupFooterSection1Index); index 6 is exposed as
        /// Section3.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[GroupFooterSection1Index];
            }
        }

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
        /// Section5 takes index 11, the last constant, so the layout needs at least twelve sections
        /// for every property to resolve.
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
        /// ResourceName gives the bare file name; the setter ignores assignments, so the report
        /// always points at this layout.
        /// </summary>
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
        
        /// <summary>
        /// Fixed at true; assignments are discarded like the other overrides.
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
        /// FullResourceName prefixes the namespace, matching how embedded resources are named;
        /// renaming the namespace or the .rpt file means updating both strings.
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
