using System;


using System.Windows.Forms;





namespace SearchTextFilePro
{
	public class PanelResizeSafe : System.Windows.Forms.Panel
	{
		protected override void OnResize(EventArgs eventargs)
		{
			// Accessing Handle property creates the handle early!
			IntPtr forceHandleCreation = this.Handle;

			// The base resize handling is posted to run after the current resize completes,
			// not inside it; BeginInvoke needs the handle created above.
			this.BeginInvoke(new MethodInvoker(delegate()
			{
				base.OnResize(eventargs);
			}));
		}
	}

}
