using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Furty.Windows.Forms;
using kSytle_View;
using NUnit.Framework;

namespace kSytle_Viewer.Tests
{
    /// <summary>
    /// Testy zadań programu: każdy uruchamia prawdziwe Form1 i używa go jak użytkownik
    /// </summary>
    [TestFixture]
    public class Form1Testy
    {
        private string katalog;
        private string plikKonf;
        private List<Form> formy;

        [SetUp]
        public void Przygotuj()
        {
            // Each test gets its own GUID-named folder. The path ends with a separator because
            // tests append file names to it directly and compare it with Katalog_bierzacy and
            // GetSelectedNodePath, which both end with one.
            katalog = Path.Combine(Path.GetTempPath(), "kstyle_testy_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            // Only the two top-level .css files count as styles: the check is case-insensitive
            // (ZIELONY.CSS), and the .txt file and the .css in the subfolder are never listed.
            Directory.CreateDirectory(katalog + "podkatalog");
            File.WriteAllText(katalog + "niebieski.css", "body { color: blue; }");
            File.WriteAllText(katalog + "ZIELONY.CSS", "body { color: green; }");
            File.WriteAllText(katalog + "opis.txt", "");
            File.WriteAllText(katalog + "podkatalog" + Path.DirectorySeparatorChar + "ukryty.css", "");
            // The settings file sits next to the test assembly, so it is shared by every test.
            // Removing it first means each test starts from defaults unless it writes its own.
            plikKonf = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "kstyle_viewer_conf.ini");
            File.Delete(plikKonf);
            formy = new List<Form>();
        }

        [TearDown]
        public void Sprzataj()
        {
            foreach (Form okno in formy)
                okno.Dispose();
            // The forms are disposed before the settings file is removed, so settings saved while
            // a form closes do not carry over into the next test.
            if (Directory.Exists(katalog))
                Directory.Delete(katalog, true);
            File.Delete(plikKonf);
        }

        #region Pomocnicze

        // uruchamia glowne okno tak jak Main (z plikiem konfiguracji, jesli podano jego tresc)
        private Form1 Uruchom(string konfiguracja)
        {
            if (konfiguracja != null)
                File.WriteAllText(plikKonf, konfiguracja);
            Form1 form = new Form1();
            formy.Add(form);
            form.Show();
            // This handles the messages queued by Show before the test reads the form.
            Application.DoEvents();
            return form;
        }

        private Form1 UruchomWKatalogu()
        {
            return Uruchom("dir = " + katalog + "\n");
        }

        private static T Pole<T>(object obiekt, string nazwa)
        {
            // Fields are found by name at run time. Renaming a field in Form1 still compiles, but
            // GetField then returns null and this throws NullReferenceException.
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiekt);
        }

