using System;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    public abstract partial class Cliente
    {
        /// <summary>Lo que se sabe del cliente en sistemas externos (Facebook, ...); no se guarda.</summary>
        public List<PropiedadExternaFactura> PropiedadesExternas { get; } = new List<PropiedadExternaFactura>();

        /// <summary>True si el cliente ya tiene esa propiedad del mismo sistema.</summary>
        public bool ContainsPropiedadExterna(PropiedadExternaFactura prop)
        {
            return PropiedadesExternas.Any(x => x.IDSistema == prop.IDSistema && x.Propiedad == prop.Propiedad);
        }

        /// <summary>El valor cargado para el cliente de una propiedad de un sistema externo ("Facebook", "Page_Fan"); null si no lo hay.</summary>
        public PropiedadExternaFactura ValorPropiedadExterna(string sistema, string propiedad)
        {
            return PropiedadesExternas.FirstOrDefault(x => string.Equals(x.SistemaNombre, sistema, StringComparison.OrdinalIgnoreCase)
                && string.Equals(x.Propiedad, propiedad, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>True si el cliente tiene una cuenta en ese sistema externo.</summary>
        public bool ConectadoSistema(string sistema)
        {
            return CuentasSistExterno.Any(x => x.SistemaExterno != null && string.Equals(x.SistemaExterno.Nombre, sistema, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>La categoría asignada al cliente.</summary>
        public CategoriaClienteRetail CategoriaClienteReal { get { return CategoriaCliente; } }

        /// <summary>Descuento de la categoría en la sucursal en que se factura; lo calcula ClienteCommonMgr, no se guarda.</summary>
        public double CategoriaClienteRetailDescuento { get; set; }

        /// <summary>Lista de precios de la categoría en la sucursal en que se factura; la calcula ClienteCommonMgr, no se guarda.</summary>
        public ListaPrecio CategoriaClienteRetailListaPrecios { get; set; }

        public void AddPropiedadExterna(PropiedadExternaFactura prop)
        {
            PropiedadesExternas.Add(prop);
        }
    }
}
