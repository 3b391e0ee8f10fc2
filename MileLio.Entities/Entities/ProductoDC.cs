/*
 * Builds a ProductoDC from a Producto by copying, for each public property of ProductoDC, the
 * value producto.GetPropertyByDbName returns for that property's name.
 */
using System.Reflection;
using MileLio.Entities;

namespace Milelio.Entities
{
    public class ProductoDC
    {
        #region Constructors
        private ProductoDC()
        {
            
        }

        public ProductoDC(Producto producto)
        {
            PropertyInfo[] properties = typeof(ProductoDC).GetProperties();

            foreach (PropertyInfo pi in properties)
            {
                object value = producto.GetPropertyByDbName(pi.Name);
                // Null results are skipped, so those properties keep their default values.
                if (value != null)
                {
                    pi.SetValue(this, value, null);
                }
        
            }
        }
        #endregion
    }
}
