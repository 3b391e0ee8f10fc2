using System;
using System.Collections.Generic;
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Impresora de documentos cargada desde una DLL de extensión (impresión CUSTOMIZADA): imprime
    /// facturas, remitos y vales y, si es fiscal, devuelve la serie y el número que le asignó a la factura.
    /// </summary>
    public interface Imprimible
    {
        /// <summary>El ID con que el mapeo de impresoras (ImplImprimible) elige esta implementación.</summary>
        long GetImprimibleID();

        /// <summary>Si PrintFactura devuelve la serie y el número que la impresora le dio a la factura.</summary>
        bool PrintFacturaRetornaNroFactura { get; }

        /// <summary>Opciones del mapeo de impresora (ImprimibleOpciones: "clave=valor;...").</summary>
        void SetCustomizableProperties(List<Tuple<string, string>> opciones);

        RetornoPrintFactura PrintFactura(IFactura factura, int nroVia, string textoVia, string nombreImpresora,
            List<string> lineasPie, string modeloImpresora, string numeroSerieImpresora, string puertoImpresora, int numeroFiscal);

        void PrintRemito(IRemito remito, int nroVia, string textoVia, string nombreImpresora,
            string modeloImpresora, string numeroSerieImpresora, string puertoImpresora);

        void PrintVale(IVale vale, string nombreImpresora, string modeloImpresora, string numeroSerieImpresora, string puertoImpresora);

        /// <summary>Si la impresora trabaja con la política de facturación electrónica.</summary>
        bool GetStatus(string modeloImpresora, string puertoImpresora);

        bool LastDocumentPrintedOK(string modeloImpresora, string puertoImpresora);

        RetornoPrintFactura GetLastPrintedDocument(CondicionIVA condicionIVA, bool esDevolucion,
            string modeloImpresora, string puertoImpresora, int numeroFiscal);
    }

    /// <summary>Serie y número que una impresora fiscal asignó a un documento.</summary>
    public class RetornoPrintFactura
    {
        public string Serie { get; set; }
        public long NumeroLong { get; set; }
    }
}
