namespace Brilania.PromocionesCommons
{
    public enum PromoActionsEnum
    {
        AplicarDescuentoArticulo,
        AplicarDescExcluyente
    }

    /// <summary>
    /// Resultado de una promoción: un descuento a una línea (InvoiceArticleID) o a toda la factura.
    /// </summary>
    public class PromoAction
    {
        public PromoActionsEnum Action { get; private set; }
        public decimal Discount { get; private set; }
        public long? InvoiceArticleID { get; private set; }
        public bool IsPercentage { get; private set; }

        public PromoAction(PromoActionsEnum action, decimal discount, long? invoiceArticleID = null, bool isPercentage = true)
        {
            Action = action;
            Discount = discount;
            InvoiceArticleID = invoiceArticleID;
            IsPercentage = isPercentage;
        }
    }
}
