using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;//potrzebne do Font
using Microsoft.Win32;//do rejestru

namespace kSytle_View
{
    /// <summary>
    /// Klasa odpowiedzialna za zapisywanie i wczytywanie ustawień programu
    /// </summary>
    public class Konfiguracja : ICloneable
    {
        bool zakladkaNastepna;/*przejscie do nastepnej zakladki*/
        Font czcionka;/*czcionka w edytorze XML*/
        bool standardowaTrescRozmowy;//uzywaj trescri z pliku
        string plikTresciRozmowyGrupowanej;/*w pliku jest tresc widoczna w czasie rozmowy, numer uzytkownika jest zasteiąpiony @@, imie jest zasteiona przez ##*/
        string plikTresciRozmowyRozgrupowanej;/*jak wyzej*/
        bool inicjujOknoFolderow;// wpbaż przegladarki stylu oba okna sa parwawidlowo wyrownane
        bool oknoRozmowyPrzypiete;/*okna sa przypiete do siebie*/
        Color kolorOknaWiadomosci;/*kolor okna rozmowy*/
        string katalog_ostatni;//katalog w ktorym ostatnio sie zmieniales
        Point aplikacjaPunkt;//wspolrzedna okna aplikacji
        Size aplikacjaRozmiar;//rozmairowspolrzedna okna aplikacji
        int aplikacjaSuwakPoziom;//wspolrzedna suwaka w poziomie
        int aplikacjaSuwakPion;//wspolrzedna suwaka w pionie

        string[] ulubione;//lista ulubionych folderow

        bool grupowanie;


        /// <summary>
        /// Konstruktor z ustawieniami domyslnymi
        /// </summary>
        public Konfiguracja()
        {
            UstawieniaDomyslne();
        }

        /// <summary>
        /// Called from the constructor and after a failed read. It must set every field, because
        /// Wczytaj relies on it to leave no value from a partly read file.
        /// </summary>
        public void UstawieniaDomyslne()
        {
            zakladkaNastepna = false;
            czcionka = new Font("Courier New", 9.0f, FontStyle.Regular);
            standardowaTrescRozmowy = true;
            plikTresciRozmowyGrupowanej = "";
            plikTresciRozmowyRozgrupowanej = "";
            inicjujOknoFolderow = true;
            oknoRozmowyPrzypiete = true;
            kolorOknaWiadomosci = Color.DodgerBlue;
            // Registry.GetValue returns null when the key itself is absent and the given default
            // when only the value is missing, so the ?? covers the first case. Result, e.g.:
            // "C:\Program Files\Konnekt\themes\".
            katalog_ostatni = (Registry.GetValue(
            @"HKEY_CURRENT_USER\Software\Stamina\Konnekt", "installDir", @"C:\Program Files\Konnekt") ?? @"C:\Program Files\Konnekt").ToString()+@"\themes\";
            aplikacjaPunkt = new Point(0, 0);
            aplikacjaRozmiar = new Size(539, 306);
            aplikacjaSuwakPoziom = 83;
            aplikacjaSuwakPion = 160;
            ulubione = new string[0];
            grupowanie = true;
        }

