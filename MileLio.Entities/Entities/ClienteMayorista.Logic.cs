namespace MileLio.Entities
{
    public partial class ClienteMayorista
    {
        /// <summary>Código y nombre del cliente ("C12 - Nombre"), o sólo el nombre si no tiene código.</summary>
        public string FullNombre { get { return string.IsNullOrEmpty(Codigo) ? Nombre : Codigo + " - " + Nombre; } }
    }
}
