/*
 * Shows the to-dos of each shown calendar as an owner-drawn, variable-height list, and lets the
 * user complete, prioritise, create, edit, duplicate, delete and sort them in place. refresh_shown
 * rebuilds the rows from calendars.Instance, then reapplies the stored mode through the sortmode
 * setter, which sorts, repaints, saves the setting and raises SortModeChanged. OnPaint measures
 * and draws each visible row itself, and OnDrawItem records the priority icon's x position in
 * mprior_x, which the mouse handlers use to tell clicks on that icon from clicks on the text.
 * Selecting a row publishes its calendar and category to calendars.Instance SCAL and SCAT, which
 * the context menu and the new-item path read. A new to-do is typed into a TextBox child, and
 * while that box exists the mouse and leave handlers stand aside.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DDay.iCal;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;

namespace WorkWeek
{
   /// <summary>
   /// Every handler casts Items and SelectedItem straight to wwtodo, so only wwtodo objects may be
   /// added to this list.
   /// </summary>
   public class TODO_LISTBOX : ListBox
   {

      #region Events
      /// <summary>
      /// Raised after every assignment to sortmode, including the one refresh_shown makes on each
      /// refill, whether or not the mode actually changed.
      /// </summary>
      public event PropertyChangedEventHandler SortModeChanged;

      #endregion

      #region data storage for public properties
      /// <summary>
      /// The 'From' Color of Item Gradient.
      /// </summary>
      private Color ItemBackFrom = Color.Blue;

      /// <summary>
      /// The 'To' Color of Item Gradient.
      /// </summary>
      private Color ItemBackTo = Color.Blue;

      /// <summary>
      /// Local Mode
      /// </summary>
      private int msortmode = 0;

      /// <summary>
      /// Priority Mark position
      /// </summary>
      private int mprior_x = 0; 
      #endregion

      #region Public Properties

      /// <summary>
      /// Modes are 1 summary, 2 calendar name, 3 priority and 4 due date. Any other value, such as
      /// 0 or 5, is stored as 1.
      /// </summary>
      public int sortmode
      {
         get { return msortmode; }
         set
         {
            if (value > 0 && value < 5) msortmode = value;
            else msortmode = 1;
            // Sort runs before Refresh so the repaint shows the new order; the mode is then saved
            // to application settings.
            Sort();
            Refresh();

            WorkWeek.Properties.Settings.Default.sortmode = msortmode;
            WorkWeek.Properties.Settings.Default.Save();

            OnPropertyChanged();
         }
      }

      // This method is called by the Set accessor of each property.
      protected void OnPropertyChanged()
      {
         // The event carries a null property name, so listeners only learn that the mode was set
         // and must read sortmode themselves.
         SortModeChanged?.Invoke(this, new PropertyChangedEventArgs(null));
      }

      /// <summary>
      /// From/To Color of drawning items (use Opacity as base)
      /// </summary>
      public Color itemcolor
      {
         set
         {
            // The alpha of the given colour must be at least 200, or Color.FromArgb rejects the
            // negative component. For example, alpha 255 gives a selection gradient running from
            // alpha 155 to alpha 55. The setter has no getter.
            ItemBackFrom = Color.FromArgb((value.A - 100), value.R, value.G, value.B);
            ItemBackTo = Color.FromArgb((value.A - 200), value.R, value.G, value.B);
         }
      }

      /// <summary>
      /// Return X position of Priority Icon
      /// </summary>
      public int prior_x { get { return mprior_x; } }
      #endregion

      /// <summary>
      /// Ctr. List Box with Administrative Work
      /// </summary>
      public TODO_LISTBOX()
      {
         // UserPaint hands all painting to OnPaint, which calls OnMeasureItem and OnDrawItem
         // itself. OwnerDrawVariable lets each row have its own height.
         SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
         DrawMode = DrawMode.OwnerDrawVariable;

         // The menu starts empty. cntx_todo_Opening rebuilds it each time it opens, from the
         // current selection and calendar.
         ContextMenuStrip cnxmenu = new ContextMenuStrip();
         cnxmenu.Opening += new CancelEventHandler(cntx_todo_Opening);
         ContextMenuStrip = cnxmenu;
      }

      /// <summary>
      /// Sort list by the current sort mode
      /// </summary>
      protected override void Sort()
      {
         // Bubble sort over the live Items collection. Each pass walks from the last index down to
         // 1 and moves an item one place up when it belongs before its neighbour. Passes repeat
         // until one makes no move. Equal keys are never swapped, so ties keep their order. Lists
         // of 0 or 1 items are left alone.
         if (Items.Count > 1)
         {
            bool swapped;
            do
            {
               int j = Items.Count - 1;
               swapped = false;
               while (j > 0)
               {
                  bool swap = false;

                  switch (msortmode)
                  {
                     case 1:
                        // Summaries compare case-insensitively under the invariant culture.
                        // Calendar names in mode 2 compare with the current culture and are
                        // case-sensitive.
                        if (string.Compare(((wwtodo)Items[j]).Obj.Summary, ((wwtodo)Items[j - 1]).Obj.Summary, StringComparison.InvariantCultureIgnoreCase) < 0)
                           swap = true;
                        break;
                     case 2:
                        if (String.Compare(((wwtodo)Items[j]).Cal.name, ((wwtodo)Items[j - 1]).Cal.name) < 0)
                           swap = true;
                        break;
                     case 3:
                        int x = ((wwtodo)Items[j]).Obj.Priority;
                        // Priority 0 means unset, so it is treated as 10 and sorts after 9. For
                        // example, priorities 0, 1 and 5 end up ordered 1, 5, 0.
                        if (x == 0) x = 10;
                        int x_prev = ((wwtodo)Items[j - 1]).Obj.Priority;
                        if (x_prev == 0) x_prev = 10;
                        if (x < x_prev)
                           swap = true;
                        break;
                     case 4:
                        DateTime td;
                        // Reading Due.Local on a to-do without a due date throws. The catch
                        // substitutes a fixed far-future date, so undated to-dos sort after every
                        // dated one.
                        try
                        {
                            td = ((wwtodo)Items[j]).Obj.Due.Local;
                        }
                        catch
                        {
                            td = new DateTime(2100, 1, 1);
                        }
                        DateTime td_prev;
                        try
                        {
                            td_prev = ((wwtodo)Items[j - 1]).Obj.Due.Local;
                        }
                        catch
                        {
                            td_prev = new DateTime(2100, 1, 1);
                        }

                        if (td.CompareTo(td_prev) < 0)
                           swap = true;
                        break;
                  }


                  if (swap)
                  {
                     // check if selected
                     bool sel = false;
                     // The selection is read before the move because removing the item can change
                     // SelectedIndex. The item then sits at j-1, so the selection follows it
                     // there.
                     if (SelectedIndex == j)
                        sel = true;

                     // swap
                     object prev = Items[j];
                     Items.RemoveAt(j);
                     Items.Insert(j - 1, prev);
                     swapped = true;

                     // keep selected
                     if (sel)
                        SelectedIndex = j - 1;
                  }
                  j--;
               }
            } while (swapped);
         }
      }

      /// <summary>
      /// Measure Item Height
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMeasureItem(System.Windows.Forms.MeasureItemEventArgs e)
      {
         if (Items.Count > 0)
         {
            string sTodo;
            // A to-do with a due date gets one extra Font.Height line for the date, which is drawn
            // above the summary. The summary wraps at Width-35, the same width OnDrawItem uses.
            // Example: with font height 13 and a summary measuring 15.2 px, the height is
            // (int)18.2 = 18, plus 13 = 31.
            if (((wwtodo)Items[e.Index]).Obj.Due != null)
            {
               sTodo = ((wwtodo)Items[e.Index]).Obj.Summary;
               e.ItemHeight = (int)(e.Graphics.MeasureString(sTodo, this.Font, this.Width - 35).Height + 3) + Font.Height;
               e.ItemWidth = this.Width;
            }
            else
            {
               sTodo = ((wwtodo)Items[e.Index]).Obj.Summary;
               e.ItemHeight = (int)(e.Graphics.MeasureString(sTodo, this.Font, this.Width - 35).Height + 3);
               e.ItemWidth = this.Width;
            }

            // The 20 px minimum fits the 14 px colour box drawn 3 px down and the priority lines
            // at y+4 to y+12.
            if (e.ItemHeight < 20)
               e.ItemHeight = 20;

            // Mono's ListBox works out its scroll range and keeps the selection in view from
            // ItemHeight, so it is kept at the tallest row measured (at most the 255 px allowed).
            // Windows only hands it to this method as the default height.
            if (e.ItemHeight > ItemHeight)
               ItemHeight = Math.Min(e.ItemHeight, 255);
         }
      }

      /// <summary>
      /// Draws To-do List Box Item
      /// </summary>
      /// <param name="e"></param>
      protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
      {
         e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
         e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

         // Rows are drawn only for a real, non-null item. The base call at the end still runs for
         // index -1.
         if (e.Index >= 0)
         {
            if (Items[e.Index] != null)
            {
               wwtodo t = (wwtodo)Items[e.Index];
               Todo itm = t.Obj;
               string sTodo = itm.Summary;

               Color cColor;
               // A category colour takes precedence over the calendar colour for the box, its
               // outline and the check mark.
               if (t.Cat != null)
               {
                  cColor = Color.FromArgb(t.Cat.argb);
               }
               else
               {
                  cColor = Color.FromArgb(t.Cal.argb);
               }

               bool cCompl = false;
               if (itm.Status == TodoStatus.Completed) cCompl = true;

               int prior = itm.Priority;
               if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
               {
                  // Selected rows get a vertical gradient from ItemBackFrom to ItemBackTo and a
                  // one-pixel outline. The rectangle is shrunk by one so its right and bottom
                  // edges stay inside the row.
                  Brush b = new LinearGradientBrush(e.Bounds, ItemBackFrom, ItemBackTo, 270);
                  e.Graphics.FillRectangle(b, e.Bounds);

                  Rectangle rr = e.Bounds;
                  rr.Width -= 1;
                  rr.Height -= 1;
                  e.Graphics.DrawRectangle(new Pen(ItemBackFrom), rr);
               }

               if (itm.Due != null)
               {
                  DateTime dt = itm.Due.Local;
                  // Text starts at x=20, right of the colour box, and is 35 px narrower than the
                  // row, which leaves room for the priority icon. rec1 holds the due date and rec2
                  // the summary beneath it.
                  Rectangle rec1 = new Rectangle(20, e.Bounds.Top, e.Bounds.Width - 35, e.Font.Height);
                  Rectangle rec2 = new Rectangle(20, e.Bounds.Top + e.Font.Height, e.Bounds.Width - 35, (int)e.Graphics.MeasureString(sTodo, e.Font, e.Bounds.Width - 35).Height);
                  e.Graphics.DrawString(dt.ToShortDateString(), e.Font, new SolidBrush(this.ForeColor), rec1, StringFormat.GenericDefault);
                  e.Graphics.DrawString(sTodo, e.Font, new SolidBrush(this.ForeColor), rec2, StringFormat.GenericDefault);
               }
               else
               {
                  Rectangle rec2 = new Rectangle(20, e.Bounds.Top, e.Bounds.Width - 35, (int)e.Graphics.MeasureString(sTodo, e.Font, e.Bounds.Width - 35).Height);
                  e.Graphics.DrawString(sTodo, e.Font, new SolidBrush(this.ForeColor), rec2, StringFormat.GenericDefault);
               }

               // The box is a diagonal gradient of the colour with its alpha lowered by 150 and by
               // 120, so that colour's alpha must be at least 150. The solid 'background' fill is
               // painted first, so the selection gradient does not show through the translucent
               // box.
               Color cCol = Color.FromArgb(cColor.A - 150, cColor.R, cColor.G, cColor.B);
               Color cCol1 = Color.FromArgb(cColor.A - 120, cColor.R, cColor.G, cColor.B);
               Brush bC = new LinearGradientBrush(e.Bounds, cCol, cCol1, 45);
               Rectangle r = new Rectangle(2, e.Bounds.Y + 3, 14, 14);

               Brush bC2 = new SolidBrush(colors.Instance.GetCol("background"));

               e.Graphics.FillRectangle(bC2, r);
               e.Graphics.FillRectangle(bC, r);
               e.Graphics.DrawRectangle(new Pen(cColor), r);

               if (cCompl)
               {
                  // Completed to-dos get a two-pixel check curve from inside the box up past its
                  // top-right corner. The box spans x 2 to 16.
                  Point[] points =
               {
                    new Point(6, e.Bounds.Y + 8),
                    new Point(9, e.Bounds.Y + 12),
                    new Point(17, e.Bounds.Y + 1),
                };
                  e.Graphics.DrawCurve(new Pen(ControlPaint.Dark(cColor, 0f), 2), points);
               }

               // priority icon
               Pen darkp = new Pen(ControlPaint.Dark(cColor, 0f), 2);
               Pen brightp = new Pen(ItemBackTo, 2);
               // The icon's left edge is stored for OnMouseDown and OnMouseDoubleClick, which
               // compare the click X against it. It stays 0 until a row has been drawn.
               mprior_x = e.Bounds.Width - 15;
               // The icon has three lines, and the number of dark ones shows the priority.
               // Priorities 1 to 3 get three dark lines, 4 to 6 get two, 7 to 9 get one, and 0 or
               // above 9 get none.
               if (prior > 6 && prior < 10)
               {
                  e.Graphics.DrawLine(brightp, e.Bounds.Width - 15, e.Bounds.Y + 4, e.Bounds.Width - 5, e.Bounds.Y + 4);
                  e.Graphics.DrawLine(brightp, e.Bounds.Width - 15, e.Bounds.Y + 8, e.Bounds.Width - 5, e.Bounds.Y + 8);
                  e.Graphics.DrawLine(darkp, e.Bounds.Width - 15, e.Bounds.Y + 12, e.Bounds.Width - 5, e.Bounds.Y + 12);
               }

               if (prior > 3 && prior < 7)
               {
                  e.Graphics.DrawLine(brightp, e.Bounds.Width - 15, e.Bounds.Y + 4, e.Bounds.Width - 5, e.Bounds.Y + 4);
                  e.Graphics.DrawLine(darkp, e.Bounds.Width - 15, e.Bounds.Y + 8, e.Bounds.Width - 5, e.Bounds.Y + 8);
                  e.Graphics.DrawLine(darkp, e.Bounds.Width - 15, e.Bounds.Y + 12, e.Bounds.Width - 5, e.Bounds.Y + 12);
               }

               if (prior > 0 && prior < 4)
               {
                  e.Graphics.DrawLine(darkp, e.Bounds.Width - 15, e.Bounds.Y + 4, e.Bounds.Width - 5, e.Bounds.Y + 4);
                  e.Graphics.DrawLine(darkp, e.Bounds.Width - 15, e.Bounds.Y + 8, e.Bounds.Width - 5, e.Bounds.Y + 8);
                  e.Graphics.DrawLine(darkp, e.Bounds.Width - 15, e.Bounds.Y + 12, e.Bounds.Width - 5, e.Bounds.Y + 12);
               }

               if ((prior == 0) || (prior > 9))
               {
                  e.Graphics.DrawLine(brightp, e.Bounds.Width - 15, e.Bounds.Y + 4, e.Bounds.Width - 5, e.Bounds.Y + 4);
                  e.Graphics.DrawLine(brightp, e.Bounds.Width - 15, e.Bounds.Y + 8, e.Bounds.Width - 5, e.Bounds.Y + 8);
                  e.Graphics.DrawLine(brightp, e.Bounds.Width - 15, e.Bounds.Y + 12, e.Bounds.Width - 5, e.Bounds.Y + 12);
               }
            }

         }
         base.OnDrawItem(e);
      }

      /// <summary>
      /// List Box paint method.
      /// </summary>
      /// <param name="e"></param>
      protected override void OnPaint(PaintEventArgs e)
      {
         // The background is a top-to-bottom gradient over the clip rectangle, from BackColor to a
         // lighter shade of it.
         LinearGradientBrush bg = new LinearGradientBrush(e.ClipRectangle, this.BackColor, ControlPaint.Light(this.BackColor), 90);
         Region iRegion = new Region(e.ClipRectangle);
         e.Graphics.FillRegion(bg, iRegion);

         if (Items.Count > 0)
         {
            // Each row that meets the clip is measured again before drawing, which lets
            // OnMeasureItem raise ItemHeight as taller rows appear. The selected state comes from
            // the selection mode, so with SelectionMode.None every row draws unselected.
            for (int i = 0; i < Items.Count; ++i)
            {
               System.Drawing.Rectangle irect = GetItemRectangle(i);
               if (e.ClipRectangle.IntersectsWith(irect))
               {
                  OnMeasureItem(new MeasureItemEventArgs(e.Graphics, i));
                  if ((SelectionMode == SelectionMode.One && this.SelectedIndex == i)
                  || (SelectionMode == SelectionMode.MultiSimple && SelectedIndices.Contains(i))
                  || (SelectionMode == SelectionMode.MultiExtended && SelectedIndices.Contains(i)))
                  {
                     OnDrawItem(new DrawItemEventArgs(e.Graphics, this.Font, irect, i, DrawItemState.Selected, this.ForeColor, this.BackColor));
                  }
                  else
                  {
                     OnDrawItem(new DrawItemEventArgs(e.Graphics, this.Font, irect, i, DrawItemState.Default, this.ForeColor, this.BackColor));
                  }
                  iRegion.Complement(irect);
               }
            }
         }
         bg.Dispose();
         iRegion.Dispose();

         base.OnPaint(e);
      }

      /// <summary>
      /// Return with text commits: the summary is stored, the box is disposed and the selected
      /// item's calendar is written. Return in an empty box does nothing and leaves it open. Escape
      /// always deletes the new item. LostFocus is detached first for the same reason given in
      /// inptb_LostFocus.
      /// </summary>
      private void inptb_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return && ((TextBox)sender).Text.Length > 0)
         {
            ((TextBox)sender).LostFocus -= new EventHandler(inptb_LostFocus);
            ((wwtodo)SelectedItem).Obj.Summary = ((TextBox)sender).Text;
            ((TextBox)sender).Dispose();
            ((wwtodo)SelectedItem).Cal.Serialize();
            // The rebuild also sorts the committed item into its place.
            refresh_shown();
         }
         if (e.KeyCode == Keys.Escape)
         {
            ((TextBox)sender).LostFocus -= new EventHandler(inptb_LostFocus);
            ((TextBox)sender).Dispose();
            ((wwtodo)SelectedItem).Delete();
            refresh_shown();
         }
      }

      /// <summary>
      /// Input box lost focus event
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void inptb_LostFocus(object sender, EventArgs e)
      {
         // Leaving the box with text commits it as the summary. Leaving it empty deletes the new
         // item.
         // Disposing the box while it still has the focus would raise this handler again.
         ((TextBox)sender).LostFocus -= new EventHandler(inptb_LostFocus);
         if (((TextBox)sender).Text.Length > 0)
         {
            ((wwtodo)SelectedItem).Obj.Summary = ((TextBox)sender).Text;
            ((TextBox)sender).Dispose();
            ((wwtodo)SelectedItem).Cal.Serialize();
            refresh_shown();
         }
         else
         {
            ((TextBox)sender).Dispose();
            ((wwtodo)SelectedItem).Delete();
            refresh_shown();
         }
      }

      /// <summary>
      /// While a button is held, the list repaints so the selection drawn by OnPaint follows a
      /// drag.
      /// </summary>
      protected override void OnMouseMove(MouseEventArgs e)
      {
         if (e.Button != MouseButtons.None)
            this.Invalidate();
         base.OnMouseMove(e);
      }

      /// <summary>
      /// Detect select item and set complete & priority mark
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseDown(MouseEventArgs e)
      {
         // Controls.Count is non-zero only while the new-item TextBox is open. Clicks are ignored
         // then, so the selection stays on the item being typed.
         if (this.Controls.Count == 0)
         {
            if (Items.Count != 0)
            {
               Rectangle r = GetItemRectangle(Items.Count - 1);
               // A click below the bottom of the last row, or any click in an empty list, clears
               // the selection.
               if (e.Y < r.Bottom)
               {
                  this.SelectedIndex = IndexFromPoint(e.X, e.Y);
               }
               else
                  this.SelectedIndex = -1;
            }
            else
               this.SelectedIndex = -1;

            // Any exception from the status or priority change is caught and ignored.
            try
            {
               if (SelectedIndex >= 0 && SelectedIndex < Items.Count)
               {
                  Todo current = ((wwtodo)SelectedItem).Obj;

                  // The left 17 px covers the completion box. Clicking there completes a to-do
                  // that is not completed, and marks a completed one Cancelled ("not done").
                  if (e.X < 17)
                  {
                     if (current.Status != TodoStatus.Completed) current.Status = TodoStatus.Completed;
                     else current.Status = TodoStatus.Cancelled;
                     // Sort keeps SelectedIndex on the moved item, so the SelectedItem used next
                     // still names the changed to-do when its calendar is written.
                     Sort();
                     ((wwtodo)SelectedItem).Cal.Serialize();
                     this.Invalidate();
                  }

                  // A click right of the icon's left edge steps the priority 0 → 9 → 5 → 1 → 0.
                  // Any other value, for example 3, goes to 0.
                  if (e.X > prior_x)
                  {
                     switch (((wwtodo)SelectedItem).Obj.Priority)
                     {
                        case 1: ((wwtodo)SelectedItem).Obj.Priority = 0;
                           break;
                        case 5: ((wwtodo)SelectedItem).Obj.Priority = 1;
                           break;
                        case 9: ((wwtodo)SelectedItem).Obj.Priority = 5;
                           break;
                        case 0: ((wwtodo)SelectedItem).Obj.Priority = 9;
                           break;
                        default: ((wwtodo)SelectedItem).Obj.Priority = 0;
                           break;
                     }
                     Sort();
                     ((wwtodo)SelectedItem).Cal.Serialize();
                     this.Invalidate();
                  }
               }
            }
            catch { }

         }
      }

      /// <summary>
      /// Edit or Add New Item on double click event
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseDoubleClick(MouseEventArgs e)
      {
         // The same guard as in OnMouseDown applies: no double-click handling while the input box
         // is open.
         if (this.Controls.Count == 0)
         {
            if (Items.Count != 0)
            {
               Rectangle r = GetItemRectangle(Items.Count - 1);
               if (e.Y < r.Bottom)
               {
                  this.SelectedIndex = IndexFromPoint(e.X, e.Y);
               }
               else
                  this.SelectedIndex = -1;
            }
            else
               this.SelectedIndex = -1;

            // Only the text strip between the completion box and the priority icon opens the
            // editor, so double-clicks on those two targets do not. A double-click on no row
            // starts a new to-do instead.
            if (this.SelectedIndex >= 0 && this.SelectedIndex < Items.Count)
            {
               if ((e.X < prior_x) && (e.X > 17))
               {
                  ((wwtodo)SelectedItem).Edit();
                  refresh_shown();
               }
            }
            else
            {
               NEW_TODO();
            }
         }
      }

      /// <summary>
      /// Clear selection on leave
      /// </summary>
      /// <param name="e"></param>
      protected override void OnLeave(EventArgs e)
      {
         // Clearing the selection on leave means SelectedItem is null once focus has moved
         // elsewhere. While the input box is open its handlers still need the new item: Mono
         // raises Leave before the box's LostFocus.
         if (this.SelectedIndex >= 0 && this.Controls.Count == 0)
            this.SelectedIndex = -1;
      }

      /// <summary>
      /// Delete Item
      /// </summary>
      /// <param name="e"></param>
      protected override void OnKeyDown(KeyEventArgs e)
      {
         if (SelectedIndex > -1)
         {
            if (e.KeyCode == Keys.Delete)
            {
               // Delete leaves an item whose calendar cannot be written, so the list is refilled.
               ((wwtodo)SelectedItem).Delete();
               refresh_shown();
            }
         }
      }

      /// <summary>
      /// Change Selected Index event
      /// </summary>
      /// <param name="e"></param>
      protected override void OnSelectedValueChanged(EventArgs e)
      {
         if (SelectedItem != null)
         {
            // SCAL and SCAT are the shared current calendar and category: NEW_TODO adds to them
            // and the context menu checks SCAL. Only a non-null SelectedItem updates them, so they
            // keep their last values when the selection is cleared.
            calendars.Instance.SCAL = ((wwtodo)SelectedItem).Cal;

            if (((wwtodo)SelectedItem).Cat != null)
               calendars.Instance.SCAT = ((wwtodo)SelectedItem).Cat;
            else calendars.Instance.SCAT = null;
         }

         // The list repaints because OnPaint, not the base ListBox, draws the selection highlight.
         this.Invalidate();
         base.OnSelectedValueChanged(e);
      }

      /// <summary>
      /// Context menu to-do handlers
      /// </summary>
      private void cntx_todo_Opening(object sender, CancelEventArgs e)
      {
         ((ContextMenuStrip)sender).Items.Clear();

         // 'New' needs a current calendar that can be written. Edit needs a selection. Duplicate
         // and delete also need SCAL to be writable, and selecting a row sets SCAL to that row's
         // calendar.
         if (calendars.Instance.SCAL != null && calendars.Instance.SCAL.serializable)
         {
            // NEW TODO
            ToolStripMenuItem td_new = new ToolStripMenuItem();
            td_new.Text = lang.Instance.GetStr("cntx_td_new");
            td_new.Click += new EventHandler(td_new_Click);
            td_new.Image = WorkWeek.Properties.Resources.todo_add;
            ((ContextMenuStrip)sender).Items.Add(td_new);
         }

         if (SelectedIndex > -1)
         {
            // EDIT
            ToolStripMenuItem td_edit = new ToolStripMenuItem();
            td_edit.Text = lang.Instance.GetStr("cntx_td_edit");
            td_edit.Click += new EventHandler(td_edit_Click);
            td_edit.Image = WorkWeek.Properties.Resources.todo_edit;
            ((ContextMenuStrip)sender).Items.Add(td_edit);

            if (calendars.Instance.SCAL.serializable)
            {
               // DUPLICATE
               ToolStripMenuItem td_dupl = new ToolStripMenuItem();
               td_dupl.Text = lang.Instance.GetStr("cntx_td_dupl");
               td_dupl.Click += new EventHandler(td_dupl_Click);
               td_dupl.Image = WorkWeek.Properties.Resources.todo_dupl;
               ((ContextMenuStrip)sender).Items.Add(td_dupl);

               // DELETE
               ToolStripMenuItem td_del = new ToolStripMenuItem();
               td_del.Text = lang.Instance.GetStr("cntx_td_del");
               td_del.Click += new EventHandler(td_delete_Click);
               td_del.Image = WorkWeek.Properties.Resources.todo_del;
               ((ContextMenuStrip)sender).Items.Add(td_del);
            }


         }

         // SORT
         ToolStripMenuItem td_st_name = new ToolStripMenuItem();
         // The sort submenu is always added. Each entry only assigns a mode number, and the
         // sortmode setter does the sorting, repainting and saving.
         td_st_name.Text = lang.Instance.GetStr("sortbytitle");
         td_st_name.Image = WorkWeek.Properties.Resources.sort_title;
         td_st_name.Click += new EventHandler(td_sort_name_Click);

         ToolStripMenuItem td_st_cals = new ToolStripMenuItem();
         td_st_cals.Text = lang.Instance.GetStr("sortbycal");
         td_st_cals.Image = WorkWeek.Properties.Resources.sort_cal;
         td_st_cals.Click += new EventHandler(td_sort_cal_Click);

         ToolStripMenuItem td_st_pr = new ToolStripMenuItem();
         td_st_pr.Text = lang.Instance.GetStr("sortbypriority");
         td_st_pr.Image = WorkWeek.Properties.Resources.sort_prior;
         td_st_pr.Click += new EventHandler(td_sort_prior_Click);

         ToolStripMenuItem td_st_date = new ToolStripMenuItem();
         td_st_date.Text = lang.Instance.GetStr("sortbydue");
         td_st_date.Image = WorkWeek.Properties.Resources.sort_due;
         td_st_date.Click += new EventHandler(td_sort_date_Click);

         ToolStripMenuItem td_sort = new ToolStripMenuItem();
         td_sort.Text = lang.Instance.GetStr("cntx_td_sort");
         td_sort.Image = WorkWeek.Properties.Resources.sort;
         td_sort.DropDownItems.AddRange(new ToolStripItem[] { td_st_name, td_st_cals, td_st_pr, td_st_date });
         ((ContextMenuStrip)sender).Items.Add(td_sort);

         // The menu always opens, since it holds at least the sort submenu.
         e.Cancel = false;
      }

      /// <summary>
      /// Sort menu 'click' handlers
      /// </summary>
      private void td_sort_date_Click(object sender, EventArgs e)
      {
         sortmode = 4;
      }

      private void td_sort_prior_Click(object sender, EventArgs e)
      {
         sortmode = 3;
      }

      private void td_sort_name_Click(object sender, EventArgs e)
      {
         sortmode = 1;
      }

      private void td_sort_cal_Click(object sender, EventArgs e)
      {
         sortmode = 2;
      }

      /// <summary>
      /// Duplicate To-do Item.
      /// </summary>
      private void td_dupl_Click(object sender, EventArgs e)
      {
         // The copy is made against a throwaway iCalendar and gets a new UID, so it does not share
         // the original's identity. Copying it again with SCAL's calendar as parent puts the
         // duplicate in the current calendar. The selected item's calendar is the one written.
         Todo old = ((wwtodo)SelectedItem).Obj;
         Todo copy = (Todo)old.Copy(new iCalendar());
         copy.UID = UniqueComponent.NewUID();
         copy.Copy(calendars.Instance.SCAL.cal);
         ((wwtodo)SelectedItem).Cal.Serialize();
         refresh_shown();
         Sort();
      }

      /// <summary>
      /// NEW To-do Item.
      /// </summary>
      private void td_new_Click(object sender, EventArgs e)
      {
         NEW_TODO();
      }

      /// <summary>
      ///  EDIT To-do Item.
      /// </summary>
      private void td_edit_Click(object sender, EventArgs e)
      {
         ((wwtodo)SelectedItem).Edit();
         // The list is rebuilt after Edit, so any changes appear in sorted order.
         refresh_shown();
      }

      /// <summary>
      /// DELETE To-do Item.
      /// </summary>
      private void td_delete_Click(object sender, EventArgs e)
      {
         ((wwtodo)SelectedItem).Delete();
         ((wwtodo)SelectedItem).Cal.Serialize();
         // After writing the calendar, only this row is removed, rather than rebuilding the whole
         // list as the Delete key does.
         Items.Remove(SelectedItem);
      }

      /// <summary>
      /// Refill on resize
      /// </summary>
      /// <param name="e"></param>
      protected override void OnResize(EventArgs e)
      {
         // Row heights depend on the width, because summaries wrap at Width-35. Variable heights
         // are measured as items are added, so the list is refilled to measure them again.
         refresh_shown();
         base.OnResize(e);
      }

      /// <summary>
      /// Fill items collection
      /// </summary>
      public void refresh_shown()
      {
         // Clearing Items and refilling them makes every row get measured again at the current
         // width.
         Items.Clear();
         // The rows are measured anew, so the tallest row kept in ItemHeight starts again from the
         // smallest.
         ItemHeight = 20;

         // Only calendars marked show and holding a loaded iCalendar contribute. A to-do whose
         // category is hidden is skipped. A to-do with no category gets a null Cat and is drawn in
         // its calendar's colour.
         foreach (wwcal c in calendars.Instance.listCalendars)
         {
            if (c.show && c.cal != null)
            {
               foreach (Todo t in c.cal.Todos)
               {
                  wwcat cat = null;
                  if (t.Category != null)
                  {
                     cat = c.cats.Find(t.Category);
                     if (cat.show == false)
                        continue;
                  }

                  wwtodo itm = new wwtodo();
                  itm.Cal = c;
                  itm.Cat = cat;
                  itm.Obj = t;

                  Items.Add(itm);
               }
            }
         }

         // Assigning sortmode to itself runs the setter. On the first fill, msortmode 0 becomes 1,
         // and every refill sorts, saves the setting and raises SortModeChanged.
         sortmode = this.msortmode;
         Invalidate();
      }

      /// <summary>
      /// NEW_TODO
      /// </summary>
      private void NEW_TODO()
      {
         // A new to-do needs a current calendar that can be written and is shown. Otherwise
         // nothing happens, including for a double-click on empty space.
         if (calendars.Instance.SCAL != null && calendars.Instance.SCAL.serializable && calendars.Instance.SCAL.show)
         {
            // make new
            Todo t = calendars.Instance.SCAL.cal.Create<Todo>();
            // The summary starts empty so the input box decides the outcome: text commits the
            // to-do and an empty box deletes it. Priority 0 draws as unset.
            t.Summary = "";

            t.Priority = 0;
            if (calendars.Instance.SCAT != null)
               t.Category = calendars.Instance.SCAT.name;

            // Cancelled rather than Completed, so no check mark is drawn on the new row.
            t.Status = TodoStatus.Cancelled;

            wwtodo itm = new wwtodo();
            itm.Cal = calendars.Instance.SCAL;
            itm.Cat = calendars.Instance.SCAT;
            itm.Obj = t;

            // add
            SelectedIndex = Items.Add(itm);

            // The TextBox covers the row's text area, 20 px in and 35 px narrower, matching
            // OnDrawItem's rectangles. While it is a child, Controls.Count is 1, so the mouse and
            // leave handlers leave the selection on the new item. Its Return, Escape and LostFocus
            // handlers finish the entry and dispose it.
            Rectangle r = GetItemRectangle(SelectedIndex);
            TextBox inptb = new TextBox();
            inptb.Font = this.Font;
            inptb.Height = r.Height;
            inptb.Width = r.Width - 35;
            inptb.Left = r.Left + 20;
            inptb.Top = r.Top;
            inptb.LostFocus += new EventHandler(inptb_LostFocus);
            inptb.KeyDown += new KeyEventHandler(inptb_KeyDown);
            Controls.Add(inptb);
            inptb.Focus();
         }
      }
   }
}
