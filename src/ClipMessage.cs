/*
 * Shows a small fixed dialog saying the gump was copied to the clipboard; its checkbox state is
 * exposed through DontShow for reading after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RunUo_Exporter
{
	public class ClipMessage : Form
	{
		private bool dontshow;
		private IContainer components;
		private Button Ok_Button;
		private Label Message_Label;
		private CheckBox DontShow_Checkbox;

		public bool DontShow
		{
			get
			{
				return this.dontshow;
			}
			set
			{
				this.dontshow = value;
			}
		}

		public ClipMessage()
		{
			this.InitializeComponent();
		}

		private void Ok_Click(object sender, EventArgs e)
		{
		}

		private void DontShow_Checkbox_CheckedChanged(object sender, EventArgs e)
		{
			// Copies each checkbox toggle into DontShow, so it always holds the current checked
			// state.
			this.DontShow = this.DontShow_Checkbox.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Ok_Button = new Button();
			this.Message_Label = new Label();
			this.DontShow_Checkbox = new CheckBox();
			this.SuspendLayout();
			this.Ok_Button.DialogResult = DialogResult.OK;
			this.Ok_Button.Location = new Point(190, 55);
			this.Ok_Button.Name = "Ok_Button";
			this.Ok_Button.Size = new Size(38, 23);
			this.Ok_Button.TabIndex = 0;
			this.Ok_Button.Text = "Ok";
			this.Ok_Button.UseVisualStyleBackColor = true;
			this.Ok_Button.Click += new EventHandler(this.Ok_Click);
			this.Message_Label.AutoSize = true;
			this.Message_Label.Location = new Point(7, 9);
			this.Message_Label.Name = "Message_Label";
			this.Message_Label.Size = new Size(234, 39);
			this.Message_Label.TabIndex = 1;
			this.Message_Label.Text = "Your gump has been copied to the clipboard. \r\nYou can now paste this gump into any Windows\r\nProgram.";
			this.DontShow_Checkbox.AutoSize = true;
			this.DontShow_Checkbox.Location = new Point(10, 59);
			this.DontShow_Checkbox.Name = "DontShow_Checkbox";
			this.DontShow_Checkbox.Size = new Size(150, 17);
			this.DontShow_Checkbox.TabIndex = 2;
			this.DontShow_Checkbox.Text = "Do not show this next time";
			this.DontShow_Checkbox.UseVisualStyleBackColor = true;
			this.DontShow_Checkbox.CheckedChanged += new EventHandler(this.DontShow_Checkbox_CheckedChanged);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(248, 85);
			this.Controls.Add(this.DontShow_Checkbox);
			this.Controls.Add(this.Message_Label);
			this.Controls.Add(this.Ok_Button);
			this.Cursor = Cursors.Hand;
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ClipMessage";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Copy to Clipboard";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
