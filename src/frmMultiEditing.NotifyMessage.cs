/*
 * Shows a message in lblNotifyMessage and makes it blink. NotifyMess starts a new 500 ms timer and
 * attaches timer_Tick only under a condition. Each tick alternates the label's colour and font and
 * adds to the shared sec counter, which finally hides the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The blinking notice frmMultiEditing shows in lblNotifyMessage.
    /// </summary>
    public partial class frmMultiEditing : Form, ICommon
    {
        private void NotifyMess(string s1)
        {
            Timer timer = new Timer();
            timer.Interval = 500;
            timer.Enabled = false;
            timer.Start();
            lblNotifyMessage.Visible = true;
            lblNotifyMessage.Text = s1;
            // The tick handler is attached only while sec is below 1000 and flagNotiMess is false.
            // Otherwise the text appears without blinking.
            if (sec < 1000 && flagNotiMess == false)
            {
                timer.Tick += new EventHandler(timer_Tick);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // sec grows by 100 per tick even though ticks come every 500 ms.
            sec += 100;
            if (lblNotifyMessage.ForeColor == Color.DarkGreen)
            {
                lblNotifyMessage.ForeColor = Color.DarkBlue;
                lblNotifyMessage.Font = new System.Drawing.Font("Verdana", 20, FontStyle.Bold);
            }
            else
            {
                lblNotifyMessage.ForeColor = Color.DarkGreen;
                lblNotifyMessage.Font = new System.Drawing.Font("Verdana", 22, FontStyle.Italic);
            }
            // Starting from sec = 0, it passes 10000 on the 101st tick, which is about 50 seconds.
            if (sec > 10000)
                lblNotifyMessage.Visible = false;
        }
    }
}
