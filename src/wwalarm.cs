/*
 * Edits one DDay.iCal alarm through a WinForms user control. Assigning the ALARM property stores
 * the alarm and calls loadalarm, which fills the combo boxes with localized items and copies the
 * alarm's action, texts, repeat count, interval, trigger and attendees into the controls. Reading
 * ALARM builds a new Alarm from the current control values and leaves the stored one unchanged.
 * The SelectedIndexChanged and ValueChanged handlers show or hide panels as the user picks an
 * action, a trigger mode or a repeat count. The item order of cmb_alarm, cmb_startat and
 * cmb_alarmin is shared by loadalarm, the getter and the handlers, so all of them must change
 * together.
 */
using System;
using System.Windows.Forms;
using DDay.iCal;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;
using System.Drawing;
using System.Globalization;

namespace WorkWeek
{

	/// <summary>
	/// The combo boxes stay empty, with index -1, until an alarm is assigned through ALARM, because
	/// loadalarm is the only code that adds items.
	/// </summary>
	public class wwalarm : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Holds the last alarm given to the ALARM setter. Only loadalarm reads it, and the getter
		/// never writes back to it.
		/// </summary>
		private DDay.iCal.Components.Alarm LALARM;

		// Componenten-Designer-Unterstützungsvariable
		private System.ComponentModel.IContainer components = null;

