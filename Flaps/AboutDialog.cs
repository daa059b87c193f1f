/*
 * Shows the flap instrument's name and its assembly version in a fixed top-most dialog; OK, Enter
 * and Escape all close it with result OK.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// About box of the flap instrument: its name and version, and a button that closes it.
/// </summary>
public sealed class AboutDialog : Form
{
    private System.Windows.Forms.Label labelName;
    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Button buttonOk;

    public AboutDialog()
    {
        InitializeComponent();
        // Runs after InitializeComponent, because the label exists only from then on.
        labelVersion.Text = "Version " + typeof(AboutDialog).Assembly.GetName().Version;
    }

    private void InitializeComponent()
    {
        this.labelName = new System.Windows.Forms.Label();
        this.labelVersion = new System.Windows.Forms.Label();
        this.buttonOk = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // labelName
        // 
        this.labelName.AutoSize = true;
        this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
        this.labelName.Location = new System.Drawing.Point(12, 15);
        this.labelName.Name = "labelName";
        this.labelName.Text = "Flaps Instrument";
        // 
        // labelVersion
        // 
        this.labelVersion.AutoSize = true;
        this.labelVersion.Location = new System.Drawing.Point(12, 42);
        this.labelVersion.Name = "labelVersion";
        // 
        // buttonOk
        // 
        this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.buttonOk.Location = new System.Drawing.Point(157, 70);
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.Size = new System.Drawing.Size(75, 27);
        this.buttonOk.Text = "OK";
        this.buttonOk.UseVisualStyleBackColor = true;
        // 
        // AboutDialog
        // 
        this.AcceptButton = this.buttonOk;
        this.CancelButton = this.buttonOk;
        this.ClientSize = new System.Drawing.Size(244, 109);
        this.Controls.Add(this.labelName);
        this.Controls.Add(this.labelVersion);
        this.Controls.Add(this.buttonOk);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "About";
        this.TopMost = true;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
