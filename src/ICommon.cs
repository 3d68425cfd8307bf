using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Forms implement this; frmSettings returns null and fills nothing.
    /// </summary>
    public interface ICommon
    {
        ErrorProvider ICommon_ErrorProvider();
        void ICommon_FillCombo(string strFlag);
        void ICommon_FillListBox(string strFlag);
        
    }  
        
}
