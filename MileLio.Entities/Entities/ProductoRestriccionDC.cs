/*
 * Declares ProductoRestriccionDC, a public class whose only member is an empty public constructor.
 */
namespace Milelio.Entities
{
    public class ProductoRestriccionDC
    {
        public ProductoRestriccionDC()
        {

        }
    }
}
