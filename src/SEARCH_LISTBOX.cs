using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace WorkWeek
{
    public class SEARCH_LISTBOX : ListBox
    {
        public delegate void GOTO_EVE(DateTime EVEDATE);

        public delegate void REFRESH_ALL();

        /// <summary>
        /// Colours for the selection gradient and outline; both stay opaque blue until ItemColor is
        /// set.
        /// </summary>
        private Color ItemBackFrom = Color.Blue;
        private Color ItemBackTo = Color.Blue;

        private GOTO_EVE gotoEveHandler;
        private REFRESH_ALL refreshHandler;

        public SEARCH_LISTBOX()
        {
            // ResizeRedraw repaints the whole control on resize. OwnerDrawFixed routes every row
            // through OnDrawItem, using one row height taken from ItemHeight.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            DrawMode = DrawMode.OwnerDrawFixed;

            // The strip starts empty because cntx_search_Opening rebuilds its items every time it
            // opens.
            var cmsearch = new ContextMenuStrip();
            cmsearch.Opening += cntx_search_Opening;
            ContextMenuStrip = cmsearch;
        }

        public Color ItemColor
        {
            set
            {
                // Derives two more transparent copies of the colour. For an opaque colour (A=255)
                // these are A=155 and A=55. Color.FromArgb throws ArgumentException when the given
                // alpha is below 100, because the result would fall outside 0–255.
                ItemBackFrom = Color.FromArgb(value.A - 100, value.R, value.G, value.B);
                ItemBackTo = Color.FromArgb(value.A - 200, value.R, value.G, value.B);
            }
        }

        public event GOTO_EVE GOTOEVE
        {
            add { gotoEveHandler += value; }
            remove { gotoEveHandler -= value; }
        }

        public event REFRESH_ALL REFRESHEVENT
        {
            add { refreshHandler += value; }
            remove { refreshHandler -= value; }
        }

        private void cntx_search_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With nothing selected the menu is cancelled and never shown. Otherwise the old items
            // are cleared, so entries from a previous opening do not pile up.
            if (SelectedIndex > -1)
            {
                ((ContextMenuStrip) sender).Items.Clear();
                if (SelectedItem is wwevent)
                {
                    var gotoEveToolStripMenuItem = new ToolStripMenuItem();
                    gotoEveToolStripMenuItem.Text = lang.Instance.GetStr("cntx_gotoeve");
                    gotoEveToolStripMenuItem.Click += ev_goto_Click;
                    gotoEveToolStripMenuItem.Image = Properties.Resources._goto;
                    ((ContextMenuStrip) sender).Items.Add(gotoEveToolStripMenuItem);

                    var editEveToolStripMenuItem = new ToolStripMenuItem();
                    editEveToolStripMenuItem.Text = lang.Instance.GetStr("cntx_editeve");
                    editEveToolStripMenuItem.Click += ev_edit_Click;
                    editEveToolStripMenuItem.Image = Properties.Resources.edit;
                    ((ContextMenuStrip) sender).Items.Add(editEveToolStripMenuItem);

                    // Whether a delete entry appears depends on the calendar currently selected in
                    // calendars.Instance (SCAL), not on the selected item's own Cal.
                    if (calendars.Instance.SCAL != null && calendars.Instance.SCAL.serializable)
                    {
                        var deleteEveToolStripMenuItem = new ToolStripMenuItem();
                        deleteEveToolStripMenuItem.Text = lang.Instance.GetStr("cntx_deleteeve");
                        deleteEveToolStripMenuItem.Click += ev_delete_Click;
                        deleteEveToolStripMenuItem.Image = Properties.Resources.delete;
                        ((ContextMenuStrip) sender).Items.Add(deleteEveToolStripMenuItem);
                    }
                }
                if (SelectedItem is wwtodo)
                {
                    var editTodoToolStripMenuItem = new ToolStripMenuItem();
                    editTodoToolStripMenuItem.Text = lang.Instance.GetStr("cntx_td_edit");
                    editTodoToolStripMenuItem.Click += td_edit_Click;
                    editTodoToolStripMenuItem.Image = Properties.Resources.edit;
                    ((ContextMenuStrip) sender).Items.Add(editTodoToolStripMenuItem);

                    if (calendars.Instance.SCAL != null && calendars.Instance.SCAL.serializable)
                    {
                        var deleteTodoToolStripMenuItem = new ToolStripMenuItem();
                        deleteTodoToolStripMenuItem.Text = lang.Instance.GetStr("cntx_td_del");
                        deleteTodoToolStripMenuItem.Click += td_delete_Click;
                        deleteTodoToolStripMenuItem.Image = Properties.Resources.delete;
                        ((ContextMenuStrip) sender).Items.Add(deleteTodoToolStripMenuItem);
                    }
                }
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void ev_goto_Click(object sender, EventArgs e)
        {
            // Sends the event's DTStart converted to local time to the GOTOEVE subscribers.
            gotoEveHandler(((wwevent) SelectedItem).Obj.DTStart.Local);
        }

        private void ev_delete_Click(object sender, EventArgs e)
        {
            ((wwevent) SelectedItem).Delete();
            refreshHandler();
        }

        private void ev_edit_Click(object sender, EventArgs e)
        {
            ((wwevent) SelectedItem).Edit();
            refreshHandler();
        }

        private void td_delete_Click(object sender, EventArgs e)
        {
            ((wwtodo) SelectedItem).Delete();
            refreshHandler();
        }

        private void td_edit_Click(object sender, EventArgs e)
        {
            ((wwtodo) SelectedItem).Edit();
            refreshHandler();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Selection is set before base.OnMouseDown, so a right-click also selects the row
            // under the cursor. That matters because the context menu's Opening handler only
            // checks SelectedIndex.
            if (Items.Count != 0)
            {
                var rect = GetItemRectangle(Items.Count - 1);
                // The bottom of the last item's rectangle is the boundary: a click below it, in
                // empty space, clears the selection. A click on an empty list clears it as well.
                if (e.Y < rect.Bottom)
                {
                    SelectedIndex = IndexFromPoint(e.X, e.Y);
                }
                else
                {
                    SelectedIndex = -1;
                }
            }
            else
            {
                SelectedIndex = -1;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (SelectedItem != null)
            {
                // Uses an exact type test. Any selected object that is not exactly a wwtodo is
                // cast to wwevent.
                if (SelectedItem.GetType() == typeof(wwtodo)) ((wwtodo) SelectedItem).Edit();
                else ((wwevent) SelectedItem).Edit();
                refreshHandler();
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // Row height is 1.2 times the font height, truncated. For example, a font height of 13
            // gives 15.6, so 15 pixels.
            ItemHeight = (int) (Font.Height*1.2);

            base.OnFontChanged(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            if (Items.Count > 0)
            {
                if (e.Index > -1)
                {
                    var item = Items[e.Index];
                    // YellowGreen stays only for items that are neither a wwevent nor a wwtodo.
                    var catcol = Color.YellowGreen;
                    var res = "";
                    if (item.GetType() == typeof(wwevent))
                    {
                        res += lang.Instance.GetStr("event");
                        res += ": ";
                        res += ((wwevent) item).Obj.Summary;
                        res += " ";
                        // Start and end are shown in local time, formatted with the current
                        // culture's default DateTime format.
                        res += ((wwevent) item).Obj.Start.Local.ToString();
                        res += " - ";
                        res += ((wwevent) item).Obj.End.Local.ToString();
                        if (((wwevent) item).Obj.RRule != null)
                        {
                            res += " ";
                            res += lang.Instance.GetStr("recurring");
                        }
                        // The category colour wins. The calendar colour is used only when the
                        // event has no matching category.
                        if (((wwevent) item).Cat != null) catcol = Color.FromArgb(((wwevent) item).Cat.argb);
                        else catcol = Color.FromArgb(((wwevent) item).Cal.argb);
                    }
                    if (item.GetType() == typeof(wwtodo))
                    {
                        res += lang.Instance.GetStr("todo");
                        res += ": ";
                        res += ((wwtodo) item).Obj.Summary;
                        res += " ";
                        var prio = ((wwtodo) item).Obj.Priority;
                        // Priority bands: 1–3 is high, 4–6 medium and 7–9 low. A value of 0 or
                        // anything outside 1–9 adds no priority text, but the space added before
                        // it remains.
                        if (prio > 6 && prio < 10)
                        {
                            res += lang.Instance.GetStr("lbl_priority");
                            res += ": ";
                            res += lang.Instance.GetStr("priority_l");
                        }
                        if (prio > 3 && prio < 7)
                        {
                            res += lang.Instance.GetStr("lbl_priority");
                            res += ": ";
                            res += lang.Instance.GetStr("priority_m");
                        }
                        if (prio > 0 && prio < 4)
                        {
                            res += lang.Instance.GetStr("lbl_priority");
                            res += ": ";
                            res += lang.Instance.GetStr("priority_h");
                        }
                        if (((wwtodo) item).Obj.Due != null)
                        {
                            res += " ";
                            res += lang.Instance.GetStr("ch_duedate");
                            res += ": ";
                            res += ((wwtodo) item).Obj.Due.Local.ToString();
                        }
                        if (((wwtodo) item).Cat != null) catcol = Color.FromArgb(((wwtodo) item).Cat.argb);
                        else catcol = Color.FromArgb(((wwtodo) item).Cal.argb);
                    }

                    // Extends the row by one pixel on each side and paints it with BackColor. This
                    // erases any earlier selection gradient and outline before the new state is
                    // drawn.
                    var outer = e.Bounds;
                    outer.Width += 2;
                    outer.Height += 2;
                    outer.Y -= 1;
                    outer.X -= 1;
                    e.Graphics.FillRectangle(new SolidBrush(BackColor), outer);
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        // Only selected rows get the gradient between the two ItemColor shades,
                        // drawn at an angle of 270 degrees.
                        Brush gradient = new LinearGradientBrush(e.Bounds, ItemBackFrom, ItemBackTo, 270);
                        e.Graphics.FillRectangle(gradient, e.Bounds);

                        var lineRect = e.Bounds;
                        // DrawRectangle covers Width+1 pixels, so the width is reduced to keep the
                        // outline's right edge inside the row.
                        lineRect.Width -= 1;
                        e.Graphics.DrawRectangle(new Pen(ItemBackFrom), lineRect);
                    }

                    // Draw catcolor
                    var cnt = new Rectangle(2, e.Bounds.Y + 2, e.Bounds.Height - 4, e.Bounds.Height - 4);
                    // Semi-transparent fill shades of the category colour. An opaque colour gives
                    // alpha 105 and 135, and an alpha below 150 makes FromArgb throw.
                    var catcol2 = Color.FromArgb(catcol.A - 150, catcol.R, catcol.G, catcol.B);
                    var catcol1 = Color.FromArgb(catcol.A - 120, catcol.R, catcol.G, catcol.B);
                    Brush catfll = new LinearGradientBrush(e.Bounds, catcol2, catcol1, 45);
                    // The square is first filled with the theme's background colour. This way the
                    // translucent gradient blends over the same base colour whether or not the row
                    // is selected.
                    Brush catBG = new SolidBrush(colors.Instance.GetCol("background"));
                    e.Graphics.FillRectangle(catBG, cnt);
                    e.Graphics.FillRectangle(catfll, cnt);
                    e.Graphics.DrawRectangle(new Pen(catcol), cnt);

                    // Text starts 4 pixels after the square's width. With the 14-pixel square,
                    // text begins at x=18, just right of the square's outline at x=16.
                    var nc = new Rectangle(cnt.Width + 4, e.Bounds.Y, e.Bounds.Width - cnt.Width - 4, e.Bounds.Height);
                    e.Graphics.DrawString(res, e.Font, new SolidBrush(ForeColor), nc, StringFormat.GenericDefault);
                }
            }

            base.OnDrawItem(e);
        }

        public void refresh_shown(string searchstr, bool events, bool todos, bool sall, bool svis, bool ssel)
        {
            // An empty search string returns at once and leaves the current results in place;
            // otherwise the list is cleared and rebuilt.
            if (searchstr.Length > 0)
            {
                Items.Clear();
                foreach (var cal in calendars.Instance.listCalendars)
                {
                    // Calendars whose cal is null hold no parsed data and are skipped.
                    if (cal.cal != null)
                    {
                        // A calendar is kept when sall is set, when svis is set and it is shown,
                        // or when ssel is set and it is the selected calendar. For example, with
                        // sall false, svis true on a hidden calendar and ssel true, it is kept
                        // only if it equals SCAL.
                        if (!sall)
                            if (!svis || !cal.show)
                                if (!ssel || cal != calendars.Instance.SCAL) continue;
                        if (events)
                        {
                            foreach (var eve in cal.cal.Events)
                            {
                                wwcat eventCat = null;
                                if (eve.Category != null)
                                {
                                    eventCat = cal.cats.Find(eve.Category);
                                }
                                // Category filters apply on top of the calendar filter, even with
                                // sall, and only when the category is found in cal.cats. Under
                                // svis the category must be shown. Under ssel it must equal SCAT,
                                // unless no category is selected.
                                if (eventCat != null)
                                {
                                    if (svis && !eventCat.show) continue;
                                    if (ssel && eventCat != calendars.Instance.SCAT && calendars.Instance.SCAT != null)
                                        continue;
                                }
                                // Case-insensitive substring match using the current UI culture's
                                // comparison rules. Any index of 0 or more counts as a hit.
                                var idx = CultureInfo.CurrentUICulture.CompareInfo.IndexOf(eve.Summary.ToString(), searchstr, CompareOptions.IgnoreCase);
                                if (idx > -1)
                                {
                                    var tmpeve = new wwevent();
                                    tmpeve.Cal = cal;
                                    tmpeve.Cat = eventCat;
                                    tmpeve.Obj = eve;
                                    Items.Add(tmpeve);
                                }
                            }
                        }
                        if (todos)
                        {
                            foreach (var todo in cal.cal.Todos)
                            {
                                wwcat todoCat = null;
                                if (todo.Category != null)
                                {
                                    todoCat = cal.cats.Find(todo.Category);
                                }
                                // Same category rules as for events. An item whose category is not
                                // found in cal.cats bypasses both the visibility and selection
                                // checks.
                                if (todoCat != null)
                                {
                                    if (svis && !todoCat.show) continue;
                                    if (ssel && todoCat != calendars.Instance.SCAT && calendars.Instance.SCAT != null)
                                        continue;
                                }
                                var idx = CultureInfo.CurrentUICulture.CompareInfo.IndexOf(todo.Summary.ToString(), searchstr, CompareOptions.IgnoreCase);
                                if (idx > -1)
                                {
                                    var tmptodo = new wwtodo();
                                    tmptodo.Cal = cal;
                                    tmptodo.Cat = todoCat;
                                    tmptodo.Obj = todo;
                                    Items.Add(tmptodo);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
