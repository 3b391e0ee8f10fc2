/*
 * Holds six lists, a new-and-deleted pair for each of three item types, which start empty and are
 * read or replaced through properties.
 */
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class OrdenCloneReturn
    {
        /// <summary>
        /// Each backing field is touched only through its property below, even inside the
        /// constructor.
        /// </summary>
        private List<OrdenSKU> skusNuevos;
        private List<OrdenSKU> skusBorrados;
        private List<OrdenEntregaParcial> entregasNuevas;
        private List<OrdenEntregaParcial> entregasBorradas;
        private List<OrdenEntregaParcialSKU> entregaSKUsNuevos;
        private List<OrdenEntregaParcialSKU> entregaSKUsBorrados;

        /// <summary>
        /// Gives every list an empty instance, so callers can Add to a fresh object without null
        /// checks; afterwards only a setter can make one null.
        /// </summary>
        public OrdenCloneReturn()
        {
            this.SKUsNuevos = new List<OrdenSKU>();
            this.SKUsBorrados = new List<OrdenSKU>();
            this.EntregasNuevas = new List<OrdenEntregaParcial>();
            this.EntregasBorradas = new List<OrdenEntregaParcial>();
            this.EntregaSKUsNuevos = new List<OrdenEntregaParcialSKU>();
            this.EntregaSKUsBorrados = new List<OrdenEntregaParcialSKU>();
        }

        /// <summary>
        /// Each setter stores the given list reference rather than copying its items, so a caller's
        /// later changes to that list show here.
        /// </summary>
        public List<OrdenSKU> SKUsNuevos { get => this.skusNuevos; set => this.skusNuevos = value; }
        public List<OrdenSKU> SKUsBorrados { get => this.skusBorrados; set => this.skusBorrados = value; }
        public List<OrdenEntregaParcial> EntregasNuevas { get => this.entregasNuevas; set => this.entregasNuevas = value; }
        public List<OrdenEntregaParcial> EntregasBorradas { get => this.entregasBorradas; set => this.entregasBorradas = value; }
        public List<OrdenEntregaParcialSKU> EntregaSKUsNuevos { get => this.entregaSKUsNuevos; set => this.entregaSKUsNuevos = value; }
        public List<OrdenEntregaParcialSKU> EntregaSKUsBorrados { get => this.entregaSKUsBorrados; set => this.entregaSKUsBorrados = value; }
    }
}
