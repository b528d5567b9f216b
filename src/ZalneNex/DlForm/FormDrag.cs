/*
 * Makes a form draggable with the left mouse button; both handlers share the press point ptDown,
 * which starts as ptStart.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalneNex.DlForm
{
    /// <summary>
    /// 无边框窗体的拖动：按住左键在窗体上移动即移动窗体
    /// </summary>
    public static class FormDrag
    {
        public static void AddForm(Form form, Point ptStart)
        {
            Point ptDown = ptStart;
            form.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    ptDown = e.Location;
                }
            };
            form.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Mouse coordinates are form-relative, so with a press at (10,5) and the mouse
                    // now at (14,8) the form moves 4 right and 3 down, and the cursor stays on the
                    // same spot.
                    form.Location = new Point(form.Left + e.X - ptDown.X, form.Top + e.Y - ptDown.Y);
                }
            };
        }
    }
}
