namespace MileLio.Common.BL.ParamObjects
{
    public class SerieNumero
    {
        private int _numeroFormulario;
        /// <summary>
        /// Número Formulario
        /// </summary>
        public int NumeroFormulario
        {
            get { return _numeroFormulario; }
            set { _numeroFormulario = value; }
        }
        private int _numeroVia;
        /// <summary>
        /// Número de Vía a imprimir del Formulario
        /// </summary>
        public int NumeroVia
        {
            get { return _numeroVia; }
            set { _numeroVia = value; }
        }
        private string _serie;
        /// <summary>
        /// Serie de Numeración
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _numero;
        /// <summary>
        /// Numero 
        /// </summary>
        public long Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        private long? _iDFormulario;
        /// <summary>
        /// Id del Formulario
        /// </summary>
        public long? IDFormulario
        {
            get { return _iDFormulario; }
            set { _iDFormulario = value; }
        }
    }
}
