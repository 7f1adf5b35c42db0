/*
 * Unit tests for Czwórka. They build instances from string arguments and check what each
 * ObecnyStan overload returns: with no argument, with an integer position, and with a pair of
 * strings. Building one from three arguments must throw.
 */
using Maszyna_Turinga;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestyJednostkoweMaszynyTuringa
{
    [TestClass]
    public sealed class TestCzwórka
    {
        [TestMethod]
        public void TestKonstruktora1()
        {
            // In this test, the overload with no argument must give the third argument. Positions
            // 1 and 2 must give the first two arguments, and the pair lookup must give the fourth.
            Czwórka czw = new Czwórka("Pimpus", "Sprytek", "Hap", "Pa");
            Assert.AreEqual("Hap", czw.ObecnyStan(), "Zły stan początkowy.");
            Assert.AreEqual("Pimpus", czw.ObecnyStan(1), "Zły pierwszy znak.");
            Assert.AreEqual("Sprytek", czw.ObecnyStan(2), "Zły drugi znak.");
            Assert.AreEqual("Pa", czw.ObecnyStan("Sprytek", "Pimpus"), "Zły następny stan.");
        }

        [TestMethod()]
        public void TestKonstruktora2()
        {
            Czwórka c = new Czwórka("a", "Ala", "B", "C");
            Czwórka d = new Czwórka("a", "Ola", "D", "E");
            Assert.AreEqual("a", c.ObecnyStan(), "Stan nie zostal ustawiony.");
            Assert.AreEqual("Ala", c.ObecnyStan(1), "Nieprawidlowy obecny jeden znak.");
            Assert.AreEqual("B", c.ObecnyStan("Ala", "Ola"), "Nieprawidlowe nastepne stany.");
        }

        [TestMethod()]
        [ExpectedException(typeof(System.Exception))]
        public void TestKonstruktora3()
        {
            // ExpectedException passes only when exactly System.Exception is thrown, because it
            // does not accept derived types by default.
            Czwórka c = new Czwórka("a", "Ala", "B");
        }
    }
}
