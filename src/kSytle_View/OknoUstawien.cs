/*
 * A settings dialog that edits a copy of the owner form's Konfiguracja and hands a new one back
 * only on OK. The constructor takes the object returned by form.Konfig.Clone(). The Load handler
 * copies its values into the controls. The font, file and colour pickers write their choices
 * straight into that copy. PobierzUstawienia clones the copy again and overlays the current
 * checkbox, radio and text box states. OK assigns that result to form.Konfig, while Cancel just
 * closes.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace kSytle_View
{
	public class OknoUstawien : System.Windows.Forms.Form
	{
        /// <summary>
        /// Owner form: read for KatalogAplikacji when browsing files, and written once on OK.
        /// </summary>
        private Form1 form;
        /// <summary>
        /// Working copy: font, file paths and colour from the pickers land here at once, but
        /// checkbox and radio states are merged only in PobierzUstawienia.
        /// </summary>
        private Konfiguracja konfig;
		private System.ComponentModel.IContainer components;

		public OknoUstawien(Form1 form)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.form = form;
            // The cast needs Clone to return a Konfiguracja, or an InvalidCastException is thrown.
            // Edits then go to the clone, not to form.Konfig.
            this.konfig = (Konfiguracja)form.Konfig.Clone();
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.zakladki = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.l_tekstRozmowyR = new System.Windows.Forms.Label();
            this.l_tekstRozmowyG = new System.Windows.Forms.Label();
            this.b_trescRozmowyR = new System.Windows.Forms.Button();
            this.tb_trescRozmowyR = new System.Windows.Forms.TextBox();
            this.chb_inicjujFoldery = new System.Windows.Forms.CheckBox();
            this.pictureCzcionka = new System.Windows.Forms.PictureBox();
            this.b_trescRozmowyG = new System.Windows.Forms.Button();
            this.tb_trescRozmowyG = new System.Windows.Forms.TextBox();
            this.chb_trescRozmowy = new System.Windows.Forms.CheckBox();
            this.rb_zakladkaOstatnia = new System.Windows.Forms.RadioButton();
            this.rb_zakladkaNastepna = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.b_zmienCzcionke = new System.Windows.Forms.Button();
            this.tabOknoRozmowy = new System.Windows.Forms.TabPage();
            this.chb_naWierzchu = new System.Windows.Forms.CheckBox();
            this.b_kolorOknaWiadomosci = new System.Windows.Forms.Button();
            this.picture_KolorWiadomosci = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.b_OK = new System.Windows.Forms.Button();
            this.b_anuluj = new System.Windows.Forms.Button();
            this.zakladki.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCzcionka)).BeginInit();
            this.tabOknoRozmowy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_KolorWiadomosci)).BeginInit();
            this.SuspendLayout();
            // 
            // zakladki
            // 
            this.zakladki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zakladki.Controls.Add(this.tabPage1);
            this.zakladki.Controls.Add(this.tabOknoRozmowy);
            this.zakladki.Location = new System.Drawing.Point(12, 12);
            this.zakladki.Name = "zakladki";
            this.zakladki.SelectedIndex = 0;
            this.zakladki.Size = new System.Drawing.Size(386, 252);
            this.zakladki.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.l_tekstRozmowyR);
            this.tabPage1.Controls.Add(this.l_tekstRozmowyG);
            this.tabPage1.Controls.Add(this.b_trescRozmowyR);
            this.tabPage1.Controls.Add(this.tb_trescRozmowyR);
            this.tabPage1.Controls.Add(this.chb_inicjujFoldery);
            this.tabPage1.Controls.Add(this.pictureCzcionka);
            this.tabPage1.Controls.Add(this.b_trescRozmowyG);
            this.tabPage1.Controls.Add(this.tb_trescRozmowyG);
            this.tabPage1.Controls.Add(this.chb_trescRozmowy);
            this.tabPage1.Controls.Add(this.rb_zakladkaOstatnia);
            this.tabPage1.Controls.Add(this.rb_zakladkaNastepna);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.b_zmienCzcionke);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(378, 226);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Główne";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // l_tekstRozmowyR
            // 
            this.l_tekstRozmowyR.AutoSize = true;
            this.l_tekstRozmowyR.Location = new System.Drawing.Point(24, 170);
            this.l_tekstRozmowyR.Name = "l_tekstRozmowyR";
            this.l_tekstRozmowyR.Size = new System.Drawing.Size(84, 13);
            this.l_tekstRozmowyR.TabIndex = 14;
            this.l_tekstRozmowyR.Text = "Rozgrupowanej:";
            // 
            // l_tekstRozmowyG
            // 
            this.l_tekstRozmowyG.AutoSize = true;
            this.l_tekstRozmowyG.Location = new System.Drawing.Point(41, 144);
            this.l_tekstRozmowyG.Name = "l_tekstRozmowyG";
            this.l_tekstRozmowyG.Size = new System.Drawing.Size(67, 13);
            this.l_tekstRozmowyG.TabIndex = 13;
            this.l_tekstRozmowyG.Text = "Grupowanej:";
            // 
            // b_trescRozmowyR
            // 
            this.b_trescRozmowyR.Location = new System.Drawing.Point(288, 165);
            this.b_trescRozmowyR.Name = "b_trescRozmowyR";
            this.b_trescRozmowyR.Size = new System.Drawing.Size(75, 23);
            this.b_trescRozmowyR.TabIndex = 12;
            this.b_trescRozmowyR.Text = "Wybierz plik";
            this.b_trescRozmowyR.UseVisualStyleBackColor = true;
            this.b_trescRozmowyR.Click += new System.EventHandler(this.b_trescRozmowyR_Click);
            // 
            // tb_trescRozmowyR
            // 
            this.tb_trescRozmowyR.Location = new System.Drawing.Point(114, 167);
            this.tb_trescRozmowyR.Name = "tb_trescRozmowyR";
            this.tb_trescRozmowyR.Size = new System.Drawing.Size(168, 20);
            this.tb_trescRozmowyR.TabIndex = 11;
            // 
            // chb_inicjujFoldery
            // 
            this.chb_inicjujFoldery.AutoSize = true;
            this.chb_inicjujFoldery.Location = new System.Drawing.Point(9, 198);
            this.chb_inicjujFoldery.Name = "chb_inicjujFoldery";
            this.chb_inicjujFoldery.Size = new System.Drawing.Size(172, 17);
            this.chb_inicjujFoldery.TabIndex = 10;
            this.chb_inicjujFoldery.Text = "Inicjuj na starcie okno folderów";
            this.chb_inicjujFoldery.UseVisualStyleBackColor = true;
            // 
            // pictureCzcionka
            // 
            this.pictureCzcionka.BackColor = System.Drawing.Color.White;
            this.pictureCzcionka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureCzcionka.Location = new System.Drawing.Point(25, 70);
            this.pictureCzcionka.Name = "pictureCzcionka";
            this.pictureCzcionka.Size = new System.Drawing.Size(143, 37);
            this.pictureCzcionka.TabIndex = 1;
            this.pictureCzcionka.TabStop = false;
            this.pictureCzcionka.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureCzcionka_Paint);
            // 
            // b_trescRozmowyG
            // 
            this.b_trescRozmowyG.Location = new System.Drawing.Point(288, 139);
            this.b_trescRozmowyG.Name = "b_trescRozmowyG";
            this.b_trescRozmowyG.Size = new System.Drawing.Size(75, 23);
            this.b_trescRozmowyG.TabIndex = 9;
            this.b_trescRozmowyG.Text = "Wybierz plik";
            this.b_trescRozmowyG.UseVisualStyleBackColor = true;
            this.b_trescRozmowyG.Click += new System.EventHandler(this.b_trescRozmowy_Click);
            // 
            // tb_trescRozmowyG
            // 
            this.tb_trescRozmowyG.Location = new System.Drawing.Point(114, 141);
            this.tb_trescRozmowyG.Name = "tb_trescRozmowyG";
            this.tb_trescRozmowyG.Size = new System.Drawing.Size(168, 20);
            this.tb_trescRozmowyG.TabIndex = 8;
            // 
            // chb_trescRozmowy
            // 
            this.chb_trescRozmowy.AutoSize = true;
            this.chb_trescRozmowy.Location = new System.Drawing.Point(9, 118);
            this.chb_trescRozmowy.Name = "chb_trescRozmowy";
            this.chb_trescRozmowy.Size = new System.Drawing.Size(204, 17);
            this.chb_trescRozmowy.TabIndex = 7;
            this.chb_trescRozmowy.Text = "Użyj nie standardowej treści rozmowy:";
            this.chb_trescRozmowy.UseVisualStyleBackColor = true;
            this.chb_trescRozmowy.CheckedChanged += new System.EventHandler(this.chb_trescRozmowy_CheckedChanged);
            // 
            // rb_zakladkaOstatnia
            // 
            this.rb_zakladkaOstatnia.AutoSize = true;
            this.rb_zakladkaOstatnia.Location = new System.Drawing.Point(132, 30);
            this.rb_zakladkaOstatnia.Name = "rb_zakladkaOstatnia";
            this.rb_zakladkaOstatnia.Size = new System.Drawing.Size(104, 17);
            this.rb_zakladkaOstatnia.TabIndex = 5;
            this.rb_zakladkaOstatnia.TabStop = true;
            this.rb_zakladkaOstatnia.Text = "Ostatnio otwartej";
            this.rb_zakladkaOstatnia.UseVisualStyleBackColor = true;
            // 
            // rb_zakladkaNastepna
            // 
            this.rb_zakladkaNastepna.AutoSize = true;
            this.rb_zakladkaNastepna.Location = new System.Drawing.Point(26, 29);
            this.rb_zakladkaNastepna.Name = "rb_zakladkaNastepna";
            this.rb_zakladkaNastepna.Size = new System.Drawing.Size(73, 17);
            this.rb_zakladkaNastepna.TabIndex = 4;
            this.rb_zakladkaNastepna.TabStop = true;
            this.rb_zakladkaNastepna.Text = "Następnej";
            this.rb_zakladkaNastepna.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Przechodź do zakładki:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Czcionka w edytorze:";
            // 
            // b_zmienCzcionke
            // 
            this.b_zmienCzcionke.Location = new System.Drawing.Point(174, 77);
            this.b_zmienCzcionke.Name = "b_zmienCzcionke";
            this.b_zmienCzcionke.Size = new System.Drawing.Size(75, 23);
            this.b_zmienCzcionke.TabIndex = 0;
            this.b_zmienCzcionke.Text = "Zmień";
            this.b_zmienCzcionke.UseVisualStyleBackColor = true;
            this.b_zmienCzcionke.Click += new System.EventHandler(this.b_zmienCzcionke_Click);
            // 
            // tabOknoRozmowy
            // 
            this.tabOknoRozmowy.Controls.Add(this.chb_naWierzchu);
            this.tabOknoRozmowy.Controls.Add(this.b_kolorOknaWiadomosci);
            this.tabOknoRozmowy.Controls.Add(this.picture_KolorWiadomosci);
            this.tabOknoRozmowy.Controls.Add(this.label3);
            this.tabOknoRozmowy.Location = new System.Drawing.Point(4, 22);
            this.tabOknoRozmowy.Name = "tabOknoRozmowy";
            this.tabOknoRozmowy.Padding = new System.Windows.Forms.Padding(3);
            this.tabOknoRozmowy.Size = new System.Drawing.Size(378, 226);
            this.tabOknoRozmowy.TabIndex = 1;
            this.tabOknoRozmowy.Text = "Okno rozmowy";
            this.tabOknoRozmowy.UseVisualStyleBackColor = true;
            // 
            // chb_naWierzchu
            // 
            this.chb_naWierzchu.AutoSize = true;
            this.chb_naWierzchu.Location = new System.Drawing.Point(9, 65);
            this.chb_naWierzchu.Name = "chb_naWierzchu";
            this.chb_naWierzchu.Size = new System.Drawing.Size(134, 17);
            this.chb_naWierzchu.TabIndex = 7;
            this.chb_naWierzchu.Text = "Domyślnie na wierzchu";
            this.chb_naWierzchu.UseVisualStyleBackColor = true;
            // 
            // b_kolorOknaWiadomosci
            // 
            this.b_kolorOknaWiadomosci.Location = new System.Drawing.Point(83, 31);
            this.b_kolorOknaWiadomosci.Name = "b_kolorOknaWiadomosci";
            this.b_kolorOknaWiadomosci.Size = new System.Drawing.Size(75, 23);
            this.b_kolorOknaWiadomosci.TabIndex = 2;
            this.b_kolorOknaWiadomosci.Text = "Zmień";
            this.b_kolorOknaWiadomosci.UseVisualStyleBackColor = true;
            this.b_kolorOknaWiadomosci.Click += new System.EventHandler(this.b_kolorOknaWiadomosci_Click);
            // 
            // picture_KolorWiadomosci
            // 
            this.picture_KolorWiadomosci.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_KolorWiadomosci.Location = new System.Drawing.Point(20, 34);
            this.picture_KolorWiadomosci.Name = "picture_KolorWiadomosci";
            this.picture_KolorWiadomosci.Size = new System.Drawing.Size(45, 17);
            this.picture_KolorWiadomosci.TabIndex = 1;
            this.picture_KolorWiadomosci.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Kolor okna wpisywania wiadomości:";
            // 
            // b_OK
            // 
            this.b_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_OK.Location = new System.Drawing.Point(221, 270);
            this.b_OK.Name = "b_OK";
            this.b_OK.Size = new System.Drawing.Size(75, 23);
            this.b_OK.TabIndex = 1;
            this.b_OK.Text = "OK";
            this.b_OK.UseVisualStyleBackColor = true;
            this.b_OK.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // b_anuluj
            // 
            this.b_anuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_anuluj.Location = new System.Drawing.Point(301, 270);
            this.b_anuluj.Name = "b_anuluj";
            this.b_anuluj.Size = new System.Drawing.Size(75, 23);
            this.b_anuluj.TabIndex = 2;
            this.b_anuluj.Text = "Anuluj";
            this.b_anuluj.UseVisualStyleBackColor = true;
            this.b_anuluj.Click += new System.EventHandler(this.Anuluj_button_Click);
            // 
            // OknoUstawien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 305);
            this.Controls.Add(this.b_anuluj);
            this.Controls.Add(this.b_OK);
            this.Controls.Add(this.zakladki);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OknoUstawien";
            this.Text = "Ustawienia";
            this.Load += new System.EventHandler(this.OknoUstawien_Load);
            this.zakladki.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCzcionka)).EndInit();
            this.tabOknoRozmowy.ResumeLayout(false);
            this.tabOknoRozmowy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_KolorWiadomosci)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        private TabControl zakladki;
        private TabPage tabPage1;
        private TabPage tabOknoRozmowy;
        private Button b_OK;
        private Button b_anuluj;
        private RadioButton rb_zakladkaOstatnia;
        private RadioButton rb_zakladkaNastepna;
        private Label label2;
        private Label label1;
        private Button b_zmienCzcionke;
        private PictureBox pictureCzcionka;
        private Label l_tekstRozmowyR;
        private Label l_tekstRozmowyG;
        private Button b_trescRozmowyR;
        private TextBox tb_trescRozmowyR;
        private CheckBox chb_inicjujFoldery;
        private Button b_trescRozmowyG;
        private TextBox tb_trescRozmowyG;
        private CheckBox chb_trescRozmowy;
        private CheckBox chb_naWierzchu;
        private Button b_kolorOknaWiadomosci;
        private PictureBox picture_KolorWiadomosci;
        private Label label3;

        /// <summary>
        /// Returns the working copy, which lacks checkbox and radio states; PobierzUstawienia gives
        /// the full result.
        /// </summary>
        public Konfiguracja Konfig
        {
            get { return konfig; }
        }

        private void OknoUstawien_Load(object sender, EventArgs e)
        {
            // Exactly one radio button ends up checked: Ostatnia whenever ZakladkaNastepna is
            // false.
            if (konfig.ZakladkaNastepna)
                rb_zakladkaNastepna.Checked = true;
            else
                rb_zakladkaOstatnia.Checked = true;
            // The flag is the inverse of the checkbox. Setting Checked to true here raises
            // CheckedChanged, which repeats this enabling and calls UstawieniaZmienione(true).
            if (konfig.StandardowaTrescRozmowy)
            {
                chb_trescRozmowy.Checked = false;
                tb_trescRozmowyG.Enabled = false;
                b_trescRozmowyG.Enabled = false;
                tb_trescRozmowyR.Enabled = false;
                b_trescRozmowyR.Enabled = false;
                l_tekstRozmowyG.Enabled = false;
                l_tekstRozmowyR.Enabled = false;
            }
            else
            {
                chb_trescRozmowy.Checked = true;
                tb_trescRozmowyG.Enabled = true;
                b_trescRozmowyG.Enabled = true;
                tb_trescRozmowyR.Enabled = true;
                b_trescRozmowyR.Enabled = true;
                l_tekstRozmowyG.Enabled = true;
                l_tekstRozmowyR.Enabled = true;
            }
            tb_trescRozmowyG.Text = konfig.PlikTresciRozmowyGrupowanej;
            tb_trescRozmowyR.Text = konfig.PlikTresciRozmowyRozgrupowanej;
            // The preview is drawn by pictureCzcionka_Paint from konfig.CzcionkaEdytora.
            pictureCzcionka.Update();
            chb_inicjujFoldery.Checked = konfig.InicjujOknoFolderow;
            picture_KolorWiadomosci.BackColor = konfig.KolorOknaWiadomosci;
            chb_naWierzchu.Checked = konfig.OknoRozmowyPrzypiete;
        }

        public Konfiguracja PobierzUstawienia()
        {
            // A second clone, so the caller gets an object apart from the working copy; the font
            // and colour come from it unchanged.
            Konfiguracja c = (Konfiguracja)konfig.Clone();
            c.InicjujOknoFolderow = chb_inicjujFoldery.Checked;
            c.OknoRozmowyPrzypiete = chb_naWierzchu.Checked;
            // Paths are read from the text boxes, so if a path picked by file dialog is then
            // edited by hand, the typed text is what gets saved.
            c.PlikTresciRozmowyGrupowanej = tb_trescRozmowyG.Text;
            c.PlikTresciRozmowyRozgrupowanej = tb_trescRozmowyR.Text;
            // Checked means custom content, so the stored flag is inverted.
            c.StandardowaTrescRozmowy = !chb_trescRozmowy.Checked;
            c.ZakladkaNastepna = rb_zakladkaNastepna.Checked;
            return c;
        }

        /// <summary>
        /// Only toggles b_OK; every call in this class passes true.
        /// </summary>
        private void UstawieniaZmienione(bool tryb)
        {
            if (tryb)
            {
                b_OK.Enabled = true;
            }
            else
            {
                b_OK.Enabled = false;
            }
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog when it was opened modally.
            form.Konfig = PobierzUstawienia();
            DialogResult = DialogResult.OK;
        }

        private void Anuluj_button_Click(object sender, EventArgs e)
        {
            // form.Konfig is never touched here, so all edits made in the working copy are
            // dropped.
            DialogResult = DialogResult.Cancel;
        }

        private void b_zmienCzcionke_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            // The dialog starts from the current font; cancelling leaves konfig unchanged.
            fd.Font = konfig.CzcionkaEdytora;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                konfig.CzcionkaEdytora = fd.Font;
                UstawieniaZmienione(true);
                // Forces a repaint so the preview uses the newly chosen font.
                pictureCzcionka.Invalidate();
            }
        }

        private void pictureCzcionka_Paint(object sender, PaintEventArgs e)
        {
            // The sample text is laid out in, and clipped to, the picture box bounds.
            e.Graphics.DrawString("AaBbCcXxYyZz", konfig.CzcionkaEdytora, Brushes.Black, new RectangleF(0, 0, pictureCzcionka.Width, pictureCzcionka.Height));
        }

        private void chb_trescRozmowy_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked means standard content, so the path controls are disabled; their text is
            // kept and still saved by PobierzUstawienia.
            if (!chb_trescRozmowy.Checked)
            {
                tb_trescRozmowyG.Enabled = false;
                b_trescRozmowyG.Enabled = false;
                tb_trescRozmowyR.Enabled = false;
                b_trescRozmowyR.Enabled = false;
                l_tekstRozmowyG.Enabled = false;
                l_tekstRozmowyR.Enabled = false;
            }
            else
            {
                tb_trescRozmowyG.Enabled = true;
                b_trescRozmowyG.Enabled = true;
                tb_trescRozmowyR.Enabled = true;
                b_trescRozmowyR.Enabled = true;
                l_tekstRozmowyG.Enabled = true;
                l_tekstRozmowyR.Enabled = true;
            }
            UstawieniaZmienione(true);
        }

        private void b_trescRozmowy_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Browsing starts in the owner's application directory.
            ofd.InitialDirectory = form.KatalogAplikacji;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tb_trescRozmowyG.Text = ofd.FileName;
                // The text box and the working copy are set together, though PobierzUstawienia
                // takes the path from the text box.
                konfig.PlikTresciRozmowyGrupowanej = ofd.FileName;
                UstawieniaZmienione(true);
            }
        }

        private void b_trescRozmowyR_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = form.KatalogAplikacji;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tb_trescRozmowyR.Text = ofd.FileName;
                konfig.PlikTresciRozmowyRozgrupowanej = ofd.FileName;
                UstawieniaZmienione(true);
            }
        }

        private void b_kolorOknaWiadomosci_Click(object sender, EventArgs e)
        {
            // The colour dialog does not start from the current colour; preview and working copy
            // are updated together on OK.
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                picture_KolorWiadomosci.BackColor = cd.Color;
                konfig.KolorOknaWiadomosci = cd.Color;
            }
        }
	}
}
