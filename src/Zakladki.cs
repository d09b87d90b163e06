/*
 * Edits one CSS file inside a tab page, with a plain-text editor, an HTML preview and a
 * left-docked toolbar. The constructor builds these controls, loads the file into the editor and
 * renders the preview. The preview wraps the editor text in a style element and uses the owning
 * form's grouped or ungrouped conversation text as the body. Edits reach the Modyfikowany property
 * through the editor's TextChanged event, and that property keeps the save button and the tab icon
 * in step. Toolbar buttons are found by Name through IndexOfKey, so the names set in TworzToolbar
 * must match every key looked up elsewhere.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
 using System.IO;
 using System.ComponentModel.Design;

namespace kSytle_View
{
    public class Zakladka
    {
        private RichTextBox tb_tekst;
        private WebBrowser widok;
        private ToolStrip toolbar;
        private TabPage zakladka;
        private Form1 form;
        private string tekst;
        /// <summary>
        /// Path of the file being edited. It is also the preview's base href and the starting
        /// folder for Save As.
        /// </summary>
        private string sciezka_css;
        /// <summary>
        /// Backing field for Modyfikowany. It is changed only through the property so the save
        /// button and tab icon stay in sync with it.
        /// </summary>
        private bool modyfikowany;
        /// <summary>
        /// When true, ZapiszDokument asks for a new path through Save As instead of overwriting
        /// sciezka_css.
        /// </summary>
        private bool nowy;
        /// <summary>
        /// Chooses which conversation text from the form the preview shows. It starts true,
        /// matching tbt_grupuj being checked in InicjujPrzyciski.
        /// </summary>
        private bool grupuj;

        /// <summary>
        /// The steps run in order: controls are created, then added to the page, then filled with
        /// content. WczytajPodglad reads tb_tekst.Text, so WczytajKod must run before it.
        /// </summary>
        public Zakladka(Form1 form, TabPage zakladka, string sciezka_css)
        {
            this.form = form;
            nowy = false;
            this.sciezka_css = sciezka_css;
            this.zakladka = zakladka;
            tb_tekst = TworzTextBox();
            widok = TworzWidok();
            toolbar = TworzToolbar();
            grupuj = true;
            tb_tekst.Hide();

            // Image 0 marks a clean tab and image 1 a modified one, matching the Modyfikowany
            // setter.
            zakladka.ImageIndex = 0;
            zakladka.Controls.Add(tb_tekst);
            zakladka.Controls.Add(widok);
            // Added last, the toolbar sits at the end of the Controls collection. Docking runs in
            // reverse z-order, so it takes the left edge first and the two Fill controls share the
            // remaining area.
            zakladka.Controls.Add(toolbar);
            zakladka.UseVisualStyleBackColor = true;

            // Ends the SuspendLayout started in TworzToolbar, so the toolbar lays out once with
            // all its items.
            toolbar.ResumeLayout(false);
            toolbar.PerformLayout();

            InicjujPrzyciski();
            WczytajKod();
            WczytajPodglad();
            WidokPodglad();
        }

        /// <summary>
        /// Sets the starting button state: Save stays off until the text changes, the section
        /// buttons are off, and the group button is checked to match grupuj. IndexOfKey returns -1
        /// for an unknown name, so every key here must exist in TworzToolbar.
        /// </summary>
        private void InicjujPrzyciski()
        {
            int pozycja;
            pozycja = toolbar.Items.IndexOfKey("tbt_zapisz");
            toolbar.Items[pozycja].Enabled = false;
            pozycja = toolbar.Items.IndexOfKey("tbt_sekcja1");
            toolbar.Items[pozycja].Enabled = false;
            pozycja = toolbar.Items.IndexOfKey("tbt_sekcja2");
            toolbar.Items[pozycja].Enabled = false;
            pozycja = toolbar.Items.IndexOfKey("tbt_sekcja3");
            toolbar.Items[pozycja].Enabled = false;
            pozycja = toolbar.Items.IndexOfKey("tbt_grupuj");
            ((ToolStripButton)toolbar.Items[pozycja]).Checked = true;

        }

        /// <summary>
        /// Shows the editor and disables its own button while enabling the page button, so only the
        /// view that is not shown can be chosen.
        /// </summary>
        public void WidokKod()
        {
            tb_tekst.Show();
            widok.Hide();
            
            int pozycja;            
            pozycja = toolbar.Items.IndexOfKey("tbt_zrodlo");
            toolbar.Items[pozycja].Enabled = false;
            pozycja = toolbar.Items.IndexOfKey("tbt_strona");
            toolbar.Items[pozycja].Enabled = true;            
        }

        /// <summary>
        /// Switches controls only and does not rebuild the HTML. tbt_strona_Click calls
        /// WczytajPodglad afterwards so the preview reflects current edits.
        /// </summary>
        public void WidokPodglad()
        {
            tb_tekst.Hide();
            widok.Show();

            int pozycja;            
            pozycja = toolbar.Items.IndexOfKey("tbt_zrodlo");
            toolbar.Items[pozycja].Enabled = true;
            pozycja = toolbar.Items.IndexOfKey("tbt_strona");
            toolbar.Items[pozycja].Enabled = false;
        
        }

        /// <summary>
        /// Returns true when the tab may close: the text is unchanged, the user answered No, or the
        /// save succeeded. Cancel, or a failed save after an error message, returns false and keeps
        /// the tab open.
        /// </summary>
        public bool Zamknij()
        {
            if (modyfikowany)
            {
                DialogResult dr = MessageBox.Show("Plik został zmodyfikowany:\n" + sciezka_css + "\nCzy chcesz go zapisać?", "Zapisać plik?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Cancel)
                    return false;
                else if (dr == DialogResult.Yes)
                    if (!ZapiszDokument())
                    {
                        MessageBox.Show("Wystąpił błąd przy zapisywaniu pliku:\n" + sciezka_css, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// A tab with nowy set has no confirmed file yet, so it goes through the Save As dialog;
        /// otherwise it overwrites sciezka_css.
        /// </summary>
        public bool ZapiszDokument()
        {
            if (nowy)
                return ZapiszDokumentJako();
            return Zapisz(sciezka_css);
        }

        public bool ZapiszDokumentJako()
        {
            SaveFileDialog sfd = new SaveFileDialog();

            // Starts the dialog in the current file's folder, the text before the last slash or
            // backslash. For example, "C:\\style\\a.css" gives "C:\\style". This expects
            // sciezka_css to contain at least one separator.
            sfd.InitialDirectory = sciezka_css.Substring(0, sciezka_css.LastIndexOfAny("/\\".ToCharArray()));
            sfd.DefaultExt = "*.css";
            sfd.Filter = "Pliki akrkuszy stylów (*.css)|*.css|Wszystkie pliki (*.*)|*.*";
            // Short-circuit order matters: the file is written only after OK and a non-empty name.
            // The path and caption change only after the write succeeds, so a failed write leaves
            // the tab pointing at its old file.
            if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName.Length > 0 && Zapisz(sfd.FileName))
            {
                sciezka_css = sfd.FileName;
                // The tab caption is the part after the last separator. For example,
                // "D:\\css\\nowy.css" becomes "nowy.css".
                String nazwaPliku = sfd.FileName.Substring(sfd.FileName.LastIndexOfAny("/\\".ToCharArray()) + 1);
                zakladka.Text = nazwaPliku;
                nowy = false;
                sfd.Dispose();
                return true;
            }
            sfd.Dispose();
            return false;
        }

        /// <summary>
        /// Writes the editor contents as plain text, not RTF, so the file stays valid CSS. Any
        /// exception becomes false, and callers decide what to show the user.
        /// </summary>
        private bool Zapisz(string sciezka)
        {
            try
            {
                tb_tekst.SaveFile(sciezka, RichTextBoxStreamType.PlainText);

            }
            catch
            {
                return false;
            }
            return true;
        }

        public RichTextBox Edytor
        {
            get
            {
                return tb_tekst;
            }
        }

        public bool Modyfikowany
        {
            get
            {
                return modyfikowany;
            }
            set
            {
                // An unchanged value returns early, so repeated TextChanged events do not touch
                // the toolbar on every keystroke.
                if (value == modyfikowany)
                    return;
                int pozycja = toolbar.Items.IndexOfKey("tbt_zapisz");
                if (!value)
                {
                    toolbar.Items[pozycja].Enabled = false;
                    zakladka.ImageIndex = 0;
                }
                else
                {
                    toolbar.Items[pozycja].Enabled = true;
                    zakladka.ImageIndex = 1;
                }
                modyfikowany = value;
            }
        }

        public string SciezkaCss
        {
            get
            {
                return sciezka_css;
            }
        }

        public TabPage Tab
        {
            get
            {
                return zakladka;
            }
        }

        /// <summary>
        /// If the file cannot be opened, an error is shown and the editor stays empty. The preview
        /// is still built from that empty text.
        /// </summary>
        private void WczytajKod()
        {
            StreamReader reader;
            try
            {
                reader = new StreamReader(sciezka_css);

            }
            catch
            {
                MessageBox.Show("Nie udało się otworzyć pliku:\n" + sciezka_css, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            tekst = reader.ReadToEnd();
            reader.Close();
            // Setting Text raises TextChanged, so Modyfikowany is re-synced from tb_tekst.Modified
            // right after loading.
            tb_tekst.Text = tekst;
        }

        /// <summary>
        /// The base href is the CSS file path, so relative URLs in the stylesheet resolve against
        /// the file's folder. For example, url(img.png) resolves to the image beside the .css file.
        /// The editor text is inserted unsaved, so the preview shows pending edits.
        /// </summary>
        public void WczytajPodglad()
        {
            if (grupuj)
                widok.DocumentText = "<html><base href=\"" + sciezka_css + "\" /><style type=\"text/css\">" + tb_tekst.Text + "</style><head></head><body>" + form.TekstRozmowyGrupowanej + "</body></html>";
            else
                widok.DocumentText = "<html><base href=\"" + sciezka_css + "\" /><style type=\"text/css\">" + tb_tekst.Text + "</style><head></head><body>" + form.TekstRozmowyRozgrupowanej + "</body></html>";
        }

        /// <summary>
        /// Builds the toolbar and its buttons. Each Name set here is the key other methods pass to
        /// IndexOfKey. SuspendLayout is left open here and ended in the constructor.
        /// </summary>
        private ToolStrip TworzToolbar()
        {
            ToolStrip toolbar = new ToolStrip();
            ToolStripButton tbt_zamknij = new ToolStripButton();
            ToolStripButton tbt_zapisz = new ToolStripButton();
            ToolStripButton tbt_zapiszJako = new ToolStripButton();
            ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
            ToolStripButton tbt_zrodlo = new ToolStripButton();
            ToolStripButton tbt_widok = new ToolStripButton();
            ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
            ToolStripButton tbt_czcionkaHtml = new ToolStripButton();
            ToolStripButton tbt_kolor = new ToolStripButton();
            ToolStripButton tbt_grupuj = new ToolStripButton();
            ToolStripButton tbt_wizard = new ToolStripButton();
            ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
            ToolStripButton tbt_wszystkie = new ToolStripButton();
            ToolStripButton tbt_sekcja1 = new ToolStripButton();
            ToolStripButton tbt_sekcja2 = new ToolStripButton();
            ToolStripButton tbt_sekcja3 = new ToolStripButton();


            toolbar.SuspendLayout();

            toolbar.Dock = DockStyle.Left;
            // Items appear top to bottom in this order, because the toolbar is docked to the left.
            toolbar.Items.AddRange(new ToolStripItem[] {
            tbt_zamknij,
            tbt_zapisz,
            tbt_zapiszJako,
            toolStripSeparator1,
            tbt_zrodlo,
            tbt_widok,
            toolStripSeparator3,
            tbt_czcionkaHtml,
            tbt_kolor,
            tbt_grupuj,
            tbt_wizard,
            toolStripSeparator2,
            tbt_wszystkie,
            tbt_sekcja1,
            tbt_sekcja2,
            tbt_sekcja3});
            toolbar.Location = new System.Drawing.Point(3, 3);
            toolbar.Name = "toolStrip1";
            
            
            toolbar.RenderMode = ToolStripRenderMode.System;
            toolbar.Size = new System.Drawing.Size(32, 214);
            toolbar.TabIndex = 8;
            toolbar.Text = "toolStrip1";
            // Uses the form's image list, so every ImageKey below must name an image in
            // form.ListaIkon.
            toolbar.ImageList = form.ListaIkon;
            // tbt_zamknij
            //
            tbt_zamknij.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_zamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_zamknij.Name = "tbt_zamknij";
            tbt_zamknij.Size = new System.Drawing.Size(29, 20);
            tbt_zamknij.Text = "Zamknij";
            tbt_zamknij.Click += new System.EventHandler(tbt_zamknij_Click);
            tbt_zamknij.ImageKey = "zamknij";
            // tbt_zapisz
            //
            tbt_zapisz.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_zapisz.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_zapisz.Name = "tbt_zapisz";
            tbt_zapisz.Size = new System.Drawing.Size(29, 20);
            tbt_zapisz.Text = "Zapisz";
            tbt_zapisz.ToolTipText = "Zapisz";
            tbt_zapisz.ImageKey = "zapisz";
            tbt_zapisz.Click += new System.EventHandler(tbt_zapisz_Click);
            //
            // tbt_zapiszJako
            //
            tbt_zapiszJako.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_zapiszJako.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_zapiszJako.Name = "tbt_zapiszJako";
            tbt_zapiszJako.Size = new System.Drawing.Size(29, 20);
            tbt_zapiszJako.Text = "Zapisz jako";
            tbt_zapiszJako.ToolTipText = "Zapisz jako";
            tbt_zapiszJako.ImageKey = "zapisz_jako";
            tbt_zapiszJako.Click += new System.EventHandler(tbt_zapiszJako_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(29, 6);
            // 
            // tbt_zrodlo
            // 
            tbt_zrodlo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_zrodlo.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_zrodlo.Name = "tbt_zrodlo";
            tbt_zrodlo.Size = new System.Drawing.Size(29, 20);
            tbt_zrodlo.Text = "toolStripButton1";
            tbt_zrodlo.ToolTipText = "Pokaż źródło";
            tbt_zrodlo.ImageKey = "widokKod";
            tbt_zrodlo.Click += new EventHandler(tbt_zrodlo_Click);
            // 
            // tbt_strona
            // 
            tbt_widok.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_widok.ImageTransparentColor = System.Drawing.Color.Magenta;
            // The Name is "tbt_strona", not the variable name, because WidokKod and WidokPodglad
            // look this button up by that key.
            tbt_widok.Name = "tbt_strona";
            tbt_widok.Size = new System.Drawing.Size(29, 20);
            tbt_widok.Text = "toolStripButton1";
            tbt_widok.ToolTipText = "Pokaż stronę";
            tbt_widok.ImageKey = "widokPodglad";
            tbt_widok.Click += new EventHandler(tbt_strona_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(29, 6);
            // 
            // tbt_czcionkaHtml
            // 
            tbt_czcionkaHtml.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_czcionkaHtml.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_czcionkaHtml.Name = "tbt_czcionkaHtml";
            tbt_czcionkaHtml.Size = new System.Drawing.Size(29, 20);
            tbt_czcionkaHtml.Text = "Wstaw czcionkę";
            tbt_czcionkaHtml.ToolTipText = "Wstaw czcionkę";
            tbt_czcionkaHtml.ImageKey = "czcionka";
            tbt_czcionkaHtml.Click += new System.EventHandler(tbt_czcionkaHtml_Click);
            //
            // tbt_kolor
            //
            tbt_kolor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_kolor.Name = "tbt_kolor";
            tbt_kolor.Size = new System.Drawing.Size(29, 20);
            tbt_kolor.Text = "toolStripButton3";
            tbt_kolor.ToolTipText = "Wstaw kolor";
            tbt_kolor.ImageKey = "kolor";
            tbt_kolor.Click += new System.EventHandler(tbt_kolor_Click);
            // 
            // tbt_grupuj
            // 
            tbt_grupuj.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_grupuj.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_grupuj.Name = "tbt_grupuj";
            tbt_grupuj.Size = new System.Drawing.Size(29, 20);
            tbt_grupuj.Text = "toolStripButton3";
            tbt_grupuj.ToolTipText = "Grupuj rozmowy";
            tbt_grupuj.ImageKey = "grupuj";
            tbt_grupuj.Click += new EventHandler(tbt_grupuj_Click);
            // 
            // tbt_wizard
            // 
            tbt_wizard.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_wizard.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_wizard.Name = "tbt_wizard";
            tbt_wizard.Size = new System.Drawing.Size(29, 20);
            tbt_wizard.Text = "toolStripButton4";
            tbt_wizard.ToolTipText = "Wizard";
            tbt_wizard.ImageKey = "wizard";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(29, 6);
            // 
            // tbt_wszystkie
            // 
            tbt_wszystkie.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_wszystkie.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_wszystkie.Name = "tbt_wszystkie";
            tbt_wszystkie.Size = new System.Drawing.Size(29, 20);
            tbt_wszystkie.Text = "toolStripButton5";
            tbt_wszystkie.ToolTipText = "Wszystkie sekcje";
            tbt_wszystkie.ImageKey = "sekcja";
            // 
            // tbt_sekcja1
            // 
            tbt_sekcja1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_sekcja1.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_sekcja1.Name = "tbt_sekcja1";
            tbt_sekcja1.Size = new System.Drawing.Size(23, 20);
            tbt_sekcja1.Text = "toolStripButton6";
            tbt_sekcja1.ToolTipText = "sekcja 1";
            tbt_sekcja1.ImageKey = "sekcja";
            // 
            // tbt_sekcja2
            // 
            tbt_sekcja2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_sekcja2.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_sekcja2.Name = "tbt_sekcja2";
            tbt_sekcja2.Size = new System.Drawing.Size(23, 20);
            tbt_sekcja2.Text = "toolStripButton7";
            tbt_sekcja2.ToolTipText = "sekcja 2";
            tbt_sekcja2.ImageKey = "sekcja";
            // 
            // tbt_sekcja3
            // 
            tbt_sekcja3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbt_sekcja3.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbt_sekcja3.Name = "tbt_sekcja3";
            tbt_sekcja3.Size = new System.Drawing.Size(23, 20);
            tbt_sekcja3.Text = "toolStripButton8";
            tbt_sekcja3.ToolTipText = "sekcja 3";
            tbt_sekcja3.ImageKey = "sekcja";

            return toolbar;
        }

        /// <summary>
        /// Creates the preview control. Fill docking overrides the Location and Size set here.
        /// </summary>
        private WebBrowser TworzWidok()
        {
            WebBrowser widok = new WebBrowser();

            widok.Dock = System.Windows.Forms.DockStyle.Fill;
            widok.Location = new System.Drawing.Point(27, 3);
            widok.MinimumSize = new System.Drawing.Size(20, 20);
            widok.Name = "widok";
            widok.Size = new System.Drawing.Size(304, 214);
            widok.TabIndex = 0;

            return widok;
        }

        private RichTextBox TworzTextBox()
        {
            RichTextBox tb_tekst = new RichTextBox();

            tb_tekst.Dock = System.Windows.Forms.DockStyle.Fill;
            tb_tekst.Location = new System.Drawing.Point(27, 3);
            tb_tekst.MinimumSize = new System.Drawing.Size(20, 20);
            tb_tekst.Name = "tb_tekst";
            tb_tekst.Size = new System.Drawing.Size(304, 214);
            tb_tekst.TabIndex = 0;
            tb_tekst.TextChanged += new System.EventHandler(tb_tekst_TextChanged);
            // The editor font comes from the form's configuration, so all tabs start with the same
            // font.
            tb_tekst.Font = form.Konfig.CzcionkaEdytora;
            
            return tb_tekst;
        }

        /// <summary>
        /// Mirrors the editor's Modified flag into Modyfikowany, which enables Save and switches
        /// the tab icon after the first user edit.
        /// </summary>
        private void tb_tekst_TextChanged(object sender, EventArgs e)
        {
            Modyfikowany = tb_tekst.Modified;
        }

        private void tbt_zamknij_Click(object sender, EventArgs e)
        {
            // The form is asked to remove this tab only if Zamknij allows it. A cancelled or
            // failed save keeps the tab open.
            if (Zamknij())
                form.Zakladki_Zamknij(this);
        }

        private void tbt_zapisz_Click(object sender, EventArgs e)
        {
            // A successful save clears the modified state; a failed or cancelled save marks it
            // modified.
            Modyfikowany = !ZapiszDokument();
        }

        private void tbt_zapiszJako_Click(object sender, EventArgs e)
        {
            // Success clears the flag. On cancel or failure the expression reduces to the current
            // value, so a clean tab stays clean and a modified one stays modified.
            Modyfikowany = !ZapiszDokumentJako() && Modyfikowany;
        }

        private void tbt_strona_Click(object sender, EventArgs e)
        {
            // Switches to the preview first, then rebuilds its HTML from the current editor text.
            WidokPodglad();
            WczytajPodglad();
        }

        private void tbt_zrodlo_Click(object sender, EventArgs e)
        {
            WidokKod();
        }

        /// <summary>
        /// Inserts a CSS font shorthand at the caret, replacing any selection. The invariant
        /// culture keeps the decimal point as '.'. For example, bold italic 10.5pt Arial gives
        /// "font: italic bold 10.5pt 'Arial';", with style, weight, size and family in shorthand
        /// order.
        /// </summary>
        private void tbt_czcionkaHtml_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                tb_tekst.SelectedText = String.Format(System.Globalization.CultureInfo.InvariantCulture, "font: {0}{1}{2}pt '{3}';",
                    fd.Font.Italic ? "italic " : "", fd.Font.Bold ? "bold " : "", fd.Font.SizeInPoints, fd.Font.Name);
            }
            fd.Dispose();
        }

        /// <summary>
        /// Changes the editor's display font and reports it to the form through
        /// Zakladki_ZmienCzcionke.
        /// </summary>
        private void tbt_czcionka_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = tb_tekst.Font;
            // The modified state is saved before the change and restored after it, so a font
            // change does not count as an edit to the document.
            bool modyfikacja = Modyfikowany;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                form.Zakladki_ZmienCzcionke(fd.Font);
                tb_tekst.Font = fd.Font;
                Modyfikowany = modyfikacja;
            }
        }

        /// <summary>
        /// Flips grupuj and the button's check mark together so they cannot disagree. The preview
        /// is then rebuilt with the other conversation text.
        /// </summary>
        private void tbt_grupuj_Click(object sender, EventArgs e)
        {
            ToolStripButton tbt = (ToolStripButton)sender;
            if (tbt.Checked)
            {
                grupuj = false;
                tbt.Checked = false;
            }
            else
            {
                grupuj = true;
                tbt.Checked = true;
            }
            
            WczytajPodglad();
        }

        private void tbt_kolor_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Each channel is formatted as uppercase hex, and single digits are padded with a
                // leading zero below. For example, R=255, G=8, B=0 gives "FF", "08" and "00", so
                // "#FF0800" is inserted at the caret.
                string r = String.Format("{0:X}", dialog.Color.R);
                string g = String.Format("{0:X}", dialog.Color.G);
                string b = String.Format("{0:X}", dialog.Color.B);
                if (r.Length == 1)
                    r = '0'+r;
                if (g.Length == 1)
                    g = '0' + g;
                if (b.Length == 1)
                    b = '0' + b;
                tb_tekst.SelectedText = '#'+r+g+b;
            }
            dialog.Dispose();
        }  
    }
}
