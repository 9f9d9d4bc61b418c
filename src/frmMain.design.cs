/*
 * Builds the form's controls and wires them to the workflow: the ACTION and cancel buttons call
 * their click handlers, the form's closing event goes to formClosing, and cmdEnde doubles as
 * CancelButton so Esc triggers it.
 */
namespace Hochregal2b
{
    using System;
    using System.Windows.Forms;
    
    
    public partial class frmMain : Form
    {
        
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button cmdAction;
        /// <summary>
        /// Its text is compared with "&amp;HALT" to decide between stopping a run and closing the
        /// form.
        /// </summary>
        private System.Windows.Forms.Button cmdEnde;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.TextBox txtCom;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Limited to 1 through 6; Ablegen subtracts 1 to pick a row of PosListe, so 6 selects row
        /// 5.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSpeichern;
        private System.Windows.Forms.NumericUpDown numHolen;
        private System.Windows.Forms.RadioButton rdoHolen;
        private System.Windows.Forms.RadioButton rdoAblegen;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmdAction = new System.Windows.Forms.Button();
            this.cmdEnde = new System.Windows.Forms.Button();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.txtCom = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numSpeichern = new System.Windows.Forms.NumericUpDown();
            this.numHolen = new System.Windows.Forms.NumericUpDown();
            this.rdoHolen = new System.Windows.Forms.RadioButton();
            this.rdoAblegen = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeichern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHolen)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.SystemColors.Info;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(24, 30);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(413, 28);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Bereit";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdAction
            // 
            this.cmdAction.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAction.Location = new System.Drawing.Point(319, 193);
            this.cmdAction.Name = "cmdAction";
            this.cmdAction.Size = new System.Drawing.Size(120, 28);
            this.cmdAction.TabIndex = 1;
            this.cmdAction.Text = "&ACTION";
            this.cmdAction.UseVisualStyleBackColor = true;
            this.cmdAction.Click += new System.EventHandler(this.cmdAction_Click);
            // 
            // cmdEnde
            // 
            this.cmdEnde.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdEnde.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdEnde.Location = new System.Drawing.Point(319, 148);
            this.cmdEnde.Name = "cmdEnde";
            this.cmdEnde.Size = new System.Drawing.Size(119, 27);
            this.cmdEnde.TabIndex = 2;
            this.cmdEnde.Text = "A&bbrechen";
            this.cmdEnde.UseVisualStyleBackColor = true;
            this.cmdEnde.Click += new System.EventHandler(this.cmdEnde_Click);
            // 
            // lblHinweis
            // 
            this.lblHinweis.Location = new System.Drawing.Point(22, 208);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(291, 13);
            this.lblHinweis.TabIndex = 4;
            this.lblHinweis.Text = "Kontrolle Interface Anschluss, Modell : ACTION";
            // 
            // txtCom
            // 
            this.txtCom.Location = new System.Drawing.Point(323, 109);
            this.txtCom.Name = "txtCom";
            this.txtCom.Size = new System.Drawing.Size(114, 21);
            this.txtCom.TabIndex = 6;
            this.txtCom.Text = "COM4";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numSpeichern);
            this.groupBox1.Controls.Add(this.numHolen);
            this.groupBox1.Controls.Add(this.rdoHolen);
            this.groupBox1.Controls.Add(this.rdoAblegen);
            this.groupBox1.Location = new System.Drawing.Point(50, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 95);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Operation";
            // 
            // numSpeichern
            // 
            this.numSpeichern.Location = new System.Drawing.Point(48, 56);
            this.numSpeichern.Maximum = new decimal(new int[] {
                        6,
                        0,
                        0,
                        0});
            this.numSpeichern.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.numSpeichern.Name = "numSpeichern";
            this.numSpeichern.Size = new System.Drawing.Size(55, 21);
            this.numSpeichern.TabIndex = 4;
            this.numSpeichern.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSpeichern.Value = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            // 
            // numHolen
            // 
            this.numHolen.Location = new System.Drawing.Point(151, 56);
            this.numHolen.Maximum = new decimal(new int[] {
                        6,
                        0,
                        0,
                        0});
            this.numHolen.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.numHolen.Name = "numHolen";
            this.numHolen.Size = new System.Drawing.Size(55, 21);
            this.numHolen.TabIndex = 3;
            this.numHolen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numHolen.Value = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            // 
            // rdoHolen
            // 
            this.rdoHolen.AutoSize = true;
            this.rdoHolen.Location = new System.Drawing.Point(119, 29);
            this.rdoHolen.Name = "rdoHolen";
            this.rdoHolen.Size = new System.Drawing.Size(73, 17);
            this.rdoHolen.TabIndex = 1;
            this.rdoHolen.Text = "Holen von";
            this.rdoHolen.UseVisualStyleBackColor = true;
            // 
            // rdoAblegen
            // 
            this.rdoAblegen.AutoSize = true;
            this.rdoAblegen.Checked = true;
            this.rdoAblegen.Location = new System.Drawing.Point(16, 29);
            this.rdoAblegen.Name = "rdoAblegen";
            this.rdoAblegen.Size = new System.Drawing.Size(83, 17);
            this.rdoAblegen.TabIndex = 0;
            this.rdoAblegen.TabStop = true;
            this.rdoAblegen.Text = "Ablegen auf";
            this.rdoAblegen.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdEnde;
            this.ClientSize = new System.Drawing.Size(463, 251);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtCom);
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.cmdEnde);
            this.Controls.Add(this.cmdAction);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "ROBO TX Automation : Hochregal 2b";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeichern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHolen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
