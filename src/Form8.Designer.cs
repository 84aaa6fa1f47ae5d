namespace Visual_Metel
{
    partial class Form8
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            gestioneRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            apriListaFilesMetelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            salvaSuFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aggiungiRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eliminaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { gestioneRecordToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(800, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // gestioneRecordToolStripMenuItem
            // 
            gestioneRecordToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { apriListaFilesMetelToolStripMenuItem, salvaSuFileToolStripMenuItem, aggiungiRecordToolStripMenuItem, eliminaToolStripMenuItem, testToolStripMenuItem });
            gestioneRecordToolStripMenuItem.Name = "gestioneRecordToolStripMenuItem";
            gestioneRecordToolStripMenuItem.Size = new System.Drawing.Size(102, 20);
            gestioneRecordToolStripMenuItem.Text = "Gestione record";
            // 
            // apriListaFilesMetelToolStripMenuItem
            // 
            apriListaFilesMetelToolStripMenuItem.Name = "apriListaFilesMetelToolStripMenuItem";
            apriListaFilesMetelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            apriListaFilesMetelToolStripMenuItem.Text = "Apri lista files Metel";
            apriListaFilesMetelToolStripMenuItem.ToolTipText = "Consente di caricare un elenco di  nomi dei files Metel";
            apriListaFilesMetelToolStripMenuItem.Click += apriListaFilesMetelToolStripMenuItem_Click;
            // 
            // salvaSuFileToolStripMenuItem
            // 
            salvaSuFileToolStripMenuItem.Name = "salvaSuFileToolStripMenuItem";
            salvaSuFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            salvaSuFileToolStripMenuItem.Text = "Salva su file";
            salvaSuFileToolStripMenuItem.ToolTipText = "Salva l'elenco modificato su files";
            salvaSuFileToolStripMenuItem.Click += salvaSuFileToolStripMenuItem_Click;
            // 
            // aggiungiRecordToolStripMenuItem
            // 
            aggiungiRecordToolStripMenuItem.Name = "aggiungiRecordToolStripMenuItem";
            aggiungiRecordToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            aggiungiRecordToolStripMenuItem.Text = "Aggiungi record";
            aggiungiRecordToolStripMenuItem.ToolTipText = "Consente di aggiungere un altra riga  nella lista";
            aggiungiRecordToolStripMenuItem.Click += aggiungiRecordToolStripMenuItem_Click;
            // 
            // eliminaToolStripMenuItem
            // 
            eliminaToolStripMenuItem.Name = "eliminaToolStripMenuItem";
            eliminaToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            eliminaToolStripMenuItem.Text = "Elimina record";
            eliminaToolStripMenuItem.ToolTipText = "Rimuove una riga dalla lista";
            eliminaToolStripMenuItem.Click += eliminaToolStripMenuItem_Click;
            // 
            // testToolStripMenuItem
            // 
            testToolStripMenuItem.Name = "testToolStripMenuItem";
            testToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            testToolStripMenuItem.Text = "Test";
            testToolStripMenuItem.ToolTipText = "Questo comando serve solo per controllare che i dati siano stati registrati correttamente.";
            testToolStripMenuItem.Click += testToolStripMenuItem_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3 });
            dataGridView1.DataSource = bindingSource1;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 24);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(800, 426);
            dataGridView1.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "Sigla_Marchio";
            dataGridViewTextBoxColumn1.HeaderText = "Sigla_Marchio";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "Produttore";
            dataGridViewTextBoxColumn2.HeaderText = "Produttore";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "Percorso";
            dataGridViewTextBoxColumn3.HeaderText = "Percorso";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.Width = 300;
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(Dati_Files);
            // 
            // Form8
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(dataGridView1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form8";
            Text = "Lista files Metel";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripMenuItem gestioneRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem apriListaFilesMetelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvaSuFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eliminaToolStripMenuItem;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.ToolStripMenuItem aggiungiRecordToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
    }
}
