using System;

namespace Turing
{
    public class Czwórka
    {
        public char PoczątkowyStanGłowicy;
        public char PoczątkowyStanTaśmy;
        public char KońcowyStanTaśmyLubKomenda;
        public char KońcowyStanGłowicy;

        public override string ToString() => 
            $"{PoczątkowyStanGłowicy} {PoczątkowyStanTaśmy} {KońcowyStanTaśmyLubKomenda} {KońcowyStanGłowicy}";


    }
    public class Stan : ICloneable
    {
        public string 
            Taśma { get; }
        public char 
            StanGłowicy { get; set; }
        public int 
            PołożenieGłowicy { get; set; }

        /// <summary>
        /// Throws IndexOutOfRangeException when PołożenieGłowicy is outside Taśma, for example at
        /// -1 or at Taśma.Length.
        /// </summary>
        public char 
            BieżącyStanTaśmy => Taśma[PołożenieGłowicy];

        /// <summary>
        /// Shallow copy that shares the Taśma string. Strings are immutable, so each copy still
        /// holds its own head fields.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
