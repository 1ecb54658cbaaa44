namespace WindowsApplication1
{
    partial class Intro
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.Import_button = new System.Windows.Forms.Button();
            this.Export_button = new System.Windows.Forms.Button();
            this.combobox_import = new System.Windows.Forms.ComboBox();
            this.combobox_export = new System.Windows.Forms.ComboBox();
            this.Import_Text = new System.Windows.Forms.TextBox();
            this.Export_Text = new System.Windows.Forms.TextBox();
            this.Infolabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.comboTables = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SaveXMLButton = new System.Windows.Forms.Button();
            this.LoadXMLButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.filter = new System.Windows.Forms.Button();
            this.filtercolumn = new System.Windows.Forms.DataGridView();
            this.checkbox_corrigexml = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filtercolumn)).BeginInit();
            this.SuspendLayout();
            // 
            // Import_button
            // 
            this.Import_button.Enabled = false;
            this.Import_button.Location = new System.Drawing.Point(433, 25);
            this.Import_button.Name = "Import_button";
            this.Import_button.Size = new System.Drawing.Size(163, 23);
            this.Import_button.TabIndex = 0;
            this.Import_button.Text = "Import";
            this.Import_button.UseVisualStyleBackColor = true;
            this.Import_button.Click += new System.EventHandler(this.button_load_database_Click);
            // 
            // Export_button
            // 
            this.Export_button.Enabled = false;
            this.Export_button.Location = new System.Drawing.Point(845, 90);
            this.Export_button.Name = "Export_button";
            this.Export_button.Size = new System.Drawing.Size(163, 23);
            this.Export_button.TabIndex = 11;
            this.Export_button.Text = "Export";
            this.Export_button.UseVisualStyleBackColor = true;
            this.Export_button.Click += new System.EventHandler(this.Export_button_Click);
            // 
            // combobox_import
            // 
            this.combobox_import.FormattingEnabled = true;
            this.combobox_import.Location = new System.Drawing.Point(267, 27);
            this.combobox_import.Name = "combobox_import";
            this.combobox_import.Size = new System.Drawing.Size(160, 21);
            this.combobox_import.TabIndex = 12;
            this.combobox_import.SelectedIndexChanged += new System.EventHandler(this.combobox_import_SelectedIndexChanged);
            // 
            // combobox_export
            // 
            this.combobox_export.FormattingEnabled = true;
            this.combobox_export.Location = new System.Drawing.Point(66, 94);
            this.combobox_export.Name = "combobox_export";
            this.combobox_export.Size = new System.Drawing.Size(160, 21);
            this.combobox_export.TabIndex = 13;
            this.combobox_export.SelectedIndexChanged += new System.EventHandler(this.combobox_export_SelectedIndexChanged);
            // 
            // Import_Text
            // 
            this.Import_Text.Location = new System.Drawing.Point(602, 25);
            this.Import_Text.Name = "Import_Text";
            this.Import_Text.Size = new System.Drawing.Size(142, 20);
            this.Import_Text.TabIndex = 14;
            this.Import_Text.TextChanged += new System.EventHandler(this.Import_Text_TextChanged);
            // 
            // Export_Text
            // 
            this.Export_Text.Location = new System.Drawing.Point(697, 92);
            this.Export_Text.Name = "Export_Text";
            this.Export_Text.Size = new System.Drawing.Size(142, 20);
            this.Export_Text.TabIndex = 15;
            this.Export_Text.TextChanged += new System.EventHandler(this.Export_Text_TextChanged);
            // 
            // Infolabel
            // 
            this.Infolabel.AutoSize = true;
            this.Infolabel.Location = new System.Drawing.Point(266, 72);
            this.Infolabel.MaximumSize = new System.Drawing.Size(472, 0);
            this.Infolabel.MinimumSize = new System.Drawing.Size(472, 0);
            this.Infolabel.Name = "Infolabel";
            this.Infolabel.Size = new System.Drawing.Size(472, 13);
            this.Infolabel.TabIndex = 16;
            this.Infolabel.Text = "                                                                                " +
                "                                           ";
            this.Infolabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(264, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Database In :                                                                   " +
                "        Folder Out :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(610, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Database Out :";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(267, 54);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(475, 15);
            this.progressBar.TabIndex = 20;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(33, 118);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(979, 606);
            this.dataGridView1.TabIndex = 21;
            // 
            // comboTables
            // 
            this.comboTables.Enabled = false;
            this.comboTables.FormattingEnabled = true;
            this.comboTables.Location = new System.Drawing.Point(269, 92);
            this.comboTables.Name = "comboTables";
            this.comboTables.Size = new System.Drawing.Size(191, 21);
            this.comboTables.TabIndex = 22;
            this.comboTables.SelectedIndexChanged += new System.EventHandler(this.comboTables_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(229, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Table :";
            // 
            // SaveXMLButton
            // 
            this.SaveXMLButton.Enabled = false;
            this.SaveXMLButton.Location = new System.Drawing.Point(542, 90);
            this.SaveXMLButton.Name = "SaveXMLButton";
            this.SaveXMLButton.Size = new System.Drawing.Size(62, 23);
            this.SaveXMLButton.TabIndex = 24;
            this.SaveXMLButton.Text = "Save";
            this.SaveXMLButton.UseVisualStyleBackColor = true;
            this.SaveXMLButton.Click += new System.EventHandler(this.SaveXMLButton_Click);
            // 
            // LoadXMLButton
            // 
            this.LoadXMLButton.Enabled = false;
            this.LoadXMLButton.Location = new System.Drawing.Point(466, 90);
            this.LoadXMLButton.Name = "LoadXMLButton";
            this.LoadXMLButton.Size = new System.Drawing.Size(70, 23);
            this.LoadXMLButton.TabIndex = 25;
            this.LoadXMLButton.Text = "Load";
            this.LoadXMLButton.UseVisualStyleBackColor = true;
            this.LoadXMLButton.Click += new System.EventHandler(this.LoadXMLButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Folder In : ";
            // 
            // filter
            // 
            this.filter.Location = new System.Drawing.Point(7, 118);
            this.filter.Name = "filter";
            this.filter.Size = new System.Drawing.Size(20, 250);
            this.filter.TabIndex = 29;
            this.filter.Text = "FILTER";
            this.filter.UseVisualStyleBackColor = true;
            this.filter.Click += new System.EventHandler(this.filter_Click);
            // 
            // filtercolumn
            // 
            this.filtercolumn.AllowUserToResizeColumns = false;
            this.filtercolumn.AllowUserToResizeRows = false;
            this.filtercolumn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.filtercolumn.ColumnHeadersVisible = false;
            this.filtercolumn.Location = new System.Drawing.Point(7, 146);
            this.filtercolumn.Name = "filtercolumn";
            this.filtercolumn.RowHeadersVisible = false;
            this.filtercolumn.Size = new System.Drawing.Size(200, 578);
            this.filtercolumn.TabIndex = 30;
            this.filtercolumn.Visible = false;
            this.filtercolumn.Click += new System.EventHandler(this.filtercolumn_Click);
            // 
            // checkbox_corrigexml
            // 
            this.checkbox_corrigexml.AutoSize = true;
            this.checkbox_corrigexml.Location = new System.Drawing.Point(759, 25);
            this.checkbox_corrigexml.Name = "checkbox_corrigexml";
            this.checkbox_corrigexml.Size = new System.Drawing.Size(103, 17);
            this.checkbox_corrigexml.TabIndex = 32;
            this.checkbox_corrigexml.Text = "Local.cdb patch";
            this.checkbox_corrigexml.UseVisualStyleBackColor = true;
            // 
            // Intro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 736);
            this.Controls.Add(this.checkbox_corrigexml);
            this.Controls.Add(this.filtercolumn);
            this.Controls.Add(this.filter);
            this.Controls.Add(this.LoadXMLButton);
            this.Controls.Add(this.SaveXMLButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboTables);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Infolabel);
            this.Controls.Add(this.Export_Text);
            this.Controls.Add(this.Import_Text);
            this.Controls.Add(this.combobox_export);
            this.Controls.Add(this.combobox_import);
            this.Controls.Add(this.Export_button);
            this.Controls.Add(this.Import_button);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Intro";
            this.Text = "PCM 2008 CDB TO XML EXPORTER";
            this.Load += new System.EventHandler(this.Intro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filtercolumn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Import_button;
        private System.Windows.Forms.Button Export_button;
        private System.Windows.Forms.ComboBox combobox_import;
        private System.Windows.Forms.ComboBox combobox_export;
        private System.Windows.Forms.TextBox Import_Text;
        private System.Windows.Forms.TextBox Export_Text;
        private System.Windows.Forms.Label Infolabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox comboTables;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button SaveXMLButton;
        private System.Windows.Forms.Button LoadXMLButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button filter;
        private System.Windows.Forms.DataGridView filtercolumn;
        private System.Windows.Forms.CheckBox checkbox_corrigexml;

        //class
        private ImportCDB importDB;
    }
}
