/*
 * Two plain holders of search values, one per client kind, each deriving from EntitySelectionData
 * of the entity it selects. They hold only strings and carry no logic or change tracking.
 */
namespace MileLio.Entities
{
    public class ClienteMayoristaSelectionData
        : EntitySelectionData<ClienteMayorista>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string EmpresaCliente { get; set; }
        public string NumeroRegistroImpositivo { get; set; }
        public string Telefono1 { get; set; }
    }

    public class ClienteFinalRetailSelectionData
        : EntitySelectionData<ClienteFinalRetail>
    {
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string DocumentoIdentidad { get; set; }
        public string EmpresaCliente { get; set; }
        public string NumeroRegistroImpositivo { get; set; }
        public string Telefono1 { get; set; }
        public string Celular { get; set; }
    }
}
