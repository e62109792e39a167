using System.Drawing;
using System.Windows.Forms;

namespace TellaLin.CommonDialogs.Core
{
    /// <summary>
    /// A TellaLin form that the user moves by dragging it with the left mouse button anywhere on it.
    /// </summary>
    public class MoveableTellaLinForm : TellaLinForm
    {
        private Point? grip;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            grip = e.Button == MouseButtons.Left ? e.Location : (Point?)null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (grip.HasValue && e.Button == MouseButtons.Left)
            {
                Location = new Point(Location.X + e.X - grip.Value.X, Location.Y + e.Y - grip.Value.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            grip = null;
        }
    }
}
