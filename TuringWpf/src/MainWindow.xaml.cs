/*
 * Lets the user pick a program file and a tape file, then runs the program on the tape and lists
 * the machine states in a history list box. The two path fields are shared by the pick handlers
 * and by the check that enables the run button. During a run, the initial state is listed first.
 * Each state reported through StanZmieniony is listed next, and the final state is listed after
 * Wykonaj returns.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using Turing;
using Path=System.IO.Path;

namespace TuringWpf
{
	/// <summary>
	/// Logika interakcji dla klasy MainWindow.xaml.
	/// </summary>
	public partial class MainWindow : Window
	{
		/// Program do uruchomienia
		private string? ścieżkaPlikuProgramu;
		
		/// Taśma wejściowa
		private string? ścieżkaPlikuTaśmy;

		/// <summary>
		/// Tworzy okno WPF ekranu głównego aplikacji.
		/// </summary>
		public MainWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Pokazuje okno dialogowe otwarcia pliku i zwraca ścieżkę wybranego pliku,
		/// a w przypadku anulowania otwarcia pliku zwraca przekazaną w argumencie ścieżkę pliku,
		/// a w przypadku kiedy ścieżka wskazuje na nieistniejący plik zwraca null.
		/// </summary>
		/// <param name="tytuł">Tytuł okna dialogowego</param>
		/// <param name="ścieżkaPliku">Ścieżka początkowego wyboru pliku</param>
		static string? pokażOknoDialogoweWyboruPliku(string tytuł, string? ścieżkaPliku)
		{
			OpenFileDialog okno = new OpenFileDialog();
			okno.DefaultExt = ".txt";
			okno.Filter = "Pliki tekstowe (*.txt)|*.txt|Wszytskie pliki (*.*)|*.*";
			okno.Title = tytuł;
			okno.ValidateNames = true;
			if (ścieżkaPliku != null)
			{
				okno.InitialDirectory = Path.GetDirectoryName(ścieżkaPliku);
				okno.FileName = Path.GetFileName(ścieżkaPliku);
			}
			// ShowDialog returns a nullable bool, and null counts as a cancel. If the user cancels
			// or the chosen file is missing, the earlier path is kept, so null comes back only
			// when there was no earlier path.
			if ((okno.ShowDialog() ?? false) && File.Exists(okno.FileName))
				return okno.FileName;
			else if (ścieżkaPliku != null)
				return ścieżkaPliku;
			else
				return null;
		}

		private void ButtonProgram_Click(object sender, RoutedEventArgs e)
		{
			String? ścieżka = pokażOknoDialogoweWyboruPliku("", ścieżkaPlikuProgramu);
			if (ścieżka != null)
			{
				ścieżkaPlikuProgramu = ścieżka;
				lbŚcieżkaPlikuProgramu.Text = ścieżkaPlikuProgramu;
				lbŚcieżkaPlikuProgramu.Foreground = Brushes.Black;
			}
			else
			{
				// This branch runs only when no file was ever chosen and the dialog ended without
				// a valid file, so the stored path stays null.
				lbŚcieżkaPlikuProgramu.Text = "Błąd!";
				lbŚcieżkaPlikuProgramu.Foreground = Brushes.Red;
			}

			aktywujPrzyciskUruchom();
		}

		private void ButtonTaśma_Click(object sender, RoutedEventArgs e)
		{
			String? ścieżka = pokażOknoDialogoweWyboruPliku("", ścieżkaPlikuTaśmy);
			if (ścieżka != null)
			{
				ścieżkaPlikuTaśmy = ścieżka;
				lbŚcieżkaPlikuTaśmy.Text = ścieżkaPlikuTaśmy;
				lbŚcieżkaPlikuTaśmy.Foreground = Brushes.Black;
			}
			else
			{
				lbŚcieżkaPlikuTaśmy.Text = "Błąd!";
				lbŚcieżkaPlikuTaśmy.Foreground = Brushes.Red;
			}

			aktywujPrzyciskUruchom();
		}

		void aktywujPrzyciskUruchom()
		{
			// A later pick never sets a path back to null, so once both files are chosen the
			// button stays enabled.
			btnUruchom.IsEnabled = (ścieżkaPlikuProgramu != null) && (ścieżkaPlikuTaśmy != null);
		}

		void wyświetlStanMaszynyTuringa(Turing.Stan stanMaszynyTuringa)
		{
            this.lbHistoria.Items.Add($"Taśma: {stanMaszynyTuringa.Taśma}, stan głowicy: {stanMaszynyTuringa.StanGłowicy}, położenie głowicy: {stanMaszynyTuringa.PołożenieGłowicy}");
        }

		private void btnUruchom_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The null-forgiving operators depend on the run button being enabled only when
				// both paths are set.
				var program = Turing.Program.Wczytaj(ścieżkaPlikuProgramu!);
				// The handler is attached to the newly loaded program before Wykonaj, so states
				// from the run reach the history list.
				program.StanZmieniony += program_StanZmieniony;
				var taśma = Turing.Stan.Wczytaj(ścieżkaPlikuTaśmy!);
				wyświetlStanMaszynyTuringa(taśma);
				program.Wykonaj(taśma);
				wyświetlStanMaszynyTuringa(taśma);
			}
			catch(Exception wyjątek)
			{
				// Entries added to the history before the failure stay in the list.
				MessageBox.Show("Błąd: " + wyjątek.Message);
			}
		}

		private void program_StanZmieniony(object? sender, Stan stan)
		{
			wyświetlStanMaszynyTuringa(stan);
		}
	}
}
