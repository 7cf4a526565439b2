/*
 * Strongly typed Crystal Reports class that binds the embedded Report_Riyouryou.rpt layout and
 * exposes its nine sections by position.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Ladybird.Report
{
    public class Report_Riyouryou : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public Report_Riyouryou()
        {
        }

        /// <summary>
        /// ResourceName and FullResourceName identify the embedded .rpt layout. The full name has
        /// to match the resource's namespace-qualified name, and both setters discard whatever is
        /// assigned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "Report_Riyouryou.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // Always true; the setter ignores any assignment.
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Ladybird.Report.Report_Riyouryou.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Each section accessor indexes ReportDefinition.Sections at a fixed position from 0 to 8,
        /// so this mapping must follow the section order in the .rpt. Adding, removing or
        /// reordering sections in the layout shifts what each property returns, and an index past
        /// the last section throws. The attributes hide these accessors from the property grid and
        /// from designer code serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeader
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeader
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeader2
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeader3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section SectionDetail
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooter
        {
            get
            {
                // ReportFooter is at index 5, ahead of the page footers at 6 to 8, so the indices
                // follow the layout's section order rather than the order the names suggest.
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooter
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooter2
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooter3
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
    }
}
