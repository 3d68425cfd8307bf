using System.Windows.Forms;
using System.Data.SqlClient;
using System.Windows;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.Win32;


namespace DRATAVIO
{
    /// <summary>
    /// Marker interface with no members; frmSale implements it without adding anything.
    /// </summary>
    public interface ICommon
    {
    }
}
