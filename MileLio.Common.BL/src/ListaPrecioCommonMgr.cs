using System.Linq;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public class ListaPrecioCommonMgr : BLManager
    {
        public ListaPrecioCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// Paso hacia la base de una lista cuyo base es una lista combinada (sin precios propios): si la
        /// lista base aún no está cargada, la carga y devuelve la misma lista; si no, devuelve la lista
        /// combinada, con su propia base y sus combos cargados, para seguir buscando desde ella.
        /// </summary>
        public ListaPrecio GetListaBaseCombo(ListaPrecio listaPrecio)
        {
            var lista = listaPrecio;
            if (lista.ListaBase.ListaPrecio == null)
            {
                Context.LoadPropertiesIfNull(lista, x => x.ListaBase.ListaPrecio);
                if (lista.ListaBase.ListaPrecio == null)
                {
                    long idBase = lista.ListaBase.IDListaPrecio;
                    lista.ListaBase.ListaPrecio = Context.ListaPrecioSet.Single(x => x.IDListaPrecio == idBase);
                }
            }
            else
            {
                lista = lista.ListaBase.ListaPrecio;
            }
            Context.LoadPropertiesIfNull(lista, x => x.ListasBasadas[0].ListasHijas);
            if (lista.ListaBase != null)
                Context.LoadPropertiesIfNull(lista, x => x.ListaBase.ListaPrecio);
            return lista;
        }
    }
}
