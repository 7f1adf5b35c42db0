/*
 * Holds an ordered list of quadruples and runs it against a Stan. Wczytaj builds one quadruple per
 * non-blank line. Wykonaj then repeatedly takes the first rule matching the current head state and
 * tape symbol, applies it, and raises StanZmieniony, stopping when no rule matches.
 */
namespace Turing;

public class Program
{
  /// <summary>
  /// Subscribers get a fresh copy after each applied step, so a kept copy does not follow later
  /// steps.
  /// </summary>
  public event EventHandler<Stan>? StanZmieniony;
  public List<Czwórka> Kod => kod;
  private List<Czwórka> kod = null;
  public Program(List<Czwórka> kod)
  {
    // Both checks run before assignment, so any created Program has at least one quadruple.
    if (kod == null) throw new BrakKoduException("Nie można utworzyć programu bez kodu", null);
    if (kod.Count == 0) throw new PustyKodException("Kod musi zawierać linie", null);
    this.kod = kod;
  }

  public static Program Wczytaj(string ścieżkaPlikuProgramu)
  {
    string[] linie = File.ReadAllLines(ścieżkaPlikuProgramu);
    List<Czwórka> czwórki = new();
    foreach (string linia in linie)
    {
      if (string.IsNullOrWhiteSpace(linia))
      {
        continue; // Omijamy puste linie, co zapobiega powstawaniu pustych czwórek
      }
      // A malformed line makes the Czwórka constructor throw, so loading stops with no partial
      // Program.
      czwórki.Add(new Czwórka(linia));
    }
    return new Program(czwórki);
  }

  /// <summary>
  /// Szuka czwórki pasującej do stanu programu
  /// </summary>
  public Czwórka ZnajdźPasującąCzwórkę(Stan stan)
  {
    Czwórka pasującaCzwórka;
    try
    {
      // When several rules match, the one earliest in file order wins. When none matches, First
      // throws InvalidOperationException, which is turned into a null result.
      pasującaCzwórka = kod.First(czwórka => stan.StanGłowicy == czwórka.PoczątkowyStanGłowicy && stan.BieżącyStanTaśmy == czwórka.PoczątkowyStanTaśmy);
    }
    catch (InvalidOperationException)
    {
      pasującaCzwórka = null;
    }
    return pasującaCzwórka;
  }

  /// <summary>
  /// Wykonuj kroki póki są pasujące czwórki
  /// </summary>
  public void Wykonaj(Stan stanPoczątkowy)
  {
    // This is the caller's own object, not a copy, so the caller's Stan holds the final
    // configuration after return.
    Stan stanRoboczy = stanPoczątkowy;
    Czwórka pasującaCzwórka;
    do
    {
      pasującaCzwórka = ZnajdźPasującąCzwórkę(stanRoboczy);
      if (pasującaCzwórka != null)
      {
        switch (pasującaCzwórka.KońcowyStanTaśmyLubKomenda)
        {
          // 'L' and 'R' are taken as head moves, so a rule can never write those letters; any
          // other third character is written to the current cell.
          case 'L':
            if (stanRoboczy.PołożenieGłowicy == 0)
              throw new WyjściePozaTaśmęException(null, null);
            stanRoboczy.PołożenieGłowicy--;
            stanRoboczy.StanGłowicy = pasującaCzwórka.KońcowyStanGłowicy;
            break;
          case 'R':
            // On a tape of length 5 the last index is 4, so 'R' at position 4 throws instead of
            // moving.
            if (stanRoboczy.PołożenieGłowicy == stanRoboczy.Taśma.Length - 1)
              throw new WyjściePozaTaśmęException(null, null);
            stanRoboczy.PołożenieGłowicy++;
            stanRoboczy.StanGłowicy = pasującaCzwórka.KońcowyStanGłowicy;
            break;
          default:
            stanRoboczy.ZmieńStanTaśmy(pasującaCzwórka.KońcowyStanTaśmyLubKomenda);
            stanRoboczy.StanGłowicy = pasującaCzwórka.KońcowyStanGłowicy;
            break;
        }
        if (StanZmieniony != null)
          StanZmieniony(this, (Stan)stanRoboczy.Clone());
      }
      else
      {
        // Nic nie trzeba, już zakończymy
      }

    } while (pasującaCzwórka != null);
  }

}
