// Stand-in for a fiscal printer plug-in: an Imprimible implementation that a DLL in the program's
// folder brings to drive a fiscal printer, a device that can't be had here. It prints nothing: it
// keeps each document it is handed (with the copy, printer, footer lines and the options it was
// set), and numbers invoices as a fiscal printer does, with a running number per printer port.
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Printing
{
    public class ImpresoraFiscal : Imprimible
    {
        /// <summary>The id a printer mapping names (ImplImprimible) to print through this plug-in.</summary>
        public const long ID = 1;

        /// <summary>One document as the printer was handed it.</summary>
        public class Impresion
        {
            public object Documento { get; set; }
            public int NroVia { get; set; }
            public string TextoVia { get; set; }
            public string Impresora { get; set; }
            public List<string> LineasPie { get; set; }
            public string Modelo { get; set; }
            public string Puerto { get; set; }
            public List<Tuple<string, string>> Opciones { get; set; }
            public RetornoPrintFactura Numero { get; set; }
        }

        private static readonly List<Impresion> impresiones = new List<Impresion>();
        private List<Tuple<string, string>> opciones = new List<Tuple<string, string>>();

        /// <summary>Everything printed so far, in order.</summary>
        public static IList<Impresion> Impresiones { get { return impresiones; } }

        public long GetImprimibleID() { return ID; }

        public bool PrintFacturaRetornaNroFactura { get { return true; } }

        public void SetCustomizableProperties(List<Tuple<string, string>> opciones)
        {
            this.opciones = opciones ?? new List<Tuple<string, string>>();
        }

        public RetornoPrintFactura PrintFactura(IFactura factura, int nroVia, string textoVia, string nombreImpresora,
            List<string> lineasPie, string modeloImpresora, string numeroSerieImpresora, string puertoImpresora, int numeroFiscal)
        {
            if (factura == null) throw new ArgumentNullException("factura");
            lock (impresiones)
            {
                var anterior = Ultima(puertoImpresora);
                var serie = opciones.Where(o => o.Item1 == "Serie").Select(o => o.Item2).FirstOrDefault() ?? "A";
                var numero = new RetornoPrintFactura { Serie = serie, NumeroLong = anterior == null ? 1 : anterior.Numero.NumeroLong + 1 };
                Guardar(factura, nroVia, textoVia, nombreImpresora, lineasPie, modeloImpresora, puertoImpresora, numero);
                return numero;
            }
        }

        public void PrintRemito(IRemito remito, int nroVia, string textoVia, string nombreImpresora,
            string modeloImpresora, string numeroSerieImpresora, string puertoImpresora)
        {
            if (remito == null) throw new ArgumentNullException("remito");
            lock (impresiones) Guardar(remito, nroVia, textoVia, nombreImpresora, null, modeloImpresora, puertoImpresora, null);
        }

        public void PrintVale(IVale vale, string nombreImpresora, string modeloImpresora, string numeroSerieImpresora, string puertoImpresora)
        {
            if (vale == null) throw new ArgumentNullException("vale");
            lock (impresiones) Guardar(vale, 1, null, nombreImpresora, null, modeloImpresora, puertoImpresora, null);
        }

        /// <summary>This printer keeps no electronic-invoicing policy.</summary>
        public bool GetStatus(string modeloImpresora, string puertoImpresora) { return false; }

        /// <summary>Whether the port has printed an invoice (each one handed to it was printed).</summary>
        public bool LastDocumentPrintedOK(string modeloImpresora, string puertoImpresora)
        {
            lock (impresiones) return Ultima(puertoImpresora) != null;
        }

        /// <summary>The series and number of the last invoice printed on the port, or null.</summary>
        public RetornoPrintFactura GetLastPrintedDocument(CondicionIVA condicionIVA, bool esDevolucion,
            string modeloImpresora, string puertoImpresora, int numeroFiscal)
        {
            lock (impresiones)
            {
                var ultima = Ultima(puertoImpresora);
                return ultima == null ? null : ultima.Numero;
            }
        }

        private static Impresion Ultima(string puerto)
        {
            return impresiones.LastOrDefault(i => i.Puerto == puerto && i.Numero != null);
        }

        private void Guardar(object documento, int nroVia, string textoVia, string impresora, List<string> lineasPie,
            string modelo, string puerto, RetornoPrintFactura numero)
        {
            impresiones.Add(new Impresion
            {
                Documento = documento, NroVia = nroVia, TextoVia = textoVia, Impresora = impresora,
                LineasPie = lineasPie, Modelo = modelo, Puerto = puerto, Opciones = opciones, Numero = numero
            });
        }
    }
}
