// Zastępnik (stub) kontrolki FolderTreeView z biblioteki Furty.Windows.Forms.
// Oryginalna kontrolka (drzewo folderów Windows) nie jest dostępna w żadnym
// rejestrze pakietów, więc tu stoi jej mała, działająca wersja: drzewo katalogów
// systemu plików, z tymi składowymi, których używa Form1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Furty.Windows.Forms
{
    public class FolderTreeView : TreeView
    {
        /// <summary>
        /// Zastępuje węzły drzewa katalogami głównymi systemu plików
        /// </summary>
        public void InitFolderTreeView()
        {
            Nodes.Clear();
            foreach (string dysk in Directory.GetLogicalDrives())
                Nodes.Add(TworzWezel(dysk, dysk));
        }

        /// <summary>
        /// Rozwija drzewo aż do podanego katalogu i zaznacza go; nieistniejący katalog niczego nie zmienia
        /// </summary>
        public void DrillToFolder(string path)
        {
            if (!Directory.Exists(path))
                return;
            // katalogi od glownego do docelowego
            List<DirectoryInfo> lancuch = new List<DirectoryInfo>();
            for (DirectoryInfo katalog = new DirectoryInfo(path); katalog != null; katalog = katalog.Parent)
                lancuch.Insert(0, katalog);

            TreeNodeCollection wezly = Nodes;
            TreeNode wezel = null;
            foreach (DirectoryInfo katalog in lancuch)
            {
                wezel = null;
                foreach (TreeNode dziecko in wezly)
                    if (string.Equals(dziecko.Text, katalog.Name, Porownanie))
                        wezel = dziecko;
                if (wezel == null)
                    return;
                WczytajPodkatalogi(wezel);
                wezly = wezel.Nodes;
            }
            wezel.EnsureVisible();
            SelectedNode = wezel;
        }

        /// <summary>
        /// Pełna ścieżka zaznaczonego katalogu, zakończona separatorem katalogów
        /// </summary>
        public string GetSelectedNodePath()
        {
            string sciezka = (string)SelectedNode.Tag;
            if (!sciezka.EndsWith(Path.DirectorySeparatorChar.ToString()))
                sciezka += Path.DirectorySeparatorChar;
            return sciezka;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            WczytajPodkatalogi(e.Node);
            base.OnBeforeExpand(e);
        }

        // podkatalogi sa czytane dopiero przy pierwszym rozwinieciu wezla (zastepuja pusty wezel)
        private void WczytajPodkatalogi(TreeNode wezel)
        {
            if (wezel.Nodes.Count != 1 || wezel.Nodes[0].Tag != null)
                return;
            wezel.Nodes.Clear();
            string[] katalogi;
            try
            {
                katalogi = Directory.GetDirectories((string)wezel.Tag);
            }
            catch
            {
                // brak dostepu do katalogu - zostaje bez podkatalogow
                return;
            }
            Array.Sort(katalogi, StringComparer.OrdinalIgnoreCase);
            foreach (string katalog in katalogi)
                wezel.Nodes.Add(TworzWezel(Path.GetFileName(katalog), katalog));
        }

        private static TreeNode TworzWezel(string nazwa, string sciezka)
        {
            TreeNode wezel = new TreeNode(nazwa);
            wezel.Tag = sciezka;
            wezel.Nodes.Add(new TreeNode(""));
            return wezel;
        }

        private static StringComparison Porownanie
        {
            get { return Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal; }
        }
    }
}
