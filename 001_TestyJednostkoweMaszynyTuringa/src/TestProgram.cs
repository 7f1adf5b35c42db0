/*
 * Unit tests for Program that drive one instance through a fixed sequence. First they check the
 * starting count, end flag and empty output, then write to the output buffer. Next they read the
 * built-in table of six quadruples and load it back. Finally they feed in a text and a state and
 * run Itera(20) again. The same sequence runs after the default constructor and after the
 * constructor that takes a file path, with identical expectations. Loading a table given as plain
 * strings must throw.
 */
using Maszyna_Turinga;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestyJednostkoweMaszynyTuringa
{
    [TestClass]
    public sealed class TestProgram
    {
        [TestMethod]
        public void TestKonstruktora1()
        {
            Program p = new Program();
            Czwórka[] t1;

            // Before any table or text is loaded, Itera(20) must return 0 and CzyKoniec must stay
            // false.
            Assert.AreEqual(0, p.Itera(20), "Program źle wyliczył, po jakim czasie odwiedzi złą kratkę.");
            Assert.IsFalse(p.CzyKoniec(), "Program źle zakończył działanie.");
            Assert.AreEqual("", p.TekstWyjściowy(), "Program źle zwrócił tekst wyjściowy.");
            // The buffer is cleared before writing so the next assertion sees only this line.
            // WypiszTekst must append exactly \r\n and no other line ending.
            p.CzyścBufor();
            p.WypiszTekst("Początek.");
            Assert.AreEqual("Początek.\r\n", p.TekstWyjściowy(), "Program źle wyświetlił tekst wyjściowy.");
            // The first quadruple of the built-in table keeps the state PusteMiejsce and the
            // symbol '.', and its direction is a blank character.
            t1 = p.PobierzStałąTablicęProgramu();
            Assert.AreEqual(6, t1.Length, "Program źle podał wielkość tablicy programu.");
            Assert.AreEqual("PusteMiejsce", t1[0].ujObecnyStan, "Program źle zwrócił pierwszą czwórkę z tablicy programu.1.");
            Assert.AreEqual('.', t1[0].ujObecnyZnak, "Program źle zwrócił pierwszą czwórkę z tablicy programu.2");
            Assert.AreEqual('.', t1[0].ujNowyZnak, "Program źle zwrócił pierwszą czwórkę z tablicy programu.3");
            Assert.AreEqual(' ', t1[0].ujKierunek, "Program źle zwrócił pierwszą czwórkę z tablicy programu.4");
            Assert.AreEqual("PusteMiejsce", t1[0].ujNastępnyStan, "Program źle zwrócił pierwszą czwórkę z tablicy programu.5");
            // Loading the built-in table and reading it back through PobierzTablicęProgramu must
            // give the same size and first entry. It must also leave the output text unchanged, as
            // the assertion after it checks.
            p.WczytajTablicęProgramu(t1);
            t1 = p.PobierzTablicęProgramu();
            Assert.AreEqual(6, t1.Length, "Program źle podał wielkość tablicy programu po wczytaniu.");
            Assert.AreEqual("PusteMiejsce", t1[0].ujObecnyStan, "Program źle zwrócił pierwszą czwórkę z tablicy programu po wczytaniu.1");
            Assert.AreEqual('.', t1[0].ujObecnyZnak, "Program źle zwrócił pierwszą czwórkę z tablicy programu po wczytaniu.2");
            Assert.AreEqual('.', t1[0].ujNowyZnak, "Program źle zwrócił pierwszą czwórkę z tablicy programu po wczytaniu.3");
            Assert.AreEqual(' ', t1[0].ujKierunek, "Program źle zwrócił pierwszą czwórkę z tablicy programu po wczytaniu.4");
            Assert.AreEqual("PusteMiejsce", t1[0].ujNastępnyStan, "Program źle zwrócił pierwszą czwórkę z tablicy programu po wczytaniu.5");
            Assert.AreEqual("Początek.\r\n", p.TekstWyjściowy(), "Program źle ustawił tekst wyjściowy.");
            // After NowyTekst and WczytajStan, one Itera(20) call must return 1. The output must
            // then hold only the report of the quadruple for state Hap and symbol T, so the
            // earlier "Początek." line must be gone by then.
            p.NowyTekst(".Hap.Pa");
            p.WczytajStan();
            Assert.AreEqual(1, p.Itera(20), "Program źle wyliczył, po jakim czasie odwiedzi złą kratkę po wczytaniu.");
            Assert.AreEqual("Program napotkał czwórkę: ujObecnyStan==Hap, ujObecnyZnak==T, ujNowyZnak==T, ujKierunek==<, ujNowyStan==Pa\r\n", p.TekstWyjściowy(), "Program źle zwrócił tekst wyjściowy po wczytaniu.");
        }

        [TestMethod]
        [ExpectedException(typeof(System.Exception))]
        public void TestKonstruktora2()
        {
            Program p = new Program();
            // Passes only if WczytajTablicęProgramu throws exactly System.Exception for a
            // collection of two strings.
            p.WczytajTablicęProgramu(["a", "B"]);
        }

        [TestMethod]
        public void TestPseudokonstruktora()
        {
            // The path must be returned as given. Every later expectation matches
            // TestKonstruktora1, so building from a path must start in the same state as the
            // default constructor.
            Program p = new Program("TestowyProgram.txt");
            Czwórka[] t1;

            Assert.AreEqual("TestowyProgram.txt", p.PodajŚcieżkęPlikuWejścia(), "Zła ścieżka pliku wejścia.");
            Assert.AreEqual(0, p.Itera(20), "Program źle wyliczył, po jakim czasie odwiedzi złą kratkę.");
            Assert.IsFalse(p.CzyKoniec(), "Program źle zakończył działanie.");
            Assert.AreEqual("", p.TekstWyjściowy(), "Program zwrócił tekst wyjściowy.");
            p.CzyścBufor();
            p.WypiszTekst("Początek.");
            Assert.AreEqual("Początek.\r\n", p.TekstWyjściowy(), "Program źle wyświetlił tekst wyjściowy.");
            t1 = p.PobierzStałąTablicęProgramu();
            Assert.AreEqual(6, t1.Length, "Program źle podał wielkość tablicy programu.");
            Assert.AreEqual("PusteMiejsce", t1[0].ujObecnyStan, "Program źle zwrócił czwórkę z tablicy programu.1");
            Assert.AreEqual('.', t1[0].ujObecnyZnak, "Program źle zwrócił czwórkę z tablicy programu.2");
            Assert.AreEqual('.', t1[0].ujNowyZnak, "Program źle zwrócił czwórkę z tablicy programu.3");
            Assert.AreEqual(' ', t1[0].ujKierunek, "Program źle zwrócił czwórkę z tablicy programu.4");
            Assert.AreEqual("PusteMiejsce", t1[0].ujNastępnyStan, "Program źle zwrócił czwórkę z tablicy programu.5");
            p.WczytajTablicęProgramu(t1);
            t1 = p.PobierzTablicęProgramu();
            Assert.AreEqual(6, t1.Length, "Program źle podał wielkość tablicy programu po wczytaniu.");
            Assert.AreEqual("PusteMiejsce", t1[0].ujObecnyStan, "Program źle zwrócił czwórkę z tablicy programu po wczytaniu.1");
            Assert.AreEqual('.', t1[0].ujObecnyZnak, "Program źle zwrócił czwórkę z tablicy programu po wczytaniu.2");
            Assert.AreEqual('.', t1[0].ujNowyZnak, "Program źle zwrócił czwórkę z tablicy programu po wczytaniu.3");
            Assert.AreEqual(' ', t1[0].ujKierunek, "Program źle zwrócił pierwszą czwórkę z tablicy programu po wczytaniu.4");
            Assert.AreEqual("PusteMiejsce", t1[0].ujNastępnyStan, "Program źle zwrócił pierwszą czwórkę z tablicy programu po wczytaniu.5");
            Assert.AreEqual("Początek.\r\n", p.TekstWyjściowy(), "Program zwrócił tekst wyjściowy.");
            p.NowyTekst(".Hap.Pa");
            p.WczytajStan();
            // Same expectation as in TestKonstruktora1: a count of 1 and a single report line
            // ending in \r\n.
            Assert.AreEqual(1, p.Itera(20), "Program źle wyliczył, po jakim czasie odwiedzi złą kratkę po wczytaniu.");
            Assert.AreEqual("Program napotkał czwórkę: ujObecnyStan==Hap, ujObecnyZnak==T, ujNowyZnak==T, ujKierunek==<, ujNowyStan==Pa\r\n", p.TekstWyjściowy(), "Program zwrócił zły tekst wyjściowy po wczytaniu.");
        }
    }
}
