// Stand-in for the operating system's print spooler as used for raw printer commands (EPL label
// and ticket printers): a device that can't be had here. It keeps each job it is handed, by
// printer name, instead of sending it to a printer.
using System;
using System.Collections.Generic;

namespace MileLio.Printing
{
    public static class RawPrinter
    {
        private static readonly List<Tuple<string, string>> trabajos = new List<Tuple<string, string>>();

        /// <summary>The jobs sent so far: printer name and the raw commands.</summary>
        public static IList<Tuple<string, string>> Trabajos { get { return trabajos; } }

        public static void SendStringToPrinter(string printerName, string comandos)
        {
            if (string.IsNullOrEmpty(printerName)) throw new ArgumentNullException("printerName");
            lock (trabajos) trabajos.Add(Tuple.Create(printerName, comandos));
        }
    }
}
