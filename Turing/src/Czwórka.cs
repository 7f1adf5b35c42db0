/*
 * Represents one Turing machine rule as four characters: a lowercase head state and an uppercase
 * tape symbol to match, then an uppercase symbol to write or a move command, and the lowercase
 * next head state. Both constructors end in the Sprawdź check, so a rule that breaks the pattern
 * throws during construction and no invalid instance is returned.
 */
namespace Turing;
public class Czwórka{
  public char PoczątkowyStanGłowicy;
  public char PoczątkowyStanTaśmy;
  public char KońcowyStanTaśmyLubKomenda;
  public char KońcowyStanGłowicy;
  
  public Czwórka(char początkowyStanGłowicy, char początkowyStanTaśmy, char końcowyStanTaśmyLubKomenda, char końcowyStanGłowicy)
  {
    this.PoczątkowyStanGłowicy = początkowyStanGłowicy;
    this.PoczątkowyStanTaśmy = początkowyStanTaśmy;
    this.KońcowyStanTaśmyLubKomenda = końcowyStanTaśmyLubKomenda;
    this.KońcowyStanGłowicy = końcowyStanGłowicy;
    if (!Sprawdź(this)) throw new Exception("Błędne znaki inicjujące stan czwórki");
  }

  /// <summary>
  /// Arguments are evaluated left to right, so a string whose length is not 4 throws before any
  /// indexing; "aBCb" gives 'a', 'B', 'C', 'b'.
  /// </summary>
  public Czwórka(string czwórka) : this(czwórka.Length != 4 ? throw new Exception("Nieodpowiedni łańcuch inicjujący stan czwórki") : czwórka[0],czwórka[1],czwórka[2],czwórka[3])
  {
  }
  public static bool Sprawdź(Czwórka czwórka)
  {
    // char.IsLower and char.IsUpper accept any Unicode letter, so Polish letters such as 'ą' or
    // 'Ż' also pass.
    return char.IsLetter(czwórka.PoczątkowyStanGłowicy) && char.IsLower(czwórka.PoczątkowyStanGłowicy) &&
    char.IsLetter(czwórka.PoczątkowyStanTaśmy) && char.IsUpper(czwórka.PoczątkowyStanTaśmy) &&
    char.IsLetter(czwórka.KońcowyStanTaśmyLubKomenda) && char.IsUpper(czwórka.KońcowyStanTaśmyLubKomenda) &&
    char.IsLetter(czwórka.KońcowyStanGłowicy) && char.IsLower(czwórka.KońcowyStanGłowicy);
  }
  public override string ToString()
  {
    // Produces the same four-character form that the string constructor accepts.
    return $"{PoczątkowyStanGłowicy}{PoczątkowyStanTaśmy}{KońcowyStanTaśmyLubKomenda}{KońcowyStanGłowicy}";
  }

}
