/*
 * Custom-drawn calendar that stacks as many consecutive months as fit its height, beginning with
 * the month of Start, and lets the user pick a day, a week, a month or a dragged range. OnPaint
 * lays each month out through DATERECT and stores each month block's bounds in LISTR. The mouse
 * handlers find the block under the pointer in LISTR, turn the point back into a date with
 * XYtoDATE and pass it to CREATESELECTION. CREATESELECTION widens the date by Mode, raises
 * SELCHANGE and moves Start when the selection is off screen.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using System.Globalization;
namespace WorkWeek
{
public class ww_monthcal:Control
{
	/// <summary>
	/// The three buttons share the top 15 pixels, the band OnPaint skips with StartY=15; their
	/// widths and left edges are set in OnSizeChanged.
	/// </summary>
	private  void InitializeComponent()
	{
		this.bt_prev=new Button();
		this.bt_prev.FlatStyle=FlatStyle.Flat;
		this.bt_prev.FlatAppearance.BorderSize=0;
		this.bt_prev.Top=0;
		this.bt_prev.Height=15;
		this.bt_prev.Click += new EventHandler(this.bt_prev_Click);
		this.bt_prev.Paint+=new PaintEventHandler(this.bt_prev_Paint);
		this.Controls.Add(this.bt_prev);
		this.bt_home=new Button();
		this.bt_home.FlatStyle=FlatStyle.Flat;
		this.bt_home.FlatAppearance.BorderSize=0;
		this.bt_home.Top=0;
		this.bt_home.Height=15;
		this.bt_home.Click += new EventHandler(this.bt_home_Click);
		this.bt_home.Paint+=new PaintEventHandler(this.bt_home_Paint);
		this.Controls.Add(this.bt_home);
		this.bt_next=new Button();
		this.bt_next.FlatStyle=FlatStyle.Flat;
		this.bt_next.FlatAppearance.BorderSize=0;
		this.bt_next.Top=0;
		this.bt_next.Height=15;
		this.bt_next.Click += new EventHandler(this.bt_next_Click);
		this.bt_next.Paint+=new PaintEventHandler(this.bt_next_Paint);
		this.Controls.Add(this.bt_next);
	}
	/// <summary>
	/// Receives the first and last selected dates, both ends inclusive.
	/// </summary>
	public delegate void SELECTION_CHANGE(DateTime Start,DateTime End);
	public event SELECTION_CHANGE SELCHANGE
	{
		add {selChangeHandler+=value;}
		remove {selChangeHandler-=value;}
	}
	/// <summary>
	/// Backing delegate, invoked by CREATESELECTION after every selection change.
	/// </summary>
	private SELECTION_CHANGE selChangeHandler;
	Color mHolid=Color.Red;
	Color mBackCalDates=Color.White;
	Color mBackSelDates=Color.Gray;
	/// <summary>
	/// Selection mode read by CREATESELECTION: 1 is a single day, 2 a week, 3 a whole month, and
	/// any other value a range.
	/// </summary>
	int mMode=1;
	/// <summary>
	/// Pending fixed range length for range mode; -1 means none, and CREATESELECTION resets it to
	/// -1 after using it once.
	/// </summary>
	int mndays=-1;
	/// <summary>
	/// Color for holiday numbers; this setter and the two below repaint at once.
	/// </summary>
	public Color Holid
	{
		get {return mHolid;}
		set {mHolid=value;Refresh();}
	}
	public Color BackCalDates
	{
		get {return mBackCalDates;}
		set {mBackCalDates=value;Refresh();}
	}
	public Color BackSelDates
	{
		get {return mBackSelDates;}
		set {mBackSelDates=value;Refresh();}
	}
	public ww_monthcal()
	{
		SetStyle(ControlStyles.UserPaint|ControlStyles.ResizeRedraw|ControlStyles.OptimizedDoubleBuffer,true);
		InitializeComponent();
	}
	Button bt_prev;
	Button bt_home;
	Button bt_next;
	/// <summary>
	/// A very short thick line with a triangle end cap paints as a small arrowhead; the cap sits at
	/// the lower end, so it points down, toward the later months stacked below.
	/// </summary>
	private void bt_next_Paint(object sender, PaintEventArgs e)
	{
		e.Graphics.SmoothingMode=SmoothingMode.AntiAlias;
		Pen p=new Pen(ForeColor,9);
		p.EndCap=LineCap.Triangle;
		e.Graphics.DrawLine(p,e.ClipRectangle.Width/2,e.ClipRectangle.Height/2-2,e.ClipRectangle.Width/2,e.ClipRectangle.Height/2-1);
		p.Dispose();
	}
	/// <summary>
	/// A diamond start cap on a one-pixel line draws a small dot.
	/// </summary>
	private void bt_home_Paint(object sender, PaintEventArgs e)
	{
		e.Graphics.SmoothingMode=SmoothingMode.AntiAlias;
		Pen p=new Pen(ForeColor,5);
		p.StartCap=LineCap.DiamondAnchor;
		e.Graphics.DrawLine(p,e.ClipRectangle.Width/2,e.ClipRectangle.Height/2,e.ClipRectangle.Width/2+1,e.ClipRectangle.Height/2);
		p.Dispose();
	}
	/// <summary>
	/// Mirror of bt_next_Paint: the cap sits on the upper end of the line, so the arrow points up.
	/// </summary>
	private void bt_prev_Paint(object sender, PaintEventArgs e)
	{
		e.Graphics.SmoothingMode=SmoothingMode.AntiAlias;
		Pen p=new Pen(ForeColor,9);
		p.StartCap=LineCap.Triangle;
		e.Graphics.DrawLine(p,e.ClipRectangle.Width/2,e.ClipRectangle.Height/2+2,e.ClipRectangle.Width/2,e.ClipRectangle.Height/2+3);
		p.Dispose();
	}
	/// <summary>
	/// Only the year and month of Start drive painting, so this shifts the first shown month by one
	/// and leaves the selection unchanged.
	/// </summary>
	private void bt_next_Click(object sender, System.EventArgs e)
	{
		Start=Start.AddMonths(1);
		Invalidate();
	}
	private void bt_prev_Click(object sender, System.EventArgs e)
	{
		Start=Start.AddMonths(-1);
		Invalidate();
	}
	/// <summary>
	/// The selection is set to today first, so range mode, which extends from SelectionStart,
	/// starts a fresh one-day range; CREATESELECTION then widens it to today's week or month in
	/// those modes.
	/// </summary>
	private void bt_home_Click(object sender, System.EventArgs e)
	{
		Start=DateTime.Now.Date;
		SelectionStart=Start;
		SelectionEnd=Start;
		CREATESELECTION(Start);
	}
	/// <summary>
	/// Only the sign of Delta counts, so each wheel event moves exactly one month, forward for a
	/// positive delta, however far the wheel turned.
	/// </summary>
	protected override void OnMouseWheel(MouseEventArgs e)
	{
		Start=Start.AddMonths(Math.Sign(e.Delta));
		Invalidate();
		base.OnMouseWheel(e);
	}
	/// <summary>
	/// Splits the width into thirds, with the next button right-aligned one pixel short of the
	/// edge.
	/// </summary>
	protected override void OnSizeChanged(EventArgs e)
	{
		bt_prev.Left=0;
		bt_prev.Width=Width/3;
		bt_home.Left=Width/3;
		bt_home.Width=Width/3;
		bt_next.Left=Width-Width/3-1;
		bt_next.Width=Width/3;
		base.OnSizeChanged (e);
	}
	DateTime mStart;
	/// <summary>
	/// Setting Start does not repaint; the code here follows it with Invalidate or goes through
	/// CREATESELECTION.
	/// </summary>
	public DateTime Start
	{
		get  { return mStart;}
		set  { mStart=value;}
	}
	/// <summary>
	/// Changing the mode re-applies it to the current SelectionStart, so the selection and
	/// SELCHANGE update at once.
	/// </summary>
	public int Mode
	{
		get {return mMode;}
		set {mMode=value;CREATESELECTION(SelectionStart);}
	}
	/// <summary>
	/// Write-only: the next range-mode selection spans this many days from the picked date.
	/// Example: ndays=5, then a click on the 10th selects the 10th to the 14th.
	/// </summary>
	public int ndays
	{
		set {mndays=value;}
	}
	/// <summary>
	/// Paints month blocks downward from y=15 while the next whole block fits above the bottom
	/// edge. Each block is a title row, a day-name row, then one row per week, and its bounds go
	/// into LISTR in order, so LISTR index i is the month i months after Start.
	/// </summary>
	protected override void OnPaint(PaintEventArgs e)
	{
		e.Graphics.SmoothingMode=SmoothingMode.AntiAlias;
		e.Graphics.TextRenderingHint=TextRenderingHint.ClearTypeGridFit;
		Brush b=new SolidBrush(ForeColor);
		Brush bHolid=new SolidBrush(mHolid);
		int h=Font.Height;
		StringFormat drawFormat=new StringFormat();
		drawFormat.Alignment=StringAlignment.Center;
		System.Drawing.Font DayFont=new System.Drawing.Font(Font,FontStyle.Bold);
		LinearGradientBrush lgb=new LinearGradientBrush(e.ClipRectangle,this.BackColor,System.Windows.Forms.ControlPaint.Light(this.BackColor) ,90,false);
		e.Graphics.FillRectangle(lgb,e.ClipRectangle);
		int year=mStart.Year;
		int month=mStart.Month;
		int StartY=15;
		float maxlen=0;
		for (int i=0;i<7;i++)
		{
			string str=localdaynameFROMindex(i);
			maxlen+=e.Graphics.MeasureString(str,DayFont).Width;
		}
		// The minimum size fits the seven bold day names side by side and the first month's block
		// below the buttons.
		int maxy=DATERECT(new DateTime(year,month,DateTime.DaysInMonth(year,month))).Bottom;
		this.MinimumSize=new Size((int)maxlen,maxy+StartY);
		LISTR.Clear();
		// A block's height is the bottom of its last day cell, which already includes the two
		// header rows; it is recomputed per month because months span four to six week rows.
		while (StartY+DATERECT(new DateTime(year,month,DateTime.DaysInMonth(year,month)) ).Bottom<Height)
		{
			LISTR.Add(new Rectangle(0,StartY,Width,DATERECT(new DateTime(year,month,DateTime.DaysInMonth(year,month))).Bottom));
			Rectangle titrect=new Rectangle(0,StartY,Width,h);
			string titstring=System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month);
			titstring+=" ";
			titstring+=year.ToString();
			e.Graphics.DrawString(titstring,DayFont,b,titrect,drawFormat);
			for (int i=0;i<7;i++)
			{
				Rectangle dayrect=new Rectangle((Width/7)*i,StartY+h,Width/7,h);
				string daystring=localdaynameFROMindex(i);
				e.Graphics.DrawString(daystring,DayFont,b,dayrect,drawFormat);
			}
			// Holidays are fetched per month, from the 1st for 31 days; only this month's dates
			// are then looked up in the list.
			ArrayList holids=calendars.Instance.EVAL_HOLIDAYS(new DateTime(year,month,1),31);
			int lasttop=0;
			Rectangle rectleft=Rectangle.Empty;
			Rectangle rectright=Rectangle.Empty;
			for (int i=1;i<=DateTime.DaysInMonth(year,month);i++)
			{
				DateTime curday=new DateTime(year,month,i);
				Rectangle dayrect=DATERECT(curday);
				dayrect.Y+=StartY;
				// A change of Y marks a new week row: its background bar with round ends is drawn
				// once across the full width, before any selection or number on that row.
				if (dayrect.Y!=lasttop)
				{
					lasttop=dayrect.Y;
					Rectangle BackDates=new Rectangle(h/2,lasttop+1,Width-h,h-2);
					e.Graphics.FillRectangle(new SolidBrush(mBackCalDates),BackDates);
					rectleft=new Rectangle(0,lasttop+1,h-2,h-2);
					e.Graphics.FillEllipse(new SolidBrush(mBackCalDates),rectleft);
					rectright=new Rectangle(Width-h,lasttop+1,h-2,h-2);
					e.Graphics.FillEllipse(new SolidBrush(mBackCalDates),rectright);
				}
				if (curday>=SelectionStart && curday<=SelectionEnd)
				{
					// A one-day selection is a pill inside its cell; otherwise the start day gets
					// a round left end running right, the end day a round right end running left,
					// and days between get a rectangle widened one pixel each side so neighbors
					// join up.
					if (SelectionEnd==SelectionStart)
					{
						Rectangle rectleftsel=rectleft;
						rectleftsel.X=dayrect.X;
						Rectangle rectrightsel=rectright;
						rectrightsel.X=dayrect.Right-rectrightsel.Width-2;
						Rectangle rectcentersel=new Rectangle(rectleftsel.X+rectleftsel.Width/2,rectleftsel.Y,dayrect.Width-h +1,h-2);
						e.Graphics.FillEllipse(new SolidBrush(mBackSelDates),rectleftsel);
						e.Graphics.FillEllipse(new SolidBrush(mBackSelDates),rectrightsel);
						e.Graphics.FillRectangle(new SolidBrush(mBackSelDates),rectcentersel);
					}
					else
					{
						if (curday==SelectionStart)
						{
							Rectangle rectleftsel=rectleft;
							rectleftsel.X=dayrect.X;
							e.Graphics.FillEllipse(new SolidBrush(mBackSelDates),rectleftsel);
							rectleftsel.X+=rectleftsel.Width/2;
							rectleftsel.Width=dayrect.Width-h/2+2;
							e.Graphics.FillRectangle(new SolidBrush(mBackSelDates),rectleftsel);
						}
						if (curday==SelectionEnd)
						{
							Rectangle rectrightsel=rectright;
							rectrightsel.X=dayrect.Right-rectrightsel.Width-2;
							e.Graphics.FillEllipse(new SolidBrush(mBackSelDates),rectrightsel);
							rectrightsel.X=dayrect.X;
							rectrightsel.Width=dayrect.Width-h/2;
							e.Graphics.FillRectangle(new SolidBrush(mBackSelDates),rectrightsel);
						}
						if (curday!=SelectionStart && curday!=SelectionEnd)
						{
							Rectangle rectcentersel=dayrect;
							rectcentersel.Y+=1;
							rectcentersel.Height-=2;
							rectcentersel.X-=1;
							rectcentersel.Width+=2;
							e.Graphics.FillRectangle(new SolidBrush(mBackSelDates),rectcentersel);
						}
					}
				}
				// Today is covered with the back color at alpha 200, inset one pixel, before its
				// number is drawn, so the number stays on top.
				if (curday==DateTime.Now.Date)
				{
                    Rectangle cr = dayrect;
					cr.X+=1;
					cr.Y+=1;
					cr.Width-=2;
					cr.Height-=2;
                    Color mAlphad_BKColor=System.Drawing.Color.FromArgb(200,BackColor.R,BackColor.G,BackColor.B);
					e.Graphics.FillRectangle(new SolidBrush(mAlphad_BKColor),cr);
				}
				// ArrayList.Contains compares with Equals on boxed DateTime values, so a holiday
				// matches only if the list holds the exact midnight value.
				if (holids.Contains(curday.Date))
					e.Graphics.DrawString(i.ToString(),this.Font,bHolid,dayrect,drawFormat);
				else e.Graphics.DrawString(i.ToString(),this.Font,b,dayrect,drawFormat);
			}
			// Moves to the next block and month, rolling December over into January of the next
			// year.
			StartY+=DATERECT(new DateTime(year,month,DateTime.DaysInMonth(year,month))).Bottom;
			month++;
			if (month==13)
			{
				month=1;
				year++;
			}
		}
		bt_next.Refresh();
		bt_prev.Refresh();
		bt_home.Refresh();
		base.OnPaint (e);
	}
	protected override void OnEnter(EventArgs e)
	{
		Focus();
		base.OnEnter (e);
	}
	/// <summary>
	/// Pressing sets the anchor: SelectionStart gets the clicked date before CREATESELECTION, so in
	/// range mode the range starts there.
	/// </summary>
	protected override void OnMouseDown(MouseEventArgs e)
	{
		Point pfound=new Point(e.X,e.Y);
		for (int index=0;index<LISTR.Count;index++)
		{
			if (((Rectangle)LISTR[index]).Contains(pfound))
			{
				DateTime sdate=XYtoDATE(e.X,e.Y-((Rectangle)LISTR[index]).Y,index);
				SelectionStart=sdate;
				CREATESELECTION(sdate);
			}
		}
	  	base.OnMouseDown(e);
	}
	/// <summary>
	/// Dragging with any button held extends the selection from the anchor set in OnMouseDown; in
	/// range mode, moving before the anchor restarts the range at the new date.
	/// </summary>
	protected override void OnMouseMove(MouseEventArgs e)
	{
		if (e.Button!=MouseButtons.None)
		{
			Point pfound=new Point(e.X,e.Y);
			for (int index=0;index<LISTR.Count;index++)
			{
				if (((Rectangle)LISTR[index]).Contains(pfound))
				{
					DateTime sdate=XYtoDATE(e.X,e.Y-((Rectangle)LISTR[index]).Y,index);
					CREATESELECTION(sdate);
				}
			}
		}
	  	base.OnMouseMove(e);
	}
	/// <summary>
	/// Maps column 0-6 to the culture's abbreviated day name, rotated so column 0 is
	/// FirstDayOfWeek. Example: with Monday first, index 6 gives 1+6=7, wrapped to 0, Sunday.
	/// </summary>
	private string localdaynameFROMindex(int index)
	{
		int firstday=(int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
		int days=firstday+index;
		if (days>=7)
			days-=7;
		return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)days);
	}
	/// <summary>
	/// Returns a date's cell relative to its month block's top, where offset is the column of the
	/// 1st. Example: with Monday first and the 1st on a Sunday, offset is 7-1+0=6; the 10th is cell
	/// 9+6=15, column 1 and week row 2, so X=w+1 and Y=2h+2h=4h.
	/// </summary>
	private Rectangle DATERECT(DateTime dt)
	{
		DateTime d1=new DateTime(dt.Year,dt.Month,1);
		int X=0;
		int Y=0;
		int h=Font.Height;
		int w=Width/7;
		int offset=0;
		int day1=(int)d1.DayOfWeek;
		int firstday=(int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
		if (firstday<=day1)
			offset=day1-firstday;
		else
			offset=7-firstday+day1;
		X=(int)(((dt-d1).TotalDays+offset)%7)*w+1;
		Y=(int)(((dt-d1).TotalDays+offset)/7)*h+h*2;
		return new Rectangle(X,Y,w,h);
	}
	/// <summary>
	/// Inverse of DATERECT for block index list, with Y relative to that block's top. For
	/// DATERECT's example month, Y=4h in column 1 gives trueY=2 and day 14+1-6=9, the 10th; empty
	/// cells clamp to the month's first or last day.
	/// </summary>
	private DateTime XYtoDATE(int X,int Y, int list)
	{
		DateTime d1=new DateTime(mStart.Year,mStart.Month,1).AddMonths(list);
		int offset=0;
		int day1=(int)d1.DayOfWeek;
		int firstday=(int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
		if (firstday<=day1)
			offset=day1-firstday;
		else
			offset=7-firstday+day1;
		int  h=Font.Height;
		int  w=Width/7;
		// The column is clamped to 6 because seven times Width/7 can fall short of Width, leaving
		// a sliver right of the last column.
		int trueX=Math.Min(X/w,6);
		// Subtracting two rows skips the title and day-name lines, so a click there gives a
		// negative row (rounded down) and clamps to day one.
		int trueY=(int)Math.Floor((Y-h*2)/(double)h);
		int day=7*trueY+trueX-offset;
		if (day<0)
			day=0;
		if (day>=DateTime.DaysInMonth(d1.Year,d1.Month))
			day=DateTime.DaysInMonth(d1.Year,d1.Month)-1;
		d1=d1.AddDays(day);
		return d1;
	}
	/// <summary>
	/// Both ends are inclusive and start at today, so the first paint shows today selected.
	/// </summary>
	private DateTime SelectionStart=DateTime.Now.Date;
	private DateTime SelectionEnd=DateTime.Now.Date;
	/// <summary>
	/// Bounds of each painted month block, rebuilt on every paint; it stays empty until the first
	/// paint, so earlier clicks select nothing.
	/// </summary>
	ArrayList LISTR=new ArrayList();
	/// <summary>
	/// Turns a picked date into SelectionStart and SelectionEnd according to Mode, raises
	/// SELCHANGE, keeps the selection in view and repaints.
	/// </summary>
	public void CREATESELECTION(DateTime seldate)
	{
		switch (mMode)
		{
			case 1:
				SelectionEnd=seldate;
				SelectionStart=seldate;
				break;
			// The week containing seldate, starting on the culture's first day. Example: with
			// Monday first, picking a Wednesday gives offset 3-1=2, so Monday to Sunday.
			case 2:
				int offset=0;
				int day1=(int)seldate.DayOfWeek;
				int firstday=(int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
				if (firstday<=day1)
					offset=day1-firstday;
				else
					offset=7-firstday+day1;
				SelectionStart=seldate.AddDays(-offset);
				SelectionEnd=SelectionStart.AddDays(6);
				break;
			case 3:
				SelectionStart=new DateTime(seldate.Year,seldate.Month,1);
				SelectionEnd=new DateTime(seldate.Year,seldate.Month,DateTime.DaysInMonth(seldate.Year,seldate.Month));
				break;
			// Range mode. Example: start on Jan 1 and drag to Feb 15; the 45-day gap exceeds 30,
			// so the start moves to Jan 16.
			default:
				if (mndays==-1)
				{
					if (seldate>=SelectionStart)
					{
						SelectionEnd=seldate;
						if (SelectionEnd.Subtract(SelectionStart).Days>30)
							SelectionStart=SelectionEnd.AddDays(-30);
					}
					else
					{
						SelectionStart=seldate;
						SelectionEnd=seldate;
					}
				}
				else
				{
					SelectionStart=seldate;
					SelectionEnd=seldate.AddDays(mndays-1);
					mndays=-1;
				}
				break;
		}
		// Handlers see the new range before Start is adjusted and before the repaint.
		if (selChangeHandler!=null)
			selChangeHandler(SelectionStart,SelectionEnd);
		// If the selection lies wholly outside the months painted last time, Start jumps to its
		// first day; with LISTR empty, any selection from the current month on counts as outside.
		DateTime d1=new DateTime(Start.Year,Start.Month,1);
		if (SelectionEnd<d1 || SelectionStart>=d1.AddMonths(LISTR.Count))
		   Start=SelectionStart;
		Invalidate();
	}
}
}