		public wwalarm()
		{

			//Aufruf für Windows Form-Designer erforderlich.
			this.InitializeComponent();
			// Only direct children are visited, which here is the flow layout panel. Nested
			// controls take the color through the ambient ForeColor unless they set their own.
			foreach(Control cCTL in this.Controls)
			{
				cCTL.ForeColor = colors.Instance.GetCol("dialogtext");
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The getter returns a fresh Alarm on every read. With cmb_alarm at 0 or -1, no Action,
		/// summary or description is set; only duration, repeat and trigger are filled.
		/// </summary>
		public DDay.iCal.Components.Alarm ALARM
		{
		  get
		  {
		    Alarm retval = new Alarm();
		    switch(cmb_alarm.SelectedIndex)
		    {
		      case 1: //Message
		        retval.Action=AlarmAction.Display;
		        retval.Summary=new Text(this.tb_summary.Text);
		        retval.Description=new Text(this.tb_description.Text);
		        break;
		      case 2: //Message withsound
		        retval.Action=AlarmAction.Audio;
		        retval.Summary=new Text(this.tb_summary.Text);
		        retval.Description=new Text(this.tb_description.Text);
		        break;
		      case 3: //E-Mail
		        retval.Action=AlarmAction.Email;
		        retval.Summary=new Text(this.tb_summary.Text);
		        retval.Description=new Text(this.tb_description.Text);
		        Todo tm = new Todo(new iCalendar()); 
		        string[] sMails = this.tb_mail.Text.Split(';');
		        foreach(string sMail in sMails)
		        {
		        	tm.AddAttendee(sMail);
		        }
		        retval.Attendee=tm.Attendee;
		        break;
		      case 4:	//Process
		        retval.Action=AlarmAction.Procedure;
		        Binary bin = new Binary();
		        // The path picked with btn_selectfile becomes the attachment URI.
		        bin.Uri=new URI(this.lbl_filename.Text);
		        retval.Attach=bin;
		        break;
		      	
		    }
    //Frequency(Repeat)+Duration(interval)
		    retval.Duration=TimeSpan.FromMinutes((double)(this.nm_duration.Value));
		    // nm_repeat counts total occurrences with a minimum of 1, while Repeat counts the
		    // extra ones. A value of 3 gives Repeat 2, and the default 1 gives 0.
		    retval.Repeat=(int)this.nm_repeat.Value-1;
    //alarm in ... (alarmtime)
       switch(this.cmb_startat.SelectedIndex)
       {
         // Before negates the offset: nm_in 15 with cmb_alarmin 1 (hours) gives a trigger of -15
         // hours. If cmb_startat or cmb_alarmin is still -1, Trigger is left unset.
         case 0: //Before
           if (this.cmb_alarmin.SelectedIndex==0)
           	{retval.Trigger=new Trigger(TimeSpan.FromMinutes(-(double)this.nm_in.Value));}
                if (this.cmb_alarmin.SelectedIndex==1)
           	{retval.Trigger=new Trigger(TimeSpan.FromHours(-(double)this.nm_in.Value));}
                if (this.cmb_alarmin.SelectedIndex==2)
           	{retval.Trigger=new Trigger(TimeSpan.FromDays(-(double)this.nm_in.Value));}
         	break;
         case 1: //After
           if (this.cmb_alarmin.SelectedIndex==0)
           	{retval.Trigger=new Trigger(TimeSpan.FromMinutes((double)this.nm_in.Value));}
                if (this.cmb_alarmin.SelectedIndex==1)
           	{retval.Trigger=new Trigger(TimeSpan.FromHours((double)this.nm_in.Value));}
                if (this.cmb_alarmin.SelectedIndex==2)
           	{retval.Trigger=new Trigger(TimeSpan.FromDays((double)this.nm_in.Value));}
         	break;
         // At mode uses an absolute trigger taken from the date picker and ignores nm_in and
         // cmb_alarmin.
         case 2: //At
           retval.Trigger=new Trigger();
           retval.Trigger.DateTime= this.dt_alarmdate.Value;
         	break;
       }
      return retval;
		  }
		  
		  set
		  {
		    LALARM=value;
		    this.loadalarm();
		  }
		}

		/// <summary>
		/// Index 2 (at) swaps the offset panel for the date picker. For before and after, the unit
		/// defaults to minutes so the getter has a unit to build the offset from.
		/// </summary>
		private void cmb_startat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		 if (this.cmb_startat.SelectedIndex==2) 
		 {
		   this.dt_alarmdate.Visible=true;
		   this.pnl_befafter.Visible=false;
		 }else
		 {
		   this.dt_alarmdate.Visible=false;
		   this.pnl_befafter.Visible=true;
		   if (this.cmb_alarmin.SelectedIndex==-1) this.cmb_alarmin.SelectedIndex=0;
		 }
		}
		
		private void loadalarm()
		{
		  // With a null alarm nothing is loaded, not even the combo items.
		  if (LALARM!=null)
		  {
		    WORKWEEK.settext(this);
		    // The item order fixes the indexes used by the getter and
		    // cmb_alarm_SelectedIndexChanged: 0 none, 1 message, 2 message with sound, 3 e-mail, 4
		    // open file.
		    this.cmb_alarm.Items.Add(lang.Instance.GetStr("alarm_none"));
		    this.cmb_alarm.Items.Add(lang.Instance.GetStr("alarm_message"));
		    this.cmb_alarm.Items.Add(lang.Instance.GetStr("alarm_messagews"));
		    this.cmb_alarm.Items.Add(lang.Instance.GetStr("alarm_email"));
		    this.cmb_alarm.Items.Add(lang.Instance.GetStr("alarm_openfile"));
		    
		    // Each assignment fires cmb_alarm_SelectedIndexChanged, which switches the panels. The
		    // default case selects 0, and that handler then disposes this control.
		    switch(LALARM.Action)
		    {
		      case AlarmAction.Audio: //Message With Sound
		        this.cmb_alarm.SelectedIndex=2;
		        break;
		      case AlarmAction.Display: //Message NoSound
		        this.cmb_alarm.SelectedIndex=1;
		        break;
		      case AlarmAction.Email: //eMail
		        this.cmb_alarm.SelectedIndex=3;
		        break;
		      case AlarmAction.Procedure: //Process
		        this.cmb_alarm.SelectedIndex=4;
		        this.lbl_filename.Text=LALARM.Attach.Uri.ToString();
		        break;
		      default:
		        this.cmb_alarm.SelectedIndex=0;
		        break;
		    }
		    
		    if (LALARM.Summary!=null) this.tb_summary.Text=(string)LALARM.Summary;
		    if (LALARM.Description!=null) this.tb_description.Text=(string)LALARM.Description;
		    // The stored Repeat counts extra occurrences, so 2 shows as 3. Changing the value
		    // fires nm_repeat_ValueChanged, which shows the interval controls above 1. At 1 no
		    // event fires, and the designer already hides them.
		    if (LALARM.Repeat!=null) this.nm_repeat.Value=(int)LALARM.Repeat+1; else this.nm_repeat.Value=1;
		    // Minutes are capped at the control's Maximum, because assigning a larger Value to a
		    // NumericUpDown throws.
		    if (LALARM.Duration!=null) this.nm_duration.Value=Math.Min((decimal)LALARM.Duration.Value.TotalMinutes,this.nm_duration.Maximum); else this.nm_duration.Value=1;
		    
		    this.cmb_startat.Items.Add(lang.Instance.GetStr("startat_before"));
		    this.cmb_startat.Items.Add(lang.Instance.GetStr("startat_after"));
		    this.cmb_startat.Items.Add(lang.Instance.GetStr("startat_at"));
		    

		    // These items must exist before cmb_startat gets an index, because its handler may set
		    // cmb_alarmin.SelectedIndex to 0.
		    this.cmb_alarmin.Items.Add(lang.Instance.GetStr("alarmin_mm"));
      		    this.cmb_alarmin.Items.Add(lang.Instance.GetStr("alarmin_hh"));
      		    this.cmb_alarmin.Items.Add(lang.Instance.GetStr("alarmin_dd"));

		    if (LALARM.Trigger.DateTime!=null)
		    {
		      this.cmb_startat.SelectedIndex=2;
		      this.dt_alarmdate.Value= LALARM.Trigger.DateTime.Value;
		    }
		    
		    // A relative trigger is checked after the absolute one, so it wins if both are
		    // present. Positive offsets select after; zero and negative offsets select before.
		    if (LALARM.Trigger.Duration!=null)
		    {
		      if(LALARM.Trigger.Duration.Value.TotalMinutes>0) 
		      { 
				this.cmb_startat.SelectedIndex=1; 
		
		      }else
		      {
		        this.cmb_startat.SelectedIndex=0; 
		      }
				this.cmb_alarmin.SelectedIndex=0;
		        nm_in.Value=Math.Abs((decimal)LALARM.Trigger.Duration.Value.TotalMinutes);
		      // The largest whole unit is picked. TotalHours minus the Hours component is zero
		      // only for whole hours under a day. For example, 2 h shows hours 2, and 90 min stays
		      // minutes 90. One day fails this test (24 - 0) but passes the day test and shows 1
		      // day, while 26 h stays minutes 1560.
		      if (LALARM.Trigger.Duration.Value.TotalHours -LALARM.Trigger.Duration.Value.Hours==0) 
		      { 
		    	this.cmb_alarmin.SelectedIndex=1;
		        nm_in.Value=Math.Abs((decimal)LALARM.Trigger.Duration.Value.Hours);
		      }
		      if (LALARM.Trigger.Duration.Value.TotalDays -LALARM.Trigger.Duration.Value.Days==0)
		      { 
		    	this.cmb_alarmin.SelectedIndex=2;
		        nm_in.Value=Math.Abs((decimal)LALARM.Trigger.Duration.Value.Days);
		      }
		    }
		    
		    // Addresses are joined with ';' to match the split in the getter, and the final
		    // separator is cut off. Text is appended to whatever tb_mail already holds.
		    if (LALARM.Attendee!=null)
		    {
			   foreach(Cal_Address cAdr in LALARM.Attendee)
			   {
					this.tb_mail.Text+=cAdr.Path;
					this.tb_mail.Text+=";";
			   }
			   this.tb_mail.Text=this.tb_mail.Text.Substring(0,this.tb_mail.Text.Length-1);
		    }
		    if (nm_repeat.Value==0) {lbl_duration.Visible=false; nm_duration.Visible=false; lbl_min.Visible=false;}
		    // The picker's custom format shows the current culture's short date and short time
		    // together.
		    this.dt_alarmdate.CustomFormat=DateTimeFormatInfo.CurrentInfo.ShortDatePattern+ " "+ DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
		  }
		}
		
		/// <summary>
		/// Summary and description apply to both message kinds and to e-mail, so pnl_message stays
		/// visible for 1 to 3. The getter does not read them for the file action.
		/// </summary>
		private void cmb_alarm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		  switch(this.cmb_alarm.SelectedIndex)
		  {
		    case 0: //no alarm
		      // Choosing no alarm disposes the control itself rather than just hiding panels.
		      this.Dispose();
		      break;
		    case 1: //message no sound
		      this.pnl_message.Visible=true;
		      this.pnl_process.Visible=false;
		      this.pnl_email.Visible=false;
		      break;
		    case 2: //message with sound
		      this.pnl_message.Visible=true;
		      this.pnl_process.Visible=false;
		      this.pnl_email.Visible=false;
		      break;
		    case 3: //email
		      this.pnl_message.Visible=true;
		      this.pnl_email.Visible=true;
		      this.pnl_process.Visible=false;
		      break;
		    case 4: //process
		      this.pnl_process.Visible=true;
		      this.pnl_message.Visible=false;
		      this.pnl_email.Visible=false;
		      break;
		  }
		}

