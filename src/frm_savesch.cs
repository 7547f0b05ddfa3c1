/*
 * Small dialog with one text box prefilled with a default color scheme name, titled from the
 * localized string table and given the options icon.
 */
using System.Windows.Forms;
using wwdialog;
using System.Drawing;
namespace WorkWeek
{
public class frm_savesch : BaseForm
{
   private System.ComponentModel.IContainer components = null;
   /// <summary>
   /// Public, so code outside the form can read the entered name directly.
   /// </summary>
   public System.Windows.Forms.TextBox tb_schname;
   public frm_savesch()
   {
      InitializeComponent();
      this.Icon=WorkWeek.Properties.Resources.options_ico;
      this.Text=lang.Instance.GetStr("lbl_colorscheme");
      WORKWEEK.settext(this);
   }
   protected override void Dispose( bool disposing )
   {
      if (disposing && (components != null))
      {
         components.Dispose();
      }
      base.Dispose( disposing );
   }
   private void InitializeComponent()
   {
   this.tb_schname = new System.Windows.Forms.TextBox();
   this.SuspendLayout();

   this.tb_schname.Location = new System.Drawing.Point(7, 12);
   this.tb_schname.Name = "tb_schname";
   this.tb_schname.Size = new System.Drawing.Size(309, 20);
   this.tb_schname.TabIndex = 3;
   this.tb_schname.Text = "My color scheme";

   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.ClientSize = new System.Drawing.Size(320, 81);
   this.Controls.Add(this.tb_schname);
   this.Name = "frm_savesch";
   this.Text = "frm_savesch";
   this.Controls.SetChildIndex(this.tb_schname, 0);
   this.ResumeLayout(false);
   this.PerformLayout();
   }
}
}
