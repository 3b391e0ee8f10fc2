using System.Collections.Generic;
using Brilania.PromocionesCommons.Interfaces;

namespace Brilania.PromocionesCommons
{
    /// <summary>
    /// Una línea de la factura mientras se aplica una promoción: las marcas de las condiciones CADA que
    /// ya la usaron, si ya recibió una acción y si CADA la eligió para las acciones "seleccionados".
    /// Dos envoltorios de la misma línea son iguales.
    /// </summary>
    public class ArticleCadaApplication
    {
        public IInvoiceArticle Article { get; private set; }
        public List<string> PromoUtilizationMark { get; private set; }
        public bool PromoAppliedMark { get; private set; }
        public bool SelectedForEachSame { get; private set; }

        public ArticleCadaApplication(IInvoiceArticle article)
        {
            Article = article;
            PromoUtilizationMark = new List<string>();
        }

        public void MarkPromoApplied()
        {
            PromoAppliedMark = true;
        }

        public void MarkAsSelectedForEachSame()
        {
            SelectedForEachSame = true;
        }

        public override bool Equals(object obj)
        {
            var otro = obj as ArticleCadaApplication;
            return otro != null && Equals(otro.Article, Article);
        }

        public override int GetHashCode()
        {
            return Article == null ? 0 : Article.GetHashCode();
        }
    }
}
