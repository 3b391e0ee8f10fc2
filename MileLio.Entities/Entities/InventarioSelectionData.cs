/*
 * Flat Inventario projection: FechaInicio, optional FechaFin, and Usuario, Deposito and Sucursal
 * as strings instead of related entities.
 */
using System;

namespace MileLio.Entities
{
    public class InventarioSelectionData : EntitySelectionData<Inventario>
    {
        public DateTime FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public string Usuario { get; set; }
        public string Deposito { get; set; }
        public string Sucursal { get; set; }
    }
}
