/*
 * Tests for building, loading and running a Turing machine program, where rules are four-character
 * strings, tape states are read from a file, and each execution step raises a state-change event.
 * The tests overwrite shared working-directory files before each use.
 */
namespace TestyJednostkoweMaszynyTuringa;

[TestClass]
public sealed class TestProgram
{
    static List<string> kodWzorcowy = new() { "aARa", "aBAa", "aCAa", "aDAa", "aEAa", "aFAb" };

    /// <summary>
    /// Compares the count first, then each rule through its ToString, so these checks rely on
    /// ToString reproducing the four-character source string.
    /// </summary>
    static void sprawdźKod(List<Turing.Czwórka> czwórki)
    {
        Assert.AreEqual(kodWzorcowy.Count, czwórki.Count);
        for (int i = 0; i < czwórki.Count; i++)
        {
            Assert.AreEqual(kodWzorcowy[i], czwórki[i].ToString());
        }
    }

    [TestMethod]
    public void TestKonstruktora1()
    {
        List<Turing.Czwórka> czwórki = new();
        foreach (string s in kodWzorcowy)
        {
            czwórki.Add(new(s));
        }
        Turing.Program prog = new(czwórki);
        sprawdźKod(prog.Kod);
    }

    [TestMethod]
    [ExpectedException(typeof(Exception), AllowDerivedTypes = true)]
    public void TestKonstruktora2()
    {
        Turing.Program prog = new(null);
    }

    [TestMethod]
    public void TestPseudokonstruktora()
    {
        File.WriteAllLines("program.txt", kodWzorcowy);
        Turing.Program prog = Turing.Program.Wczytaj("program.txt");
        sprawdźKod(prog.Kod);
    }

    [TestMethod]
    public void TestWykonaj()
    {
        File.WriteAllLines("wykonaj.txt", new[] { "aARa", "aBAa", "aFAb" });
        // The first character is the head state and the rest is the tape, and the head starts at
        // position 0.
        File.WriteAllText("taśma.txt", "aBF");
        Turing.Program prog = Turing.Program.Wczytaj("wykonaj.txt");
        Turing.Stan stan = Turing.Stan.Wczytaj("taśma.txt");
        List<string> stany = new();
        prog.StanZmieniony += (_, s) => stany.Add($"{s.Taśma} {s.StanGłowicy} {s.PołożenieGłowicy}");
        prog.Wykonaj(stan);
        Assert.AreEqual("AA", stan.Taśma);
        Assert.AreEqual('b', stan.StanGłowicy);
        Assert.AreEqual(1, stan.PołożenieGłowicy);
        // Reading B applies aBAa (AF a 0), reading A applies aARa and moves right (AF a 1), and
        // reading F applies aFAb (AA b 1). State b has no rule, so execution ends there.
        CollectionAssert.AreEqual(new[] { "AF a 0", "AF a 1", "AA b 1" }, stany);
        // A trailing line break is not kept on the tape.
        File.WriteAllText("taśma.txt", "aBF\r\n");
        Assert.AreEqual("BF", Turing.Stan.Wczytaj("taśma.txt").Taśma);
    }

    [TestMethod]
    public void TestBłędówWykonania()
    {
        File.WriteAllText("taśma.txt", "aBbF");
        Assert.AreEqual("NiepoprawnyŁańcuchStanuException", Assert.Throws<Exception>(() => Turing.Stan.Wczytaj("taśma.txt")).GetType().Name);
        // Moving left from position 0 must leave the tape and throw.
        File.WriteAllLines("wykonaj.txt", new[] { "aBLa" });
        File.WriteAllText("taśma.txt", "aBF");
        Turing.Program prog = Turing.Program.Wczytaj("wykonaj.txt");
        Turing.Stan stan = Turing.Stan.Wczytaj("taśma.txt");
        Assert.AreEqual("WyjściePozaTaśmęException", Assert.Throws<Exception>(() => prog.Wykonaj(stan)).GetType().Name);
        // A file that holds only empty or whitespace lines counts as having no code.
        File.WriteAllLines("wykonaj.txt", new[] { "", "  " });
        Assert.AreEqual("PustyKodException", Assert.Throws<Exception>(() => Turing.Program.Wczytaj("wykonaj.txt")).GetType().Name);
    }
}
