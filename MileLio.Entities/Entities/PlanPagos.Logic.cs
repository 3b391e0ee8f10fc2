namespace MileLio.Entities
{
    public partial class PlanPagos
    {
        /// <summary>Porcentaje del interés que paga el cliente: lo que no absorben el banco ni la empresa.</summary>
        public double InteresPagaCliente
        {
            get { return 100 - (PorcentajeInteresAbsorcionBanco ?? 0) - (PorcentajeInteresAbsorcionEmpresa ?? 0); }
        }

        /// <summary>Si ya se usó en algún cobro (lo marca ConfiguracionMgr para la pantalla); no se guarda.</summary>
        public bool IsUsed { get; set; }
    }
}