        // wywoluje chronione zdarzenie kontrolki (np. OnDoubleClick), tak jak robi to mysz
        private static void Zdarzenie(object kontrolka, string metoda, EventArgs e)
        {
            kontrolka.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new object[] { e });
        }

        private static void Kliknij(object obiekt, string nazwa)
        {
            Pole<ToolStripItem>(obiekt, nazwa).PerformClick();
        }

        private static List<string> Style(Form1 form)
        {
            List<string> style = new List<string>();
            foreach (object styl in Pole<ListBox>(form, "lb_style").Items)
                style.Add(styl.ToString());
            // The sort is ordinal, so uppercase comes first: 'Z' (0x5A) sorts before 'n' (0x6E),
            // giving ZIELONY.CSS before niebieski.css.
            style.Sort(StringComparer.Ordinal);
            return style;
        }

        private static void WybierzStyl(Form1 form, string nazwa)
        {
            ListBox lista = Pole<ListBox>(form, "lb_style");
            // A name that is not in the list gives IndexOf -1, which clears the selection.
            lista.SelectedIndex = lista.Items.IndexOf(nazwa);
        }

        private static List<Zakladka> Zakladki(Form1 form)
        {
            return Pole<List<Zakladka>>(form, "lista_zakladek");
        }

        private static ToolStripItem PrzyciskZakladki(Zakladka zakladka, string nazwa)
        {
            foreach (Control kontrolka in zakladka.Tab.Controls)
                if (kontrolka is ToolStrip)
                    return ((ToolStrip)kontrolka).Items[nazwa];
            return null;
        }

        // otwiera zakladke edycji stylu podwojnym kliknieciem na liscie
        private static Zakladka Edytuj(Form1 form, string nazwa)
        {
            WybierzStyl(form, nazwa);
            Zdarzenie(Pole<ListBox>(form, "lb_style"), "OnDoubleClick", EventArgs.Empty);
            // Returns null when no tab was opened. The lookup works only because Katalog_bierzacy
            // ends with a separator.
            return Zakladki(form).Find(z => z.SciezkaCss == form.Katalog_bierzacy + nazwa);
        }

        // gdy tylko pokaze sie okno modalne danego typu, wykonuje na nim akcje
        private static void PoPokazaniu(string typOkna, Action<Form> akcja)
        {
            // This is the WinForms timer, which ticks on the UI thread, so it still runs inside
            // the modal loop of a dialog. It must be started before the click that opens the
            // dialog, because that click does not return until the dialog closes.
            Timer zegar = new Timer();
            zegar.Interval = 50;
            zegar.Tick += delegate
            {
                foreach (Form okno in Application.OpenForms)
                    if (okno.GetType().Name == typOkna && okno.Visible)
                    {
                        // The timer is disposed before the action, so the action runs once, even
                        // if closing the dialog lets another tick through. If no matching window
                        // ever appears, the timer keeps ticking.
                        zegar.Dispose();
                        akcja(okno);
                        return;
                    }
            };
            zegar.Start();
        }

        // odpowiada na pytanie MessageBox przyciskiem o danym napisie
        private static void Odpowiedz(string przycisk)
        {
            PoPokazaniu("MessageBoxForm", delegate(Form okno)
            {
                foreach (Control kontrolka in okno.Controls)
                    if (kontrolka is Button && kontrolka.Text == przycisk)
                        ((Button)kontrolka).PerformClick();
            });
        }

        #endregion

        // ustawienia zapisane przy zamknieciu czyta nastepne uruchomienie
        [Test]
        public void Start_OdczytujeUstawieniaZapisanePrzyZamknieciu()
        {
            Form1 form = UruchomWKatalogu();
            Kliknij(form, "ti_ulubioneDodaj");
            form.Location = new Point(40, 30);
            form.Size = new Size(640, 420);
            Panel suwak = Pole<Panel>(form, "suwak_pionowy");
            // This drags the splitter 30 pixels. The later check against the default proves a
            // changed value is what got saved and restored.
            Zdarzenie(suwak, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Zdarzenie(suwak, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 0, 0));
            int suwakPionowy = form.SuwakPionowy;
            form.Close();

            // Passing null writes no settings file, so this start reads only what Close just
            // saved.
            Form1 nastepny = Uruchom(null);
            Assert.AreEqual(katalog, nastepny.Katalog_bierzacy);
            Assert.AreEqual(new[] { "ZIELONY.CSS", "niebieski.css" }, Style(nastepny).ToArray());
            Assert.AreEqual(1, nastepny.UlubioneLista.Count);
            Assert.AreEqual(katalog, nastepny.UlubioneLista[0].Text);
            Assert.AreEqual(new Point(40, 30), nastepny.Location);
            Assert.AreEqual(new Size(640, 420), nastepny.Size);
            Assert.AreEqual(suwakPionowy, nastepny.SuwakPionowy);
            Assert.AreNotEqual(new Konfiguracja().AplikacjaSuwakPion, suwakPionowy);
        }

        [Test]
        public void Start_UszkodzonyPlikUstawienDajeDomyslne()
        {
            // The valid first line is ignored as well: one malformed line makes the whole file
            // fall back to defaults.
            Form1 form = Uruchom("ulubione = " + katalog + "\nto nie jest ustawienie\n");
            Assert.AreEqual(0, form.UlubioneLista.Count);
            Assert.AreEqual(new Size(539, 306), form.Size);
            Assert.AreEqual(new Konfiguracja().Katalog_ostatni, form.Katalog_bierzacy);
        }

        [Test]
        public void Start_BrakujacyKatalogStyliDajePustaListe()
        {
            Form1 form = Uruchom("dir = " + katalog + "nie_ma_takiego" + Path.DirectorySeparatorChar + "\n");
            Assert.IsTrue(form.Visible);
            Assert.AreEqual(0, Style(form).Count);
        }

        // wybor folderu w drzewie pokazuje jego style .css
        [Test]
        public void DrzewoFolderow_WybranyFolderPokazujeJegoStyle()
        {
            Form1 form = Uruchom(null);
            FolderTreeView drzewo = Pole<FolderTreeView>(form, "katalogi");
            TreeNodeCollection wezly = drzewo.Nodes;
            TreeNode wezel = null;
            // A rooted Unix path splits with an empty first piece, e.g. "/tmp/kstyle_testy_x/"
            // gives "", "tmp", "kstyle_testy_x". The empty piece stands for the root node.
            foreach (string nazwa in katalog.TrimEnd(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar))
            {
                string szukana = nazwa == "" ? Path.GetPathRoot(katalog) : nazwa;
                wezel = null;
                foreach (TreeNode dziecko in wezly)
                    if (dziecko.Text == szukana)
                        wezel = dziecko;
                // Expanding loads the real subfolders. Until then a node holds only the empty
                // placeholder.
                wezel.Expand();
                wezly = wezel.Nodes;
            }
            // Selecting the node is what makes the form switch folders and reload the style list.
            drzewo.SelectedNode = wezel;

            Assert.AreEqual(katalog, form.Katalog_bierzacy);
            Assert.AreEqual(new[] { "ZIELONY.CSS", "niebieski.css" }, Style(form).ToArray());
        }

        // odswiezenie listy styli
        [Test]
        public void Odswiez_PokazujeNowyStyl()
        {
            Form1 form = UruchomWKatalogu();
            // The mixed-case ".Css" extension must also be picked up on refresh.
            File.WriteAllText(katalog + "nowy.Css", "");
            Kliknij(form, "toolStripButton1");
            Assert.AreEqual(new[] { "ZIELONY.CSS", "niebieski.css", "nowy.Css" }, Style(form).ToArray());
        }

        // podglad stylu, grupowany i rozgrupowany
        [Test]
        public void Podglad_WybranyStylIGrupowanie()
        {
            Form1 form = UruchomWKatalogu();
            Pole<TabControl>(form, "zakladki").SelectedIndex = 0;
            WybierzStyl(form, "niebieski.css");
            Assert.AreEqual(katalog + "niebieski.css", Pole<string>(form, "sciezka_css"));
            Assert.AreSame(Pole<TabPage>(form, "tab_podglad"), Pole<TabControl>(form, "zakladki").SelectedTab);

            // Grouping starts on, and each click toggles it.
            Kliknij(form, "mi_GrupujWypowiedzi");
            Assert.IsFalse(form.Grupuj);
            Kliknij(form, "mi_GrupujWypowiedzi");
            Assert.IsTrue(form.Grupuj);
        }

        // ulubione foldery - dodanie (bez powtorzen), skok, usuniecie
        [Test]
        public void Ulubione_DodajSkoczUsun()
        {
            Form1 form = UruchomWKatalogu();
            Kliknij(form, "ti_ulubioneDodaj");
            // Adding the same folder twice must leave one entry in both menus.
            Kliknij(form, "ti_ulubioneDodaj");
            ToolStripSplitButton lista = Pole<ToolStripSplitButton>(form, "ti_ulubioneLista");
            ToolStripSplitButton usun = Pole<ToolStripSplitButton>(form, "ti_ulubioneUsun");
            Assert.AreEqual(1, lista.DropDownItems.Count);
            Assert.AreEqual(1, usun.DropDownItems.Count);

            FolderTreeView drzewo = Pole<FolderTreeView>(form, "katalogi");
            // This assumes the temp folder itself holds no .css files.
            drzewo.DrillToFolder(Path.GetTempPath());
            Assert.AreEqual(0, Style(form).Count);
            Zdarzenie(lista, "OnDropDownItemClicked", new ToolStripItemClickedEventArgs(lista.DropDownItems[0]));
            Assert.AreEqual(katalog, drzewo.GetSelectedNodePath());
            Assert.AreEqual(new[] { "ZIELONY.CSS", "niebieski.css" }, Style(form).ToArray());

            Zdarzenie(usun, "OnDropDownItemClicked", new ToolStripItemClickedEventArgs(usun.DropDownItems[0]));
            Assert.AreEqual(0, lista.DropDownItems.Count);
            Assert.AreEqual(0, usun.DropDownItems.Count);
        }

        // edycja stylu w zakladce - zmiana, zapis, jedna zakladka na plik
        [Test]
        public void Zakladka_EdycjaIZapis()
        {
            Form1 form = UruchomWKatalogu();
            Zakladka zakladka = Edytuj(form, "niebieski.css");
            Assert.AreEqual("body { color: blue; }", zakladka.Edytor.Text);
            Assert.IsFalse(zakladka.Modyfikowany);

            // The caret is moved to the end so the inserted text is appended. Editing through
            // SelectedText is what marks the tab as modified.
            zakladka.Edytor.SelectionStart = zakladka.Edytor.TextLength;
            zakladka.Edytor.SelectedText = " h1 { color: red; }";
            Assert.IsTrue(zakladka.Modyfikowany);
            PrzyciskZakladki(zakladka, "tbt_zapisz").PerformClick();
            Assert.IsFalse(zakladka.Modyfikowany);
            Assert.AreEqual("body { color: blue; } h1 { color: red; }", File.ReadAllText(katalog + "niebieski.css"));

            // Ctrl+Z w edytorze nie zamyka programu
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(zakladka.Edytor,
                new object[] { Message.Create(zakladka.Edytor.Handle, 0x100, (IntPtr)Keys.Z, IntPtr.Zero), Keys.Control | Keys.Z });
            Assert.IsTrue(form.Visible);

            // wstawiona czcionka jest deklaracja CSS
            Font czcionka = new FontDialog().Font;
            PoPokazaniu("DialogForm", delegate(Form okno) { okno.AcceptButton.PerformClick(); });
            PrzyciskZakladki(zakladka, "tbt_czcionkaHtml").PerformClick();
            StringAssert.EndsWith("}font: " + czcionka.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt '" + czcionka.Name + "';", zakladka.Edytor.Text);

            // Opening the same file again must reuse its tab.
            Edytuj(form, "niebieski.css");
            Assert.AreEqual(1, Zakladki(form).Count);
        }

        [Test]
        public void Zakladka_WidokZrodlaIStrony()
        {
            Form1 form = UruchomWKatalogu();
            Zakladka zakladka = Edytuj(form, "niebieski.css");
            // przyciski leza jeden pod drugim, wiec da sie je kliknac
            Assert.Greater(PrzyciskZakladki(zakladka, "tbt_zrodlo").Bounds.Top, PrzyciskZakladki(zakladka, "tbt_zapiszJako").Bounds.Bottom);
            // A new tab opens in page view, with the source editor hidden.
            Assert.IsFalse(zakladka.Edytor.Visible);
            PrzyciskZakladki(zakladka, "tbt_zrodlo").PerformClick();
            Assert.IsTrue(zakladka.Edytor.Visible);
            Assert.IsFalse(PrzyciskZakladki(zakladka, "tbt_zrodlo").Enabled);
            PrzyciskZakladki(zakladka, "tbt_strona").PerformClick();
            Assert.IsFalse(zakladka.Edytor.Visible);
        }

        [Test]
        public void Zakladka_ZamknieciePrzyciskiem()
        {
            Form1 form = UruchomWKatalogu();
            TabControl zakladki = Pole<TabControl>(form, "zakladki");
            Zakladka zakladka = Edytuj(form, "niebieski.css");
            PrzyciskZakladki(zakladka, "tbt_zamknij").PerformClick();
            Assert.IsFalse(zakladki.TabPages.Contains(zakladka.Tab));
            Assert.AreEqual(0, Zakladki(form).Count);

            // The file changes after the close, so the new tab's content proves it was read fresh
            // and the closed tab was not reused.
            File.WriteAllText(katalog + "niebieski.css", "body { color: navy; }");
            Zakladka nowa = Edytuj(form, "niebieski.css");
            Assert.AreNotSame(zakladka, nowa);
            Assert.AreEqual("body { color: navy; }", nowa.Edytor.Text);
            Assert.IsTrue(zakladki.TabPages.Contains(nowa.Tab));
        }

        [Test]
        public void Zakladka_ZmienionaZostajePoAnuluj()
        {
            Form1 form = UruchomWKatalogu();
            Zakladka zakladka = Edytuj(form, "niebieski.css");
            // The caret is at the start here, so the text is prepended. Answering Cancel to the
            // close prompt must keep the tab and leave the file untouched.
            zakladka.Edytor.SelectedText = "/* zmiana */";
            Odpowiedz("Cancel");
            PrzyciskZakladki(zakladka, "tbt_zamknij").PerformClick();
            Assert.AreEqual(1, Zakladki(form).Count);
            Assert.IsTrue(Pole<TabControl>(form, "zakladki").TabPages.Contains(zakladka.Tab));
            Assert.AreEqual("body { color: blue; }", File.ReadAllText(katalog + "niebieski.css"));
        }

        // okno rozmowy
        [Test]
        public void OknoRozmowy_PokazujeStylIOdznaczaMenuPoZamknieciu()
        {
            Form1 form = UruchomWKatalogu();
            ToolStripMenuItem menu = Pole<ToolStripMenuItem>(form, "mi_OknoRozmowy");
            menu.PerformClick();
            OknoWiadomosci okno = Pole<OknoWiadomosci>(form, "oknoWiadomosci");
            Assert.IsTrue(menu.Checked);
            Assert.IsTrue(okno.Visible);
            Assert.IsTrue(okno.TopMost);
            Assert.AreEqual(form.Konfig.KolorOknaWiadomosci, okno.Edytor.BackColor);

            WybierzStyl(form, "ZIELONY.CSS");
            Assert.AreEqual(katalog + "ZIELONY.CSS", okno.SciezkaCss);

            okno.Close();
            Assert.IsFalse(menu.Checked);
            // Closing the window must also clear the form's reference to it.
            Assert.IsNull(Pole<OknoWiadomosci>(form, "oknoWiadomosci"));
        }

        // ustawienia - wlasne pliki rozmowy (takze nieczytelny)
        [Test]
        public void Ustawienia_WlasnaTrescRozmowy()
        {
            Form1 form = UruchomWKatalogu();
            string plikRozmowy = katalog + "rozmowa.html";
            File.WriteAllText(plikRozmowy, "<div class=\"send\">Hej</div>");
            string brakujacy = katalog + "brak.html";
            PoPokazaniu("OknoUstawien", delegate(Form okno)
            {
                Pole<CheckBox>(okno, "chb_trescRozmowy").Checked = true;
                Pole<TextBox>(okno, "tb_trescRozmowyG").Text = plikRozmowy;
                // A missing file must not throw. The ungrouped text becomes an error page that
                // names the path.
                Pole<TextBox>(okno, "tb_trescRozmowyR").Text = brakujacy;
                Pole<Button>(okno, "b_OK").PerformClick();
            });
            Kliknij(form, "mi_Ustawienia");

            Assert.IsFalse(form.Konfig.StandardowaTrescRozmowy);
            Assert.AreEqual("<div class=\"send\">Hej</div>", form.TekstRozmowyGrupowanej);
            StringAssert.StartsWith("<h1>Błąd</h1>", form.TekstRozmowyRozgrupowanej);
            StringAssert.Contains(brakujacy, form.TekstRozmowyRozgrupowanej);
        }

        [Test]
        public void Ustawienia_AnulujPorzucaZmiany()
        {
            Form1 form = UruchomWKatalogu();
            Konfiguracja przed = form.Konfig;
            PoPokazaniu("OknoUstawien", delegate(Form okno)
            {
                Pole<CheckBox>(okno, "chb_inicjujFoldery").Checked = false;
                Pole<CheckBox>(okno, "chb_naWierzchu").Checked = false;
                Pole<Button>(okno, "b_anuluj").PerformClick();
            });
            Kliknij(form, "mi_Ustawienia");

            // Cancel must keep the very same Konfiguracja instance, not just equal values.
            Assert.AreSame(przed, form.Konfig);
            Assert.IsTrue(form.Konfig.InicjujOknoFolderow);
            Assert.IsTrue(form.Konfig.OknoRozmowyPrzypiete);
        }

        // okno "O programie"
        [Test]
        public void Pomoc_OknoOProgramieZamykaOK()
        {
            Form1 form = Uruchom(null);
            Form pokazane = null;
            PoPokazaniu("PomocFrame", delegate(Form okno)
            {
                pokazane = okno;
                Pole<Button>(okno, "b_OK").PerformClick();
            });
            Kliknij(form, "aboutToolStripMenuItem");

            Assert.IsNotNull(pokazane);
            Assert.AreEqual("O programie", pokazane.Text);
            Assert.AreEqual(DialogResult.OK, pokazane.DialogResult);
            Assert.IsFalse(pokazane.Visible);
        }

        // zamkniecie pyta o zmienione zakladki i zapisuje ustawienia
        [Test]
        public void Zamknij_PytaOZmienioneZakladkiIZapisujeUstawienia()
        {
            Form1 form = UruchomWKatalogu();
            Edytuj(form, "ZIELONY.CSS");
            Zakladka zakladka = Edytuj(form, "niebieski.css");
            zakladka.Edytor.SelectedText = "/* zmiana */";
            // With the file gone, its absence after Cancel shows that the aborted close saved no
            // settings.
            File.Delete(plikKonf);

            Odpowiedz("Cancel");
            Kliknij(form, "mi_Zamknij");
            Assert.IsTrue(form.Visible);
            Assert.IsFalse(File.Exists(plikKonf));
            // Cancel stops the whole close, so both tabs stay open.
            Assert.AreEqual(2, Zakladki(form).Count);

            // "No" closes without saving the edited file, but the settings are still written.
            Odpowiedz("No");
            Kliknij(form, "mi_Zamknij");
            Assert.IsFalse(form.Visible);
            StringAssert.Contains("dir = " + katalog, File.ReadAllText(plikKonf));
            Assert.AreEqual("body { color: blue; }", File.ReadAllText(katalog + "niebieski.css"));
        }
    }
}
