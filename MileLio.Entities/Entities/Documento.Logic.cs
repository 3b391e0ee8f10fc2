namespace MileLio.Entities
{
    public abstract partial class Documento
    {
        /// <summary>Cantidad de líneas que se imprimen del documento.</summary>
        public int CantLineas
        {
            get
            {
                switch (this)
                {
                    case Factura f: return f.Lineas.Count;
                    case Remito r: return r.Lineas.Count;
                    case Pedido p: return p.SKUs.Count;
                    case Vale v: return v.CantLineas;
                    default: return 0;
                }
            }
        }

        /// <summary>Serie y número interno como se muestran ("A-123").</summary>
        public string SerieYNroInterno { get { return GetSerieYNumero(SerieInterna, NumeroInterno); } }
    }
}
