using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public partial class TipoDocumento
    {
        /// <summary>Se imprime en impresora fiscal.</summary>
        public bool Fiscal { get { return ModoImpresion == ModoImpresion.Fiscal; } }

        /// <summary>No lo imprime el sistema: se llena a mano.</summary>
        public bool Manual { get { return ModoImpresion == ModoImpresion.Disabled; } }

        /// <summary>Se imprime en rollo, sin límite de líneas por formulario.</summary>
        public bool ImpresionEnRollo { get { return CantLineasFormulario == 0; } }

        public ModoTipoDocumento Modo { get { return (ModoTipoDocumento)tModo; } set { tModo = (int)value; } }

        public CondicionIVA CondicionIVA { get { return (CondicionIVA)tCondicionIVA; } set { tCondicionIVA = (int)value; } }
    }
}
