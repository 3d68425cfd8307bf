using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Forms implement this; MDIParent1's toolbar buttons call these on the active MDI child.
    /// </summary>
    public interface ICommon
    {
        void SAVE();
        void RefreshForm();
        void MODIFY();
        void DELETE();
        void CLOSE();
        void LIST();
        void SHOW();
        void PRINT();

    }  
        
}
