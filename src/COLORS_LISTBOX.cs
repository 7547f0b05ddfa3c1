/*
 * Draws each list entry as a small filled colour swatch followed by a translated name. Items must
 * be wwcolor objects: their argb value fills the swatch, and their name is passed through lang for
 * the label. The pen and string format are built once in the constructor, while the text brush is
 * rebuilt on each draw to match the row's selection state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace WorkWeek
{
    class COLORS_LISTBOX : ListBox
    {
        Pen ForePen;
        Brush ForeBrush;
        StringFormat stringFormat;

        /////////////b//////////////// 
        // Constructor 
        /////////////e////////////////
        public COLORS_LISTBOX()
        {
            this.SetStyle(
                          ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                          ,
                          true);
            // Taken from ForeColor at construction, so later ForeColor changes do not reach the
            // swatch outline.
            this.ForePen = new Pen(this.ForeColor);

            // Align string vertically centered. 
            this.stringFormat = new StringFormat();
            this.stringFormat.LineAlignment = StringAlignment.Center;
 
        }

        ////////////////b/////////////////// 
        // overridden OnDrawItem 
        ////////////////////e/////////////////
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (this.Items.Count > 0)
            {
                e.DrawBackground();
                if (this.ForeBrush != null) this.ForeBrush.Dispose();
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.DrawFocusRectangle();
                    // Selected rows draw their text in BackColor so it stands out on the selection
                    // highlight.
                    this.ForeBrush = new SolidBrush(this.BackColor);
                }
                else
                {
                    this.ForeBrush = new SolidBrush(this.ForeColor);
                }
                int argb = ((wwcolor)this.Items[e.Index]).argb;

                Brush b = new SolidBrush(Color.FromArgb(argb));

                // The swatch is 14 by 14 at x = 2, three pixels below the row top; the text starts
                // at x = 20, leaving a 4 pixel gap after the swatch's right edge at 16.
                Rectangle rsmall = new Rectangle(2, e.Bounds.Y + 3, 14, 14);
                e.Graphics.FillRectangle(b, rsmall);
                b.Dispose();
                e.Graphics.DrawRectangle(this.ForePen, rsmall);
                Rectangle rect;
                rect = new Rectangle(
                                     20,
                                    e.Bounds.Top,
                                     e.Bounds.Width - 20,
                                     e.Bounds.Height
                                    );
                e.Graphics.DrawString(lang.Instance.GetStr(((wwcolor)this.Items[e.Index]).name), this.Font, this.ForeBrush, rect, this.stringFormat);
                base.OnDrawItem(e);
            }
        }
    }
}
