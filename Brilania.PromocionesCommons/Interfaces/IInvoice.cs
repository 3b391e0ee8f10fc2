using System.Collections.Generic;

namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Factura sobre la que se evalúan las reglas; en ellas se llega a ella como Factura o Invoice.
    /// </summary>
    public interface IInvoice
    {
        IEnumerable<IInvoiceArticle> Articles { get; }
    }

    /// <summary>
    /// Línea de la factura; en las reglas se llega a ella como Linea o Line.
    /// </summary>
    public interface IInvoiceArticle
    {
        long InvoiceArticleID { get; }
        string ArticleCode { get; }
        decimal ItemUnitPrice { get; }
        bool IsReturnItem { get; }
    }
}
