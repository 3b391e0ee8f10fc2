using System.Collections.Generic;
using MileLio.Entities;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    /// <summary>Los datos de un arqueo de caja para el reporte de cierre o la impresión del cierre Z.</summary>
    public class CierreDeCajaData
    {
        public CierreDeCajaData()
        {
            ValoresArqueados = new List<CierreDeCajaValorArqueado>();
        }

        public ArqueoCaja CierreActual { get; set; }
        public ArqueoCaja AperturaActual { get; set; }
        public string TipoArqueoTxt { get; set; }
        public string TipoArqueoAntTxt { get; set; }
        public bool IsApertura { get; set; }
        public bool IsCierre { get; set; }
        public Moneda MonedaLocal { get; set; }
        public List<MonedaCotizacion> Cotizaciones { get; set; }
        public List<VW_Movimientos_Caja> Movimientos { get; set; }
        public List<CierreCajaControlFormularioData> ControlFormulatrios { get; set; }
        public List<CierreDeCajaValorArqueado> ValoresArqueados { get; private set; }
    }

    /// <summary>Un valor arqueado (medio de pago y moneda): lo recaudado, lo rendido y la diferencia.</summary>
    public class CierreDeCajaValorArqueado
    {
        public string NombreValorArqueo { get; set; }
        public string Moneda { get; set; }
        public decimal Recaudado { get; set; }
        public decimal Rendido { get; set; }
        public decimal RendidoML { get; set; }
        public decimal RendidoApertura { get; set; }
        public decimal Diferencia { get; set; }
        public decimal DiferenciaML { get; set; }
    }

    /// <summary>Control de un formulario preimpreso en el cierre: el rango usado y los documentos por tipo.</summary>
    public class CierreCajaControlFormularioData
    {
        public CierreCajaControlFormularioData()
        {
            Documentos = new List<CierreCajaControlFormularioDataTipoDoc>();
        }

        public string Formulario { get; set; }
        public string FirstSerie { get; set; }
        public long FirstNumero { get; set; }
        public string LastSerie { get; set; }
        public long LastNumero { get; set; }
        public List<CierreCajaControlFormularioDataTipoDoc> Documentos { get; private set; }
    }

    public class CierreCajaControlFormularioDataTipoDoc
    {
        public string TipoDocumento { get; set; }
        public int Vias { get; set; }
        public string SerieDesde { get; set; }
        public long NumeroDesde { get; set; }
        public string SerieHasta { get; set; }
        public long NumeroHasta { get; set; }
        public int TotalDocumentos { get; set; }
    }
}
