namespace MileLio.Commons.Utils
{
    public static class Documento
    {
        /// <summary>
        /// Serie y número de un documento como se muestran: "A-123", o sólo "123" sin serie; vacío sin número.
        /// </summary>
        public static string GetSerieYNumero(string serie, long? numero)
        {
            if (numero == null) return "";
            return string.IsNullOrEmpty(serie) ? numero.ToString() : serie + "-" + numero;
        }
    }
}
