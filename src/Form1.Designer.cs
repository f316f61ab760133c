namespace Choinka
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stronaPSPiZKNETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stronaALVAVIKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pokazZyczeniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.zawszeWidoczneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.przezroczystośćToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usuńZPaskaZadańToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.wybierzDzwiekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odtwarzajWPetliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyciszToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.uruchamiajAutomatycznieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukryjToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zamknijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.sprawdzAktualizacjetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stronaPSPiZKNETToolStripMenuItem,
            this.stronaALVAVIKToolStripMenuItem,
            this.autorToolStripMenuItem,
            this.pokazZyczeniaToolStripMenuItem,
            this.sprawdzAktualizacjetoolStripMenuItem,
            this.oToolStripMenuItem,
            this.toolStripMenuItem1,
            this.zawszeWidoczneToolStripMenuItem,
            this.przezroczystośćToolStripMenuItem,
            this.usuńZPaskaZadańToolStripMenuItem,
            this.toolStripMenuItem2,
            this.wybierzDzwiekToolStripMenuItem,
            this.odtwarzajWPetliToolStripMenuItem,
            this.wyciszToolStripMenuItem,
            this.toolStripMenuItem5,
            this.uruchamiajAutomatycznieToolStripMenuItem,
            this.ukryjToolStripMenuItem,
            this.zamknijToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(261, 440);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            //
            // stronaPSPiZKNETToolStripMenuItem
            //
            this.stronaPSPiZKNETToolStripMenuItem.Name = "stronaPSPiZKNETToolStripMenuItem";
            this.stronaPSPiZKNETToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.stronaPSPiZKNETToolStripMenuItem.Text = "Strona BrateLor";
            this.stronaPSPiZKNETToolStripMenuItem.Click += new System.EventHandler(this.stronaPSPiZKNETToolStripMenuItem_Click);
            //
            // stronaALVAVIKToolStripMenuItem
            //
            this.stronaALVAVIKToolStripMenuItem.Name = "stronaALVAVIKToolStripMenuItem";
            this.stronaALVAVIKToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.stronaALVAVIKToolStripMenuItem.Text = "Strona ALVAVIK";
            this.stronaALVAVIKToolStripMenuItem.Click += new System.EventHandler(this.stronaALVAVIKToolStripMenuItem_Click);
            //
            // autorToolStripMenuItem
            //
            this.autorToolStripMenuItem.Name = "autorToolStripMenuItem";
            this.autorToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.autorToolStripMenuItem.Text = "Strona autora";
            this.autorToolStripMenuItem.Click += new System.EventHandler(this.autorToolStripMenuItem_Click);
            //
            // pokazZyczeniaToolStripMenuItem
            //
            this.pokazZyczeniaToolStripMenuItem.Name = "pokazZyczeniaToolStripMenuItem";
            this.pokazZyczeniaToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.pokazZyczeniaToolStripMenuItem.Text = "Pokaż życzenia";
            this.pokazZyczeniaToolStripMenuItem.Click += new System.EventHandler(this.pokazZyczeniaToolStripMenuItem_Click);
            //
            // oToolStripMenuItem
            //
            this.oToolStripMenuItem.Name = "oToolStripMenuItem";
            this.oToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.oToolStripMenuItem.Text = "O...";
            this.oToolStripMenuItem.Click += new System.EventHandler(this.oToolStripMenuItem_Click);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(257, 6);
            //
            // zawszeWidoczneToolStripMenuItem
            //
            this.zawszeWidoczneToolStripMenuItem.CheckOnClick = true;
            this.zawszeWidoczneToolStripMenuItem.Name = "zawszeWidoczneToolStripMenuItem";
            this.zawszeWidoczneToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.zawszeWidoczneToolStripMenuItem.Text = "Zawsze widoczne";
            this.zawszeWidoczneToolStripMenuItem.Click += new System.EventHandler(this.zawszeWidoczneToolStripMenuItem_Click);
            //
            // przezroczystośćToolStripMenuItem
            //
            this.przezroczystośćToolStripMenuItem.CheckOnClick = true;
            this.przezroczystośćToolStripMenuItem.Name = "przezroczystośćToolStripMenuItem";
            this.przezroczystośćToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.przezroczystośćToolStripMenuItem.Text = "Przezroczystość";
            this.przezroczystośćToolStripMenuItem.Click += new System.EventHandler(this.przezroczystośćToolStripMenuItem_Click);
            //
            // usuńZPaskaZadańToolStripMenuItem
            //
            this.usuńZPaskaZadańToolStripMenuItem.Checked = true;
            this.usuńZPaskaZadańToolStripMenuItem.CheckOnClick = true;
            this.usuńZPaskaZadańToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.usuńZPaskaZadańToolStripMenuItem.Name = "usuńZPaskaZadańToolStripMenuItem";
            this.usuńZPaskaZadańToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.usuńZPaskaZadańToolStripMenuItem.Text = "Usuń z paska zadań";
            this.usuńZPaskaZadańToolStripMenuItem.Click += new System.EventHandler(this.usuńZPaskaZadańToolStripMenuItem_Click);
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(257, 6);
            //
            // wybierzDzwiekToolStripMenuItem
            //
            this.wybierzDzwiekToolStripMenuItem.Name = "wybierzDzwiekToolStripMenuItem";
            this.wybierzDzwiekToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.wybierzDzwiekToolStripMenuItem.Text = "Wybierz dźwięk...";
            this.wybierzDzwiekToolStripMenuItem.Click += new System.EventHandler(this.wybierzDzwiekToolStripMenuItem_Click);
            //
            // odtwarzajWPetliToolStripMenuItem
            //
            this.odtwarzajWPetliToolStripMenuItem.CheckOnClick = true;
            this.odtwarzajWPetliToolStripMenuItem.Name = "odtwarzajWPetliToolStripMenuItem";
            this.odtwarzajWPetliToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.odtwarzajWPetliToolStripMenuItem.Text = "Odtwarzaj w pętli";
            this.odtwarzajWPetliToolStripMenuItem.Click += new System.EventHandler(this.odtwarzajWPetliToolStripMenuItem_Click);
            //
            // wyciszToolStripMenuItem
            //
            this.wyciszToolStripMenuItem.CheckOnClick = true;
            this.wyciszToolStripMenuItem.Name = "wyciszToolStripMenuItem";
            this.wyciszToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.wyciszToolStripMenuItem.Text = "Wycisz";
            this.wyciszToolStripMenuItem.Click += new System.EventHandler(this.wyciszToolStripMenuItem_Click);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(257, 6);
            //
            // uruchamiajAutomatycznieToolStripMenuItem
            //
            this.uruchamiajAutomatycznieToolStripMenuItem.CheckOnClick = true;
            this.uruchamiajAutomatycznieToolStripMenuItem.Name = "uruchamiajAutomatycznieToolStripMenuItem";
            this.uruchamiajAutomatycznieToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.uruchamiajAutomatycznieToolStripMenuItem.Text = "Uruchamiaj automatycznie";
            this.uruchamiajAutomatycznieToolStripMenuItem.Click += new System.EventHandler(this.uruchamiajAutomatycznieToolStripMenuItem_Click);
            //
            // ukryjToolStripMenuItem
            //
            this.ukryjToolStripMenuItem.Name = "ukryjToolStripMenuItem";
            this.ukryjToolStripMenuItem.ShortcutKeyDisplayString = "Space";
            this.ukryjToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.ukryjToolStripMenuItem.Text = "Ukryj";
            this.ukryjToolStripMenuItem.Click += new System.EventHandler(this.ukryjToolStripMenuItem_Click);
            //
            // zamknijToolStripMenuItem
            //
            this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
            this.zamknijToolStripMenuItem.ShortcutKeyDisplayString = "Esc";
            this.zamknijToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.zamknijToolStripMenuItem.Text = "Zamknij";
            this.zamknijToolStripMenuItem.Click += new System.EventHandler(this.zamknijToolStripMenuItem_Click);
            //
            // notifyIcon1
            //
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Choinka";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            this.notifyIcon1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseMove);
            //
            // toolStripMenuItem6
            //
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(213, 26);
            this.toolStripMenuItem6.Text = "toolStripMenuItem6";
            //
            // openFileDialog1
            //
            this.openFileDialog1.Filter = "Pliki dźwiękowe (*.wav, *.mp3)|*.wav;*.mp3|Wszystkie pliki (*.*)|*.*";
            this.openFileDialog1.InitialDirectory = ".";
            this.openFileDialog1.Title = "Wybierz plik audio...";
            //
            // sprawdzAktualizacjetoolStripMenuItem
            //
            this.sprawdzAktualizacjetoolStripMenuItem.Name = "sprawdzAktualizacjetoolStripMenuItem";
            this.sprawdzAktualizacjetoolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.sprawdzAktualizacjetoolStripMenuItem.Text = "Sprawdź aktualizację";
            this.sprawdzAktualizacjetoolStripMenuItem.Click += new System.EventHandler(this.sprawdzAktualizacjetoolStripMenuItem_Click);
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.ClientSize = new System.Drawing.Size(865, 540);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem stronaPSPiZKNETToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stronaALVAVIKToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem zawszeWidoczneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem przezroczystośćToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usuńZPaskaZadańToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem ukryjToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zamknijToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem wybierzDzwiekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wyciszToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem uruchamiajAutomatycznieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autorToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem pokazZyczeniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odtwarzajWPetliToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sprawdzAktualizacjetoolStripMenuItem;
    }
}
