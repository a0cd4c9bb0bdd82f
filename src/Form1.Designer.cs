using System;

namespace MapSwitcher
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog SteamPath;
        private System.Windows.Forms.OpenFileDialog WorkshopFileDialog;
        private System.Windows.Forms.Button RLMapButton;
        private System.Windows.Forms.Button WorkshopButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox RLPathBox;
        private System.Windows.Forms.Button WorkshopPathButton;
        private System.Windows.Forms.ComboBox MapDropDown;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label StatusMapLabel;
        private System.Windows.Forms.Label label1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.SteamPath = new System.Windows.Forms.FolderBrowserDialog();
            this.WorkshopFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.RLMapButton = new System.Windows.Forms.Button();
            this.WorkshopButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.RLPathBox = new System.Windows.Forms.TextBox();
            this.WorkshopPathButton = new System.Windows.Forms.Button();
            this.MapDropDown = new System.Windows.Forms.ComboBox();
            this.StatusMapLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // WorkshopFileDialog
            // 
            this.WorkshopFileDialog.FileName = "openFileDialog1";
            // 
            // RLMapButton
            // 
            this.RLMapButton.Location = new System.Drawing.Point(237, 271);
            this.RLMapButton.Name = "RLMapButton";
            this.RLMapButton.Size = new System.Drawing.Size(144, 23);
            this.RLMapButton.TabIndex = 6;
            this.RLMapButton.Text = "Restore original Underpass";
            this.RLMapButton.UseVisualStyleBackColor = true;
            this.RLMapButton.Click += new System.EventHandler(this.RLMapButton_Click);
            // 
            // WorkshopButton
            // 
            this.WorkshopButton.Location = new System.Drawing.Point(87, 271);
            this.WorkshopButton.Name = "WorkshopButton";
            this.WorkshopButton.Size = new System.Drawing.Size(144, 23);
            this.WorkshopButton.TabIndex = 5;
            this.WorkshopButton.Text = "Swap to Workshop map";
            this.WorkshopButton.UseVisualStyleBackColor = true;
            this.WorkshopButton.Click += new System.EventHandler(this.WorkshopButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 88.37209F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.62791F));
            this.tableLayoutPanel1.Controls.Add(this.RLPathBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.WorkshopPathButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.MapDropDown, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 213);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.45763F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.54237F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(474, 59);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // RLPathBox
            // 
            this.RLPathBox.Location = new System.Drawing.Point(3, 3);
            this.RLPathBox.Name = "RLPathBox";
            this.RLPathBox.ReadOnly = true;
            this.RLPathBox.Size = new System.Drawing.Size(412, 20);
            this.RLPathBox.TabIndex = 0;
            this.RLPathBox.Text = "Path to SteamLibrary folder";
            // 
            // WorkshopPathButton
            // 
            this.WorkshopPathButton.Location = new System.Drawing.Point(421, 3);
            this.WorkshopPathButton.Name = "WorkshopPathButton";
            this.WorkshopPathButton.Size = new System.Drawing.Size(24, 21);
            this.WorkshopPathButton.TabIndex = 1;
            this.WorkshopPathButton.Text = "...";
            this.WorkshopPathButton.UseVisualStyleBackColor = true;
            this.WorkshopPathButton.Click += new System.EventHandler(this.PathSteamButton_Click);
            // 
            // MapDropDown
            // 
            this.MapDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MapDropDown.FormattingEnabled = true;
            this.MapDropDown.Location = new System.Drawing.Point(3, 31);
            this.MapDropDown.Name = "MapDropDown";
            this.MapDropDown.Size = new System.Drawing.Size(412, 21);
            this.MapDropDown.TabIndex = 2;
            // 
            // StatusMapLabel
            // 
            this.StatusMapLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.StatusMapLabel.Location = new System.Drawing.Point(0, 300);
            this.StatusMapLabel.Name = "StatusMapLabel";
            this.StatusMapLabel.Size = new System.Drawing.Size(492, 14);
            this.StatusMapLabel.TabIndex = 8;
            this.StatusMapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = MapSwitcher.Properties.Resources.rl1;
            this.pictureBox1.Location = new System.Drawing.Point(0, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(492, 208);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(-16, 300);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(508, 2);
            this.label1.TabIndex = 9;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 319);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StatusMapLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.RLMapButton);
            this.Controls.Add(this.WorkshopButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Workshop Swapper";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