		private void btn_selectfile_Click(object sender, System.EventArgs e)
		{
		  OpenFileDialog openfiledia = new OpenFileDialog();
		  openfiledia.ShowDialog();
		  // The dialog result is ignored; a cancelled dialog leaves FileName empty, so the
		  // previous path stays.
		  if (openfiledia.FileName!="")
		  {
		    this.lbl_filename.Text=openfiledia.FileName;
		  }
		  openfiledia.Dispose();
		}

		private void nm_repeat_ValueChanged(object sender, System.EventArgs e)
		{
		  // With a single occurrence the interval has no effect, so its label, field and unit are
		  // hidden.
		  if (nm_repeat.Value==1)
		  {
		    lbl_duration.Visible=false; nm_duration.Visible=false; lbl_min.Visible=false;
		  }else
		  {
		    lbl_duration.Visible=true; nm_duration.Visible=true; lbl_min.Visible=true;
		  }
		}
		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Sets the unit of the before/after offset: 0 minutes, 1 hours, 2 days.
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_alarmin;
		private System.Windows.Forms.NumericUpDown nm_in;
		private System.Windows.Forms.ComboBox cmb_alarm;
		/// <summary>
		/// Sets the total number of alarm occurrences, with a minimum of 1. The getter stores one
		/// less as Repeat.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nm_repeat;
		/// <summary>
		/// Sets the interval between occurrences in minutes, written to Alarm.Duration. Its Maximum
		/// is the cap loadalarm applies.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nm_duration;
		private System.Windows.Forms.ComboBox cmb_startat;
		private System.Windows.Forms.Panel pnl_befafter;
		private System.Windows.Forms.Label lbl_repeat;
		private System.Windows.Forms.Label lbl_duration;
		private System.Windows.Forms.Panel pnl_message;
		private System.Windows.Forms.TextBox tb_description;
		private System.Windows.Forms.TextBox tb_summary;
		private System.Windows.Forms.Label lbl_descript;
		private System.Windows.Forms.Label lbl_summary;
		private System.Windows.Forms.Panel pnl_process;
		private System.Windows.Forms.Button btn_selectfile;
		/// <summary>
		/// Holds the chosen file path that the getter turns into the attachment URI.
		/// </summary>
		private System.Windows.Forms.Label lbl_filename;
		private System.Windows.Forms.Panel pnl_email;
		private System.Windows.Forms.TextBox tb_mail;
		private System.Windows.Forms.Panel pnl_trigger;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbl_alarm;
		private System.Windows.Forms.Label lbl_times;
		private System.Windows.Forms.Label lbl_min;
		/// <summary>
		/// Sets the absolute trigger time and is visible only while cmb_startat is 2.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dt_alarmdate;
		private System.Windows.Forms.Label lbl_startat;
		private System.Windows.Forms.Label lbl_path;
		private System.Windows.Forms.Label lbl_mailto;
		private System.Windows.Forms.Label lbl_sep;
		/// <summary> 
		/// Der Komponenten-Designer benötigt diese Methode -
		/// ändern Sie sie nicht mit dem Code-Editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmb_alarmin = new System.Windows.Forms.ComboBox();
			this.nm_in = new System.Windows.Forms.NumericUpDown();
			this.cmb_alarm = new System.Windows.Forms.ComboBox();
			this.nm_repeat = new System.Windows.Forms.NumericUpDown();
			this.nm_duration = new System.Windows.Forms.NumericUpDown();
			this.cmb_startat = new System.Windows.Forms.ComboBox();
			this.pnl_befafter = new System.Windows.Forms.Panel();
			this.dt_alarmdate = new System.Windows.Forms.DateTimePicker();
			this.lbl_repeat = new System.Windows.Forms.Label();
			this.lbl_duration = new System.Windows.Forms.Label();
			this.pnl_message = new System.Windows.Forms.Panel();
			this.lbl_descript = new System.Windows.Forms.Label();
			this.lbl_summary = new System.Windows.Forms.Label();
			this.tb_summary = new System.Windows.Forms.TextBox();
			this.tb_description = new System.Windows.Forms.TextBox();
			this.pnl_process = new System.Windows.Forms.Panel();
			this.lbl_filename = new System.Windows.Forms.Label();
			this.btn_selectfile = new System.Windows.Forms.Button();
			this.lbl_path = new System.Windows.Forms.Label();
			this.pnl_email = new System.Windows.Forms.Panel();
			this.lbl_mailto = new System.Windows.Forms.Label();
			this.tb_mail = new System.Windows.Forms.TextBox();
			this.pnl_trigger = new System.Windows.Forms.Panel();
			this.lbl_startat = new System.Windows.Forms.Label();
			this.lbl_times = new System.Windows.Forms.Label();
			this.lbl_min = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbl_alarm = new System.Windows.Forms.Label();
			this.lbl_sep = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nm_in)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_repeat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_duration)).BeginInit();
			this.pnl_befafter.SuspendLayout();
			this.pnl_message.SuspendLayout();
			this.pnl_process.SuspendLayout();
			this.pnl_email.SuspendLayout();
			this.pnl_trigger.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmb_alarmin
			// 
			this.cmb_alarmin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_alarmin.FormattingEnabled = true;
			this.cmb_alarmin.Location = new System.Drawing.Point(48, 0);
			this.cmb_alarmin.Name = "cmb_alarmin";
			this.cmb_alarmin.Size = new System.Drawing.Size(105, 21);
			this.cmb_alarmin.TabIndex = 9;
			// 
			// nm_in
			// 
			this.nm_in.Location = new System.Drawing.Point(3, 1);
			this.nm_in.Maximum = new decimal(new int[] {
									1215752192,
									23,
									0,
									0});
			this.nm_in.Name = "nm_in";
			this.nm_in.Size = new System.Drawing.Size(39, 20);
			this.nm_in.TabIndex = 8;
			// 
			// cmb_alarm
			// 
			this.cmb_alarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_alarm.FormattingEnabled = true;
			this.cmb_alarm.Location = new System.Drawing.Point(100, 1);
			this.cmb_alarm.Name = "cmb_alarm";
			this.cmb_alarm.Size = new System.Drawing.Size(210, 21);
			this.cmb_alarm.TabIndex = 35;
			this.cmb_alarm.SelectedIndexChanged += new System.EventHandler(this.cmb_alarm_SelectedIndexChanged);
			// 
			// nm_repeat
			// 
			this.nm_repeat.Location = new System.Drawing.Point(100, 29);
			this.nm_repeat.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.nm_repeat.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nm_repeat.Name = "nm_repeat";
			this.nm_repeat.Size = new System.Drawing.Size(40, 20);
			this.nm_repeat.TabIndex = 36;
			this.nm_repeat.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nm_repeat.ValueChanged += new System.EventHandler(this.nm_repeat_ValueChanged);
			// 
			// nm_duration
			// 
			this.nm_duration.Location = new System.Drawing.Point(243, 31);
			this.nm_duration.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.nm_duration.Name = "nm_duration";
			this.nm_duration.Size = new System.Drawing.Size(34, 20);
			this.nm_duration.TabIndex = 37;
			this.nm_duration.Visible = false;
			// 
			// cmb_startat
			// 
			this.cmb_startat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_startat.FormattingEnabled = true;
			this.cmb_startat.Location = new System.Drawing.Point(100, 2);
			this.cmb_startat.Name = "cmb_startat";
			this.cmb_startat.Size = new System.Drawing.Size(51, 21);
			this.cmb_startat.TabIndex = 38;
			this.cmb_startat.SelectedIndexChanged += new System.EventHandler(this.cmb_startat_SelectedIndexChanged);
			// 
			// pnl_befafter
			// 
			this.pnl_befafter.Controls.Add(this.nm_in);
			this.pnl_befafter.Controls.Add(this.cmb_alarmin);
			this.pnl_befafter.Location = new System.Drawing.Point(157, 2);
			this.pnl_befafter.Name = "pnl_befafter";
			this.pnl_befafter.Size = new System.Drawing.Size(153, 23);
			this.pnl_befafter.TabIndex = 39;
			// 
			// dt_alarmdate
			// 
			this.dt_alarmdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dt_alarmdate.Location = new System.Drawing.Point(157, 3);
			this.dt_alarmdate.Name = "dt_alarmdate";
			this.dt_alarmdate.ShowUpDown = true;
			this.dt_alarmdate.Size = new System.Drawing.Size(153, 20);
			this.dt_alarmdate.TabIndex = 49;
			// 
			// lbl_repeat
			// 
			this.lbl_repeat.Location = new System.Drawing.Point(0, 31);
			this.lbl_repeat.Name = "lbl_repeat";
			this.lbl_repeat.Size = new System.Drawing.Size(94, 17);
			this.lbl_repeat.TabIndex = 41;
			this.lbl_repeat.Text = "Repeat!";
			this.lbl_repeat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_duration
			// 
			this.lbl_duration.Location = new System.Drawing.Point(195, 32);
			this.lbl_duration.Margin = new System.Windows.Forms.Padding(0);
			this.lbl_duration.Name = "lbl_duration";
			this.lbl_duration.Size = new System.Drawing.Size(48, 17);
			this.lbl_duration.TabIndex = 42;
			this.lbl_duration.Text = "Interval!";
			this.lbl_duration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbl_duration.Visible = false;
			// 
			// pnl_message
			// 
			this.pnl_message.Controls.Add(this.lbl_descript);
			this.pnl_message.Controls.Add(this.lbl_summary);
			this.pnl_message.Controls.Add(this.tb_summary);
			this.pnl_message.Controls.Add(this.tb_description);
			this.pnl_message.Location = new System.Drawing.Point(3, 31);
			this.pnl_message.Name = "pnl_message";
			this.pnl_message.Size = new System.Drawing.Size(310, 45);
			this.pnl_message.TabIndex = 43;
			// 
			// lbl_descript
			// 
			this.lbl_descript.Location = new System.Drawing.Point(0, 25);
			this.lbl_descript.Name = "lbl_descript";
			this.lbl_descript.Size = new System.Drawing.Size(94, 17);
			this.lbl_descript.TabIndex = 43;
			this.lbl_descript.Text = "Description!";
			this.lbl_descript.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_summary
			// 
			this.lbl_summary.Location = new System.Drawing.Point(0, 4);
			this.lbl_summary.Name = "lbl_summary";
			this.lbl_summary.Size = new System.Drawing.Size(94, 17);
			this.lbl_summary.TabIndex = 42;
			this.lbl_summary.Text = "Summary!";
			this.lbl_summary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tb_summary
			// 
			this.tb_summary.Location = new System.Drawing.Point(100, 1);
			this.tb_summary.Name = "tb_summary";
			this.tb_summary.Size = new System.Drawing.Size(210, 20);
			this.tb_summary.TabIndex = 1;
			// 
			// tb_description
			// 
			this.tb_description.Location = new System.Drawing.Point(100, 25);
			this.tb_description.Name = "tb_description";
			this.tb_description.Size = new System.Drawing.Size(210, 20);
			this.tb_description.TabIndex = 0;
			// 
			// pnl_process
			// 
			this.pnl_process.Controls.Add(this.lbl_filename);
			this.pnl_process.Controls.Add(this.btn_selectfile);
			this.pnl_process.Controls.Add(this.lbl_path);
			this.pnl_process.Location = new System.Drawing.Point(3, 82);
			this.pnl_process.Name = "pnl_process";
			this.pnl_process.Size = new System.Drawing.Size(310, 28);
			this.pnl_process.TabIndex = 44;
			// 
			// lbl_filename
			// 
			this.lbl_filename.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_filename.Location = new System.Drawing.Point(100, 5);
			this.lbl_filename.Name = "lbl_filename";
			this.lbl_filename.Size = new System.Drawing.Size(177, 19);
			this.lbl_filename.TabIndex = 1;
			// 
			// btn_selectfile
			// 
			this.btn_selectfile.Location = new System.Drawing.Point(282, 3);
			this.btn_selectfile.Name = "btn_selectfile";
			this.btn_selectfile.Size = new System.Drawing.Size(28, 21);
			this.btn_selectfile.TabIndex = 0;
			this.btn_selectfile.Text = "...";
			this.btn_selectfile.UseVisualStyleBackColor = true;
			this.btn_selectfile.Click += new System.EventHandler(this.btn_selectfile_Click);
			// 
			// lbl_path
			// 
			this.lbl_path.Location = new System.Drawing.Point(0, 7);
			this.lbl_path.Name = "lbl_path";
			this.lbl_path.Size = new System.Drawing.Size(94, 17);
			this.lbl_path.TabIndex = 48;
			this.lbl_path.Text = "Path!";
			this.lbl_path.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnl_email
			// 
			this.pnl_email.Controls.Add(this.lbl_mailto);
			this.pnl_email.Controls.Add(this.tb_mail);
			this.pnl_email.Location = new System.Drawing.Point(3, 116);
			this.pnl_email.Name = "pnl_email";
			this.pnl_email.Size = new System.Drawing.Size(310, 24);
			this.pnl_email.TabIndex = 45;
			// 
			// lbl_mailto
			// 
			this.lbl_mailto.Location = new System.Drawing.Point(0, 4);
			this.lbl_mailto.Name = "lbl_mailto";
			this.lbl_mailto.Size = new System.Drawing.Size(94, 17);
			this.lbl_mailto.TabIndex = 44;
			this.lbl_mailto.Text = "MailTo!";
			this.lbl_mailto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tb_mail
			// 
			this.tb_mail.Location = new System.Drawing.Point(100, 3);
			this.tb_mail.Name = "tb_mail";
			this.tb_mail.Size = new System.Drawing.Size(210, 20);
			this.tb_mail.TabIndex = 0;
			// 
			// pnl_trigger
			// 
			this.pnl_trigger.Controls.Add(this.lbl_startat);
			this.pnl_trigger.Controls.Add(this.lbl_duration);
			this.pnl_trigger.Controls.Add(this.dt_alarmdate);
			this.pnl_trigger.Controls.Add(this.lbl_times);
			this.pnl_trigger.Controls.Add(this.lbl_min);
			this.pnl_trigger.Controls.Add(this.pnl_befafter);
			this.pnl_trigger.Controls.Add(this.lbl_repeat);
			this.pnl_trigger.Controls.Add(this.cmb_startat);
			this.pnl_trigger.Controls.Add(this.nm_duration);
			this.pnl_trigger.Controls.Add(this.nm_repeat);
			this.pnl_trigger.Location = new System.Drawing.Point(3, 146);
			this.pnl_trigger.Name = "pnl_trigger";
			this.pnl_trigger.Size = new System.Drawing.Size(310, 53);
			this.pnl_trigger.TabIndex = 46;
			// 
			// lbl_startat
			// 
			this.lbl_startat.Location = new System.Drawing.Point(0, 2);
			this.lbl_startat.Name = "lbl_startat";
			this.lbl_startat.Size = new System.Drawing.Size(94, 17);
			this.lbl_startat.TabIndex = 50;
			this.lbl_startat.Text = "Start!";
			this.lbl_startat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_times
			// 
			this.lbl_times.Location = new System.Drawing.Point(150, 33);
			this.lbl_times.Margin = new System.Windows.Forms.Padding(0);
			this.lbl_times.Name = "lbl_times";
			this.lbl_times.Size = new System.Drawing.Size(35, 17);
			this.lbl_times.TabIndex = 44;
			this.lbl_times.Text = "tms!";
			this.lbl_times.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_min
			// 
			this.lbl_min.Location = new System.Drawing.Point(279, 33);
			this.lbl_min.Margin = new System.Windows.Forms.Padding(0);
			this.lbl_min.Name = "lbl_min";
			this.lbl_min.Size = new System.Drawing.Size(28, 16);
			this.lbl_min.TabIndex = 43;
			this.lbl_min.Text = "min!";
			this.lbl_min.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_min.Visible = false;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.panel1);
			this.flowLayoutPanel1.Controls.Add(this.pnl_message);
			this.flowLayoutPanel1.Controls.Add(this.pnl_process);
			this.flowLayoutPanel1.Controls.Add(this.pnl_email);
			this.flowLayoutPanel1.Controls.Add(this.pnl_trigger);
			this.flowLayoutPanel1.Controls.Add(this.lbl_sep);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(316, 204);
			this.flowLayoutPanel1.TabIndex = 47;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lbl_alarm);
			this.panel1.Controls.Add(this.cmb_alarm);
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(310, 22);
			this.panel1.TabIndex = 47;
			// 
			// lbl_alarm
			// 
			this.lbl_alarm.Location = new System.Drawing.Point(0, 2);
			this.lbl_alarm.Name = "lbl_alarm";
			this.lbl_alarm.Size = new System.Drawing.Size(94, 16);
			this.lbl_alarm.TabIndex = 36;
			this.lbl_alarm.Text = "Alarm!";
			this.lbl_alarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_sep
			// 
			this.lbl_sep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_sep.Location = new System.Drawing.Point(3, 202);
			this.lbl_sep.Name = "lbl_sep";
			this.lbl_sep.Size = new System.Drawing.Size(310, 2);
			this.lbl_sep.TabIndex = 48;
			this.lbl_sep.Text = "label1";
			// 
			// wwalarm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.flowLayoutPanel1);
			this.Name = "wwalarm";
			this.Size = new System.Drawing.Size(319, 207);
			((System.ComponentModel.ISupportInitialize)(this.nm_in)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_repeat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_duration)).EndInit();
			this.pnl_befafter.ResumeLayout(false);
			this.pnl_message.ResumeLayout(false);
			this.pnl_message.PerformLayout();
			this.pnl_process.ResumeLayout(false);
			this.pnl_email.ResumeLayout(false);
			this.pnl_email.PerformLayout();
			this.pnl_trigger.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}//Schluss Klasse
	}//Schluss des Namensbereichs
