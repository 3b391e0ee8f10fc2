/*
 * Declares PromocionFinancieraDC, a public class whose only member is an empty public constructor.
 */
namespace Milelio.Entities
{
    public class PromocionFinancieraDC
    {
        public PromocionFinancieraDC()
        {

        }
    }
}
