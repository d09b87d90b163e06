/*
 * Shows one chat conversation as an HTML page in an embedded browser, above a rich-text editor and
 * a toolbar, styled by an external stylesheet path. The constructor copies the grouping mode, pin
 * state and editor colour from the owning Form1. It then fills two conversation buffers, grouped
 * and ungrouped, either from files named in the configuration or from a built-in sample, and
 * renders once. Each render takes its body from the owner's TekstRozmowyGrupowanej or
 * TekstRozmowyRozgrupowanej, picked by grupuj. It also remembers the stylesheet path, so the
 * Grupuj setter can redraw without being given the path again. Closing the window reports back to
 * the owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace kSytle_View
{
    /// <summary>
    /// Chat window tied to one Form1 instance: it reads that instance's configuration and
    /// conversation HTML, and calls back into it when closed.
    /// </summary>
    public class OknoWiadomosci : Form
    {
        /// <summary>
        /// Picks which of the owner's two conversation texts OdswierzWidok shows; it is seeded from
        /// form.Grupuj and afterwards changed only through the Grupuj setter.
        /// </summary>
        private bool grupuj;
        /// <summary>
        /// Stylesheet path of the last render, kept so that a change of grouping can redraw with
        /// the same styles.
        /// </summary>
        private string sciezka_css;
        /// <summary>
        /// Owning main window: the source of configuration and conversation HTML, and the target
        /// notified on close.
        /// </summary>
        private Form1 form;

        // rozmowa grupowana
        private System.Text.StringBuilder rozmowaGrupowana;
        // rozmowa rozgrupowana
        private System.Text.StringBuilder rozmowaRozgrupowana;

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        private Panel p_dol;
        /// <summary>
        /// Message input area, exposed to the owner through Edytor; its background comes from
        /// KolorOknaWiadomosci.
        /// </summary>
        private RichTextBox edytor;
        private ToolStrip toolbar;
        /// <summary>
        /// Browser showing the conversation; OdswierzWidok replaces its whole document on each
        /// call.
        /// </summary>
        private WebBrowser rozmowa;
        /// <summary>
        /// Buttons 1–4 and 6–10 get only images and tooltip text in InitializeComponent; 6–10 are
        /// aligned to the right end of the toolbar.
        /// </summary>
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        /// <summary>
        /// Pin toggle; its check state and the form's TopMost are kept in step only by
        /// ti_przypnij_Click.
        /// </summary>
        private ToolStripButton ti_przypnij;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;

        public OknoWiadomosci(Form1 form)
        {
            // Must run first, because every later line touches controls it creates.
            InitializeComponent();

            this.form = form;
            // Copied once; later changes on the owner reach this window only through the Grupuj
            // setter.
            grupuj = form.Grupuj;
            // Deliberately sets the opposite of the stored pin setting, because the
            // ti_przypnij_Click call below flips it back and sets TopMost to match. Example:
            // OknoRozmowyPrzypiete true gives Unchecked here, then Checked with TopMost true after
            // the call.
            if (form.Konfig.OknoRozmowyPrzypiete) ti_przypnij.CheckState = CheckState.Unchecked;
            else ti_przypnij.CheckState = CheckState.Checked;
            edytor.BackColor = form.Konfig.KolorOknaWiadomosci;
            ti_przypnij_Click(null, null);
            // Fills rozmowaGrupowana and rozmowaRozgrupowana, choosing between file contents and
            // the built-in sample by StandardowaTrescRozmowy.
            WczytajRozmowe(form.Konfig);
            // The first render passes an empty stylesheet path, so SciezkaCss stays empty until
            // the owner calls OdswierzWidok with another path.
            OdswierzWidok("");
        }

        /// <summary>
        /// Toggles pinning so that the check state and TopMost always change together. The
        /// constructor also calls it directly with null arguments, which works because sender and e
        /// are never read.
        /// </summary>
        private void ti_przypnij_Click(object sender, EventArgs e)
        {
            if (ti_przypnij.CheckState == CheckState.Checked)
            {
                ti_przypnij.CheckState = CheckState.Unchecked;
                TopMost = false;
            } else
            {
                ti_przypnij.CheckState = CheckState.Checked;
                TopMost = true;
            }
        }

        /// <summary>
        /// Hands the owner the editor control itself, so the owner reads and changes its text and
        /// formatting directly.
        /// </summary>
        public RichTextBox Edytor
        {
            get { return edytor; }
        }

        /// <summary>
        /// Rebuilds the whole page each time: a stylesheet link, then the owner's grouped or
        /// ungrouped conversation HTML inside a body. Assigning DocumentText reloads the browser,
        /// so every call redraws the full conversation rather than appending to it.
        /// </summary>
        public void OdswierzWidok(string sciezka_css)
        {
            // Stored before rendering, so the Grupuj setter can reuse this same path later.
            this.sciezka_css = sciezka_css;
            if (grupuj)
            {
                // Both the path and the conversation text are inserted unchanged, so the
                // conversation text must already be HTML markup.
                rozmowa.DocumentText = "<html><link rel=\"stylesheet\" type=\"text/css\" href=\"" + sciezka_css + "\" /><head></head><body>" + form.TekstRozmowyGrupowanej + "</body></html>";
            }
            else
            {
                rozmowa.DocumentText = "<html><link rel=\"stylesheet\" type=\"text/css\" href=\"" + sciezka_css + "\" /><head></head><body>" + form.TekstRozmowyRozgrupowanej + "</body></html>";
            }
        }

        /// <summary>
        /// Fills both buffers from one of two sources. When StandardowaTrescRozmowy is false, each
        /// buffer gets the full text of its configured file. If opening or reading that file fails,
        /// it gets an HTML error block naming the file instead. The two files are read
        /// independently, so one can fail while the other loads. When it is true, both buffers get
        /// a built-in sample conversation using classes such as send, recv, status, sms, filesend
        /// and filerecv.
        /// </summary>
        private void WczytajRozmowe(Konfiguracja konf)
        {
            if (!konf.StandardowaTrescRozmowy)
            {
                // Shared by both reads; it is declared outside the try blocks so the Close calls
                // after each catch can reach it.
                System.IO.StreamReader sr = null;
                // rozmowa grupowana
                try
                {
                    sr = new System.IO.StreamReader(konf.PlikTresciRozmowyGrupowanej);
                    // If ReadToEnd throws, the reader created on the line above is already in sr,
                    // so the Close after the catch still releases it.
                    rozmowaGrupowana = new System.Text.StringBuilder(sr.ReadToEnd());
                }
                catch {
                    // Catches any exception type and substitutes a Polish error message in HTML
                    // that quotes the configured path, so construction continues instead of
                    // failing.
                    rozmowaGrupowana = new System.Text.StringBuilder("<h1>Błąd</h1><p>Nie udało się wczytać treści rozmowy z pliku \"" + konf.PlikTresciRozmowyGrupowanej + "\"</p><p>Sprawdź czy ścieżka do pliku jest poprawna oraz czy masz uprawnienia do odczytu danego pliku.</p>");
                }
                // Runs whether or not the read succeeded, because it follows the catch rather than
                // sitting in a finally.
                if (sr != null) sr.Close();
                // rozmowa rozgrupowana
                try
                {
                    // Same pattern as the grouped read, using the ungrouped file path and filling
                    // the ungrouped buffer.
                    sr = new System.IO.StreamReader(konf.PlikTresciRozmowyRozgrupowanej);
                    rozmowaRozgrupowana = new System.Text.StringBuilder(sr.ReadToEnd());
                }
                catch
                {
                    rozmowaRozgrupowana = new System.Text.StringBuilder("<h1>Błąd</h1><p>Nie udało się wczytać treści rozmowy z pliku \"" + konf.PlikTresciRozmowyRozgrupowanej + "\"</p><p>Sprawdź czy ścieżka do pliku jest poprawna oraz czy masz uprawnienia do odczytu danego pliku.</p>");
                }
                // Closes whichever reader sr holds at this point.
                if (sr != null) sr.Close();
            }
            else
            {
                // rozmowa grupowana
                rozmowaGrupowana = new System.Text.StringBuilder("<div class=\"quickeventnormal\"><span class=\"body\">Wczytano z historii ostatnią rozmowę</span></div>");
                // In the grouped sample, follow-up messages from the same sender use sendnext or
                // recvnext blocks. These drop the nick, and some drop the header entirely. The
                // ungrouped sample below repeats a full send or recv block with the nick each
                // time.
                rozmowaGrupowana.Append("<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:12)</span><span class=\"extinfo\">Tytuł wiadomości</span></div><div class=\"body\">Cześć</div></div><div class=\"sendnext\">");
                rozmowaGrupowana.Append("<div class=\"body\">Jesteś tam?</div></div><div class=\"sendnext\"><div class=\"header\"><span class=\"timestamp\">(10:13)</span></div>");
                rozmowaGrupowana.Append("<div class=\"body\">Zobacz ten link<br/><a href=\"przyklad.example\">LINK</a>. Jak ci się podoba? Dalsza rozmowa - test, test, test. Dłuższa wypowiedź, tratatata. Jeszcze jedno przykładowe zdanie. Ok wystarczy.</div></div>");
                // A status entry holds a timestamp, then a body holding the status text, the
                // contact name and a quoted description in an info span.
                rozmowaGrupowana.Append("<div class=\"status\"> <span class=\"timestamp\">(10:15)</span> ");
                rozmowaGrupowana.Append("<span class=\"body\"> Zaraz Wracam <span class=\"name\">Basia</span> <span class=\"info\"> \":)\"</span></span></div>");
                rozmowaGrupowana.Append("<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Basia:</span><span class=\"timestamp\">(10:20)</span></div>");
                rozmowaGrupowana.Append("<div class=\"body\">nom :)</div></div>");
                rozmowaGrupowana.Append("<div class=\"recvnext\"><div class=\"body\"><a href=\"przyklad.example\">moj link</a>, to ty zobacz ten</div></div>");
                rozmowaGrupowana.Append("<div class=\"recvnext\"><div class=\"header\"><span class=\"timestamp\">(10:20)</span></div>");
                rozmowaGrupowana.Append("<div class=\"body\">Cras ut lorem venenatis odio euismod adipiscing. Curabitur ut elit sed mi molestie porttitor. Donec et orci ac diam elementum mattis. Mauris purus. Fusce blandit tellus sit amet pede.</div></div>");
                // Warning events use quickeventwarning, while ordinary notices use
                // quickeventnormal, as in the first and later entries.
                rozmowaGrupowana.Append("<div class=\"quickeventwarning\"><span class=\"body\">Wpisz wiadomość! (eventworning)</span></div>");
                rozmowaGrupowana.Append("<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:21)</span></div>");
                rozmowaGrupowana.Append("<div class=\"body\">");
                rozmowaGrupowana.Append("Lorem ipsum dolor sit amet, consectetuer adipiscing elit. Suspendisse vulputate felis ut est. Vivamus congue. Nullam consequat. Etiam elit ipsum, pulvinar in, commodo sed, malesuada et, wisi.<br/><br/>");
                rozmowaGrupowana.Append("Donec nec lacus. Class aptent taciti sociosqu ad litora torquent per conubia nostra, per inceptos hymenaeos. Nulla lobortis vehicula leo.<br/><br/>");
                rozmowaGrupowana.Append("</div></div>");
                rozmowaGrupowana.Append("<div class=\"quickeventnormal\"><span class=\"timestamp\">(10:21)</span><span class=\"body\">Jakieś zgloszenie (enevtnormal)</span></div>");
                rozmowaGrupowana.Append("<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Basia:</span><span class=\"timestamp\">(10:21)</span></div>");
                rozmowaGrupowana.Append("<div class=\"body\">???</div></div>");
                // SMS entry: the sender goes in nick, the recipient in dest and the gateway name
                // in extinfo, followed by its own body div.
                rozmowaGrupowana.Append("<div class=\"sms\"><div class=\"header\"> SMS od <span class=\"nick\">Użytkownik</span> do <span class=\"dest\">Basia</span>");
                rozmowaGrupowana.Append(" wysłano: <span class=\"timestamp\">(10:25)</span> bramka: <span class=\"extinfo\">Era Platna</span></div>");
                rozmowaGrupowana.Append("<div class=\"body\">Treść smsa. Suspendisse vulputate felis ut est. Vivamus congue. Nullam consequat.</div></div>");
                rozmowaGrupowana.Append("<div class=\"status\"><span class=\"timestamp\">(10:16)</span><span class=\"body\"> Pogadam <span class=\"name\">Użytkownik</span>");
                rozmowaGrupowana.Append("<span class=\"info\"> \"To jest przykładowy baaardzo długi opis. Opis, opis tratatata alata emuto cos tam dalej. Chyba wystarczy.\"</span> ");
                rozmowaGrupowana.Append("</span></div>");
                // The outgoing file entry nests path, filesize, filetransfered, filetransfertime,
                // filetransfer and fileerror divs, each keeping its figure in a value span, and
                // ends with an empty body div.
                rozmowaGrupowana.Append("<div class=\"filesend\"> <div class=\"header\">Plik: <span class=\"filename\">\"nazwaPliku.zip\"</span>");
                rozmowaGrupowana.Append("wysłany do <span class=\"dest\">Basia</span> odebrany od <span class=\"nick\">Użytkownik</span>");
                rozmowaGrupowana.Append("<span class=\"timestamp\">(10:33)</span></div>");
                rozmowaGrupowana.Append("<div class=\"path\">Plik <a href=\"\">C:\\Downloads\\</a> - <span class=\"value\">nazwaPliku.zip</span></div>");
                rozmowaGrupowana.Append("<div class=\"filesize\">Rozmiar: <span class=\"value\">90KB</span></div>");
                rozmowaGrupowana.Append("<div class=\"filetransfered\">Przeslano: <span class=\"value\">70%</span></div>");
                rozmowaGrupowana.Append("<div class=\"filetransfertime\">Czas: <span class=\"value\">666 min</span></div> ");
                rozmowaGrupowana.Append("<div class=\"filetransfer\">Transfer: <span class=\"value\">93.33 KB/s</span></div>  ");
                rozmowaGrupowana.Append("<div class=\"fileerror\">Blad: <span class=\"value\">Error</span></div> ");
                rozmowaGrupowana.Append("<div class=\"body\"></div></div>");
                rozmowaGrupowana.Append("<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:35)</span></div>");
                rozmowaGrupowana.Append("<div class=\"body\">masz?</div></div>");
                rozmowaGrupowana.Append("<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Basia:</span><span class=\"timestamp\">(10:35)</span></div>");
                rozmowaGrupowana.Append("<div class=\"body\">Dzieki, a sprawdź ten:</div></div>");
                // The incoming file entry follows the same layout as filesend but has no fileerror
                // or body div.
                rozmowaGrupowana.Append("<div class=\"filerecv\"> ");
                rozmowaGrupowana.Append("<div class=\"header\">Plik <span class=\"filename\">\"muza.mp3\"</span> ");
                rozmowaGrupowana.Append("wyslany od <span class=\"dest\">Basia</span> odebrany do <span class=\"nick\">Użytkownik</span>");
                rozmowaGrupowana.Append("<span class=\"timestamp\">(10:39)</span></div>");
                rozmowaGrupowana.Append("<div class=\"path\">Plik: <a href=\"#\">c:\\Download\\</a> - <span class=\"value\">muza.mp3</span></div>");
                rozmowaGrupowana.Append("<div class=\"filesize\">Rozmiar: <span class=\"value\">85200KB</span></div>");
                rozmowaGrupowana.Append("<div class=\"filetransfered\">Przeslano: <span class=\"value\">100%</span></div>");
                rozmowaGrupowana.Append("<div class=\"filetransfertime\">Czas: <span class=\"value\">2 min</span></div> ");
                rozmowaGrupowana.Append("<div class=\"filetransfer\">Transfer: <span class=\"value\">128 kB/s</span></div>  ");
                rozmowaGrupowana.Append("</div>");

                // rozmowa rozgrupowana
                rozmowaRozgrupowana = new System.Text.StringBuilder("<div class=\"quickeventnormal\"><span class=\"body\">Wczytano z historii ostatnią rozmowę</span></div>");
                // Ungrouped sample: it shows largely the same events in the same order as the
                // grouped one. Each consecutive message is its own send or recv block with a full
                // header and nick, so a stylesheet can be checked against both layouts.
                rozmowaRozgrupowana.Append("<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:12)</span><span class=\"extinfo\">Tytuł wiadomości</span></div><div class=\"body\">Cześć</div></div>");
                // This header has a nick but no timestamp, matching the grouped sendnext entry
                // that shows no time.
                rozmowaRozgrupowana.Append("<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span></div><div class=\"body\">Jesteś tam?</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:13)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\">Zobacz ten link<br/><a href=\"przyklad.example\">LINK</a>. Jak ci się podoba? Dalsza rozmowaRozgrupowana - test, test, test. Dłuższa wypowiedź, tratatata. Jeszcze jedno przykładowe zdanie. Ok wystarczy.</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"status\"> <span class=\"timestamp\">(10:15)</span> ");
                rozmowaRozgrupowana.Append("<span class=\"body\"> Zaraz Wracam <span class=\"name\">Basia</span> <span class=\"info\"> \":)\"</span></span> ");
                rozmowaRozgrupowana.Append("</div> ");
                rozmowaRozgrupowana.Append("<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Basia:</span><span class=\"timestamp\">(10:20)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\">nom :)</div></div>");
                // A repeated recv header without a timestamp stands in for the grouped recvnext
                // entry.
                rozmowaRozgrupowana.Append("<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Basia:</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\"><a href=\"przyklad.example\">moj link</a>, to ty zobacz ten</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Basia:</span><span class=\"timestamp\">(10:21)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\">Cras ut lorem venenatis odio euismod adipiscing. Curabitur ut elit sed mi molestie porttitor. Donec et orci ac diam elementum mattis. Mauris purus. Fusce blandit tellus sit amet pede.</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"quickeventwarning\"><span class=\"body\">Wpisz wiadomość! (eventworning)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:21)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\">");
                rozmowaRozgrupowana.Append("Lorem ipsum dolor sit amet, consectetuer adipiscing elit. Suspendisse vulputate felis ut est. Vivamus congue. Nullam consequat. Etiam elit ipsum, pulvinar in, commodo sed, malesuada et, wisi.<br/><br/>");
                rozmowaRozgrupowana.Append("Donec nec lacus. Class aptent taciti sociosqu ad litora torquent per conubia nostra, per inceptos hymenaeos. Nulla lobortis vehicula leo.<br/><br/>");
                rozmowaRozgrupowana.Append("</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"quickeventnormal\"><span class=\"timestamp\">(10:21)</span><span class=\"body\">Jakieś zgloszenie (enevtnormal)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Basia:</span><span class=\"timestamp\">(10:21)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\">???</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"sms\"><div class=\"header\"> SMS od <span class=\"nick\">Użytkownik</span> do <span class=\"dest\">Basia</span>");
                rozmowaRozgrupowana.Append(" wysłano: <span class=\"timestamp\">(10:25)</span> bramka: <span class=\"extinfo\">Era Platna</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\">Treść smsa. Suspendisse vulputate felis ut est. Vivamus congue. Nullam consequat.</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"status\"><span class=\"timestamp\">(10:16)</span><span class=\"body\"> Pogadam <span class=\"name\">Użytkownik</span>");
                rozmowaRozgrupowana.Append("<span class=\"info\"> \"To jest przykładowy baaardzo długi opis. Opis, opis tratatata alata emuto cos tam dalej. Chyba wystarczy.\"</span> ");
                rozmowaRozgrupowana.Append("</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"filesend\"> <div class=\"header\">Plik: <span class=\"filename\">\"nazwaPliku.zip\"</span>");
                rozmowaRozgrupowana.Append("wysłany do <span class=\"dest\">Basia</span> odebrany od <span class=\"nick\">Użytkownik</span>");
                rozmowaRozgrupowana.Append("<span class=\"timestamp\">(10:33)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"path\">Plik <a href=\"\">C:\\Downloads\\</a> - <span class=\"value\">nazwaPliku.zip</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"filesize\">Rozmiar: <span class=\"value\">90KB</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"filetransfered\">Przeslano: <span class=\"value\">70%</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"filetransfertime\">Czas: <span class=\"value\">666 min</span></div> ");
                rozmowaRozgrupowana.Append("<div class=\"filetransfer\">Transfer: <span class=\"value\">93.33 KB/s</span></div>  ");
                rozmowaRozgrupowana.Append("<div class=\"fileerror\">Blad: <span class=\"value\">Error</span></div> ");
                rozmowaRozgrupowana.Append("<div class=\"body\"></div></div>");
                rozmowaRozgrupowana.Append("<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:35)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\">masz?</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Basia:</span><span class=\"timestamp\">(10:35)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"body\">Dzieki, a sprawdź ten:</div></div>");
                rozmowaRozgrupowana.Append("<div class=\"filerecv\"> ");
                rozmowaRozgrupowana.Append("<div class=\"header\">Plik <span class=\"filename\">\"muza.mp3\"</span> ");
                rozmowaRozgrupowana.Append("wyslany od <span class=\"dest\">Basia</span> odebrany do <span class=\"nick\">Użytkownik</span>");
                rozmowaRozgrupowana.Append("<span class=\"timestamp\">(10:39)</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"path\">Plik: <a href=\"#\">c:\\Download\\</a> - <span class=\"value\">muza.mp3</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"filesize\">Rozmiar: <span class=\"value\">85200KB</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"filetransfered\">Przeslano: <span class=\"value\">100%</span></div>");
                rozmowaRozgrupowana.Append("<div class=\"filetransfertime\">Czas: <span class=\"value\">2 min</span></div> ");
                rozmowaRozgrupowana.Append("<div class=\"filetransfer\">Transfer: <span class=\"value\">128 kB/s</span></div>  ");
                rozmowaRozgrupowana.Append("</div>");
            }
        }

        /// <summary>
        /// Stylesheet path given to the most recent OdswierzWidok call; it is empty right after
        /// construction.
        /// </summary>
        public string SciezkaCss
        {
            get { return sciezka_css; }
        }

        /// <summary>
        /// Write-only. Setting it redraws at once with the stored stylesheet path, and even
        /// assigning the current value triggers a full reload.
        /// </summary>
        public bool Grupuj {
            set { 
                grupuj = value;
                OdswierzWidok(sciezka_css);
            }
        }

        /// <summary>
        /// Notifies the owning window through OknoWiadomosci_Zamknij after every close, whatever
        /// caused it.
        /// </summary>
        private void OknoWiadomosci_FormClosed(object sender, FormClosedEventArgs e)
        {
            form.OknoWiadomosci_Zamknij();
        }

        /// <summary>
        /// Standard form disposal. Designer components are released only when disposing is true,
        /// meaning an explicit Dispose rather than finalization, and the base form then disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. The bottom panel p_dol holds the toolbar and the editor, and the
        /// browser fills the rest. The browser is added before p_dol, and WinForms docks the
        /// last-added control first, so the panel claims the bottom 116 pixels and the browser
        /// takes what remains. Inside p_dol the toolbar docks at the top and the editor fills below
        /// it. Images and the window icon load from the form's resources. Only ti_przypnij's Click
        /// and the form's FormClosed are wired to handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OknoWiadomosci));
            this.p_dol = new Panel();
            this.edytor = new RichTextBox();
            this.toolbar = new ToolStrip();
            this.ti_przypnij = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripButton10 = new ToolStripButton();
            this.rozmowa = new WebBrowser();
            this.p_dol.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_dol
            // 
            this.p_dol.Controls.Add(this.edytor);
            this.p_dol.Controls.Add(this.toolbar);
            this.p_dol.Dock = DockStyle.Bottom;
            this.p_dol.Location = new Point(0, 168);
            this.p_dol.Name = "p_dol";
            this.p_dol.Size = new Size(343, 116);
            this.p_dol.TabIndex = 0;
            // 
            // edytor
            // 
            this.edytor.Dock = DockStyle.Fill;
            this.edytor.Location = new Point(0, 25);
            this.edytor.Name = "edytor";
            this.edytor.Size = new Size(343, 91);
            this.edytor.TabIndex = 1;
            this.edytor.Text = "";
            // 
            // toolbar
            // 
            this.toolbar.Items.AddRange(new ToolStripItem[] {
                this.ti_przypnij,
                this.toolStripSeparator1,
                this.toolStripButton1,
                this.toolStripButton2,
                this.toolStripButton3,
                this.toolStripButton4,
                this.toolStripButton6,
                this.toolStripButton7,
                this.toolStripButton8,
                this.toolStripButton9,
                this.toolStripButton10});
            this.toolbar.Location = new Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new Size(343, 25);
            this.toolbar.TabIndex = 0;
            this.toolbar.Text = "toolStrip1";
            // 
            // ti_przypnij
            // 
            this.ti_przypnij.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ti_przypnij.Image = (Image)resources.GetObject("ti_przypnij.Image");
            this.ti_przypnij.ImageTransparentColor = Color.Magenta;
            this.ti_przypnij.Name = "ti_przypnij";
            this.ti_przypnij.Size = new Size(23, 22);
            this.ti_przypnij.Text = "Na wierzchu";
            this.ti_przypnij.Click += new EventHandler(this.ti_przypnij_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            this.toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "Wyślij";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Checked = true;
            this.toolStripButton2.CheckState = CheckState.Checked;
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            this.toolStripButton2.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(23, 22);
            this.toolStripButton2.Text = "Enter";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
            this.toolStripButton3.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(23, 22);
            this.toolStripButton3.Text = "Info";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = (Image)resources.GetObject("toolStripButton4.Image");
            this.toolStripButton4.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(23, 22);
            this.toolStripButton4.Text = "Historia";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = (Image)resources.GetObject("toolStripButton6.Image");
            this.toolStripButton6.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(23, 22);
            this.toolStripButton6.Text = "Kolor";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton7.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = (Image)resources.GetObject("toolStripButton7.Image");
            this.toolStripButton7.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(23, 22);
            this.toolStripButton7.Text = "Podkreślenie";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton8.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = (Image)resources.GetObject("toolStripButton8.Image");
            this.toolStripButton8.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(23, 22);
            this.toolStripButton8.Text = "Pochylony";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton9.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = (Image)resources.GetObject("toolStripButton9.Image");
            this.toolStripButton9.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new Size(23, 22);
            this.toolStripButton9.Text = "Pogrubiony";
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton10.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = (Image)resources.GetObject("toolStripButton10.Image");
            this.toolStripButton10.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new Size(23, 22);
            this.toolStripButton10.Text = "Emontikony";
            // 
            // rozmowa
            // 
            this.rozmowa.Dock = DockStyle.Fill;
            this.rozmowa.Location = new Point(0, 0);
            this.rozmowa.MinimumSize = new Size(20, 20);
            this.rozmowa.Name = "rozmowa";
            this.rozmowa.Size = new Size(343, 168);
            this.rozmowa.TabIndex = 1;
            // 
            // OknoWiadomosci
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(343, 284);
            this.Controls.Add(this.rozmowa);
            this.Controls.Add(this.p_dol);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "OknoWiadomosci";
            this.Text = "Basia [Zaraz wracam] \":)\"";
            this.FormClosed += new FormClosedEventHandler(this.OknoWiadomosci_FormClosed);
            this.p_dol.ResumeLayout(false);
            this.p_dol.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
