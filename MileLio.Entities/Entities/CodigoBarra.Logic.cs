namespace MileLio.Entities
{
    public partial class CodigoBarra
    {
        /// <summary>El código, como se muestra en los mensajes.</summary>
        public override string ToString()
        {
            return CodigoBarras;
        }
    }
}
