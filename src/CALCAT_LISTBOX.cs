/*
 * Shows the calendars of calendars.Instance as an owner-drawn list, with each calendar followed by
 * its categories when the calendar is shown, and keeps the list selection mirrored into
 * calendars.Instance.SCAL and SCAT. refresh_shown rebuilds the rows from listCalendars. OnPaint
 * fills a gradient background and calls OnDrawItem for each visible row, which draws a coloured
 * square, an optional check mark, the truncated name and status icons. Mouse handlers and a
 * context menu built on each opening select, toggle, create, edit or delete items. They then
 * rebuild or repaint the list and raise REFRESHEVENT or RELOAD_CALS_EVENT so listeners can update.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WorkWeek
{
    public class CALCAT_LISTBOX : ListBox
    {
        /// <summary>
        /// Gradient ends for the selected-row highlight; itemcolor overwrites both.
        /// </summary>
        private Color ItemBackFrom = Color.Blue;
        private Color ItemBackTo = Color.Blue;

        /// <summary>
        /// Raised after a calendar or category changes in a way that other views must redraw.
        /// </summary>
        public delegate void REFRESH_ALL();
        private event REFRESH_ALL refreshAll;
        public event REFRESH_ALL REFRESHEVENT
        {
            add { this.refreshAll += value; }
            remove { this.refreshAll -= value; }
        }

        /// <summary>
        /// Raised after a calendar is created or added, and when a refresh is picked from the menu.
        /// </summary>
        public delegate void RELOAD_CALS();
        private event RELOAD_CALS reloadCals;
        public event RELOAD_CALS RELOAD_CALS_EVENT
        {
            add { this.reloadCals += value; }
            remove { this.reloadCals -= value; }
        }

        /// <summary>
        /// Write-only: lowers the alpha by 100 and by 200 to get the two highlight ends, so an
        /// opaque colour (A=255) gives 155 and 55. Color.FromArgb throws for a component below
        /// zero, so the assigned colour's alpha must be at least 200.
        /// </summary>
        public Color itemcolor
        {
            set
            {
                ItemBackFrom = Color.FromArgb(value.A - 100, value.R, value.G, value.B);
                ItemBackTo = Color.FromArgb(value.A - 200, value.R, value.G, value.B);
            }
        }


        public CALCAT_LISTBOX()
        {
            // UserPaint hands all painting to OnPaint, and double buffering keeps its repaint of
            // every row from flickering.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);

            // Fixed owner drawing gives every row the same height, and OnDrawItem supplies the
            // look.
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;

            // The strip starts empty; its items are built in the Opening handler so they match the
            // selection at the moment of opening.
            ContextMenuStrip cntx_calcat = new ContextMenuStrip();
            cntx_calcat.Opening += new System.ComponentModel.CancelEventHandler(this.cntx_calcat_Opening);

            this.ContextMenuStrip = cntx_calcat;
        }

        /// <summary>
        /// Rebuilds the menu on each opening. New and add calendar appear always, edit and delete
        /// calendar for a selected calendar, new category for a selected calendar or category, edit
        /// and delete category for a selected category, and refresh always, with separators between
        /// the groups.
        /// </summary>
        void cntx_calcat_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((ContextMenuStrip)sender).Items.Clear();


            ToolStripMenuItem cal_new = new ToolStripMenuItem();
            cal_new.Text = lang.Instance.GetStr("cntx_calnew");
            cal_new.Click += new System.EventHandler(this.cal_new_Click);
            cal_new.Image = global::WorkWeek.Properties.Resources.cal_new;


            ((ContextMenuStrip)sender).Items.Add(cal_new);

            ToolStripMenuItem cal_add = new ToolStripMenuItem();
            cal_add.Text = lang.Instance.GetStr("cntx_caladd");
            cal_add.Click += new System.EventHandler(this.cal_add_Click);
            cal_add.Image = global::WorkWeek.Properties.Resources.cal_add;

            ((ContextMenuStrip)sender).Items.Add(cal_add);

            
            // opening context menu for selected calendar
            if (this.Items.Count > 0 && this.SelectedItem != null)
            {
                // Exact type checks work because refresh_shown adds only wwcal and wwcat objects
                // as rows.
                if (this.SelectedItem.GetType() == typeof(wwcal))
                {
                    ToolStripMenuItem cal_edit = new ToolStripMenuItem();
                    cal_edit.Text = lang.Instance.GetStr("cntx_caledit");
                    cal_edit.Click += new System.EventHandler(this.cal_edit_Click);
                    cal_edit.Image = global::WorkWeek.Properties.Resources.cal_edit;

                    ((ContextMenuStrip)sender).Items.Add(cal_edit);

                    ToolStripMenuItem cal_del = new ToolStripMenuItem();
                    cal_del.Text = lang.Instance.GetStr("cntx_caldel");
                    cal_del.Click += new System.EventHandler(this.cal_del_Click);
                    cal_del.Image = global::WorkWeek.Properties.Resources.cal_del;

                    ((ContextMenuStrip)sender).Items.Add(cal_del);
                    
                }

                // Added whenever anything is selected, so a selected category gets it with no
                // calendar items above it.
                ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
                ((ContextMenuStrip)sender).Items.Add(toolStripSeparator1);


                // NEW CATEGORY
                if (this.SelectedItem.GetType() == typeof(wwcal) || this.SelectedItem.GetType() == typeof(wwcat))
                {
                    ToolStripMenuItem cat_new = new ToolStripMenuItem();
                    cat_new.Text = lang.Instance.GetStr("cntx_catnew");
                    cat_new.Click += new System.EventHandler(this.cat_add_Click);
                    cat_new.Image = global::WorkWeek.Properties.Resources.cat_add;

                    ((ContextMenuStrip)sender).Items.Add(cat_new);
                }


                // opening context menu for selected category
                if (this.SelectedItem.GetType() == typeof(wwcat))
                {
                    ToolStripMenuItem cat_edit = new ToolStripMenuItem();
                    cat_edit.Text = lang.Instance.GetStr("cntx_catedit");
                    cat_edit.Click += new System.EventHandler(this.cat_edit_Click);
                    cat_edit.Image = global::WorkWeek.Properties.Resources.cat_edit;

                    ((ContextMenuStrip)sender).Items.Add(cat_edit);

                    ToolStripMenuItem cat_del = new ToolStripMenuItem();
                    cat_del.Text = lang.Instance.GetStr("cntx_catdel");
                    cat_del.Click += new System.EventHandler(this.cat_del_Click);
                    cat_del.Image = global::WorkWeek.Properties.Resources.cat_del;

                    ((ContextMenuStrip)sender).Items.Add(cat_del);
                }
            }

            ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
            ((ContextMenuStrip)sender).Items.Add(toolStripSeparator2);

            ToolStripMenuItem cal_refr = new ToolStripMenuItem();
            cal_refr.Text = lang.Instance.GetStr("cntx_calrefr");
            cal_refr.Click += new System.EventHandler(this.cal_refr_Click);
            cal_refr.Image = global::WorkWeek.Properties.Resources.refresh;

            ((ContextMenuStrip)sender).Items.Add(cal_refr);


            // Opening arrives with an empty strip, which may have been flagged as cancelled;
            // clearing the flag lets the menu built here appear.
            e.Cancel = false;
        }
      
        private void cal_refr_Click(object sender, EventArgs e)
        {
            // Raised directly with no rebuild of the list here; listeners do the reloading.
            reloadCals();
        }

        private void cal_new_Click(object sender, EventArgs e)
        {
            // A name and a generated colour are preset so the editor opens with defaults; cals
            // links the calendar to the shared collection.
            wwcal newcal = new wwcal();
            newcal.name = "New Calendar";
            newcal.argb = colors.Instance.GenColor().ToArgb();
            newcal.cals = calendars.Instance;

            // Only a confirmed edit is kept. The calendar becomes SCAL, is serialized, and the
            // rebuilt list selects its new row.
            if (newcal.Edit(true))
            {
                calendars.Instance.SCAL = newcal;
                newcal.Serialize();
                this.refresh_shown();
                reloadCals();
            }
        }

        private void cal_add_Click(object sender, EventArgs e)
        {
            // Like cal_new_Click, but with no preset name, Edit(false), and no Serialize call
            // after the dialog.
            wwcal newcal = new wwcal();
            newcal.argb = colors.Instance.GenColor().ToArgb();
            newcal.cals = calendars.Instance;

            if (newcal.Edit(false))
            {
                // Set before refresh_shown, which reselects SCAL after rebuilding the rows.
                calendars.Instance.SCAL = newcal;
                this.refresh_shown();
                reloadCals();
            }
        }

        private void cal_edit_Click(object sender, EventArgs e)
        {
            // Refresh redraws the rows in place; the set of items is unchanged, so no rebuild is
            // needed.
            if (((wwcal)this.SelectedItem).Edit(false))
            {
                this.Refresh();
                refreshAll();
            }
        }

        private void cat_del_Click(object sender, EventArgs e)
        {
            // Yes and No both delete, passing true or false to Delete; Cancel or closing the box
            // leaves everything untouched.
            DialogResult res = MessageBox.Show(lang.Instance.GetStr("catdelquest"), lang.Instance.GetStr("cntx_catdel"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (res == DialogResult.Yes)
            {
                ((wwcat)this.SelectedItem).Delete(true);
                // SCAT is cleared so refresh_shown selects the calendar instead of the deleted
                // category.
                calendars.Instance.SCAT = null;
                refreshAll();
                this.refresh_shown();
            }
            else if (res == DialogResult.No)
            {
                ((wwcat)this.SelectedItem).Delete(false);
                calendars.Instance.SCAT = null;
                refreshAll();
                this.refresh_shown();
            }
        }

        private void cat_edit_Click(object sender, EventArgs e)
        {
            if (((wwcat)this.SelectedItem).Edit())
            {
                this.Refresh();
                refreshAll();
            }
        }

        private void cat_add_Click(object sender, EventArgs e)
        {
            // Bound to the new-category menu item. The category is attached to SCAL, which is the
            // right-clicked calendar or the parent of the right-clicked category, since selecting
            // a category sets SCAL to its parent.
            wwcat newcat = new wwcat("New cat", colors.Instance.GenColor(), true);
            newcat.parent = calendars.Instance.SCAL;

            if (newcat.Edit())
            {
                // Becoming SCAT lets refresh_shown reselect it after the rebuild.
                calendars.Instance.SCAT = newcat;
                this.refresh_shown();
                refreshAll();
            }
        }

        private void cal_del_Click(object sender, EventArgs e)
        {
            wwcal thecal = ((wwcal)this.SelectedItem);

            // The three-way question is asked only for a calendar that is both available and
            // serializable. Any other calendar is deleted with Delete(false) without asking.
            if (thecal.available && thecal.serializable)
            {
                DialogResult res = MessageBox.Show(lang.Instance.GetStr("caldelquest"), lang.Instance.GetStr("cntx_caldel"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (res == DialogResult.Yes)
                {
                    thecal.Delete(true);
                }
                else if (res == DialogResult.No)
                {
                    thecal.Delete(false);
                }
                else
                {
                    // Cancel returns before the listeners and the rebuild, so nothing changes.
                    return;
                }
            }
            else
            {
                thecal.Delete(false);
            }
            // Reached after either answer and in the unasked case; listeners run before the list
            // is rebuilt.
            refreshAll();
            this.refresh_shown();
        }

        /// <summary>
        /// Clears and refills Items from listCalendars, adding each calendar row and then its
        /// categories when it has a category list and show is true, so hiding a calendar removes
        /// its category rows. Each category's parent is set to its calendar here, which the
        /// selection handlers rely on to derive SCAL from a category. Selection is then restored to
        /// SCAT if set, otherwise SCAL; a change of index runs OnSelectedIndexChanged, which writes
        /// the same pair back.
        /// </summary>
        public void refresh_shown()
        {
            this.Items.Clear();

            foreach (wwcal thecal in calendars.Instance.listCalendars)
            {
                this.Items.Add(thecal);

                if (thecal.cats != null && thecal.show)
                {
                    foreach (wwcat thecat in thecal.cats.listCategories)
                    {
                        thecat.parent = thecal;
                        this.Items.Add(thecat);
                    }
                }
            }

            if (calendars.Instance.SCAT != null) this.SelectedItem = calendars.Instance.SCAT; else this.SelectedItem = calendars.Instance.SCAL;
        }

        /// <summary>
        /// Row height is 1.2 times the font height, with a minimum of 20 pixels. A 13-pixel font
        /// gives 15, which is raised to 20; a 20-pixel font gives 24. The 20-pixel minimum leaves
        /// room for the 14-pixel square drawn 3 pixels below the row top. Width is the whole
        /// control.
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (this.Items.Count > 0)
            {
                e.ItemHeight = (int)(this.Font.Height * 1.2f);
                if (e.ItemHeight < 20) e.ItemHeight = 20;
                e.ItemWidth = Width;
            }
        }

        /// <summary>
        /// Draws one row: a highlight if selected, then the name clipped to a text area, then a
        /// colour square with a check mark when the item is shown. Calendar rows put the square at
        /// x=2 and text at x=20. Category rows are indented by xpad=20, with the square at x=22 and
        /// text at x=40.
        /// </summary>
        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                Brush brush = new SolidBrush(this.ForeColor);

                string txt = "";
                bool show = false;
                Color col = new Color() ;

                Rectangle rect ;
                int xpad = 0;

                // A vertical gradient from ItemBackFrom to ItemBackTo, outlined in ItemBackFrom;
                // the outline is one pixel narrower so its right edge stays inside the bounds.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    Brush brushSel = new LinearGradientBrush(e.Bounds, ItemBackFrom, ItemBackTo, 270f);
                    e.Graphics.FillRectangle(brushSel, e.Bounds);

                    Rectangle rsel;
                    rsel = e.Bounds;
                    rsel.Width -= 1;
                    e.Graphics.DrawRectangle(new Pen(ItemBackFrom), rsel);
                }

                if (this.Items[e.Index].GetType() == typeof(wwcal))
                {
                    txt = ((wwcal)this.Items[e.Index]).name;
                    show = ((wwcal)this.Items[e.Index]).show;
                    col = Color.FromArgb(((wwcal)this.Items[e.Index]).argb);
                    // The default text area runs from x=20 to 14 pixels short of the right edge,
                    // where status icons are drawn at Width-16.
                    rect = new Rectangle(20, e.Bounds.Top, e.Bounds.Width - 34, e.Bounds.Height);

                    // A loading calendar shows the refresh icon and lighter text, whatever its
                    // availability.
                    if (((wwcal)this.Items[e.Index]).loading)
                    {
                        e.Graphics.DrawImage(global::WorkWeek.Properties.Resources.refresh, e.Bounds.Width - 16, e.Bounds.Top);
                        brush = new SolidBrush(ControlPaint.LightLight(this.ForeColor));
                    }
                    else
                    {
                        bool av = ((wwcal)this.Items[e.Index]).available;
                        bool ser = ((wwcal)this.Items[e.Index]).serializable;


                        // Status cases: available and serializable widens the text to the right
                        // edge with no icon; available but not serializable draws the lock icon;
                        // neither draws the not-found icon with lighter text. Unavailable but
                        // serializable keeps the narrow area and draws no icon.
                        if (av && ser)
                        {
                            rect = new Rectangle(20, e.Bounds.Top, e.Bounds.Width - 20, e.Bounds.Height);
                        }

                        if (av && !ser)
                        {
                            e.Graphics.DrawImage(global::WorkWeek.Properties.Resources._lock, e.Bounds.Width - 16, e.Bounds.Top);
                        }

                        if (!av && !ser)
                        {
                            e.Graphics.DrawImage(global::WorkWeek.Properties.Resources.notfound, e.Bounds.Width - 16, e.Bounds.Top);
                            brush = new SolidBrush(ControlPaint.LightLight(this.ForeColor));
                        }
                    }

                    // Drops trailing characters until the measured width fits; a name 150 pixels
                    // wide in a 120-pixel area loses end characters until it measures 120 or less.
                    while (e.Graphics.MeasureString(txt, this.Font).Width > rect.Width)
                    {
                        txt = txt.Substring(0, txt.Length - 1);
                    }
                    e.Graphics.DrawString(txt, e.Font, brush, rect ,StringFormat.GenericDefault );

                }
                else
                {
                    xpad = 20;
                    txt = ((wwcat)this.Items[e.Index]).name;
                    show = ((wwcat)this.Items[e.Index]).show;
                    col = Color.FromArgb(((wwcat)this.Items[e.Index]).argb);

                    // Category text starts at 40 and runs to the right edge, since categories have
                    // no status icons.
                    rect = new Rectangle(40, e.Bounds.Top, e.Bounds.Width - 40, e.Bounds.Height);

                    while (e.Graphics.MeasureString(txt, this.Font).Width > rect.Width)
                    {
                        txt = txt.Substring(0, txt.Length - 1);
                    }
                    e.Graphics.DrawString(txt, e.Font, new SolidBrush(this.ForeColor), rect , StringFormat.GenericDefault);
                }


                // The square's gradient ends use the item colour with alpha lowered by 150 and
                // 120, so Color.FromArgb needs an item alpha of at least 150. An opaque colour
                // gives 105 and 135.
                Color colDark = Color.FromArgb(col.A - 150, col.R, col.G, col.B);
                Color colLight = Color.FromArgb(col.A - 120, col.R, col.G, col.B);

             


                // draw square
                Rectangle rect3 = new Rectangle(2 + xpad, e.Bounds.Y+3, 14, 14);
                Brush brush2 = new LinearGradientBrush(rect3, colDark, colLight, 45f);    
                Brush brush3 = new SolidBrush(colors.Instance.GetCol("background"));
                

                // The background colour is filled first so the translucent gradient blends over it
                // rather than over the selection highlight.
                e.Graphics.FillRectangle(brush3, rect3);
                e.Graphics.FillRectangle(brush2, rect3);

                e.Graphics.DrawRectangle(new Pen(col), rect3);


                // draw a ceck sign
                if (show)
                {
                    // DrawCurve bends a tick through these three points, starting inside the
                    // square and ending just beyond its top right corner.
                    Point[] cur0 = { new Point(6 + xpad, e.Bounds.Y + 8), new Point(9 + xpad, e.Bounds.Y + 12), new Point(17 + xpad, e.Bounds.Y + 1) };
                    e.Graphics.DrawCurve(new Pen(ControlPaint.Dark(col, 0), 2f), cur0);
                }

            }
            // Raises the DrawItem event, so handlers attached from outside draw after this
            // painting.
            base.OnDrawItem(e);
        }

        /// <summary>
        /// Paints the whole control itself, since UserPaint is set. It fills a vertical gradient
        /// from BackColor to a lighter shade over the clip rectangle, then draws each row that
        /// intersects it through OnDrawItem. A row is marked selected by SelectedIndex or
        /// SelectedIndices, according to SelectionMode.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
           
          

            // Create a region that contains the rectangle of the ListBox and 
            // uses complement to exclude the ListBox items
            Region listBoxRegion = new Region(e.ClipRectangle);

            // Create background
            LinearGradientBrush backBrush = new LinearGradientBrush(e.ClipRectangle, this.BackColor, ControlPaint.Light(this.BackColor), 90);
         


            // Fill Background
            e.Graphics.FillRegion(backBrush, listBoxRegion);

            if (this.Items.Count > 0)
            {
                // Paint each item in the ListBox
                for (int i = 0; i < this.Items.Count; i++)
                {
                    // Restrict painting to the ListBox item rectangles that are part of the
                     // clip rectangle
                    Rectangle itemRect = this.GetItemRectangle(i);


                    if (e.ClipRectangle.IntersectsWith(itemRect))
                    {
                        // set item height and width
                        this.OnMeasureItem(new MeasureItemEventArgs(e.Graphics, i));


                        // draw the item, selected or not
                        if (this.SelectionMode == SelectionMode.One && this.SelectedIndex == i
                            || this.SelectionMode == SelectionMode.MultiSimple && this.SelectedIndices.Contains(i)
                            || this.SelectionMode == SelectionMode.MultiExtended && this.SelectedIndices.Contains(i))
                        {
                            this.OnDrawItem(new DrawItemEventArgs(e.Graphics, this.Font, itemRect, i, DrawItemState.Selected, this.ForeColor, this.BackColor));
                        }
                        else
                        {
                            this.OnDrawItem(new DrawItemEventArgs(e.Graphics, this.Font, itemRect, i, DrawItemState.Default, this.ForeColor, this.BackColor));
                        }

                        // Exclude the item that was just painted from the region
                        listBoxRegion.Complement(itemRect);
                    }
                }
            }

            backBrush.Dispose();
            listBoxRegion.Dispose();
            // Call the OnPaint method of the base class
            base.OnPaint(e);
        }

        /// <summary>
        /// Selects the row under the pointer for any button and mirrors it into SCAL and SCAT. A
        /// click on a calendar's square (x below 17) toggles its show flag and rebuilds the list,
        /// because its category rows appear or vanish. A click in a category's square column (x
        /// between 17 and 40) toggles only that category and repaints. Clicks below the last row
        /// return at once; with no rows, only a repaint happens.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Items.Count != 0)
            {
                // Clicks below the last row do not change the selection, nor toggle its box.
                Rectangle lastItem = this.GetItemRectangle(this.Items.Count - 1);
                if (e.Y < lastItem.Bottom)
                {
                    this.SelectedIndex = this.IndexFromPoint(e.X, e.Y);
                }
                else
                {
                    return;
                }
            }

            if (this.SelectedIndex >= 0 && this.SelectedIndex < this.Items.Count)
            {
                if (this.SelectedItem.GetType() == typeof(wwcal))
                {
                    // Selecting a calendar clears SCAT so no category stays selected alongside it.
                    calendars.Instance.SCAT = null;
                    calendars.Instance.SCAL = (wwcal)this.SelectedItem;

                    if (e.X < 17)
                    {
                        calendars.Instance.SCAL.show = !calendars.Instance.SCAL.show;
                        this.refresh_shown();
                        refreshAll();
                        return;
                    }
                }

                if (this.SelectedItem.GetType() == typeof(wwcat))
                {
                    // SCAT is assigned first because SCAL is read from its parent, which
                    // refresh_shown set.
                    calendars.Instance.SCAT = (wwcat)this.SelectedItem;
                    calendars.Instance.SCAL = calendars.Instance.SCAT.parent;

                    if (e.X > 17 && e.X < 40)
                    {
                        calendars.Instance.SCAT.show = !calendars.Instance.SCAT.show;
                        this.Refresh();
                        refreshAll();
                        return;
                    }
                }
            }






            this.Invalidate();
           
        }

        /// <summary>
        /// Repaints while a button is held so the highlight follows a drag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {

            if (e.Button != MouseButtons.None)
                this.Invalidate();
            
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Opens the editor for a double-clicked row when the pointer is past the square: x above
        /// 40 for categories, above 17 for calendars. The row under the pointer only gates the
        /// action; the item edited is SelectedItem, which the mouse-down of the same click has
        /// already set.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            int hover = -1;

            if (this.Items.Count != 0)
            {
                Rectangle lastItem = this.GetItemRectangle(this.Items.Count - 1);
                if (e.Y < lastItem.Bottom)
                {
                    hover = this.IndexFromPoint(e.X, e.Y);
                }
            }

            if (hover >= 0 && hover < this.Items.Count)
            {
                if (this.SelectedItem.GetType() == typeof(wwcat) && e.X > 40)
                {
                    if (((wwcat)this.SelectedItem).Edit())
                    {
                        this.refresh_shown();
                        refreshAll();
                    }
                }

                if (this.SelectedItem.GetType() == typeof(wwcal) && e.X > 17)
                {
                    if (((wwcal)this.SelectedItem).Edit(false))
                    {
                        this.refresh_shown();
                        refreshAll();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors every selection change, including keyboard moves and those made by
        /// refresh_shown, into SCAL and SCAT by the same rules as OnMouseDown. A calendar clears
        /// SCAT, and a category sets SCAL to its parent. Nothing is written when the selection
        /// becomes -1.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.SelectedIndex > -1)
            {
                if (this.SelectedItem.GetType() == typeof(wwcal))
                {
                    calendars.Instance.SCAL = (wwcal)this.SelectedItem;
                    calendars.Instance.SCAT = null;
                }
                if (this.SelectedItem.GetType() == typeof(wwcat))
                {
                    calendars.Instance.SCAT = (wwcat)this.SelectedItem;
                    calendars.Instance.SCAL = calendars.Instance.SCAT.parent;
                }
                this.Invalidate();
            }

            base.OnSelectedValueChanged(e);
        }

    }
}
