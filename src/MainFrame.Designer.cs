namespace Ralvato.Napis
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class MainFrame
    {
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
            this.Nahled = new System.Windows.Forms.PictureBox();
            this.Zpracuj = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Cesta = new System.Windows.Forms.TextBox();
            this.Prubeh = new System.Windows.Forms.TextBox();
            this.Nahledy = new System.Windows.Forms.ListView();
            this.label3 = new System.Windows.Forms.Label();
            this.Soubor = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.Nahled)).BeginInit();
            this.SuspendLayout();
            // 
            // Nahled
            // 
            this.Nahled.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Nahled.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Nahled.Location = new System.Drawing.Point(295, 12);
            this.Nahled.Name = "Nahled";
            this.Nahled.Size = new System.Drawing.Size(697, 668);
            this.Nahled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Nahled.TabIndex = 0;
            this.Nahled.TabStop = false;
            // 
            // Zpracuj
            // 
            this.Zpracuj.Location = new System.Drawing.Point(15, 91);
            this.Zpracuj.Name = "Zpracuj";
            this.Zpracuj.Size = new System.Drawing.Size(75, 23);
            this.Zpracuj.TabIndex = 1;
            this.Zpracuj.Text = "&Zpracuj";
            this.Zpracuj.UseVisualStyleBackColor = true;
            this.Zpracuj.Click += new System.EventHandler(this.Zpracuj_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Cesta";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 169);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Průběh";
            // 
            // Cesta
            // 
            this.Cesta.Location = new System.Drawing.Point(15, 38);
            this.Cesta.Name = "Cesta";
            this.Cesta.ReadOnly = true;
            this.Cesta.Size = new System.Drawing.Size(274, 20);
            this.Cesta.TabIndex = 4;
            // 
            // Prubeh
            // 
            this.Prubeh.Location = new System.Drawing.Point(15, 185);
            this.Prubeh.Name = "Prubeh";
            this.Prubeh.ReadOnly = true;
            this.Prubeh.Size = new System.Drawing.Size(274, 20);
            this.Prubeh.TabIndex = 5;
            // 
            // Nahledy
            // 
            this.Nahledy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Nahledy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Soubor});
            this.Nahledy.FullRowSelect = true;
            this.Nahledy.GridLines = true;
            this.Nahledy.Location = new System.Drawing.Point(15, 233);
            this.Nahledy.Name = "Nahledy";
            this.Nahledy.Size = new System.Drawing.Size(274, 447);
            this.Nahledy.TabIndex = 6;
            this.Nahledy.UseCompatibleStateImageBehavior = false;
            this.Nahledy.View = System.Windows.Forms.View.Details;
            this.Nahledy.SelectedIndexChanged += new System.EventHandler(this.Nahledy_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 217);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Náhledy";
            // 
            // Soubor
            // 
            this.Soubor.Text = "Soubor";
            this.Soubor.Width = 245;
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 692);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Nahledy);
            this.Controls.Add(this.Prubeh);
            this.Controls.Add(this.Cesta);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Zpracuj);
            this.Controls.Add(this.Nahled);
            this.Name = "MainFrame";
            this.Text = "LX Napiš";
            ((System.ComponentModel.ISupportInitialize)(this.Nahled)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox Nahled;
        private System.Windows.Forms.Button Zpracuj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Cesta;
        private System.Windows.Forms.TextBox Prubeh;
        private System.Windows.Forms.ListView Nahledy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader Soubor;
    }

}
