namespace TestyJednostkoweMaszynyTuringa;

[TestClass]
public sealed class TestProgram
{
    /// <summary>
    /// Shared by all three tests, so both building paths are checked against the same expected
    /// rules and order.
    /// </summary>
    static List<string> kodWzorcowy = new() { "aARa", "aBAa", "aCAa", "aDAa", "aEAa", "aFAb" };

    static void sprawdźKod(List<Turing.Czwórka> czwórki)
    {
        Assert.AreEqual(kodWzorcowy.Count, czwórki.Count);
        for (int i = 0; i < czwórki.Count; i++)
        {
            // Compares through ToString, so each rule must print back as its four-character source
            // text.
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
    [ExpectedException(typeof(Exception))]
    public void TestKonstruktora2()
    {
        Turing.Program prog = new(null);
    }

    [TestMethod]
    public void TestPseudokonstruktora()
    {
        // Writes to the working directory, overwriting any earlier file of that name.
        File.WriteAllLines("program.txt", kodWzorcowy);
        Turing.Program prog = Turing.Program.Wczytaj("program.txt");
        sprawdźKod(prog.Kod);
    }
}
