using System;
using MileLio.Entities;

namespace MileLio.Common.BL.Utils
{
    /// <summary>
    /// Mantiene un contexto abierto entre varias llamadas al facade: las entidades que devuelven quedan en el
    /// mismo contexto y sus propiedades se pueden cargar después. Quien lo crea lo libera con Dispose.
    /// </summary>
    public class QueryHelper : IDisposable
    {
        private MileLioEntities _context;

        /// <summary>
        /// El contexto del helper; se crea en la primera llamada. Si se da un usuario y el contexto aún no
        /// tiene uno, queda como el usuario que llama.
        /// </summary>
        public MileLioEntities GetContext(Usuario callerUser = null)
        {
            if (_context == null)
                _context = CommonFacade.CreateEmptyContext();

            if (_context.CallerUser == null && callerUser != null)
                _context.CallerUser = callerUser;

            return _context;
        }

        public void Dispose()
        {
            if (_context != null)
            {
                _context.Dispose();
                _context = null;
            }
        }
    }
}
