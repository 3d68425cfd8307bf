using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report bound to the embedded resource DRATAVIO.BarCode2.rpt.
    /// </summary>
    public class BarCode2 : ReportClass
    {
        public BarCode2()
        {
            Database.Tables[0].Name = "rBarCode"; // the table the labels are read from (frmBarcodeCreate fills it)
        }

        public override string ResourceName
        {
            get { return "BarCode2.rpt"; }
            // The setters ignore assigned values, so these properties are fixed.
            set { }
        }
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }
        public override string FullResourceName
        {
            get { return "DRATAVIO.BarCode2.rpt"; }
            set { }
        }
    }
}