        #region wlasciwosci
        /// <summary>
        /// Czy okna są przypięte - true - tak, false - nie
        /// </summary>
        public bool OknoRozmowyPrzypiete
        {
            get { return oknoRozmowyPrzypiete; }
            set { oknoRozmowyPrzypiete = value; }
        }
        /// <summary>
        /// Czcionka w edytorze XML
        /// </summary>
        public Font CzcionkaEdytora
        {
            get { return czcionka; }
            set { czcionka = value; }
        }
        /// <summary>
        /// Czy po kliknięciu na folder przenosi się automatycznie do zakładki z texty
        /// </summary>
        public bool ZakladkaNastepna
        {
            get { return zakladkaNastepna; }
            set { zakladkaNastepna = value; }
        }
        /// <summary>
        /// Czy jest używana domyślna tresc rozmowy - true - tak, false - nie
        /// </summary>
        public bool StandardowaTrescRozmowy
        {
            get { return standardowaTrescRozmowy; }
            set { standardowaTrescRozmowy = value; }
        }
        /// <summary>
        /// wskazuje plik z przykladowa trescia rozmowy oznaczony znacznikimi @@-numer rozmowcy ##-nazwa rozmowcy
        /// </summary>
        public string PlikTresciRozmowyGrupowanej
        {
            get { return plikTresciRozmowyGrupowanej; }
            set { plikTresciRozmowyGrupowanej = value; }
        }
        /// <summary>
        /// wskazuje plik z przykladowa trescia rozmowy oznaczony znacznikimi @@-numer rozmowcy ##-nazwa rozmowcy
        /// </summary>
        public string PlikTresciRozmowyRozgrupowanej
        {
            get { return plikTresciRozmowyRozgrupowanej; }
            set { plikTresciRozmowyRozgrupowanej = value; }
        }
        /// <summary>
        /// okresla czy podczas startu przegladarka ma byc wyrownana (odleglosc miedzy oknem wiadomosci a oknem z szablonami wiadomosci systemowych, aby nie bylo widac paska) - true - tak, false - nie
        /// </summary>
        public bool InicjujOknoFolderow
        {
            get { return inicjujOknoFolderow; }
            set { inicjujOknoFolderow = value; }
        }
        /// <summary>
        /// Kolor okna wiadomości w czasie rozmowy
        /// </summary>
        public Color KolorOknaWiadomosci
        {
            get { return kolorOknaWiadomosci; }
            set { kolorOknaWiadomosci = value; }
        }
        /// <summary>
        /// Ostatnio wybrany katalog
        /// </summary>
        public string Katalog_ostatni
        {
            get { return katalog_ostatni; }
            set { katalog_ostatni = value; }
        }
        /// <summary>
        /// Lista ulubionych katalogów
        /// </summary>
        public string[] Ulubione
        {
            get { return ulubione; }
            set { ulubione = value; }
        }
        /// <summary>
        /// czy grupowac uzytkownikow ma byc rozmowa
        /// </summary>
        public bool Grupowanie
        {
            get { return grupowanie; }
            set { grupowanie = value; }
        }
        /// <summary>
        /// wspolrzedne okna aplikacji
        /// </summary>
        public Point AplikacjaPunkt
        {
            get { return aplikacjaPunkt; }
            set { aplikacjaPunkt = value; }
        }
        /// <summary>
        /// rozmiarej okna aplikacji
        /// </summary>
        public Size AplikacjaRozmiar
        {
            get { return aplikacjaRozmiar; }
            set { aplikacjaRozmiar = value; }
        }
        /// <summary>
        /// Polozenie podzialu ekranu w pionie
        /// </summary>
        public int AplikacjaSuwakPoziom
        {
            get { return aplikacjaSuwakPoziom; }
            set { aplikacjaSuwakPoziom = value; }
        }
        /// <summary>
        /// Polozenie podzialu ekranu w poziomie
        /// </summary>
        public int AplikacjaSuwakPion
        {
            get { return aplikacjaSuwakPion; }
            set { aplikacjaSuwakPion = value; }
        }
        #endregion

