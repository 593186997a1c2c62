/*
 * Paints a GroupBox as a header line instead of a frame: the text at the top edge, in normal or
 * right-to-left order, followed by a horizontal rule at half the font height that runs from the
 * end of the text to the far edge.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Info_Ewidencja.Components
{
	public class HeaderGroupBox : System.Windows.Forms.GroupBox
	{
		public HeaderGroupBox()
		{
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			StringFormat format=new StringFormat();
			format.Trimming=StringTrimming.Character;
			format.Alignment=StringAlignment.Near;
			if(RightToLeft==RightToLeft.Yes)
			{
				format.FormatFlags|=StringFormatFlags.DirectionRightToLeft;
			}
			SizeF size=e.Graphics.MeasureString(Text,Font,ClientRectangle.Size,format);

			if(Enabled)
			{
				Brush b=new SolidBrush(ForeColor);
				e.Graphics.DrawString(Text,Font,b,ClientRectangle,format);
				b.Dispose();
			}
			else
			{
				// Disabled text is drawn in the system's disabled style against BackColor.
				ControlPaint.DrawStringDisabled(e.Graphics,Text,Font,BackColor,ClientRectangle,format);
			}

			Pen light=new Pen(ControlPaint.LightLight(BackColor),SystemInformation.BorderSize.Height);
			Pen dark=new Pen(ControlPaint.Dark(BackColor),SystemInformation.BorderSize.Height);

			Point start=new Point(ClientRectangle.Left,ClientRectangle.Top+Font.Height/2);
			Point end=new Point(ClientRectangle.Right,ClientRectangle.Top+Font.Height/2);
			if(RightToLeft!=RightToLeft.Yes)
			{
				start.X+=(int)size.Width;
			}
			else
			{
				end.X-=(int)size.Width;
			}

			// Flat style draws only the dark line; other styles add a light line half a border
			// width lower, giving an etched look.
			if(FlatStyle==FlatStyle.Flat)
			{
				e.Graphics.DrawLine(dark,start,end);
			}
			else
			{
				e.Graphics.DrawLine(dark,start,end);
				start.Offset(0,(int)System.Math.Ceiling(SystemInformation.BorderSize.Height/2f));
				end.Offset(0,(int)System.Math.Ceiling(SystemInformation.BorderSize.Height/2f));
				e.Graphics.DrawLine(light,start,end);
			}

			light.Dispose();
			dark.Dispose();
			format.Dispose();
		}
	}
}
