namespace Visual_Metel
{
    partial class Form2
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
            listinoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            convertiListinoMetelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            apriCatalogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listaFilesMetelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            preventivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aggiungiAlPreventivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            apriPreventivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            salvaPreventivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            preventivoCompattoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            datiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            datiCedenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            datiClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { listinoToolStripMenuItem, preventivoToolStripMenuItem, datiToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(1000, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // listinoToolStripMenuItem
            // 
            listinoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { convertiListinoMetelToolStripMenuItem, apriCatalogoToolStripMenuItem, listaFilesMetelToolStripMenuItem });
            listinoToolStripMenuItem.Name = "listinoToolStripMenuItem";
            listinoToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            listinoToolStripMenuItem.Text = "Listino";
            // 
            // convertiListinoMetelToolStripMenuItem
            // 
            convertiListinoMetelToolStripMenuItem.Name = "convertiListinoMetelToolStripMenuItem";
            convertiListinoMetelToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            convertiListinoMetelToolStripMenuItem.Text = "Converti listino Metel";
            convertiListinoMetelToolStripMenuItem.ToolTipText = "Converte un listino Metel (.TXT) in un catalogo json";
            convertiListinoMetelToolStripMenuItem.Click += convertiListinoMetelToolStripMenuItem_Click;
            // 
            // apriCatalogoToolStripMenuItem
            // 
            apriCatalogoToolStripMenuItem.Name = "apriCatalogoToolStripMenuItem";
            apriCatalogoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            apriCatalogoToolStripMenuItem.Text = "Apri catalogo";
            apriCatalogoToolStripMenuItem.ToolTipText = "Carica un catalogo json: si possono modificare Numero_pezzi, Aliquota_Iva (0.22 per il 22%) e Moltiplicatore_prezzo";
            apriCatalogoToolStripMenuItem.Click += apriCatalogoToolStripMenuItem_Click;
            // 
            // listaFilesMetelToolStripMenuItem
            // 
            listaFilesMetelToolStripMenuItem.Name = "listaFilesMetelToolStripMenuItem";
            listaFilesMetelToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            listaFilesMetelToolStripMenuItem.Text = "Lista files Metel";
            listaFilesMetelToolStripMenuItem.Click += listaFilesMetelToolStripMenuItem_Click;
            // 
            // preventivoToolStripMenuItem
            // 
            preventivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { aggiungiAlPreventivoToolStripMenuItem, apriPreventivoToolStripMenuItem, salvaPreventivoToolStripMenuItem, preventivoCompattoToolStripMenuItem });
            preventivoToolStripMenuItem.Name = "preventivoToolStripMenuItem";
            preventivoToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            preventivoToolStripMenuItem.Text = "Preventivo";
            // 
            // aggiungiAlPreventivoToolStripMenuItem
            // 
            aggiungiAlPreventivoToolStripMenuItem.Name = "aggiungiAlPreventivoToolStripMenuItem";
            aggiungiAlPreventivoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            aggiungiAlPreventivoToolStripMenuItem.Text = "Aggiungi al preventivo";
            aggiungiAlPreventivoToolStripMenuItem.ToolTipText = "Aggiunge al preventivo le righe del catalogo con Numero_pezzi maggiore di zero";
            aggiungiAlPreventivoToolStripMenuItem.Click += aggiungiAlPreventivoToolStripMenuItem_Click;
            // 
            // apriPreventivoToolStripMenuItem
            // 
            apriPreventivoToolStripMenuItem.Name = "apriPreventivoToolStripMenuItem";
            apriPreventivoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            apriPreventivoToolStripMenuItem.Text = "Apri preventivo";
            apriPreventivoToolStripMenuItem.Click += apriPreventivoToolStripMenuItem_Click;
            // 
            // salvaPreventivoToolStripMenuItem
            // 
            salvaPreventivoToolStripMenuItem.Name = "salvaPreventivoToolStripMenuItem";
            salvaPreventivoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            salvaPreventivoToolStripMenuItem.Text = "Salva preventivo";
            salvaPreventivoToolStripMenuItem.Click += salvaPreventivoToolStripMenuItem_Click;
            // 
            // preventivoCompattoToolStripMenuItem
            // 
            preventivoCompattoToolStripMenuItem.Name = "preventivoCompattoToolStripMenuItem";
            preventivoCompattoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            preventivoCompattoToolStripMenuItem.Text = "Preventivo compatto";
            preventivoCompattoToolStripMenuItem.Click += preventivoCompattoToolStripMenuItem_Click;
            // 
            // datiToolStripMenuItem
            // 
            datiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { datiCedenteToolStripMenuItem, datiClienteToolStripMenuItem });
            datiToolStripMenuItem.Name = "datiToolStripMenuItem";
            datiToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            datiToolStripMenuItem.Text = "Dati";
            // 
            // datiCedenteToolStripMenuItem
            // 
            datiCedenteToolStripMenuItem.Name = "datiCedenteToolStripMenuItem";
            datiCedenteToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            datiCedenteToolStripMenuItem.Text = "Dati cedente";
            datiCedenteToolStripMenuItem.Click += datiCedenteToolStripMenuItem_Click;
            // 
            // datiClienteToolStripMenuItem
            // 
            datiClienteToolStripMenuItem.Name = "datiClienteToolStripMenuItem";
            datiClienteToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            datiClienteToolStripMenuItem.Text = "Dati cliente";
            datiClienteToolStripMenuItem.Click += datiClienteToolStripMenuItem_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.DataSource = bindingSource1;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 24);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(1000, 526);
            dataGridView1.TabIndex = 1;
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(MioCatalogo);
            // 
            // Form2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 550);
            Controls.Add(dataGridView1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form2";
            Text = "Visual Metel";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem listinoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertiListinoMetelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem apriCatalogoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listaFilesMetelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preventivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggiungiAlPreventivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem apriPreventivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvaPreventivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preventivoCompattoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem datiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem datiCedenteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem datiClienteToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
