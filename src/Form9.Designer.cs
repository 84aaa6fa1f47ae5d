namespace Visual_Metel
{
    partial class Form9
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
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            caricaFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            labelCedente = new System.Windows.Forms.Label();
            labelCliente = new System.Windows.Forms.Label();
            labelTotali = new System.Windows.Forms.Label();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { reportToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(953, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // reportToolStripMenuItem
            // 
            reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { caricaFileToolStripMenuItem });
            reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            reportToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            reportToolStripMenuItem.Text = "Report";
            // 
            // caricaFileToolStripMenuItem
            // 
            caricaFileToolStripMenuItem.Name = "caricaFileToolStripMenuItem";
            caricaFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            caricaFileToolStripMenuItem.Text = "Carica file";
            caricaFileToolStripMenuItem.ToolTipText = "Carica il preventivo compattato (json)";
            caricaFileToolStripMenuItem.Click += caricaFileToolStripMenuItem_Click;
            // 
            // labelCedente
            // 
            labelCedente.Dock = System.Windows.Forms.DockStyle.Top;
            labelCedente.Name = "labelCedente";
            labelCedente.Size = new System.Drawing.Size(953, 25);
            labelCedente.TabIndex = 1;
            // 
            // labelCliente
            // 
            labelCliente.Dock = System.Windows.Forms.DockStyle.Top;
            labelCliente.Name = "labelCliente";
            labelCliente.Size = new System.Drawing.Size(953, 25);
            labelCliente.TabIndex = 2;
            // 
            // labelTotali
            // 
            labelTotali.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelTotali.Name = "labelTotali";
            labelTotali.Size = new System.Drawing.Size(953, 25);
            labelTotali.TabIndex = 4;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.Size = new System.Drawing.Size(953, 351);
            dataGridView1.TabIndex = 3;
            // 
            // Form9
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(953, 450);
            Controls.Add(dataGridView1);
            Controls.Add(labelTotali);
            Controls.Add(labelCliente);
            Controls.Add(labelCedente);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form9";
            Text = "Report preventivo";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem caricaFileToolStripMenuItem;
        private System.Windows.Forms.Label labelCedente;
        private System.Windows.Forms.Label labelCliente;
        private System.Windows.Forms.Label labelTotali;
        private System.Windows.Forms.DataGridView dataGridView1;
    }
}
