/*
 * Holds a machine configuration: the tape as a string, the lowercase head state and the head
 * index. Wczytaj reads a file where the state letter sits inside the tape at the head's place, so
 * "ABaCD" becomes tape "ABCD", state 'a', position 2. Program clones it for its step events.
 */
namespace Turing;

public class Stan:ICloneable
{
  public string Taśma{get; private set;}
  public char StanGłowicy{get; set;}
  public int PołożenieGłowicy{ get; set; }
  public void ZmieńStanTaśmy(char nowaWartośćKomórkiNaTaśmie)
  {
    // Strings are immutable, so the cell is replaced by removing one character and inserting the
    // new one at the same index.
    string lewa = Taśma.Remove(PołożenieGłowicy, 1);
    Taśma = lewa.Insert(PołożenieGłowicy, nowaWartośćKomórkiNaTaśmie.ToString());
  }
  public char BieżącyStanTaśmy {
    get{
      return Taśma[PołożenieGłowicy];
    }
  }
  public Stan(string taśma, char stanGłowicy, int położenieGłowicy)
  {
    this.Taśma = taśma;
    this.StanGłowicy = stanGłowicy;
    this.PołożenieGłowicy = położenieGłowicy;
  }
  /// <summary>
  /// Wczytuje stan początkowy programu
  /// </summary>
  public static Stan Wczytaj(string ścieżkaPliku)
  {
    // Trailing line breaks are stripped so they are not counted as tape cells.
    string zawartość = File.ReadAllText(ścieżkaPliku).TrimEnd('\r', '\n');
    // Exactly one lowercase character is required; zero or several are rejected.
    if (zawartość.Count(c => char.IsLower(c)) != 1) throw new NiepoprawnyŁańcuchStanuException("Niewłaściwy format łańcucha opisującego stan", null);
    char stanGłowicy = zawartość.First(c => char.IsLower(c));
    int położenieGłowicy= zawartość.IndexOf(stanGłowicy);
    zawartość = zawartość.Remove(położenieGłowicy, 1);
    return new Stan(zawartość, stanGłowicy, położenieGłowicy);
  }

  public object Clone()
  {
    // The copy shares the tape string. ZmieńStanTaśmy assigns a new string rather than changing
    // it, so later steps do not reach the copy.
    return new Stan(Taśma, StanGłowicy, PołożenieGłowicy);
  }
}
