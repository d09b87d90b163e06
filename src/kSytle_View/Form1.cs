/*
 * Lets the user browse folders for .css files and preview each one by loading a sample chat
 * conversation, as HTML, into a WebBrowser that links the chosen stylesheet. The constructor runs
 * in a fixed order: it builds the controls, sets defaults, reads the configuration file (which
 * restores the last folder, window bounds, favourites and splitter positions and lists that
 * folder's styles), builds the two sample conversations and finally adds the folder tree. The
 * folder tree, the favourites drop-down and the style list all feed katalog_bierzacy, which is the
 * folder that WczytajStyle lists and the base of every stylesheet path the form builds. A single
 * click on a style refreshes the preview and the optional message window, while a double click
 * opens the file in its own editor tab (Zakladka); lista_zakladek tracks those tabs, which can
 * veto closing the form. On close the configuration is written back next to the executable.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Drawing;
using Furty.Windows.Forms;

namespace kSytle_View
{
    /// <summary>
    /// Główna forma aplikacji. Do wszystkiego się odwołuje.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds only file names, not paths; every full path is rebuilt by joining katalog_bierzacy
        /// with the selected name.
        /// </summary>
        private System.Windows.Forms.ListBox lb_style;
        private System.Windows.Forms.ImageList ikony;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Preview browser on the fixed "Podgląd" tab; PrzeladujWidok replaces its DocumentText on
        /// each style change.
        /// </summary>
        private System.Windows.Forms.WebBrowser widok;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel_lewy;
        /// <summary>
        /// Thin panel used as a draggable splitter between the folder tree (above) and the style
        /// list (below); its Top is saved as SuwakPoziomy.
        /// </summary>
        private System.Windows.Forms.Panel suwak_poziomy;
        private System.Windows.Forms.ToolStripButton tbt_zamknij;
        private System.Windows.Forms.ToolStripButton tbt_zapisz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbt_grupuj;
        private System.Windows.Forms.ToolStripButton tbt_wizard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbt_wszystkie;
        private System.Windows.Forms.ToolStripButton tbt_sekcja1;
        private System.Windows.Forms.ToolStripButton tbt_sekcja2;
        private System.Windows.Forms.ToolStripButton tbt_sekcja3;
        /// <summary>
        /// Tab control holding the fixed preview tab plus one tab page per open Zakladka.
        /// </summary>
        private System.Windows.Forms.TabControl zakladki;
        private System.Windows.Forms.TabPage tab_podglad;
        private System.Windows.Forms.ToolStripButton tbt_zrodlo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbt_strona;
        private System.Windows.Forms.ContextMenuStrip contextMenuStyli;
        private System.Windows.Forms.ToolStripMenuItem edytujToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usunToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kopiujToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zmienNazweToolStripMenuItem;
        private System.Windows.Forms.Panel panel_foldery;
        private System.Windows.Forms.Panel panel_style;
        /// <summary>
        /// Folder last enumerated by WczytajStyle.
        /// </summary>
        private System.IO.DirectoryInfo curDir;
        /// <summary>
        /// Created by TworzFolderTreeView, not by InitializeComponent, so it stays null until the
        /// last constructor step has run.
        /// </summary>
        private FolderTreeView katalogi;
        private System.Windows.Forms.Panel panel_prawy;
        /// <summary>
        /// Vertical splitter between panel_lewy and panel_prawy; its Left is saved as SuwakPionowy.
        /// </summary>
        private System.Windows.Forms.Panel suwak_pionowy;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuPlik;
        private System.Windows.Forms.ToolStripMenuItem mi_Nowy;
        private System.Windows.Forms.ToolStripMenuItem menuWidok;
        private System.Windows.Forms.ToolStripMenuItem mi_OknoRozmowy;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mi_Otworz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mi_Zamknij;
        private System.Windows.Forms.ToolStripMenuItem grafikaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mi_Ustawienia;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton ti_ulubioneDodaj;
        private System.Windows.Forms.ToolStripSplitButton ti_ulubioneUsun;
        /// <summary>
        /// Each drop-down item's text is a favourite folder path; ti_ulubioneUsun holds the same
        /// strings so both lists are always changed together.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton ti_ulubioneLista;
        /// <summary>
        /// Null while no message window exists; created lazily by mi_OknoRozmowy_Click and cleared
        /// by OknoWiadomosci_Zamknij.
        /// </summary>
        private OknoWiadomosci oknoWiadomosci;
        /// <summary>
        /// HTML body fragment where every message carries its own header; used when grouping is
        /// off.
        /// </summary>
        private StringBuilder rozmowaRozgrupowana;
        /// <summary>
        /// HTML body fragment where consecutive messages from one sender share a header; used when
        /// grouping is on.
        /// </summary>
        private StringBuilder rozmowaGrupowana;
        /// <summary>
        /// katalog_bierzacy uses the empty string for "no folder"; plik_konf becomes an absolute
        /// path in InicjujPola; sciezka_css keeps the last stylesheet path built for the preview.
        /// </summary>
        private string sciezka_css, katalog_bierzacy, katalog_aplikacji, plik_konf;
        /// <summary>
        /// Set on a left-button press over the splitter and cleared on release, so a MouseUp with
        /// no matching press does not move the panels.
        /// </summary>
        private bool suwak_poz_klik;
        private bool suwak_pion_klik;
        /// <summary>
        /// Live settings object; replaced when loading and written back in Form1_FormClosed.
        /// </summary>
        private Konfiguracja konfiguracja;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mi_GrupujWypowiedzi;

        // Lista otwartych zakladek
        List<Zakladka> lista_zakladek;

        /// <summary>
        /// Konstruktor formy glównej
        /// </summary>
        public Form1()
        {
            // Must run first, because InicjujPola sets check states on menu items that are created
            // here.
            InitializeComponent();
            // Sets plik_konf to an absolute path, which ZaladujKonfiguracje needs next.
            InicjujPola();
            // Also fills lb_style, but nothing is selected yet, so PrzeladujWidok is not reached
            // before the conversation fragments exist.
            ZaladujKonfiguracje();
            // Reads StandardowaTrescRozmowy and the file paths from the configuration loaded just
            // above, so it has to come after it.
            WczytajRozmowe();
            // The folder tree is attached last; it is filled and drilled to the saved folder only
            // later, in Form1_Load.
            panel_foldery.Controls.Add(TworzFolderTreeView());
        }

        /// <summary>
        /// Sets startup defaults that the rest of the constructor depends on: the configuration
        /// file path, the initial menu check states and an empty tab list.
        /// </summary>
        private void InicjujPola()
        {
            konfiguracja = new Konfiguracja();
            konfiguracja.OknoRozmowyPrzypiete = true;
            oknoWiadomosci = null;
            // Bare file name for now; it is prefixed with the application folder a few steps
            // below.
            plik_konf = "kstyle_viewer_conf.ini";                                               //plik z konfiguracją

            // Overrides the designer's checked state because no message window exists at startup,
            // so the menu must show it as closed.
            mi_OknoRozmowy.CheckState = CheckState.Unchecked;
            // Grouping starts on, so the first preview uses rozmowaGrupowana.
            mi_GrupujWypowiedzi.CheckState = CheckState.Checked;

            // Folder of the running executable plus a trailing separator; for an executable in
            // C:\Tools the result is "C:\Tools\", which gives plik_konf
            // "C:\Tools\kstyle_viewer_conf.ini".
            katalog_aplikacji = Path.GetDirectoryName(
                Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;                 // bierze katalog gdzie jest uruchomiona aplikacja
            plik_konf = katalog_aplikacji + plik_konf;                                          // dodaje

            lista_zakladek = new List<Zakladka>();

            konfiguracja.CzcionkaEdytora = new Font("Courier New", 9, FontStyle.Regular);
        }

        /// <summary>
        /// Runs after the constructor, when katalogi exists: it fills the tree and then expands it
        /// to the restored folder.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            katalogi.InitFolderTreeView();
            // Drilling happens only when a folder is known and the configuration option
            // InicjujOknoFolderow is on; otherwise the tree stays collapsed.
            if (katalog_bierzacy != "" && konfiguracja.InicjujOknoFolderow)
                katalogi.DrillToFolder(katalog_bierzacy);
        }

        /// <summary>
        /// Asks every open editor tab to close in order; the first tab whose Zamknij returns false
        /// cancels the whole shutdown, and no later tabs are asked.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < lista_zakladek.Count; i++)
                if (!lista_zakladek[i].Zamknij())
                {
                    e.Cancel = true;
                    return;
                }
        }

        /// <summary>
        /// Runs only after FormClosing was not cancelled; the form is passed to Zapisz together
        /// with the file path, and a failed save is reported without stopping the exit.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // zapisuje konfigurację w pliku
            if (!konfiguracja.Zapisz(plik_konf, this))
                MessageBox.Show("Nie udało się zapisać pliku z konfiguracją", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //////////////////////////////////////////////////////////////////////
        /// Wszystkie metody z rodu 'Init'
        //////////////////////////////////////////////////////////////////////
        #region Init

        // inicjuje drzewo katalogów
        private System.Windows.Forms.Control TworzFolderTreeView()
        {
            #region FolderTreeView
            // Builds the folder tree in code, fills it with fixed placeholder nodes and wires its
            // selection event; the real folder content comes from InitFolderTreeView in
            // Form1_Load.
            this.katalogi = new Furty.Windows.Forms.FolderTreeView();
            this.katalogi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.katalogi.HideSelection = false;
            this.katalogi.ImageIndex = -1;
            this.katalogi.Name = "katalogi";
            this.katalogi.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("Desktop", 0, 0, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("My Computer", 2, 3, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("My Network Places", 4, 5),
            new System.Windows.Forms.TreeNode("My Documents", 6, 7, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("Recycle Bin", 8, 9),
            new System.Windows.Forms.TreeNode("C-sharp Corner", 10, 11, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("New Folder", 12, 13),
            new System.Windows.Forms.TreeNode("Release", 14, 15),
            new System.Windows.Forms.TreeNode("Unsorted", 16, 17, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")})}),
            new System.Windows.Forms.TreeNode("Desktop", 0, 0, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("My Computer", 2, 3, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("My Network Places", 4, 5),
            new System.Windows.Forms.TreeNode("My Documents", 6, 7, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("Recycle Bin", 8, 9),
            new System.Windows.Forms.TreeNode("C-sharp Corner", 10, 11, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("New Folder", 12, 13),
            new System.Windows.Forms.TreeNode("Release", 14, 15),
            new System.Windows.Forms.TreeNode("Unsorted", 16, 17, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")})}),
            new System.Windows.Forms.TreeNode("Desktop", 0, 0, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("My Computer", 2, 3, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("My Network Places", 4, 5),
            new System.Windows.Forms.TreeNode("My Documents", 6, 7, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("Recycle Bin", 8, 9),
            new System.Windows.Forms.TreeNode("C-sharp Corner", 10, 11, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")}),
            new System.Windows.Forms.TreeNode("New Folder", 12, 13),
            new System.Windows.Forms.TreeNode("Release", 14, 15),
            new System.Windows.Forms.TreeNode("Unsorted", 16, 17, new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")})})});
            // The -1 image indexes match ImageIndex above; the placeholder nodes carry their own
            // image indexes.
            this.katalogi.SelectedImageIndex = -1;
            this.katalogi.Size = new System.Drawing.Size(304, 238);
            this.katalogi.TabIndex = 3;
            // Selecting a folder in the tree is the main way katalog_bierzacy changes.
            this.katalogi.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.katalogi_AfterSelect);
            #endregion
            // The caller docks this control into panel_foldery, where DockStyle.Fill lets it
            // follow the horizontal splitter.
            return katalogi;
        }

        #endregion

        #region Eventy inicjowane przez kontrolki

        /// <summary>
        /// Takes the selected node's folder path as the current folder and relists its .css files;
        /// this clears the style list, so the preview keeps its previous document until a new style
        /// is picked.
        /// </summary>
        private void katalogi_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            katalog_bierzacy = katalogi.GetSelectedNodePath();
            WczytajStyle();
        }

        /// <summary>
        /// Refreshes the preview first, then passes the same stylesheet to the message window if it
        /// is open; e.g. folder "C:\Styles" and item "blue.css" give "C:\Styles\blue.css".
        /// </summary>
        private void lb_style_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PrzeladujWidok();
            string destination = "";
            // A selection can only exist after WczytajStyle listed a non-empty folder, so
            // katalog_bierzacy has a last character to test below.
            if (lb_style.SelectedIndex != -1 && oknoWiadomosci != null)
            {
                destination = katalog_bierzacy;                                                                                                 // dodaje katalog
                // A path already ending in either slash kind is left as is, so "C:\Styles\" does
                // not become "C:\Styles\\".
                if (destination[destination.Length - 1] != '\\' && destination[destination.Length - 1] != '/')                                 // jesli nie ma ukosnika
                    destination += '\\';                                                                                                        // dodaje go na koncu
                destination += lb_style.SelectedItem.ToString();                                                                                // dodaje nazwe pliku do sciezki	
                oknoWiadomosci.OdswierzWidok(destination);
            }
            // Brings the preview tab to the front on every selection change, even when the
            // selection became empty.
            zakladki.SelectedTab = tab_podglad;
        }

        /// <summary>
        /// Opens the selected style in an editor tab, or brings its existing tab forward; an empty
        /// selection does nothing.
        /// </summary>
        private void lb_style_DoubleClick(object sender, System.EventArgs e)
        {
            if (lb_style.SelectedIndex == -1)
                return;

            string destination = katalog_bierzacy;                                                              // dodaje katalog
            if (destination[destination.Length - 1] != '\\' && destination[destination.Length - 1] != '/')     // jesli nie ma ukosnika
                destination += '\\';                                                                            // dodaje go na koncu
            destination += lb_style.SelectedItem.ToString();                                                    // dodaje nazwe pliku do sciezki	

            // The bare file name becomes the tab caption, and the full path identifies the tab.
            Zakladki_Nowa(lb_style.SelectedItem.ToString(), destination);
        }

        /// <summary>
        /// Applies a new editor font to every open tab; each tab's Modyfikowany flag is saved
        /// before and restored after the font change, so a tab with unsaved edits stays marked and
        /// an untouched one stays clean.
        /// </summary>
        public void Zakladki_ZmienCzcionke(Font czcionka)
        {
            bool modyfikacja;
            foreach (Zakladka zak in lista_zakladek)
            {
                modyfikacja = zak.Modyfikowany;
                zak.Edytor.Font = czcionka;
                zak.Modyfikowany = modyfikacja;
            }
        }

        /// <summary>
        /// Drops the tab from both the tracking list and the tab control, so the two stay in step.
        /// </summary>
        public void Zakladki_Zamknij(Zakladka zakladka)
        {
            lista_zakladek.Remove(zakladka);
            zakladki.TabPages.Remove(zakladka.Tab);
        }

        /// <summary>
        /// Keeps at most one tab per file: the paths are compared case-insensitively, so
        /// "C:\A\x.css" and "c:\a\X.CSS" reuse the same tab instead of opening a second.
        /// </summary>
        public void Zakladki_Nowa(string nazwa, string sciezka)
        {
            for (int i = 0; i < lista_zakladek.Count; i++)
                if (lista_zakladek[i].SciezkaCss.ToLower() == sciezka.ToLower())
                {
                    zakladki.SelectedTab = lista_zakladek[i].Tab;
                    return;
                }

            // The page is added to the tab control before the Zakladka is built on it, and the new
            // tab is selected once it is tracked.
            TabPage strona = new TabPage(nazwa);
            zakladki.TabPages.Add(strona);
            Zakladka nowaZakladka = new Zakladka(this, strona, sciezka);
            lista_zakladek.Add(nowaZakladka);
            zakladki.SelectedTab = strona;
        }

        #endregion

        /// <summary>
        /// Standard disposal of the designer's component container (image list and context menu)
        /// before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms and the WebBrowser control need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Processes any pending messages once before the main form is created and the message
            // loop starts.
            Application.DoEvents();
            Application.Run(new Form1());
        }

        /// <summary>
        /// Designer-generated layout: the left panel stacks the folder panel, splitter, style list
        /// and a bottom toolbar, and the right panel holds the tabs. The side toolbar and treeView1
        /// are created hidden, and StartPosition is Manual, so the Location restored from the
        /// configuration is honoured. The image list keys named here (for example "podglad") are
        /// what tab pages refer to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripMenuItem menuPomoc;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ikony = new System.Windows.Forms.ImageList(this.components);
            this.lb_style = new System.Windows.Forms.ListBox();
            this.contextMenuStyli = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.edytujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopiujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zmienNazweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbt_zamknij = new System.Windows.Forms.ToolStripButton();
            this.tbt_zapisz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbt_zrodlo = new System.Windows.Forms.ToolStripButton();
            this.tbt_strona = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbt_grupuj = new System.Windows.Forms.ToolStripButton();
            this.tbt_wizard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbt_wszystkie = new System.Windows.Forms.ToolStripButton();
            this.tbt_sekcja1 = new System.Windows.Forms.ToolStripButton();
            this.tbt_sekcja2 = new System.Windows.Forms.ToolStripButton();
            this.tbt_sekcja3 = new System.Windows.Forms.ToolStripButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel_lewy = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ti_ulubioneDodaj = new System.Windows.Forms.ToolStripButton();
            this.ti_ulubioneUsun = new System.Windows.Forms.ToolStripSplitButton();
            this.ti_ulubioneLista = new System.Windows.Forms.ToolStripSplitButton();
            this.suwak_poziomy = new System.Windows.Forms.Panel();
            this.panel_style = new System.Windows.Forms.Panel();
            this.panel_foldery = new System.Windows.Forms.Panel();
            this.zakladki = new System.Windows.Forms.TabControl();
            this.tab_podglad = new System.Windows.Forms.TabPage();
            this.widok = new System.Windows.Forms.WebBrowser();
            this.panel_prawy = new System.Windows.Forms.Panel();
            this.suwak_pionowy = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuPlik = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Nowy = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Otworz = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.grafikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_Zamknij = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWidok = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_GrupujWypowiedzi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_OknoRozmowy = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Ustawienia = new System.Windows.Forms.ToolStripMenuItem();
            menuPomoc = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStyli.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel_lewy.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel_style.SuspendLayout();
            this.panel_foldery.SuspendLayout();
            this.zakladki.SuspendLayout();
            this.tab_podglad.SuspendLayout();
            this.panel_prawy.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuPomoc
            // 
            menuPomoc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            menuPomoc.Name = "menuPomoc";
            menuPomoc.Size = new System.Drawing.Size(50, 20);
            menuPomoc.Text = "Po&moc";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.aboutToolStripMenuItem.Text = "&O programie";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.b_pomoc_Click);
            // 
            // ikony
            // 
            this.ikony.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ikony.ImageStream")));
            this.ikony.TransparentColor = System.Drawing.Color.Transparent;
            this.ikony.Images.SetKeyName(0, "czysta");
            this.ikony.Images.SetKeyName(1, "modyfikowana");
            this.ikony.Images.SetKeyName(2, "folder");
            this.ikony.Images.SetKeyName(3, "odswiez");
            this.ikony.Images.SetKeyName(4, "pomoc");
            this.ikony.Images.SetKeyName(5, "zapisz");
            this.ikony.Images.SetKeyName(6, "zapisz_jako");
            this.ikony.Images.SetKeyName(7, "widokPodglad");
            this.ikony.Images.SetKeyName(8, "podglad");
            this.ikony.Images.SetKeyName(9, "widokKod");
            this.ikony.Images.SetKeyName(10, "grupuj");
            this.ikony.Images.SetKeyName(11, "rozgrupuj");
            this.ikony.Images.SetKeyName(12, "sekcja");
            this.ikony.Images.SetKeyName(13, "wizard");
            this.ikony.Images.SetKeyName(14, "zamknij");
            this.ikony.Images.SetKeyName(15, "kolor");
            this.ikony.Images.SetKeyName(16, "czcionka");
            this.ikony.Images.SetKeyName(17, "pinezka");
            // 
            // lb_style
            // 
            this.lb_style.ContextMenuStrip = this.contextMenuStyli;
            this.lb_style.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_style.Location = new System.Drawing.Point(0, 0);
            this.lb_style.Name = "lb_style";
            this.lb_style.Size = new System.Drawing.Size(152, 108);
            this.lb_style.TabIndex = 4;
            this.lb_style.DoubleClick += new System.EventHandler(this.lb_style_DoubleClick);
            this.lb_style.SelectedIndexChanged += new System.EventHandler(this.lb_style_SelectedIndexChanged);
            // 
            // contextMenuStyli
            // 
            this.contextMenuStyli.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.edytujToolStripMenuItem,
            this.usunToolStripMenuItem,
            this.kopiujToolStripMenuItem,
            this.zmienNazweToolStripMenuItem});
            this.contextMenuStyli.Name = "contextMenuStyli";
            this.contextMenuStyli.ShowImageMargin = false;
            this.contextMenuStyli.Size = new System.Drawing.Size(112, 92);
            // 
            // edytujToolStripMenuItem
            // 
            this.edytujToolStripMenuItem.Name = "edytujToolStripMenuItem";
            this.edytujToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.edytujToolStripMenuItem.Text = "Edytuj";
            this.edytujToolStripMenuItem.Click += new System.EventHandler(this.edytujToolStripMenuItem_Click);
            // 
            // usunToolStripMenuItem
            // 
            this.usunToolStripMenuItem.Enabled = false;
            this.usunToolStripMenuItem.Name = "usunToolStripMenuItem";
            this.usunToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.usunToolStripMenuItem.Text = "Usuń";
            // 
            // kopiujToolStripMenuItem
            // 
            this.kopiujToolStripMenuItem.Enabled = false;
            this.kopiujToolStripMenuItem.Name = "kopiujToolStripMenuItem";
            this.kopiujToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.kopiujToolStripMenuItem.Text = "Kopiuj";
            // 
            // zmienNazweToolStripMenuItem
            // 
            this.zmienNazweToolStripMenuItem.Enabled = false;
            this.zmienNazweToolStripMenuItem.Name = "zmienNazweToolStripMenuItem";
            this.zmienNazweToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.zmienNazweToolStripMenuItem.Text = "Zmień nazwę";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbt_zamknij,
            this.tbt_zapisz,
            this.toolStripSeparator3,
            this.tbt_zrodlo,
            this.tbt_strona,
            this.toolStripSeparator1,
            this.tbt_grupuj,
            this.tbt_wizard,
            this.toolStripSeparator2,
            this.tbt_wszystkie,
            this.tbt_sekcja1,
            this.tbt_sekcja2,
            this.tbt_sekcja3});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(32, 213);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tbt_zamknij
            // 
            this.tbt_zamknij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_zamknij.Image = ((System.Drawing.Image)(resources.GetObject("tbt_zamknij.Image")));
            this.tbt_zamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_zamknij.Name = "tbt_zamknij";
            this.tbt_zamknij.Size = new System.Drawing.Size(21, 20);
            this.tbt_zamknij.Text = "Zamknij";
            // 
            // tbt_zapisz
            // 
            this.tbt_zapisz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_zapisz.Image = ((System.Drawing.Image)(resources.GetObject("tbt_zapisz.Image")));
            this.tbt_zapisz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_zapisz.Name = "tbt_zapisz";
            this.tbt_zapisz.Size = new System.Drawing.Size(21, 20);
            this.tbt_zapisz.Text = "toolStripButton2";
            this.tbt_zapisz.ToolTipText = "Zapisz";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(21, 6);
            // 
            // tbt_zrodlo
            // 
            this.tbt_zrodlo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_zrodlo.Image = ((System.Drawing.Image)(resources.GetObject("tbt_zrodlo.Image")));
            this.tbt_zrodlo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_zrodlo.Name = "tbt_zrodlo";
            this.tbt_zrodlo.Size = new System.Drawing.Size(21, 20);
            this.tbt_zrodlo.Text = "toolStripButton1";
            this.tbt_zrodlo.ToolTipText = "Pokaż źródło";
            // 
            // tbt_strona
            // 
            this.tbt_strona.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_strona.Image = ((System.Drawing.Image)(resources.GetObject("tbt_strona.Image")));
            this.tbt_strona.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_strona.Name = "tbt_strona";
            this.tbt_strona.Size = new System.Drawing.Size(21, 20);
            this.tbt_strona.Text = "toolStripButton1";
            this.tbt_strona.ToolTipText = "Pokaż stronę";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(21, 6);
            // 
            // tbt_grupuj
            // 
            this.tbt_grupuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_grupuj.Image = ((System.Drawing.Image)(resources.GetObject("tbt_grupuj.Image")));
            this.tbt_grupuj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_grupuj.Name = "tbt_grupuj";
            this.tbt_grupuj.Size = new System.Drawing.Size(21, 20);
            this.tbt_grupuj.Text = "toolStripButton3";
            this.tbt_grupuj.ToolTipText = "Grupuj rozmowy";
            // 
            // tbt_wizard
            // 
            this.tbt_wizard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_wizard.Image = ((System.Drawing.Image)(resources.GetObject("tbt_wizard.Image")));
            this.tbt_wizard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_wizard.Name = "tbt_wizard";
            this.tbt_wizard.Size = new System.Drawing.Size(21, 20);
            this.tbt_wizard.Text = "toolStripButton4";
            this.tbt_wizard.ToolTipText = "Wizard";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(21, 6);
            // 
            // tbt_wszystkie
            // 
            this.tbt_wszystkie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_wszystkie.Image = ((System.Drawing.Image)(resources.GetObject("tbt_wszystkie.Image")));
            this.tbt_wszystkie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_wszystkie.Name = "tbt_wszystkie";
            this.tbt_wszystkie.Size = new System.Drawing.Size(21, 20);
            this.tbt_wszystkie.Text = "toolStripButton5";
            this.tbt_wszystkie.ToolTipText = "Wszystkie sekcje";
            // 
            // tbt_sekcja1
            // 
            this.tbt_sekcja1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_sekcja1.Image = ((System.Drawing.Image)(resources.GetObject("tbt_sekcja1.Image")));
            this.tbt_sekcja1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_sekcja1.Name = "tbt_sekcja1";
            this.tbt_sekcja1.Size = new System.Drawing.Size(23, 20);
            this.tbt_sekcja1.Text = "toolStripButton6";
            this.tbt_sekcja1.ToolTipText = "sekcja 1";
            // 
            // tbt_sekcja2
            // 
            this.tbt_sekcja2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_sekcja2.Image = ((System.Drawing.Image)(resources.GetObject("tbt_sekcja2.Image")));
            this.tbt_sekcja2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_sekcja2.Name = "tbt_sekcja2";
            this.tbt_sekcja2.Size = new System.Drawing.Size(23, 20);
            this.tbt_sekcja2.Text = "toolStripButton7";
            this.tbt_sekcja2.ToolTipText = "sekcja 2";
            // 
            // tbt_sekcja3
            // 
            this.tbt_sekcja3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt_sekcja3.Image = ((System.Drawing.Image)(resources.GetObject("tbt_sekcja3.Image")));
            this.tbt_sekcja3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt_sekcja3.Name = "tbt_sekcja3";
            this.tbt_sekcja3.Size = new System.Drawing.Size(23, 20);
            this.tbt_sekcja3.Text = "toolStripButton8";
            this.tbt_sekcja3.ToolTipText = "sekcja 3";
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(152, 83);
            this.treeView1.TabIndex = 8;
            this.treeView1.Visible = false;
            // 
            // panel_lewy
            // 
            this.panel_lewy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_lewy.Controls.Add(this.toolStrip2);
            this.panel_lewy.Controls.Add(this.suwak_poziomy);
            this.panel_lewy.Controls.Add(this.panel_style);
            this.panel_lewy.Controls.Add(this.panel_foldery);
            this.panel_lewy.Location = new System.Drawing.Point(7, 28);
            this.panel_lewy.Name = "panel_lewy";
            this.panel_lewy.Size = new System.Drawing.Size(152, 237);
            this.panel_lewy.TabIndex = 9;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator4,
            this.ti_ulubioneDodaj,
            this.ti_ulubioneUsun,
            this.ti_ulubioneLista});
            this.toolStrip2.Location = new System.Drawing.Point(0, 212);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(152, 25);
            this.toolStrip2.TabIndex = 13;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Odśwież";
            this.toolStripButton1.ToolTipText = "Odśwież listę styli";
            this.toolStripButton1.Click += new System.EventHandler(this.b_odswiez_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // ti_ulubioneDodaj
            // 
            this.ti_ulubioneDodaj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ti_ulubioneDodaj.Image = ((System.Drawing.Image)(resources.GetObject("ti_ulubioneDodaj.Image")));
            this.ti_ulubioneDodaj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ti_ulubioneDodaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ti_ulubioneDodaj.Name = "ti_ulubioneDodaj";
            this.ti_ulubioneDodaj.Size = new System.Drawing.Size(23, 22);
            this.ti_ulubioneDodaj.Text = "toolStripButton2";
            this.ti_ulubioneDodaj.ToolTipText = "Dodaj folder do ulubionych";
            this.ti_ulubioneDodaj.Click += new System.EventHandler(this.ti_ulubioneDodaj_Click);
            // 
            // ti_ulubioneUsun
            // 
            this.ti_ulubioneUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ti_ulubioneUsun.Image = ((System.Drawing.Image)(resources.GetObject("ti_ulubioneUsun.Image")));
            this.ti_ulubioneUsun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ti_ulubioneUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ti_ulubioneUsun.Name = "ti_ulubioneUsun";
            this.ti_ulubioneUsun.Size = new System.Drawing.Size(32, 22);
            this.ti_ulubioneUsun.Text = "toolStripSplitButton1";
            this.ti_ulubioneUsun.ToolTipText = "Usuń folder z listy";
            this.ti_ulubioneUsun.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ti_ulubioneUsun_DropDownItemClicked);
            // 
            // ti_ulubioneLista
            // 
            this.ti_ulubioneLista.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ti_ulubioneLista.Image = ((System.Drawing.Image)(resources.GetObject("ti_ulubioneLista.Image")));
            this.ti_ulubioneLista.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ti_ulubioneLista.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ti_ulubioneLista.Name = "ti_ulubioneLista";
            this.ti_ulubioneLista.Size = new System.Drawing.Size(32, 22);
            this.ti_ulubioneLista.Text = "toolStripSplitButton1";
            this.ti_ulubioneLista.ToolTipText = "Ulubione foldery";
            this.ti_ulubioneLista.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ti_ulubioneLista_DropDownItemClicked);
            // 
            // suwak_poziomy
            // 
            this.suwak_poziomy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.suwak_poziomy.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.suwak_poziomy.Location = new System.Drawing.Point(0, 83);
            this.suwak_poziomy.Name = "suwak_poziomy";
            this.suwak_poziomy.Size = new System.Drawing.Size(152, 10);
            this.suwak_poziomy.TabIndex = 9;
            this.suwak_poziomy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.suwak_poziomy_MouseDown);
            this.suwak_poziomy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.suwak_poziomy_MouseUp);
            // 
            // panel_style
            // 
            this.panel_style.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_style.Controls.Add(this.lb_style);
            this.panel_style.Location = new System.Drawing.Point(0, 94);
            this.panel_style.Name = "panel_style";
            this.panel_style.Size = new System.Drawing.Size(152, 118);
            this.panel_style.TabIndex = 12;
            // 
            // panel_foldery
            // 
            this.panel_foldery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_foldery.Controls.Add(this.treeView1);
            this.panel_foldery.Location = new System.Drawing.Point(0, 0);
            this.panel_foldery.Name = "panel_foldery";
            this.panel_foldery.Size = new System.Drawing.Size(152, 83);
            this.panel_foldery.TabIndex = 12;
            // 
            // zakladki
            // 
            this.zakladki.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.zakladki.Controls.Add(this.tab_podglad);
            this.zakladki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zakladki.ImageList = this.ikony;
            this.zakladki.Location = new System.Drawing.Point(0, 0);
            this.zakladki.Name = "zakladki";
            this.zakladki.SelectedIndex = 0;
            this.zakladki.Size = new System.Drawing.Size(348, 237);
            this.zakladki.TabIndex = 10;
            // 
            // tab_podglad
            // 
            this.tab_podglad.Controls.Add(this.widok);
            this.tab_podglad.Controls.Add(this.toolStrip1);
            this.tab_podglad.ImageKey = "podglad";
            this.tab_podglad.Location = new System.Drawing.Point(4, 4);
            this.tab_podglad.Name = "tab_podglad";
            this.tab_podglad.Padding = new System.Windows.Forms.Padding(3);
            this.tab_podglad.Size = new System.Drawing.Size(340, 210);
            this.tab_podglad.TabIndex = 0;
            this.tab_podglad.Text = "Podgląd";
            this.tab_podglad.UseVisualStyleBackColor = true;
            // 
            // widok
            // 
            this.widok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.widok.Location = new System.Drawing.Point(3, 3);
            this.widok.MinimumSize = new System.Drawing.Size(20, 20);
            this.widok.Name = "widok";
            this.widok.Size = new System.Drawing.Size(334, 204);
            this.widok.TabIndex = 0;
            // 
            // panel_prawy
            // 
            this.panel_prawy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_prawy.Controls.Add(this.zakladki);
            this.panel_prawy.Location = new System.Drawing.Point(171, 28);
            this.panel_prawy.Name = "panel_prawy";
            this.panel_prawy.Size = new System.Drawing.Size(348, 237);
            this.panel_prawy.TabIndex = 11;
            // 
            // suwak_pionowy
            // 
            this.suwak_pionowy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.suwak_pionowy.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.suwak_pionowy.Location = new System.Drawing.Point(160, 24);
            this.suwak_pionowy.Name = "suwak_pionowy";
            this.suwak_pionowy.Size = new System.Drawing.Size(10, 253);
            this.suwak_pionowy.TabIndex = 12;
            this.suwak_pionowy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.suwak_pionowy_MouseDown);
            this.suwak_pionowy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.suwak_pionowy_MouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPlik,
            this.menuWidok,
            menuPomoc});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(531, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuPlik
            // 
            this.menuPlik.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_Nowy,
            this.mi_Otworz,
            this.toolStripSeparator9,
            this.grafikaToolStripMenuItem,
            this.toolStripSeparator10,
            this.mi_Zamknij});
            this.menuPlik.Name = "menuPlik";
            this.menuPlik.Size = new System.Drawing.Size(34, 20);
            this.menuPlik.Text = "&Plik";
            // 
            // mi_Nowy
            // 
            this.mi_Nowy.Image = ((System.Drawing.Image)(resources.GetObject("mi_Nowy.Image")));
            this.mi_Nowy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mi_Nowy.Name = "mi_Nowy";
            this.mi_Nowy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mi_Nowy.Size = new System.Drawing.Size(149, 22);
            this.mi_Nowy.Text = "&Nowy";
            // 
            // mi_Otworz
            // 
            this.mi_Otworz.Image = ((System.Drawing.Image)(resources.GetObject("mi_Otworz.Image")));
            this.mi_Otworz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mi_Otworz.Name = "mi_Otworz";
            this.mi_Otworz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mi_Otworz.Size = new System.Drawing.Size(149, 22);
            this.mi_Otworz.Text = "&Otwórz";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(146, 6);
            // 
            // grafikaToolStripMenuItem
            // 
            this.grafikaToolStripMenuItem.Name = "grafikaToolStripMenuItem";
            this.grafikaToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.grafikaToolStripMenuItem.Text = "&Grafika";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(146, 6);
            // 
            // mi_Zamknij
            // 
            this.mi_Zamknij.Name = "mi_Zamknij";
            this.mi_Zamknij.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mi_Zamknij.Size = new System.Drawing.Size(149, 22);
            this.mi_Zamknij.Text = "&Zamknij";
            this.mi_Zamknij.Click += new System.EventHandler(this.mi_Zamknij_Click);
            // 
            // menuWidok
            // 
            this.menuWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_GrupujWypowiedzi,
            this.toolStripSeparator5,
            this.mi_OknoRozmowy,
            this.mi_Ustawienia});
            this.menuWidok.Name = "menuWidok";
            this.menuWidok.Size = new System.Drawing.Size(48, 20);
            this.menuWidok.Text = "&Widok";
            // 
            // mi_GrupujWypowiedzi
            // 
            this.mi_GrupujWypowiedzi.Name = "mi_GrupujWypowiedzi";
            this.mi_GrupujWypowiedzi.Size = new System.Drawing.Size(164, 22);
            this.mi_GrupujWypowiedzi.Text = "Grupuj wypowiedzi";
            this.mi_GrupujWypowiedzi.Click += new System.EventHandler(this.mi_GrupujWypowiedzi_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(161, 6);
            // 
            // mi_OknoRozmowy
            // 
            this.mi_OknoRozmowy.Checked = true;
            this.mi_OknoRozmowy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mi_OknoRozmowy.Name = "mi_OknoRozmowy";
            this.mi_OknoRozmowy.Size = new System.Drawing.Size(164, 22);
            this.mi_OknoRozmowy.Text = "Okno &rozmowy";
            this.mi_OknoRozmowy.Click += new System.EventHandler(this.mi_OknoRozmowy_Click);
            // 
            // mi_Ustawienia
            // 
            this.mi_Ustawienia.Name = "mi_Ustawienia";
            this.mi_Ustawienia.Size = new System.Drawing.Size(164, 22);
            this.mi_Ustawienia.Text = "&Ustawienia...";
            this.mi_Ustawienia.Click += new System.EventHandler(this.mi_Ustawienia_Click);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(531, 277);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.suwak_pionowy);
            this.Controls.Add(this.panel_lewy);
            this.Controls.Add(this.panel_prawy);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(329, 193);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "kStyle Viewer  by EvdaVik";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStyli.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel_lewy.ResumeLayout(false);
            this.panel_lewy.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel_style.ResumeLayout(false);
            this.panel_foldery.ResumeLayout(false);
            this.zakladki.ResumeLayout(false);
            this.tab_podglad.ResumeLayout(false);
            this.tab_podglad.PerformLayout();
            this.panel_prawy.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Zwraca listy obrazków
        /// </summary>
        public ImageList ListaIkon
        {
            // Exposes the shared icon list, keyed as set in InitializeComponent.
            get { return ikony; }
        }

        /// <summary>
        /// Zwraca liste wiadomości w postaci teksta - Ustawienia grupowane
        /// </summary>
        public string TekstRozmowyGrupowanej
        {
            // Builds a new string from the fragment on every call.
            get { return rozmowaGrupowana.ToString(); }
        }

        /// <summary>
        /// Zwraca liste wiadomości w postaci teksta - Ustawienia rozgrupowane
        /// </summary>
        public string TekstRozmowyRozgrupowanej
        {
            // Builds a new string from the fragment on every call.
            get { return rozmowaRozgrupowana.ToString(); }
        }

        /// <summary>
        /// Zwraca ścieżkę do katalgu aplikacji
        /// </summary>
        public string KatalogAplikacji
        {
            // Always ends with a directory separator, as set in InicjujPola.
            get { return katalog_aplikacji; }
        }

        /// <summary>
        /// Zwraca konfigurację aplikacji
        /// </summary>
        public Konfiguracja Konfig
        {
            // Returns the live object, so changes made through it are what Form1_FormClosed saves.
            get { return konfiguracja; }
            // Replacing the object here also replaces what is saved on close and what later
            // previews read.
            set { konfiguracja = value; }
        }

        /// <summary>
        /// Zwraca liste ulubionych katalogów
        /// </summary>
        public ToolStripItemCollection UlubioneLista
        {
            // Returns the live drop-down collection; adding to it does not update the parallel
            // ti_ulubioneUsun list.
            get { return ti_ulubioneLista.DropDownItems; }
        }

        /// <summary>
        /// Wysokośc suwaka rozdzielającego panel listy katalogów z panelem listy styli
        /// </summary>
        public int SuwakPoziomy
        {
            // Measured in panel_lewy coordinates; on the next start it is passed back through
            // PrzesunSuwak_Poziomy.
            get { return suwak_poziomy.Top; }
        }

        /// <summary>
        /// Szerokośc suwaka rozdzielającego panel listy styli od kartotek wraz z zakładami
        /// </summary>
        public int SuwakPionowy
        {
            // Measured in form coordinates; on the next start it is passed back through
            // PrzesunSuwak_Pionowy.
            get { return suwak_pionowy.Left; }
        }

        /// <summary>
        /// Ostatni wybrany katalog
        /// </summary>
        public string Katalog_bierzacy
        {
            // May be the empty string when no folder is known.
            get { return katalog_bierzacy; }
        }

        /// <summary>
        /// True jeżeli zaznaczony grupuj wypowiedzi
        /// </summary>
        public bool Grupuj
        {
            // Reads the menu check, which mi_GrupujWypowiedzi_Click toggles.
            get { return mi_GrupujWypowiedzi.Checked; }
        }

        //////////////////////////////////////////////////////////////////////
        /// Wszystkie metody z rodu 'Load'
        //////////////////////////////////////////////////////////////////////
        #region Load
        private void ZaladujKonfiguracje()
        {
            // A fresh object; whatever Wczytaj leaves unset keeps this object's own defaults.
            konfiguracja = new Konfiguracja();

            // Reads the settings from the absolute path built in InicjujPola.
            konfiguracja.Wczytaj(plik_konf);
            // Restores the last folder, which Form1_Load later drills to in the tree.
            katalog_bierzacy = konfiguracja.Katalog_ostatni;
            // Takes effect because StartPosition is Manual.
            Location = konfiguracja.AplikacjaPunkt;
            Size = konfiguracja.AplikacjaRozmiar;

            // Fills the favourites list and the remove list with the same strings in the same
            // order, keeping them parallel.
            for (int i = 0; i < konfiguracja.Ulubione.Length; i++)
            {
                ti_ulubioneLista.DropDownItems.Add(konfiguracja.Ulubione[i]);
                ti_ulubioneUsun.DropDownItems.Add(konfiguracja.Ulubione[i]);
            }
            // Both splitters are moved only after Size is applied, since the moves are computed
            // from the current splitter positions and clamped against the panel sizes.
            PrzesunSuwak_Poziomy(konfiguracja.AplikacjaSuwakPoziom);
            PrzesunSuwak_Pionowy(konfiguracja.AplikacjaSuwakPion);

            // Lists the restored folder's styles; with an empty folder the list stays empty.
            WczytajStyle();
        }

        /// <summary>
        /// Resets the start folder to an install-directory value read from the current user's
        /// registry, with a fixed fallback path when that value is absent, and resets the editor
        /// font to Courier New 9.
        /// </summary>
        private void KonfiguracjaDomyslna()
        {
            katalog_bierzacy = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Stamina\\Konnekt", "installDir", "C:\\Program Files\\Konnekt").ToString();
            konfiguracja.CzcionkaEdytora = new Font("Courier New", 9, FontStyle.Regular);
        }

        /// <summary>
        /// Builds the two HTML body fragments used by every preview, either from the two files
        /// named in the configuration or from built-in sample markup. The fragments have no html or
        /// body tags; PrzeladujWidok wraps them.
        /// </summary>
        private void WczytajRozmowe()
        {
            // When the standard sample is off, each fragment is read from its own file.
            if (!konfiguracja.StandardowaTrescRozmowy)
            {
                // Wczytywanie rozmowy
                StreamReader reader = null;
                // Any failure to open or read the file is caught, and the fragment becomes an HTML
                // error message naming the file, so the preview shows the problem instead of the
                // app failing.
                try
                {
                    reader = new StreamReader(konfiguracja.PlikTresciRozmowyGrupowanej);
                    rozmowaGrupowana = new StringBuilder(reader.ReadToEnd());
                }
                catch
                {
                    rozmowaGrupowana = new StringBuilder("<h1>Błąd</h1><p>Nie udało się wczytać treści rozmowy z pliku \"" + konfiguracja.PlikTresciRozmowyGrupowanej + "\"</p>" +
                        "<p>Sprawdź czy ścieżka do pliku jest poprawna oraz czy masz uprawnienia do odczytu danego pliku.</p>");
                }
                // Closed only after it was opened; the same variable is reused for the second
                // file.
                if (reader != null)
                    reader.Close();

                try
                {
                    // Same handling as above for the ungrouped file, with its own error text.
                    reader = new StreamReader(konfiguracja.PlikTresciRozmowyRozgrupowanej);
                    rozmowaRozgrupowana = new StringBuilder(reader.ReadToEnd());
                }
                catch
                {
                    rozmowaRozgrupowana = new StringBuilder("<h1>Błąd</h1><p>Nie udało się wczytać treści rozmowy z pliku \"" + konfiguracja.PlikTresciRozmowyRozgrupowanej + "\"</p>" +
                        "<p>Sprawdź czy ścieżka do pliku jest poprawna oraz czy masz uprawnienia do odczytu danego pliku.</p>");
                }
                // Closes whichever reader the variable last held.
                if (reader != null)
                    reader.Close();
            }
            else
            {
                // Grouped sample: after a sender's first "send" or "recv" block, further messages
                // from the same side use "sendnext" or "recvnext" and drop or shorten the header.
                // Several Append calls open a div that a later call closes, so their order must be
                // kept.
                rozmowaGrupowana = new StringBuilder("<div class=\"quickeventnormal\"><span class=\"body\">Wczytano z historii ostatnią rozmowę</span></div>");
                // A full outgoing message with nick, timestamp and extinfo header spans, which
                // then opens a "sendnext" block for the follow-up.
                rozmowaGrupowana.Append(
                    "<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:12)</span><span class=\"extinfo\">Tytuł wiadomości</span></div><div class=\"body\">Cześć</div></div><div class=\"sendnext\">"
                );
                // Closes that follow-up and opens another "sendnext" block whose header has only a
                // timestamp.
                rozmowaGrupowana.Append(
                    "<div class=\"body\">Jesteś tam?</div></div><div class=\"sendnext\"><div class=\"header\"><span class=\"timestamp\">(10:13)</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"body\">Zobacz ten link<br/><a href=\"czat.example\">LINK</a>. Jak ci się podoba? Dalsza rozmowa - test, test, test. Dłuższa wypowiedź, tratatata. Jeszcze jedno przykładowe zdanie. Ok wystarczy.</div></div>"
                );
                // A status-change entry with timestamp, name and info spans, split over two Append
                // calls.
                rozmowaGrupowana.Append(
                    "<div class=\"status\"> <span class=\"timestamp\">(10:15)</span> "
                );
                rozmowaGrupowana.Append(
                    "<span class=\"body\"> Zaraz Wracam <span class=\"name\">Zosia</span> <span class=\"info\"> \":)\"</span></span></div>"
                );
                // Incoming side: one "recv" block followed below by two "recvnext" continuations.
                rozmowaGrupowana.Append(
                    "<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Zosia:</span><span class=\"timestamp\">(10:20)</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"body\">nom :)</div></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"recvnext\"><div class=\"body\"><a href=\"czat.example\">moj link</a>, to ty zobacz ten</div></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"recvnext\"><div class=\"header\"><span class=\"timestamp\">(10:20)</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"body\">Cras ut lorem venenatis odio euismod adipiscing. Curabitur ut elit sed mi molestie porttitor. Donec et orci ac diam elementum mattis. Mauris purus. Fusce blandit tellus sit amet pede.</div></div>"
                );
                // Sample of the warning-event class, next to the "quickeventnormal" class used at
                // the top.
                rozmowaGrupowana.Append(
                "<div class=\"quickeventwarning\"><span class=\"body\">Wpisz wiadomość! (eventworning)</span></div>");
                rozmowaGrupowana.Append(
                    "<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:21)</span></div>"
                );
                // Opens a body whose paragraphs are appended separately and closed a few calls
                // later.
                rozmowaGrupowana.Append(
                    "<div class=\"body\">"
                );
                rozmowaGrupowana.Append(
                    "Lorem ipsum dolor sit amet, consectetuer adipiscing elit. Suspendisse vulputate felis ut est. Vivamus congue. Nullam consequat. Etiam elit ipsum, pulvinar in, commodo sed, malesuada et, wisi.<br/><br/>"
                );
                rozmowaGrupowana.Append(
                    "Donec nec lacus. Class aptent taciti sociosqu ad litora torquent per conubia nostra, per inceptos hymenaeos. Nulla lobortis vehicula leo.<br/><br/>"
                );
                rozmowaGrupowana.Append(
                    "</div></div>"
                );
                rozmowaGrupowana.Append(
                "<div class=\"quickeventnormal\"><span class=\"timestamp\">(10:21)</span><span class=\"body\">Jakieś zgloszenie (enevtnormal)</span></div>");
                rozmowaGrupowana.Append(
                    "<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Zosia:</span><span class=\"timestamp\">(10:21)</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"body\">???</div></div>"
                );
                // SMS entry whose header, with nick, dest, timestamp and extinfo spans, is opened
                // here and closed in the next call.
                rozmowaGrupowana.Append(
                    "<div class=\"sms\"><div class=\"header\"> SMS od <span class=\"nick\">Użytkownik</span> do <span class=\"dest\">Zosia</span>"
                );
                rozmowaGrupowana.Append(
                    " wysłano: <span class=\"timestamp\">(10:25)</span> bramka: <span class=\"extinfo\">Era Platna</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"body\">Treść smsa. Suspendisse vulputate felis ut est. Vivamus congue. Nullam consequat.</div></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"status\"><span class=\"timestamp\">(10:16)</span><span class=\"body\"> Pogadam <span class=\"name\">Użytkownik</span>"
                );
                rozmowaGrupowana.Append(
                    "<span class=\"info\"> \"To jest przykładowy baaardzo długi opis. Opis, opis tratatata alata emuto cos tam dalej. Chyba wystarczy.\"</span> "
                );
                rozmowaGrupowana.Append(
                    "</span></div>"
                );
                // Outgoing file transfer: the header opened here is closed with the timestamp,
                // then path, size, progress, time, speed and error rows follow, so each
                // file-related class can be styled.
                rozmowaGrupowana.Append(
                    "<div class=\"filesend\"> <div class=\"header\">Plik: <span class=\"filename\">\"nazwaPliku.zip\"</span>"
                );
                rozmowaGrupowana.Append(
                    "wysłany do <span class=\"dest\">Zosia</span> odebrany od <span class=\"nick\">Użytkownik</span>"
                );
                rozmowaGrupowana.Append(
                    "<span class=\"timestamp\">(10:33)</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"path\">Plik <a href=\"\">C:\\Downloads\\</a> - <span class=\"value\">nazwaPliku.zip</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"filesize\">Rozmiar: <span class=\"value\">90KB</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"filetransfered\">Przeslano: <span class=\"value\">70%</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"filetransfertime\">Czas: <span class=\"value\">666 min</span></div> "
                );
                rozmowaGrupowana.Append(
                    "<div class=\"filetransfer\">Transfer: <span class=\"value\">93.33 KB/s</span></div>  "
                );
                rozmowaGrupowana.Append(
                    "<div class=\"fileerror\">Blad: <span class=\"value\">Error</span></div> "
                );
                rozmowaGrupowana.Append(
                    "<div class=\"body\"></div></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:35)</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"body\">masz?</div></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Zosia:</span><span class=\"timestamp\">(10:35)</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"body\">Dzieki, a sprawdź ten:</div></div>"
                );
                // Incoming file transfer with the same row classes but no error row; its outer div
                // is closed by the last Append.
                rozmowaGrupowana.Append(
                    "<div class=\"filerecv\"> "
                );
                rozmowaGrupowana.Append(
                    "<div class=\"header\">Plik <span class=\"filename\">\"muza.mp3\"</span> "
                );
                rozmowaGrupowana.Append(
                    "wyslany od <span class=\"dest\">Zosia</span> odebrany do <span class=\"nick\">Użytkownik</span>"
                );
                rozmowaGrupowana.Append(
                    "<span class=\"timestamp\">(10:39)</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"path\">Plik: <a href=\"#\">c:\\Download\\</a> - <span class=\"value\">muza.mp3</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"filesize\">Rozmiar: <span class=\"value\">85200KB</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"filetransfered\">Przeslano: <span class=\"value\">100%</span></div>"
                );
                rozmowaGrupowana.Append(
                    "<div class=\"filetransfertime\">Czas: <span class=\"value\">2 min</span></div> "
                );
                rozmowaGrupowana.Append(
                    "<div class=\"filetransfer\">Transfer: <span class=\"value\">128 kB/s</span></div>  "
                );
                rozmowaGrupowana.Append(
                    "</div>"
                );
                //////////////////////////////////////
                rozmowaRozgrupowana = new StringBuilder(
                    "<div class=\"quickeventnormal\"><span class=\"body\">Wczytano z historii ostatnią rozmowę</span></div>"
                );
                // Ungrouped sample: the same conversation, but every message is its own "send" or
                // "recv" block with a nick header, so the two previews differ only in how
                // consecutive messages are grouped.
                rozmowaRozgrupowana.Append(
                    "<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:12)</span><span class=\"extinfo\">Tytuł wiadomości</span></div><div class=\"body\">Cześć</div></div>"
                );
                // The follow-up that was a "sendnext" block in the grouped sample is a full block
                // here, with a nick but no timestamp.
                rozmowaRozgrupowana.Append(
                    "<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span></div><div class=\"body\">Jesteś tam?</div></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:13)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\">Zobacz ten link<br/><a href=\"czat.example\">LINK</a>. Jak ci się podoba? Dalsza rozmowaRozgrupowana - test, test, test. Dłuższa wypowiedź, tratatata. Jeszcze jedno przykładowe zdanie. Ok wystarczy.</div></div>"
                );
                // Status entry whose closing div is appended separately two calls later.
                rozmowaRozgrupowana.Append(
                    "<div class=\"status\"> <span class=\"timestamp\">(10:15)</span> "
                );
                rozmowaRozgrupowana.Append(
                    "<span class=\"body\"> Zaraz Wracam <span class=\"name\">Zosia</span> <span class=\"info\"> \":)\"</span></span> "
                );
                rozmowaRozgrupowana.Append(
                    "</div> "
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Zosia:</span><span class=\"timestamp\">(10:20)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\">nom :)</div></div>"
                );
                // These two were "recvnext" blocks in the grouped sample and are full "recv"
                // blocks here.
                rozmowaRozgrupowana.Append(
                    "<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Zosia:</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\"><a href=\"czat.example\">moj link</a>, to ty zobacz ten</div></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Zosia:</span><span class=\"timestamp\">(10:21)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\">Cras ut lorem venenatis odio euismod adipiscing. Curabitur ut elit sed mi molestie porttitor. Donec et orci ac diam elementum mattis. Mauris purus. Fusce blandit tellus sit amet pede.</div></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"quickeventwarning\"><span class=\"body\">Wpisz wiadomość! (eventworning)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:21)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\">"
                );
                rozmowaRozgrupowana.Append(
                    "Lorem ipsum dolor sit amet, consectetuer adipiscing elit. Suspendisse vulputate felis ut est. Vivamus congue. Nullam consequat. Etiam elit ipsum, pulvinar in, commodo sed, malesuada et, wisi.<br/><br/>"
                );
                rozmowaRozgrupowana.Append(
                    "Donec nec lacus. Class aptent taciti sociosqu ad litora torquent per conubia nostra, per inceptos hymenaeos. Nulla lobortis vehicula leo.<br/><br/>"
                );
                rozmowaRozgrupowana.Append(
                    "</div></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"quickeventnormal\"><span class=\"timestamp\">(10:21)</span><span class=\"body\">Jakieś zgloszenie (enevtnormal)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Zosia:</span><span class=\"timestamp\">(10:21)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\">???</div></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"sms\"><div class=\"header\"> SMS od <span class=\"nick\">Użytkownik</span> do <span class=\"dest\">Zosia</span>"
                );
                rozmowaRozgrupowana.Append(
                    " wysłano: <span class=\"timestamp\">(10:25)</span> bramka: <span class=\"extinfo\">Era Platna</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\">Treść smsa. Suspendisse vulputate felis ut est. Vivamus congue. Nullam consequat.</div></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"status\"><span class=\"timestamp\">(10:16)</span><span class=\"body\"> Pogadam <span class=\"name\">Użytkownik</span>"
                );
                rozmowaRozgrupowana.Append(
                    "<span class=\"info\"> \"To jest przykładowy baaardzo długi opis. Opis, opis tratatata alata emuto cos tam dalej. Chyba wystarczy.\"</span> "
                );
                rozmowaRozgrupowana.Append(
                    "</span></div>"
                );
                // File transfer rows are the same as in the grouped sample.
                rozmowaRozgrupowana.Append(
                    "<div class=\"filesend\"> <div class=\"header\">Plik: <span class=\"filename\">\"nazwaPliku.zip\"</span>"
                );
                rozmowaRozgrupowana.Append(
                    "wysłany do <span class=\"dest\">Zosia</span> odebrany od <span class=\"nick\">Użytkownik</span>"
                );
                rozmowaRozgrupowana.Append(
                    "<span class=\"timestamp\">(10:33)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"path\">Plik <a href=\"\">C:\\Downloads\\</a> - <span class=\"value\">nazwaPliku.zip</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"filesize\">Rozmiar: <span class=\"value\">90KB</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"filetransfered\">Przeslano: <span class=\"value\">70%</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"filetransfertime\">Czas: <span class=\"value\">666 min</span></div> "
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"filetransfer\">Transfer: <span class=\"value\">93.33 KB/s</span></div>  "
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"fileerror\">Blad: <span class=\"value\">Error</span></div> "
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\"></div></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"send\"><div class=\"header\"><span class=\"nick\">Użytkownik:</span><span class=\"timestamp\">(10:35)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\">masz?</div></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"recv\"><div class=\"header\"><span class=\"nick\">Zosia:</span><span class=\"timestamp\">(10:35)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"body\">Dzieki, a sprawdź ten:</div></div>"
                );
                // Incoming file block; as in the grouped sample, the last Append closes it.
                rozmowaRozgrupowana.Append(
                    "<div class=\"filerecv\"> "
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"header\">Plik <span class=\"filename\">\"muza.mp3\"</span> "
                );
                rozmowaRozgrupowana.Append(
                    "wyslany od <span class=\"dest\">Zosia</span> odebrany do <span class=\"nick\">Użytkownik</span>"
                );
                rozmowaRozgrupowana.Append(
                    "<span class=\"timestamp\">(10:39)</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"path\">Plik: <a href=\"#\">c:\\Download\\</a> - <span class=\"value\">muza.mp3</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"filesize\">Rozmiar: <span class=\"value\">85200KB</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"filetransfered\">Przeslano: <span class=\"value\">100%</span></div>"
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"filetransfertime\">Czas: <span class=\"value\">2 min</span></div> "
                );
                rozmowaRozgrupowana.Append(
                    "<div class=\"filetransfer\">Transfer: <span class=\"value\">128 kB/s</span></div>  "
                );
                rozmowaRozgrupowana.Append(
                    "</div>"
                );
            }
        }
        #endregion

        //////////////////////////////////////////////////////////////////////
        /// Wszystkie metody z rodu 'Zaladuj'
        //////////////////////////////////////////////////////////////////////
        #region Zaladuj
        // Zaladuj style w biezacym katalogu
        private void WczytajStyle()
        {
            // Cleared first so that a missing or unreadable folder leaves an empty list rather
            // than stale names.
            lb_style.Items.Clear();

            // The empty string means no folder has been chosen.
            if (katalog_bierzacy == "")
                return;

            // Any exception while opening or listing the folder (missing path, no access) ends the
            // listing silently, keeping whatever names were added before it.
            try
            {
                // sprawdza czy podany adres jest dostepny
                curDir = new DirectoryInfo(katalog_bierzacy);
                FileSystemInfo[] info = curDir.GetFileSystemInfos();							// zwraca liste wszystkich plikow w biez. katalogu
                for (int i = 0; i < info.Length; i++)
                {
                    // Extension is lowercased before comparing, so "Blue.CSS" is listed too; only
                    // the name is stored, not the full path.
                    if (info[i].Extension.ToLower() == ".css")
                        lb_style.Items.Add(info[i].Name);
                }
            }
            catch
            {
                // jesli z jakis powodow nie ma dostepu - przerywa ladowanie
                return;
            }
        }

        // Zaladuj podglad
        private void PrzeladujWidok()
        {
            // Builds the full stylesheet path and loads the chosen conversation fragment into the
            // preview with a link to that stylesheet.
            if (lb_style.SelectedIndex == -1) // jesli nic nie zostalo wybrane		
                return;

            // Same joining rule as in the list handlers: add a backslash only when the folder has
            // no trailing slash of either kind.
            sciezka_css = katalog_bierzacy;
            if (sciezka_css[sciezka_css.Length - 1] != '\\' && sciezka_css[sciezka_css.Length - 1] != '/')
                sciezka_css += '\\';
            sciezka_css += lb_style.SelectedItem.ToString();

            // The link element carries the raw file path as href, e.g. "C:\Styles\blue.css";
            // grouping decides which fragment goes into the body.
            if (mi_GrupujWypowiedzi.Checked)
                widok.DocumentText = "<html><link rel=\"stylesheet\" type=\"text/css\" href=\"" + sciezka_css + "\" /><head></head><body>" +
                    rozmowaGrupowana.ToString() + "</body></html>";
            else
                widok.DocumentText = "<html><link rel=\"stylesheet\" type=\"text/css\" href=\"" + sciezka_css + "\" /><head></head><body>" +
                    rozmowaRozgrupowana.ToString() + "</body></html>";
        }
        #endregion

        //Public metody
        public void OknoWiadomosci_Zamknij()
        {
            // Clearing the reference makes the next Okno rozmowy click create a new window, and
            // unchecking keeps the menu in step with it.
            oknoWiadomosci = null;
            mi_OknoRozmowy.CheckState = CheckState.Unchecked;
        }


        //////////////////////////////////////////////////////////////////////
        /// Wszystkie metody z rodu "Eventy podrzendych z g. menu"
        //////////////////////////////////////////////////////////////////////
        #region Przycisk odswiez
        private void b_odswiez_Click(object sender, System.EventArgs e)
        {
            // Relists the current folder, e.g. after files were added or renamed on disk.
            WczytajStyle();
        }
        #endregion

        #region Browse
        /// <summary>
        /// Lets the user pick a styles folder in a dialog that starts at the current one; the
        /// folder and list change only when the dialog returns OK.
        /// </summary>
        private void b_browse_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog saveDir = new FolderBrowserDialog();
            saveDir.Description = "Wybierz katalog ze stylami";
            saveDir.SelectedPath = katalog_bierzacy;

            if (saveDir.ShowDialog() == DialogResult.OK)
            {
                katalog_bierzacy = saveDir.SelectedPath;
                WczytajStyle();
            }
        }
        #endregion

        #region Przycisk Pomoc
        /// <summary>
        /// Shows the help window modally and disposes it once it closes.
        /// </summary>
        private void b_pomoc_Click(object sender, System.EventArgs e)
        {
            PomocFrame pomoc = new PomocFrame();
            pomoc.ShowDialog();
            pomoc.Dispose();
        }
        #endregion

        //zmiana edytowania stylu
        #region Edytuj
        private void edytujToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The else belongs to the inner if: with nothing selected, the first item is selected
            // when the list has items (which also refreshes the preview through
            // SelectedIndexChanged), and the method returns only when the list is empty.
            if (lb_style.SelectedIndex == -1)
                if (lb_style.Items.Count != 0)
                    lb_style.SelectedIndex = 0;
                else
                    return;

            // wywoluje procedure z podwojnym klikniecem na adres
            this.lb_style_DoubleClick(sender, e);
        }
        #endregion

        //Metody do suwakow
        #region Suwak wyboru folderu

        private void PrzesunSuwak_Poziomy(int war)
        {
            // Replays a finished drag: it sets the press flag, then passes the target minus the
            // current Top as the release Y, because MouseUp reads Y relative to the splitter; with
            // Top 83 and target 150, Y is 67 and the splitter moves down by up to 67, as the
            // clamps allow.
            suwak_poz_klik = true;
            suwak_poziomy_MouseUp(null, new MouseEventArgs(MouseButtons.Left, 1, 0, war - suwak_poziomy.Top, 0));
        }

        private void PrzesunSuwak_Pionowy(int war)
        {
            suwak_pion_klik = true;
            // Same replay for the vertical splitter, passing the offset as the release X; with
            // Left 160 and target 220, X is 60.
            suwak_pionowy_MouseUp(null, new MouseEventArgs(MouseButtons.Left, 1, war - suwak_pionowy.Left, 0, 0));
        }

        /// <summary>
        /// Only the left button arms a drag.
        /// </summary>
        private void suwak_poziomy_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                suwak_poz_klik = true;
        }

        /// <summary>
        /// The release Y is relative to the splitter, so it is the distance dragged. A downward
        /// move shrinks the style list by at most enough to keep it 60 px tall: with height 118 and
        /// Y 80, the move becomes 58 and the list ends at 60.
        /// </summary>
        private void suwak_poziomy_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (suwak_poz_klik && e.Button == MouseButtons.Left)
            {
                int war = e.Y;

                // A zero offset moves nothing but still disarms the drag below.
                if (war > 0)
                {
                    if (panel_style.Height - war < 60)
                        war = panel_style.Height - 60;
                    panel_style.Height -= war;
                    panel_style.Top += war;
                    suwak_poziomy.Top += war;
                    panel_foldery.Height += war;
                }
                else
                    if (war < 0)
                    {

                        // An upward move is clamped so the folder panel stays 60 px tall: with
                        // height 83 and Y -40, the move becomes 23; otherwise the negative offset
                        // is flipped to a positive amount for the subtractions below.
                        if (panel_foldery.Height + war < 60)
                            war = panel_foldery.Height - 60;
                        else
                            war *= -1;
                        suwak_poziomy.Top -= war;
                        panel_foldery.Height -= war;
                        panel_style.Top -= war;
                        panel_style.Height += war;
                    }
                // Disarmed after every left-button release, whether or not the panels moved.
                suwak_poz_klik = false;
            }
        }
        /// <summary>
        /// Only the left button arms a drag.
        /// </summary>
        private void suwak_pionowy_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                suwak_pion_klik = true;
        }

        /// <summary>
        /// The release X is the horizontal drag distance. A move to the right keeps the right panel
        /// at least 200 px wide: with width 348 and X 200, the move becomes 148, leaving 200.
        /// </summary>
        private void suwak_pionowy_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (suwak_pion_klik && e.Button == MouseButtons.Left)
            {
                int war = e.X;
                if (war > 0)
                {
                    if (panel_prawy.Width - war < 200)
                        war = panel_prawy.Width - 200;
                    panel_prawy.Width -= war;
                    panel_prawy.Left += war;
                    suwak_pionowy.Left += war;
                    panel_lewy.Width += war;
                }
                else
                    if (war < 0)
                    {
                        // A move to the left keeps the left panel at least 100 px wide; otherwise
                        // the negative offset is flipped to a positive amount.
                        if (panel_lewy.Width + war < 100)
                            war = panel_lewy.Width - 100;
                        else
                            war *= -1;
                        suwak_pionowy.Left -= war;
                        panel_lewy.Width -= war;
                        panel_prawy.Left -= war;
                        panel_prawy.Width += war;
                    }
                // Disarmed after every left-button release, as for the horizontal splitter.
                suwak_pion_klik = false;
            }
        }
        #endregion


        //////////////////////////////////////////////////////////////////////
        // Menu
        //////////////////////////////////////////////////////////////////////
        #region Menu Stripy
        private void mi_Ustawienia_Click(object sender, EventArgs e)
        {
            // Tworzenie okienka ustawień
            OknoUstawien ustawienia = new OknoUstawien(this);
            // Changes are applied only when the settings dialog returns OK: editor fonts, the
            // message window colour, the conversation fragments (which may now come from other
            // files) and then every preview that shows them.
            if (ustawienia.ShowDialog() == DialogResult.OK)
            {
                Zakladki_ZmienCzcionke(konfiguracja.CzcionkaEdytora);
                if (oknoWiadomosci != null)
                    oknoWiadomosci.Edytor.BackColor = konfiguracja.KolorOknaWiadomosci;
                // Reloaded before any preview is refreshed, so each view below uses the new
                // content.
                WczytajRozmowe();
                PrzeladujWidok();

                // przeładowuje widoki wszystkich okienek
                if (oknoWiadomosci != null)
                    oknoWiadomosci.OdswierzWidok(oknoWiadomosci.SciezkaCss);
                // Each open tab rebuilds its own preview from the reloaded settings.
                for (int i = 0; i < lista_zakladek.Count; i++)
                    lista_zakladek[i].WczytajPodglad();
            }

            // The dialog is disposed whether it was confirmed or cancelled.
            ustawienia.Dispose();
        }

        #region Widok
        /// <summary>
        /// Creates the message window on first use, then toggles its visibility from the menu's
        /// check state rather than from the window itself.
        /// </summary>
        private void mi_OknoRozmowy_Click(object sender, EventArgs e)
        {
            if (oknoWiadomosci == null)
                oknoWiadomosci = new OknoWiadomosci(this);

            if (mi_OknoRozmowy.CheckState == CheckState.Checked)
            {
                mi_OknoRozmowy.CheckState = CheckState.Unchecked;
                oknoWiadomosci.Hide();
            }
            else
            {
                mi_OknoRozmowy.CheckState = CheckState.Checked;
                oknoWiadomosci.Show();
                // Returns focus to the main form after the message window appears.
                this.Focus();
            }

            // When a style is selected, the window is given the same stylesheet path as the main
            // preview.
            if (lb_style.SelectedIndex != -1 && oknoWiadomosci != null)
            {
                sciezka_css = katalog_bierzacy;                                                                     // dodaje katalog
                if (sciezka_css[sciezka_css.Length - 1] != '\\' && sciezka_css[sciezka_css.Length - 1] != '/')     // jesli nie ma ukosnika
                    sciezka_css += '\\';                                                                            // dodaje go na koncu
                sciezka_css += lb_style.SelectedItem.ToString();                                                    // dodaje nazwe pliku do sciezki	
                oknoWiadomosci.OdswierzWidok(sciezka_css);
            }
        }
        #endregion

        /// <summary>
        /// Close raises FormClosing, so an editor tab can still cancel the exit.
        /// </summary>
        private void mi_Zamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Flips the grouping state, reloads the main preview and passes the new state to the
        /// message window if it exists.
        /// </summary>
        private void mi_GrupujWypowiedzi_Click(object sender, EventArgs e)
        {
            if (mi_GrupujWypowiedzi.CheckState == CheckState.Checked)
            {
                // The check state is changed before PrzeladujWidok, because that method reads
                // Checked to pick the fragment.
                mi_GrupujWypowiedzi.CheckState = CheckState.Unchecked;
                PrzeladujWidok();
                if (oknoWiadomosci != null)
                    oknoWiadomosci.Grupuj = false;
            }
            else
            {
                mi_GrupujWypowiedzi.CheckState = CheckState.Checked;
                PrzeladujWidok();
                if (oknoWiadomosci != null)
                    oknoWiadomosci.Grupuj = true;
            }
        }
        #endregion


        #region ToolStripy
        /// <summary>
        /// Adds the current folder to both favourites lists unless an item with exactly the same
        /// text (case-sensitive) is already in the main list.
        /// </summary>
        private void ti_ulubioneDodaj_Click(object sender, EventArgs e)
        {
            // zabezpieczenie przed kilkukrotnym dodaniem tego samego pliku
            for (int i = 0; i < ti_ulubioneLista.DropDownItems.Count; i++)
                if (ti_ulubioneLista.DropDownItems[i].Text == katalog_bierzacy)
                    return;
            ti_ulubioneLista.DropDownItems.Add(katalog_bierzacy);
            ti_ulubioneUsun.DropDownItems.Add(katalog_bierzacy);
        }

        /// <summary>
        /// Removes the clicked entry from the remove list, then every entry with the same text from
        /// the favourites list, keeping the two in step.
        /// </summary>
        private void ti_ulubioneUsun_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ti_ulubioneUsun.DropDownItems.Remove(e.ClickedItem);
            for (int i = 0; i < ti_ulubioneLista.DropDownItems.Count; i++)
                if (ti_ulubioneLista.DropDownItems[i].Text == e.ClickedItem.Text)
                    ti_ulubioneLista.DropDownItems.RemoveAt(i);
        }

        /// <summary>
        /// Jumps to a favourite: it becomes the current folder, the tree is expanded to it when it
        /// is non-empty, and the style list is reloaded directly.
        /// </summary>
        private void ti_ulubioneLista_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            katalog_bierzacy = e.ClickedItem.Text;
            if (katalog_bierzacy != "")
                katalogi.DrillToFolder(katalog_bierzacy);
            WczytajStyle();
        }
        #endregion
    }
}
