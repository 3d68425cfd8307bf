/*
 * Shows a group summary report in a Crystal Reports viewer. On load, the form builds a fresh
 * RepAcGroupSummary, gives every table in it the server, database and credentials held in
 * GeneralClass, and hands it to the viewer, replacing the instance set up in InitializeComponent.
 * Of the ICommon operations only CLOSE and PRINT do anything; the rest are empty.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class RptAcGroupSummary : Form, ICommon
    {
        public RptAcGroupSummary()
        {
            InitializeComponent();
        }
        private void RptAcGroupSummary_Load(object sender, EventArgs e)
        {

            this.Top = 3;
            this.Left = 65;
            Database db ;
            Tables TblObj;
            ConnectionInfo conn = new ConnectionInfo();

            conn.ServerName = GeneralClass.ServerNameReport;//Server Name
            conn.DatabaseName = GeneralClass.DataBaseName;        //DataBase Name
            conn.UserID = GeneralClass.DataBaseUser;                //Username
            conn.Password = GeneralClass.DataBasePassword;              //Password


            RepAcGroupSummary SM = new RepAcGroupSummary();
            db = SM.Database;
            TblObj = db.Tables;
            foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
            {
                TableLogOnInfo li = tb.LogOnInfo;
                li.ConnectionInfo = conn;
                tb.ApplyLogOnInfo(li);
            }
            crystalReportViewer1.ReportSource = SM;
        }

        public void RefreshForm()
        {

        }

        public void SAVE()
        {

        }

        public void MODIFY()
        {

        }

        public void DELETE()
        {

        }

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {

        }

        public void SHOW()
        {

        }

        public void PRINT()
        {
            crystalReportViewer1.PrintReport();
        }

        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {

        }
    }
}
