/*
 * Stores and restores a form's border style, window state and, in the normal state, its position
 * and size. The values live in a settings section named after the form's full type name, so every
 * instance of one form class shares one entry. ReadEntries applies the stored values and falls
 * back to the form's current values for entries that are missing or unreadable; WriteEntries saves
 * them.
 */
using System.Windows.Forms;

namespace TellaLin.Business.Client.Registry
{
	internal class RegFormPositioning : RegistryBase
	{
		private const string WindowState= "State";
		private const string Left= "Left";
		private const string Top= "Top";
		private const string Width= "Width";
		private const string Height= "Height";
		private const string FormBorderStyle= "Border";
		
		private readonly Form registeredForm;
		
		
		public RegFormPositioning(Form form):
			base(form.GetType().FullName)
		{
			registeredForm= form;
		}
		
		
		public void ReadEntries()
		{
			// Layout is suspended while several properties change, and finally resumes it even if
			// a setter throws.
			registeredForm.SuspendLayout();
			
			try
			{
			    // The border style is restored before the state and bounds because the checks
			    // below read the restored values.
			    registeredForm.FormBorderStyle= (System.Windows.Forms.FormBorderStyle) this.GetInteger(RegFormPositioning.FormBorderStyle, (int)registeredForm.FormBorderStyle);
			    
			    registeredForm.WindowState= (FormWindowState) this.GetInteger(RegFormPositioning.WindowState, (int)registeredForm.WindowState);
			    // A maximized or minimized form keeps its restored state and skips the bounds.
			    if (registeredForm.WindowState == FormWindowState.Normal)
			    {
			        // Only sizable borders get their stored size back; other borders get only
			        // their position.
			        if (registeredForm.FormBorderStyle == System.Windows.Forms.FormBorderStyle.Sizable || registeredForm.FormBorderStyle == System.Windows.Forms.FormBorderStyle.SizableToolWindow)
			            registeredForm.SetDesktopBounds(
				            	this.GetInteger(RegFormPositioning.Left, registeredForm.Left),
				            	this.GetInteger(RegFormPositioning.Top, registeredForm.Top),
				            	this.GetInteger(RegFormPositioning.Width, registeredForm.Width),
				            	this.GetInteger(RegFormPositioning.Height, registeredForm.Height));
			        else
				        registeredForm.SetDesktopLocation(
				            this.GetInteger(RegFormPositioning.Left, registeredForm.Left),
				            this.GetInteger(RegFormPositioning.Top, registeredForm.Top));
			    }
			}
			finally
			{
				registeredForm.ResumeLayout(true);
			}
		}
		
		public void WriteEntries()
		{
			this.SetInteger(RegFormPositioning.FormBorderStyle, (int)registeredForm.FormBorderStyle);
			
			SetInteger(RegFormPositioning.WindowState, (int) registeredForm.WindowState);
			// Bounds are saved only in the normal state, so the last normal position and size stay
			// on disk while the form is maximized.
			if (registeredForm.WindowState == FormWindowState.Normal)
			{
				this.SetInteger(RegFormPositioning.Left, registeredForm.Left);
				this.SetInteger(RegFormPositioning.Top, registeredForm.Top);
				this.SetInteger(RegFormPositioning.Width, registeredForm.Width);
				this.SetInteger(RegFormPositioning.Height, registeredForm.Height);
			}
		}
	}
}