        /// <summary>
        /// Wczytuje ustawienia wyjaście z pliku
        /// </summary>
        /// <param name="plik_konf">adres pliku</param>
        /// <returns>true-właściwy plik, false-nieprawidłowy plik/nie można otworzyć pliku</returns>
        public bool Wczytaj(string plik_konf)
        {
            //wejscie z pliku jednolinijkowka trzeba rozbic
            StreamReader sr = null;
            string wiersz, klucz, wartosc;
            int index, index2;
            string nazwaCzcionki;
            float rozmiar;
            string[] tablica;
            try//jesli nie uda sie wczytac ustawien z pliku
            {
                sr = new StreamReader(plik_konf);
                while ((wiersz = sr.ReadLine()) != null)
                {
                    // Every line must contain '='. A blank line or one without it makes IndexOf
                    // return -1, Substring then throws, and the catch drops everything already
                    // read and restores the defaults. Only the first '=' splits the line, so
                    // values may contain '=' but keys may not.
                    index = wiersz.IndexOf('=');//znajduje miejsce w ktory w wierszu jest znak rowny
                    klucz = wiersz.Substring(0, index).Trim();
                    wartosc = wiersz.Substring(index + 1).Trim();
                    // Unknown keys are skipped silently. The key strings must match the ones
                    // Zapisz writes, e.g. "domyslnaTrescRozmowy" and "kolorOknaRozmowy", which
                    // differ from the field names. Renaming a key on only one side stops old files
                    // from loading that setting.
                    switch (klucz)
                    {
                        case "dir":
                            katalog_ostatni = wartosc;
                            break;
                        case "xy":
                            // Expects "x;y", e.g. "xy = 10;20" gives Point(10, 20).
                            this.aplikacjaPunkt = new Point(Convert.ToInt32(wartosc.Split(';')[0].Trim()), Convert.ToInt32(wartosc.Split(';')[1].Trim()));
                            break;
                        case "wh":
                            this.aplikacjaRozmiar = new Size(Convert.ToInt32(wartosc.Split(';')[0].Trim()), Convert.ToInt32(wartosc.Split(';')[1].Trim()));
                            break;
                        case "czcionka":
                            index = 0;//wartosc jest w postaci: nazwa;rozmiar co znaczy ze indexy nalezy zainicjowac otaz to co wyzej
                            index2 = wartosc.IndexOf(';');
                            nazwaCzcionki = wartosc.Substring(index, index2 - index).Trim();
                            index = index2;
                            // The assignment inside the call moves index past the first ';', so
                            // the size is everything after it. For "Courier New;9" this gives name
                            // "Courier New" and size 9. The result stored in index2 is not used
                            // afterwards.
                            index2 = wartosc.IndexOf(';', index = index + 1);
                            rozmiar = (float)Convert.ToDouble(wartosc.Substring(index).Trim());
                            this.czcionka = new Font(nazwaCzcionki, rozmiar);
                            break;
                        case "ulubione":
                            // RemoveEmptyEntries drops empty parts such as those from ";;" or a
                            // trailing ';'.
                            this.ulubione = wartosc.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            break;
                        case "suwak_poz":
                            aplikacjaSuwakPoziom = Convert.ToInt32(wartosc);
                            break;
                        case "suwak_pion":
                            aplikacjaSuwakPion = Convert.ToInt32(wartosc);
                            break;
                        case "zakladkaNastepna":
                            // Any non-zero integer means true; Zapisz writes only 0 or 1.
                            this.zakladkaNastepna = Convert.ToInt32(wartosc) != 0;
                            break;
                        case "domyslnaTrescRozmowy":
                            StandardowaTrescRozmowy = Convert.ToInt32(wartosc) != 0;
                            break;
                        case "plikTresciRozmowyGrupowanej":
                            plikTresciRozmowyGrupowanej = wartosc;
                            break;
                        case "plikTresciRozmowyRozgrupowanej":
                            plikTresciRozmowyRozgrupowanej = wartosc;
                            break;
                        case "inicjujOknoFolderow":
                            this.inicjujOknoFolderow = Convert.ToInt32(wartosc) != 0;
                            break;
                        case "oknoRozmowyPrzypiete":
                            this.oknoRozmowyPrzypiete = Convert.ToInt32(wartosc) != 0;
                            break;
                        case "grupowanie":
                            this.grupowanie = Convert.ToInt32(wartosc) != 0;
                            break;
                        case "kolorOknaRozmowy":
                            tablica = wartosc.Split(';');
                            // The key needs at least three ';'-separated parts; with fewer,
                            // indexing throws and the settings fall back to the defaults.
                            kolorOknaWiadomosci = Color.FromArgb(Convert.ToInt32(tablica[0]), Convert.ToInt32(tablica[1]), Convert.ToInt32(tablica[2]));
                            break;
                    }
                }
                sr.Close();
            }
            catch
            {
                // sr is null when the file could not be opened, and then there is nothing to
                // close.
                if (sr != null)
                    sr.Close();
                // Reading is all or nothing. Any bad value, such as a non-number, a missing ';'
                // part or a colour channel over 255, resets every field and not only the one that
                // failed.
                UstawieniaDomyslne();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Zapss ustawienia do pliku
        /// </summary>
        /// <param name="plik_konf">Adres pliku ustawień</param>
        /// <param name="form">Zinicjowane główne okno</param>
        /// <returns>true-powodzenie,false-niepowodzenie</returns>
        public bool Zapisz(string plik_konf, Form1 form)
        {
            //zapis ustawien do pliku
            StreamWriter sw;
            string tablica;
            int i;
            try
            {
                // false overwrites the file. UTF-8 here writes a byte order mark, which
                // StreamReader in Wczytaj detects, so non-ASCII paths survive the round trip.
                sw = new StreamWriter(plik_konf, false, Encoding.UTF8);
                // Position, size, splitters, directory and favourites are taken from the live
                // form, not from this object's fields. Those fields change only through Wczytaj or
                // the setters.
                sw.WriteLine("dir = " + form.Katalog_bierzacy);
                sw.WriteLine("xy = " + form.Location.X.ToString() + ";" + form.Location.Y.ToString());
                sw.WriteLine("wh = " + form.Size.Width.ToString() + ";" + form.Size.Height.ToString());
                // Only the name and size are written, so a bold or italic editor font comes back
                // as Regular after reloading.
                sw.WriteLine("czcionka = " + czcionka.Name + ";" + czcionka.Size.ToString());
                sw.WriteLine("suwak_poz = " + form.SuwakPoziomy.ToString());
                sw.WriteLine("suwak_pion = " + form.SuwakPionowy.ToString());
                if (zakladkaNastepna)
                {
                    sw.WriteLine("zakladkaNastepna = 1");
                }
                else
                {
                    sw.WriteLine("zakladkaNastepna = 0");
                }
                if (standardowaTrescRozmowy)
                {
                    sw.WriteLine("domyslnaTrescRozmowy = 1");
                }
                else
                {
                    sw.WriteLine("domyslnaTrescRozmowy = 0");
                }
                sw.Write("plikTresciRozmowyGrupowanej = ");//TO tu nie mozna dac WriteLine bo obcina konce lini utorzonych przez lacza /n a tak zastepuje to wyrazem systemu
                sw.WriteLine(plikTresciRozmowyGrupowanej);
                sw.Write("plikTresciRozmowyRozgrupowanej = ");
                sw.WriteLine(plikTresciRozmowyRozgrupowanej);
                if (InicjujOknoFolderow)
                {
                    sw.WriteLine("inicjujOknoFolderow = 1");
                }
                else
                {
                    sw.WriteLine("inicjujOknoFolderow = 0");
                }
                if (oknoRozmowyPrzypiete)
                {
                    sw.WriteLine("oknoRozmowyPrzypiete = 1");
                }
                else
                {
                    sw.WriteLine("oknoRozmowyPrzypiete = 0");
                }
                if (grupowanie)
                {
                    sw.WriteLine("grupowanie = 1");
                }
                else
                {
                    sw.WriteLine("grupowanie = 0");
                }
                // Only R, G and B are stored. Color.FromArgb with three arguments restores alpha
                // as 255, so any transparency is lost.
                sw.WriteLine("kolorOknaRozmowy = " + kolorOknaWiadomosci.R.ToString() + ";" + kolorOknaWiadomosci.G.ToString() + ";" + kolorOknaWiadomosci.B.ToString());
                tablica = "";
                // Favourites are joined with ';' and split on ';' when read back. A favourite
                // whose text contains ';' therefore returns as two entries, and an empty list is
                // written as "ulubione = " and reads back as an empty array.
                for (i = 0; i < form.UlubioneLista.Count; i++)
                {
                    if (i == 0)
                    {
                        tablica = form.UlubioneLista[i].Text;
                    }
                    else
                    {
                        tablica = tablica + ";" + form.UlubioneLista[i].Text;
                    }
                }
                sw.WriteLine("ulubione = " + tablica);
                sw.Flush();
                sw.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Implementacja interfejsu ICloneable - to samo co public Object Clone()
        /// </summary>
        /// <returns>sklonowany obiekt</returns>
        public Object Clone()
        {
            // The constructor first applies the defaults, including the registry read, and every
            // field is then overwritten below.
            Konfiguracja klon = new Konfiguracja();
            klon.ZakladkaNastepna = this.zakladkaNastepna;
            // Only the Font reference is copied, so the clone and the original share one Font
            // object.
            klon.czcionka = this.czcionka;
            klon.StandardowaTrescRozmowy = this.standardowaTrescRozmowy;
            klon.plikTresciRozmowyGrupowanej = this.plikTresciRozmowyGrupowanej;
            klon.plikTresciRozmowyRozgrupowanej = this.plikTresciRozmowyRozgrupowanej;
            klon.inicjujOknoFolderow = this.inicjujOknoFolderow;
            klon.OknoRozmowyPrzypiete = this.oknoRozmowyPrzypiete;
            klon.KolorOknaWiadomosci = this.kolorOknaWiadomosci;
            klon.Katalog_ostatni = this.katalog_ostatni;
            klon.AplikacjaPunkt = this.aplikacjaPunkt;
            klon.AplikacjaRozmiar = this.aplikacjaRozmiar;
            klon.AplikacjaSuwakPoziom = this.aplikacjaSuwakPoziom;
            klon.AplikacjaSuwakPion = this.aplikacjaSuwakPion;
            // The array is copied, so the clone's favourites list can be replaced or edited
            // without touching this one; the strings themselves are shared.
            klon.Ulubione = (string[])this.ulubione.Clone();
            klon.Grupowanie = this.grupowanie;
            return klon;
        }

    }
}
