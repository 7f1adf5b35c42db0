/*
 * Unit tests for the four-character transition record, checking that the char constructor and the
 * string constructor fill the same four properties in order, and that malformed strings throw.
 */
namespace TestyJednostkoweMaszynyTuringa;

[TestClass]
public sealed class TestCzwórka
{
    [TestMethod]
    public void TestKonstruktora1()
    {
        Turing.Czwórka inst = new('a', 'C', 'E', 'b');
        Assert.AreEqual('a', inst.PoczątkowyStanGłowicy);
        Assert.AreEqual('C', inst.PoczątkowyStanTaśmy);
        Assert.AreEqual('E', inst.KońcowyStanTaśmyLubKomenda);
        Assert.AreEqual('b', inst.KońcowyStanGłowicy);
    }

    [TestMethod]
    public void TestKonstruktora2()
    {
        // The string constructor maps characters by position, giving the same fields as the char
        // constructor above.
        Turing.Czwórka inst = new("aCEb");
        Assert.AreEqual('a', inst.PoczątkowyStanGłowicy);
        Assert.AreEqual('C', inst.PoczątkowyStanTaśmy);
        Assert.AreEqual('E', inst.KońcowyStanTaśmyLubKomenda);
        Assert.AreEqual('b', inst.KońcowyStanGłowicy);
    }

    [TestMethod]
    [ExpectedException(typeof(Exception))]
    public void TestKonstruktora3()
    {
        Turing.Czwórka inst = new("ACEb");
    }

    [TestMethod]
    public void TestKonstruktora4()
    {
        // A three-character string is rejected, and the exact message text is asserted, so any
        // change to its wording breaks this test.
        Exception wyjątek = Assert.Throws<Exception>(() => new Turing.Czwórka("aAR"));
        Assert.AreEqual("Nieodpowiedni łańcuch inicjujący stan czwórki", wyjątek.Message);
    }
}
