using System.Collections.Generic;
using System.Linq;

namespace MileLio.ParserReglas
{
    /// <summary>
    /// Nodo del árbol de una regla. Operadores y relaciones: hijoIzq y hijoDer. NOT: hijoIzq.
    /// Llamados (Factura.Cliente.Nombre): un nodo por nombre, el siguiente en hijoIzq; los de función
    /// llevan sus parámetros (List&lt;NodoArbol&gt;) en AuxData, igual que la acción. CADA: la cantidad
    /// en hijoIzq y la condición de línea en hijoDer. Valores y variables de negocio: sólo lexema.
    /// </summary>
    public class NodoArbol
    {
        public TiposNodo TipoNodo { get; private set; }
        public string lexema;
        public NodoArbol hijoIzq;
        public NodoArbol hijoDer;
        private readonly object auxData;

        public NodoArbol(TiposNodo tipoNodo, string lexema, NodoArbol hijoIzq = null, NodoArbol hijoDer = null, object auxData = null)
        {
            TipoNodo = tipoNodo;
            this.lexema = lexema;
            this.hijoIzq = hijoIzq;
            this.hijoDer = hijoDer;
            this.auxData = auxData;
        }

        public TiposNodo getTipoNodo() { return TipoNodo; }
        public string getLexema() { return lexema; }
        public NodoArbol getHijoIzq() { return hijoIzq; }
        public NodoArbol getHijoDer() { return hijoDer; }
        public object GetAuxData() { return auxData; }

        /// <summary>
        /// Los nodos de ese tipo en este subárbol, parámetros incluidos; con pararAlPrimeroEncontrado
        /// no se buscan más dentro de un nodo encontrado.
        /// </summary>
        public List<NodoArbol> getNodos(TiposNodo tipoNodo, bool pararAlPrimeroEncontrado)
        {
            var retorno = new List<NodoArbol>();
            if (TipoNodo == tipoNodo)
            {
                retorno.Add(this);
                if (pararAlPrimeroEncontrado) return retorno;
            }
            var hijos = new List<NodoArbol> { hijoIzq, hijoDer };
            if (auxData is List<NodoArbol>) hijos.AddRange((List<NodoArbol>)auxData);
            foreach (var hijo in hijos.Where(h => h != null))
                retorno.AddRange(hijo.getNodos(tipoNodo, pararAlPrimeroEncontrado));
            return retorno;
        }

        /// <summary>
        /// El llamado desde este nodo hasta el final, p.ej. "Factura.Cliente.Nombre" o "Cliente.ConectadoSistema(\"Facebook\")".
        /// </summary>
        public string getRutaCompletaLlamadoPropiedad()
        {
            string ruta = lexema;
            if (auxData is List<NodoArbol>)
                ruta += "(" + string.Join(",", ((List<NodoArbol>)auxData).Select(p =>
                    p.TipoNodo == TiposNodo.LLAMADO_PROPIEDAD ? p.getRutaCompletaLlamadoPropiedad() : p.lexema)) + ")";
            return hijoIzq == null ? ruta : ruta + "." + hijoIzq.getRutaCompletaLlamadoPropiedad();
        }
    }

    /// <summary>
    /// Una regla compilada: la condición, las condiciones CADA (una por alternativa separada con OR) y la acción.
    /// </summary>
    public class ParsedRule
    {
        public NodoArbol MainCondition { get; set; }
        public List<NodoArbol> ForEach_OR_Rules { get; set; }
        public NodoArbol Action { get; set; }
    }
}
