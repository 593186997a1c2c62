using System;
using System.Windows.Forms;

namespace Info_Ewidencja.Components
{
    /// <summary>
    /// Panel with double-buffered painting, used as the base for the document view.
    /// </summary>
    public class DoubleBufferPanel : System.Windows.Forms.Panel
    {
        const int WM_HSCROLL = 0x114;
        const int WM_VSCROLL = 0x115;

        private System.ComponentModel.IContainer components;

        public DoubleBufferPanel()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
		}

        protected override void WndProc(ref Message m)
        {           
            // For scroll messages, the low-word request ThumbTrack (5) is replaced by ThumbPosition
            // (4). The upper bits of WParam are kept unchanged.
            if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL)
            {                
                if (((long)m.WParam & 0xFFFF) == (int)ScrollEventType.ThumbTrack)
                    m.WParam = (IntPtr)((long)m.WParam & ~0xFFFF | (int)ScrollEventType.ThumbPosition);
            }
            base.WndProc(ref m);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
                components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
        }
		#endregion
    }
}
