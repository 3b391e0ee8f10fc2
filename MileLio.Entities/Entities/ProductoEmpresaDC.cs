/*
 * Declares ProductoEmpresaDC, a public class whose only member is an empty public constructor.
 */
namespace Milelio.Entities
{
    public class ProductoEmpresaDC
    {
        public ProductoEmpresaDC()
        {

        }
    }
}
