/*
 * Holds the list-view data for one OrdenEntregaParcial, linked to its parent order through an
 * OrdenSelectionData. The group label and the text form both read through that link. Each of them
 * copes with a missing order.
 */
namespace MileLio.Entities
{
    public class OrdenEntregaParcialSelectionData
        : EntitySelectionData<OrdenEntregaParcial>
    {
        private OrdenSelectionData orden;

        public OrdenSelectionData Orden
        {
            get { return orden; }
            set { orden = value; }
        }
        /// <summary>
        /// Returns an empty string when there is no parent order. Otherwise it inserts Orden.ID
        /// into a resource message template, so rows can be grouped by order.
        /// </summary>
        public string OrdenGroupID
        {
            get 
            {
                if (Orden != null)
                    return Commons.Utils.StringUtils.FormatString(
                        Commons.Properties.Messages.OrdenEntregaParcialSelection_OrdenGroupText, Orden.ID);
                return ""; 
            }
        }

        private string proveedor;

        public string Proveedor
        {
            get { return proveedor; }
            set { proveedor = value; }
        }

        private string nroDocProveedor;

        public string NroDocProveedor
        {
            get { return nroDocProveedor; }
            set { nroDocProveedor = value; }
        }

        /// <summary>
        /// Uses OrdenSelectionData.ToString for the order part. A null Orden or NroDocProveedor
        /// adds nothing, because C# concatenation treats null as empty.
        /// </summary>
        public override string ToString()
        {
            return "Orden: " + Orden + " | Nro Doc Proveedor: " + NroDocProveedor;
        }
    }
}
