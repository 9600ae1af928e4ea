/*
 * Dialog that collects the export settings (namespace, class and command names, position,
 * closable, disposable and movable flags, int ids, RunUO 2.0, file or clipboard) and, on Export,
 * asks the ExportCS that opened it for the script. The script then goes to a .cs file chosen in a
 * save dialog, or to the clipboard followed by a notice unless that notice has been told not to
 * show again. The option controls are public, so code outside the form can read and set them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RunUo_Exporter
{
	public class ScriptExportOptions : Form
	{
		private ExportCS exporter;
		/// <summary>
		/// Kept for every export, so that its "Do not show this next time" holds.
		/// </summary>
		private ClipMessage clipMessage = new ClipMessage();
		private Label Namespace_Label;
		private Label Classname_Label;
		private Label CommandName_Label;
		private Label X_Label;
		private Label Y_Label;
		private GroupBox SaveType_Group;
		private GroupBox Clip_Group;
		private Button Export_Button;
		private Button Cancel_Button;
		public TextBox NamespaceTxt;
		public TextBox ClassnameTxt;
		public TextBox CommandName;
		public TextBox X;
		public TextBox Y;
		public CheckBox CheckClosable;
		public CheckBox CheckDisposable;
		public CheckBox CheckMovable;
		public CheckBox IntStyle;
		public CheckBox Version_2;
		public RadioButton SaveTypeFile;
		public RadioButton SaveTypeClip;
		public CheckBox ClipSaveNameClass;
		public CheckBox CheckEnums;
		public CheckBox ExtraOptions;

		public ScriptExportOptions(ExportCS exporter)
		{
			this.exporter = exporter;
			this.InitializeComponent();
		}

		private void Export_Click(object sender, EventArgs e)
		{
			string script = this.exporter.Generate(this.IntStyle.Checked, this.CommandName.Text, this.Version_2.Checked);
			// An empty script stops here with nothing written or copied and the dialog still open,
			// since Export sets no DialogResult.
			if (script.Length == 0)
				return;
			if (this.SaveTypeFile.Checked)
			{
				SaveFileDialog saveDialog = new SaveFileDialog();
				saveDialog.Filter = "C# Script (*.cs)|*.cs";
				saveDialog.FileName = this.ClassnameTxt.Text + ".cs";
				if (saveDialog.ShowDialog() == DialogResult.OK)
					File.WriteAllText(saveDialog.FileName, script);
			}
			else
			{
				Clipboard.SetText(script);
				if (!this.clipMessage.DontShow)
					this.clipMessage.ShowDialog();
			}
		}

		private void InitializeComponent()
		{
			this.Namespace_Label = new Label();
			this.Classname_Label = new Label();
			this.CommandName_Label = new Label();
			this.X_Label = new Label();
			this.Y_Label = new Label();
			this.NamespaceTxt = new TextBox();
			this.ClassnameTxt = new TextBox();
			this.CommandName = new TextBox();
			this.X = new TextBox();
			this.Y = new TextBox();
			this.CheckClosable = new CheckBox();
			this.CheckDisposable = new CheckBox();
			this.CheckMovable = new CheckBox();
			this.IntStyle = new CheckBox();
			this.Version_2 = new CheckBox();
			this.SaveType_Group = new GroupBox();
			this.SaveTypeFile = new RadioButton();
			this.SaveTypeClip = new RadioButton();
			this.Clip_Group = new GroupBox();
			this.ClipSaveNameClass = new CheckBox();
			this.CheckEnums = new CheckBox();
			this.ExtraOptions = new CheckBox();
			this.Export_Button = new Button();
			this.Cancel_Button = new Button();
			this.SaveType_Group.SuspendLayout();
			this.Clip_Group.SuspendLayout();
			this.SuspendLayout();
			this.Namespace_Label.AutoSize = true;
			this.Namespace_Label.Location = new Point(10, 13);
			this.Namespace_Label.Name = "Namespace_Label";
			this.Namespace_Label.Text = "Namespace:";
			this.NamespaceTxt.Location = new Point(100, 10);
			this.NamespaceTxt.Name = "NamespaceTxt";
			this.NamespaceTxt.Size = new Size(180, 20);
			this.NamespaceTxt.Text = "Server.Gumps";
			this.Classname_Label.AutoSize = true;
			this.Classname_Label.Location = new Point(10, 39);
			this.Classname_Label.Name = "Classname_Label";
			this.Classname_Label.Text = "Class name:";
			this.ClassnameTxt.Location = new Point(100, 36);
			this.ClassnameTxt.Name = "ClassnameTxt";
			this.ClassnameTxt.Size = new Size(180, 20);
			this.ClassnameTxt.Text = "MyGump";
			this.CommandName_Label.AutoSize = true;
			this.CommandName_Label.Location = new Point(10, 65);
			this.CommandName_Label.Name = "CommandName_Label";
			this.CommandName_Label.Text = "Command name:";
			this.CommandName.Location = new Point(100, 62);
			this.CommandName.Name = "CommandName";
			this.CommandName.Size = new Size(180, 20);
			this.CommandName.Text = "MyGump";
			this.X_Label.AutoSize = true;
			this.X_Label.Location = new Point(10, 91);
			this.X_Label.Name = "X_Label";
			this.X_Label.Text = "X:";
			this.X.Location = new Point(100, 88);
			this.X.Name = "X";
			this.X.Size = new Size(60, 20);
			this.Y_Label.AutoSize = true;
			this.Y_Label.Location = new Point(180, 91);
			this.Y_Label.Name = "Y_Label";
			this.Y_Label.Text = "Y:";
			this.Y.Location = new Point(220, 88);
			this.Y.Name = "Y";
			this.Y.Size = new Size(60, 20);
			this.CheckClosable.AutoSize = true;
			this.CheckClosable.Location = new Point(10, 116);
			this.CheckClosable.Name = "CheckClosable";
			this.CheckClosable.Text = "Closable";
			this.CheckDisposable.AutoSize = true;
			this.CheckDisposable.Location = new Point(100, 116);
			this.CheckDisposable.Name = "CheckDisposable";
			this.CheckDisposable.Text = "Disposable";
			this.CheckMovable.AutoSize = true;
			this.CheckMovable.Location = new Point(200, 116);
			this.CheckMovable.Name = "CheckMovable";
			this.CheckMovable.Text = "Movable";
			this.IntStyle.AutoSize = true;
			this.IntStyle.Location = new Point(10, 140);
			this.IntStyle.Name = "IntStyle";
			this.IntStyle.Text = "Int ids (no Buttons enum)";
			this.Version_2.AutoSize = true;
			this.Version_2.Location = new Point(10, 164);
			this.Version_2.Name = "Version_2";
			this.Version_2.Text = "RunUO 2.0";
			this.SaveType_Group.Controls.Add(this.SaveTypeFile);
			this.SaveType_Group.Controls.Add(this.SaveTypeClip);
			this.SaveType_Group.Location = new Point(10, 190);
			this.SaveType_Group.Name = "SaveType_Group";
			this.SaveType_Group.Size = new Size(270, 45);
			this.SaveType_Group.Text = "Save to";
			this.SaveTypeFile.AutoSize = true;
			this.SaveTypeFile.Checked = true;
			this.SaveTypeFile.Location = new Point(10, 18);
			this.SaveTypeFile.Name = "SaveTypeFile";
			this.SaveTypeFile.Text = "A .cs file";
			this.SaveTypeClip.AutoSize = true;
			this.SaveTypeClip.Location = new Point(130, 18);
			this.SaveTypeClip.Name = "SaveTypeClip";
			this.SaveTypeClip.Text = "The clipboard";
			this.Clip_Group.Controls.Add(this.ClipSaveNameClass);
			this.Clip_Group.Controls.Add(this.CheckEnums);
			this.Clip_Group.Controls.Add(this.ExtraOptions);
			this.Clip_Group.Location = new Point(10, 240);
			this.Clip_Group.Name = "Clip_Group";
			this.Clip_Group.Size = new Size(270, 90);
			this.Clip_Group.Text = "Clipboard";
			this.ClipSaveNameClass.AutoSize = true;
			this.ClipSaveNameClass.Location = new Point(10, 18);
			this.ClipSaveNameClass.Name = "ClipSaveNameClass";
			this.ClipSaveNameClass.Text = "Wrap in namespace and class";
			this.CheckEnums.AutoSize = true;
			this.CheckEnums.Location = new Point(10, 41);
			this.CheckEnums.Name = "CheckEnums";
			this.CheckEnums.Text = "With the Buttons enum";
			this.ExtraOptions.AutoSize = true;
			this.ExtraOptions.Location = new Point(10, 64);
			this.ExtraOptions.Name = "ExtraOptions";
			this.ExtraOptions.Text = "With Closable, Disposable and Dragable";
			this.Export_Button.Location = new Point(124, 340);
			this.Export_Button.Name = "Export_Button";
			this.Export_Button.Size = new Size(75, 23);
			this.Export_Button.Text = "Export";
			this.Export_Button.Click += new EventHandler(this.Export_Click);
			this.Cancel_Button.DialogResult = DialogResult.Cancel;
			this.Cancel_Button.Location = new Point(205, 340);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new Size(75, 23);
			this.Cancel_Button.Text = "Cancel";
			this.AcceptButton = this.Export_Button;
			this.CancelButton = this.Cancel_Button;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(290, 372);
			this.Controls.Add(this.Namespace_Label);
			this.Controls.Add(this.NamespaceTxt);
			this.Controls.Add(this.Classname_Label);
			this.Controls.Add(this.ClassnameTxt);
			this.Controls.Add(this.CommandName_Label);
			this.Controls.Add(this.CommandName);
			this.Controls.Add(this.X_Label);
			this.Controls.Add(this.X);
			this.Controls.Add(this.Y_Label);
			this.Controls.Add(this.Y);
			this.Controls.Add(this.CheckClosable);
			this.Controls.Add(this.CheckDisposable);
			this.Controls.Add(this.CheckMovable);
			this.Controls.Add(this.IntStyle);
			this.Controls.Add(this.Version_2);
			this.Controls.Add(this.SaveType_Group);
			this.Controls.Add(this.Clip_Group);
			this.Controls.Add(this.Export_Button);
			this.Controls.Add(this.Cancel_Button);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScriptExportOptions";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Export to RunUo Script";
			this.SaveType_Group.ResumeLayout(false);
			this.SaveType_Group.PerformLayout();
			this.Clip_Group.ResumeLayout(false);
			this.Clip_Group.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
