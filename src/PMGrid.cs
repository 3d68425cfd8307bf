/*
 * Grid that makes Enter move on like Tab, without the beep, and otherwise starts editing the
 * current cell on key presses; BeginEdit(false) keeps existing cell text unselected.
 */
using System.Windows.Forms;
using DRATAVIO;

namespace DRATAVIO
{
    public class PMGrid : DataGridView
    {

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)//<<<วางไว้ก่อน กรณีต้องการให้กด Enter แล้วไม่ขึ้นเสียง
            {
                e.SuppressKeyPress = true; // turn off "ding" sound

                // Queues a Tab keystroke for the active window, so Enter advances to the next cell
                // as Tab does.
                System.Windows.Forms.SendKeys.Send("{Tab}");
                base.OnKeyDown(e);
            }
            else if (e.KeyCode == Keys.Tab)
            {
                base.OnKeyDown(e);
                this.BeginEdit(false);
            }
            else
            {
                base.OnKeyDown(e);
                this.BeginEdit(false);
            }
        }



        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Runs for every key before OnKeyDown, so editing starts even for keys the grid
            // consumes itself.
            this.BeginEdit(false);
            if (e.KeyCode == Keys.Return)
            {
                base.OnPreviewKeyDown(e);
            }

        }

    }
}
