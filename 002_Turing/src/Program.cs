using System;
using System.Collections.Generic;

namespace Turing
{
    public class Program
    {
        public List<Czwórka> Kod { get; }

        /// <summary>
        /// This stays null until a handler subscribes, so it must be raised null-safely.
        /// </summary>
        public event EventHandler<Stan>? StanZmieniony;
    }
}
