/*
 * Evaluates a parsed rule tree against a ContenedorObjetos and returns either a Boolean verdict or
 * the root node's raw value. GetValorNodo is the recursive dispatcher. Logical nodes recurse into
 * their children, relation nodes go to GetValorRelacion, arithmetic nodes go to GetValorOperacion,
 * and property chains go to GetValorAtributoDeObjeto, while literals are parsed from their lexema.
 * A property chain walks the object graph one segment at a time through each node's left child.
 * Function segments evaluate their argument nodes back through GetValorNodo against the same
 * container. Type mismatches are reported as TypesErrorException or NodeTypeNotExpectedException
 * instead of bare cast errors.
 */
using MileLio.ParserReglas;
using MileLio.Commons.ClassExplorerUtils;
using Brilania.PromocionesCommons.Exceptions;
using MileLio.Server.BL.Domain;
using Brilania.PromocionesCommons;
using System;
using Brilania.PromocionesCommons.Interfaces;
using System.Collections.Generic;
namespace MileLio.CommisionsEngine
{
    /// <summary>
    /// Holds one rule tree and the container it reads from, both fixed at construction. Nothing is
    /// cached, so every call walks the whole tree again and sees whatever the container holds at
    /// that moment.
    /// </summary>
    public class NodoArbolExcecutor
    {
        #region properties
        /// <summary>
        /// Source of business variables, top-level property segments and function arguments.
        /// GetValorAtributoDeObjeto also receives it as the starting object of every property
        /// chain.
        /// </summary>
        private ContenedorObjetos _contenedorObjetos;
        private ContenedorObjetos ContenedorObjetos
        {
            get { return _contenedorObjetos; }
            set { _contenedorObjetos = value; }
        }

        /// <summary>
        /// Root of the parsed expression; both public entry points start evaluation here.
        /// </summary>
        private NodoArbol _nodoPrincipal;
        private NodoArbol NodoPrincipal
        {
            get { return _nodoPrincipal; }
            set { _nodoPrincipal = value; }
        }
        #endregion properties

        public NodoArbolExcecutor(
            NodoArbol nodoPrincipal, ContenedorObjetos contenedorObjetos)
        {
            NodoPrincipal = nodoPrincipal;
            ContenedorObjetos = contenedorObjetos;
        }

        /// <summary>
        /// Casts the root's value to Boolean, so the root must be a relation, a logical operator or
        /// a boolean literal. An arithmetic or text root throws InvalidCastException here.
        /// </summary>
        public Boolean Excecute()
        {
            return (Boolean)GetValorNodo(this.NodoPrincipal, this.ContenedorObjetos);
        }

        /// <summary>
        /// Returns the root's value uncast, e.g. a Decimal for an expression like 2 * 3 or a string
        /// for a text literal.
        /// </summary>
        public Object GetValorNodoNoPrincipal()
        {
            return GetValorNodo(this.NodoPrincipal, this.ContenedorObjetos);
        }

        /// <summary>
        /// Children are evaluated before the parent combines them, so evaluation is depth-first
        /// with the left child first.
        /// </summary>
        private object GetValorNodo(NodoArbol nodo, ContenedorObjetos contenedor)
        {
            switch (nodo.TipoNodo)
            {
                case TiposNodo.MENOR:
                case TiposNodo.MENOR_IGUAL:
                case TiposNodo.MAYOR:
                case TiposNodo.MAYOR_IGUAL:
                case TiposNodo.DIFERENTE:
                case TiposNodo.IGUAL:
                case TiposNodo.COMPLEMENTO_IZQ:
                case TiposNodo.COMPLEMENTO_DER:
                    return GetValorRelacion(nodo, contenedor);
                // Both children are evaluated before combining, so an error raised by the right
                // side surfaces even when the left side is already true.
                case TiposNodo.OR:
                    Object valorNodoIzq = null;
                    Object valorNodoDer = null;
                    try
                    {
                        valorNodoIzq = GetValorNodo(nodo.getHijoIzq(), contenedor);
                        valorNodoDer = GetValorNodo(nodo.getHijoDer(), contenedor);                        
                        return (Boolean)valorNodoIzq || (Boolean)valorNodoDer;
                    }
                    catch (InvalidCastException)
                    {
                        // A non-Boolean operand lands here and is reported with both operand
                        // values. If the cast failed inside a child's own evaluation, any value
                        // not yet computed appears as null.
                        throw new TypesErrorException(valorNodoIzq, valorNodoDer, "OR");
                    }
                // Works like OR: both sides are evaluated first. For example, true AND 5 ends in a
                // TypesErrorException naming "AND".
                case TiposNodo.AND:
                    valorNodoIzq = null;
                    valorNodoDer = null;
                    try
                    {
                        valorNodoIzq = GetValorNodo(nodo.getHijoIzq(), contenedor);
                        valorNodoDer = GetValorNodo(nodo.getHijoDer(), contenedor);                        
                        return (Boolean)valorNodoIzq && (Boolean)valorNodoDer;
                    }
                    catch (InvalidCastException)
                    {
                        throw new TypesErrorException(valorNodoIzq, valorNodoDer, "AND");
                    }
                // NOT reads only the left child; a non-Boolean value such as a number is reported
                // with a null second operand.
                case TiposNodo.NOT:
                    Object valorNot = null;
                    try
                    {
                        valorNot = GetValorNodo(nodo.getHijoIzq(), contenedor);
                        return !((Boolean)valorNot);
                    }
                    catch (InvalidCastException)
                    {
                        throw new TypesErrorException(valorNot, null, "NOT");
                    }
                
                case TiposNodo.VARIABLE_NEGOCIO:
                    // The name is uppercased before lookup, so the container is queried with the
                    // upper-case form whatever spelling the rule used.
                    string nombreVariable = nodo.getLexema().ToUpper();
                    Object valorVariableDeNegocio = contenedor.getBusinessVariable(nombreVariable);
                    if (valorVariableDeNegocio == null)
                    {
                        // A missing variable becomes this fixed string rather than null, so
                        // relations receive a non-null value and do not take their null branch.
                        valorVariableDeNegocio = "-987654321";
                    }
                    return valorVariableDeNegocio;

                // All five arithmetic node types share GetValorOperacion, which picks the operator
                // from the node type.
                case TiposNodo.OPERACION_SUMA:
                    return GetValorOperacion(nodo, contenedor);

                case TiposNodo.OPERACION_RESTA:
                    return GetValorOperacion(nodo, contenedor);

                case TiposNodo.OPERACION_MULTIPLICACION:
                    return GetValorOperacion(nodo, contenedor);

                case TiposNodo.OPERACION_DIVICION:
                    return GetValorOperacion(nodo, contenedor);

                case TiposNodo.OPERACION_MODULO:
                    return GetValorOperacion(nodo, contenedor);

                // A function may only appear as a segment of a property chain, reached through
                // GetValorAtributoDeObjeto; a function at the top of an expression is rejected.
                case TiposNodo.LLAMADO_FUNCION_RAIZ:
                    throw new Exception("El llamado a funciones se debe hacer desde propiedades.");

                case TiposNodo.LLAMADO_PROPIEDAD:
                    // The chain walk starts with the container itself passed as the current
                    // object.
                    return GetValorAtributoDeObjeto(nodo, contenedor);
                case TiposNodo.NUMERO_NEGATIVO:
                    // No negation is applied here; the value is whatever ReglasUtil.ToNumber makes
                    // of the lexema text.
                    return ReglasUtil.ToNumber(nodo.getLexema());
                case TiposNodo.NUMERO_POSITIVO:
                    return ReglasUtil.ToNumber(nodo.getLexema());
                case TiposNodo.VALOR_BOOLEANO:
                    // Boolean.Parse accepts "true" or "false" in any case and with surrounding
                    // whitespace; any other text throws FormatException.
                    return Boolean.Parse(nodo.getLexema());
                case TiposNodo.TEXTO:
                    string text = nodo.getLexema();
                    // Drops the first and last characters of the lexema, its delimiters, so a
                    // five-character lexema like 'abc' yields abc. A lexema shorter than two
                    // characters throws ArgumentOutOfRangeException.
                    text = text.Substring(1, text.Length - 2);
                    return text;
                default:
                    // Unrecognised node types evaluate to null. Relations handle that in their
                    // null branch, while arithmetic rejects it.
                    return null;
            }
        }

        /// <summary>
        /// Compares two evaluated children. Strings are normalised and nulls handled first, then
        /// both sides are brought to a common kind (number, DateTime, string or Boolean) before the
        /// operator is applied. Mixed kinds raise TypesErrorException.
        /// </summary>
        private Boolean GetValorRelacion(NodoArbol nodoRelacion, ContenedorObjetos contenedor)
        {
            Object valorIzquierda = GetValorNodo(nodoRelacion.getHijoIzq(), contenedor);
            Object valorDerecha = GetValorNodo(nodoRelacion.getHijoDer(), contenedor);

            // Trimming and uppercasing makes text comparisons ignore case and outer spaces: " abc
            // " IGUAL "ABC" is true.
            if (valorIzquierda is String)
                valorIzquierda = ((String)valorIzquierda).Trim().ToUpper();

            if (valorDerecha is String)
                valorDerecha = ((String)valorDerecha).Trim().ToUpper();
            
            // With a null side only IGUAL and DIFERENTE can succeed; every ordering or pattern
            // operator returns false instead of throwing. Examples: null IGUAL null is true, null
            // DIFERENTE "X" is true, and null MAYOR 5 is false.
            if (valorIzquierda == null || valorDerecha == null)
            {
                if (valorIzquierda == "") 
                    valorIzquierda = null;
                if (valorDerecha == "") 
                    valorDerecha = null;

                if (valorIzquierda != valorDerecha && nodoRelacion.TipoNodo == TiposNodo.DIFERENTE)
                    return true;
                else if (valorIzquierda == valorDerecha && nodoRelacion.TipoNodo == TiposNodo.IGUAL)
                    return true;

                return false;
            }

            

            Boolean esRelacionParaNumerosOFechas = this.EsRelacionParaNumerosOfechas(nodoRelacion.TipoNodo);
            
            // A DateTime may only be compared with another DateTime; a date against a number or
            // string throws before any numeric conversion.
            Boolean sonFechas = (valorIzquierda is DateTime && valorDerecha is DateTime);

            Boolean esUnaComparacionDeFechaYOtroTipo = (valorIzquierda is DateTime || valorDerecha is DateTime);

            if (esUnaComparacionDeFechaYOtroTipo && !sonFechas)
            {
                throw new TypesErrorException(valorIzquierda, valorDerecha);
            }

            // When both sides convert to numbers, both are replaced by the converted Decimals, so
            // numeric text from a property compares numerically with a numeric literal. If only
            // one side converts, both keep their original types.
            Decimal? valorIzquierdaAux = ReglasUtil.ToNumberOrNull(valorIzquierda);
            Decimal? valorDerechaAux = ReglasUtil.ToNumberOrNull(valorDerecha);

            if (valorIzquierdaAux != null && valorDerechaAux != null)
            {
                valorIzquierda = valorIzquierdaAux;
                valorDerecha = valorDerechaAux;
            }

            Boolean esComparacionEntreTextoYOtroValor = (valorIzquierda is String || valorDerecha is String);
            Boolean esComparacionTextoConTexto = (valorIzquierda is String && valorDerecha is String);
            Boolean esComparacionEntreBooleanoYOtroValor = (valorIzquierda is Boolean || valorDerecha is Boolean);
            Boolean esComparacionBooleanoConBooleano = (valorIzquierda is Boolean && valorDerecha is Boolean);
            // After that conversion, a remaining string or Boolean must face one of its own kind;
            // e.g. "ABC" against 5 throws here.
            if (esComparacionEntreTextoYOtroValor && !esComparacionTextoConTexto)
            {
                throw new TypesErrorException(valorIzquierda, valorDerecha);
            }

            if (esComparacionEntreBooleanoYOtroValor && !esComparacionBooleanoConBooleano)
            {
                throw new TypesErrorException(valorIzquierda, valorDerecha);
            }           

            //Si la comparacion es Relacional (para Numeros o fechas) y no es texto,
            //Convertimos a Decimal el valor, porque estamos seguros que nos van a servir
            Boolean esValorImportado = !esComparacionTextoConTexto && !esComparacionBooleanoConBooleano && !sonFechas;

            IComparable valorIzquierdaComparable = null;
            IComparable valorDerechaComparable = null;
            Boolean aplicarRelacionalComparador = false;
            // Reaching this branch means neither side is text, Boolean or DateTime. Both are
            // re-parsed from their string form so that any numeric type compares as a number.
            if (esValorImportado)
            {
                valorIzquierda = ReglasUtil.ToNumber(valorIzquierda.ToString());
                valorDerecha = ReglasUtil.ToNumber(valorDerecha.ToString());
                aplicarRelacionalComparador = true;
            }

            if (sonFechas)
            {
                aplicarRelacionalComparador = true;
            }

            // Only numbers and dates get comparers. The four ordering operators below throw for
            // text or Boolean pairs, e.g. "A" MENOR "B".
            if (aplicarRelacionalComparador)
            {
                valorIzquierdaComparable = ((IComparable)valorIzquierda);
                valorDerechaComparable = ((IComparable)valorDerecha);
            }

            switch (nodoRelacion.TipoNodo)
            {
                case TiposNodo.MENOR:
                    if (!aplicarRelacionalComparador)
                        throw new TypesErrorException(valorIzquierda, valorDerecha, "MENOR");
                    return (valorIzquierdaComparable.CompareTo(valorDerechaComparable) < 0);

                case TiposNodo.MENOR_IGUAL:
                    if (!aplicarRelacionalComparador)
                        throw new TypesErrorException(valorIzquierda, valorDerecha, "MENOR O IGUAL");
                    return (valorIzquierdaComparable.CompareTo(valorDerechaComparable) <= 0);

                case TiposNodo.MAYOR:
                    if (!aplicarRelacionalComparador)
                        throw new TypesErrorException(valorIzquierda, valorDerecha, "MAYOR");
                    return (valorIzquierdaComparable.CompareTo(valorDerechaComparable) > 0);

                case TiposNodo.MAYOR_IGUAL:
                    if (!aplicarRelacionalComparador)
                        throw new TypesErrorException(valorIzquierda, valorDerecha, "MAYOR O IGUAL");
                    return (valorIzquierdaComparable.CompareTo(valorDerechaComparable) >= 0);

                case TiposNodo.IGUAL:
                    // Uses Equals on the converted values. Strings compare ordinally after the
                    // earlier uppercasing, and Booleans compare by value.
                    return valorIzquierda.Equals(valorDerecha);

                case TiposNodo.DIFERENTE:
                    return !valorIzquierda.Equals(valorDerecha);

                case TiposNodo.COMPLEMENTO_IZQ:
                    // Prefix test on the text forms, with the right side as the prefix: "ABCDEF"
                    // COMPLEMENTO_IZQ "ABC" is true.
                    return (valorIzquierda.ToString().StartsWith(valorDerecha.ToString()));

                case TiposNodo.COMPLEMENTO_DER:
                    // Delegates to ReglasUtil.IsSqlLikeMatch, passing the left value as the text
                    // and the right value as the pattern.
                    return ReglasUtil.IsSqlLikeMatch(valorIzquierda.ToString(), valorDerecha.ToString());

                default:
                    throw new Exception("Error en la relación");
            }

        }

        /// <summary>
        /// True only for the four ordering operators.
        /// </summary>
        private Boolean EsRelacionParaNumerosOfechas(TiposNodo tipoNodo)
        {
            switch (tipoNodo)
            {
                case TiposNodo.MENOR:
                case TiposNodo.MENOR_IGUAL:
                case TiposNodo.MAYOR:
                case TiposNodo.MAYOR_IGUAL:
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// Evaluates both operands and requires each to be non-null and convertible from its string
        /// form to Decimal. It then applies the operator chosen by the node type.
        /// </summary>
        private Object GetValorOperacion(NodoArbol nodo, ContenedorObjetos contenedor)
        {
            Object valorIzquierda = GetValorNodo(nodo.getHijoIzq(), contenedor);
            Object valorDerecha = GetValorNodo(nodo.getHijoDer(), contenedor);

            // Null operands, for example from an unknown node or a null property, are rejected
            // here before ToString could fail on them.
            if (valorIzquierda == null)
                throw new NodeTypeNotExpectedException(valorIzquierda, "Numérico");

            else if (valorDerecha == null)
                throw new NodeTypeNotExpectedException(valorDerecha, "Numérico");

            // Converting through ToString lets numeric text from properties take part in
            // arithmetic: "12" plus 3 gives 15.
            Decimal? valorIzquierdaD = ReglasUtil.ToNumberOrNull(valorIzquierda.ToString());
            Decimal? valorDerechaD = ReglasUtil.ToNumberOrNull(valorDerecha.ToString());

            if (valorIzquierdaD == null)
                throw new NodeTypeNotExpectedException(valorIzquierda, "Numérico");

            if (valorDerechaD == null)
                throw new NodeTypeNotExpectedException(valorDerecha, "Numérico");

            // This is Decimal arithmetic, so overflow throws OverflowException and a zero divisor
            // for division or modulo throws DivideByZeroException; neither is wrapped.
            if (nodo.TipoNodo == TiposNodo.OPERACION_SUMA)
                return (valorIzquierdaD + valorDerechaD);

            else if (nodo.TipoNodo == TiposNodo.OPERACION_RESTA)
                return (valorIzquierdaD - valorDerechaD);

            else if (nodo.TipoNodo == TiposNodo.OPERACION_MULTIPLICACION)
                return (valorDerechaD * valorIzquierdaD);

            else if (nodo.TipoNodo == TiposNodo.OPERACION_DIVICION)
                return (valorIzquierdaD / valorDerechaD);

            else if (nodo.TipoNodo == TiposNodo.OPERACION_MODULO)
                return (valorIzquierdaD % valorDerechaD);

            else
                throw new Exception("No debería llegar acá.");
        }

        /// <summary>
        /// Walks a property chain: each node names one segment on the current object, and its left
        /// child holds the next segment. For a.b.c, a is read from the container, b from that
        /// result and c from the next. A null object part-way returns null for the whole chain.
        /// </summary>
        private object GetValorAtributoDeObjeto(NodoArbol nodo, object o)
        {
            if (o == null)
                return null;

            if (nodo.getTipoNodo() == TiposNodo.LLAMADO_PROPIEDAD)
            {
                // Objects implementing IRuleBusinessObject can answer the whole path at once from
                // their Properties map, keyed by this node's full path. A stored null is returned
                // as an empty string. If the key is absent, the walk continues segment by segment.
                if (o is IRuleBusinessObject)
                {
                    string fullname = nodo.getRutaCompletaLlamadoPropiedad();
                    var properties = ((IRuleBusinessObject)o).Properties;

                    if (properties != null && properties.ContainsKey(fullname))
                        return ((IRuleBusinessObject)o).Properties[fullname] ?? "";
                }

                if (nodo.getHijoIzq() != null)
                {
                    object property = null;

                    //Si el objeto es de tipo ContenedorObjetos
                    if (o is ContenedorObjetos)
                    {
                        // The container resolves the segment by name, and a missing name is an
                        // error here, unlike reflective access on ordinary objects.
                        property = ((ContenedorObjetos)o).getProperty(nodo.lexema);
                        if (property == null)
                        {
                            throw new ObjectNotFoundException(nodo.lexema, o.ToString());
                        }
                    }
                    //De lo contrario invocamos la propiedad normal del objeto en cuestion
                    else
                    {
                        property = ExploradorClase.InvokeProperty(o, nodo.lexema);
                    }
                    // The value just read becomes the object on which the next segment is
                    // resolved.
                    return GetValorAtributoDeObjeto(nodo.getHijoIzq(), property);
                }
                else
                {
                    // The last segment's value is read by reflection and returned as is.
                    return ExploradorClase.InvokeProperty(o, nodo.lexema);
                }
            }
            else if (nodo.getTipoNodo() == TiposNodo.LLAMADO_FUNCION_RAIZ)
            {
                // Function arguments are evaluated against the whole container, not against the
                // object the function is called on.
                object result = InvokeFunction(nodo, o, this.ContenedorObjetos);

                if (nodo.hijoIzq == null)//Es la ultima hoja del arbol por lo que no podemos dar otro paso
                    return result;//Retornamos el resultado de la funcion

                return GetValorAtributoDeObjeto(nodo.getHijoIzq(), result);
            }
            else
            {
                throw new Exception("NO DEBERIA LLEGAR AQUI!");
            }
        }

        /// <summary>
        /// Evaluates each argument node in order and calls the named method on the object by
        /// reflection. When the node carries no argument list, a null array is passed.
        /// </summary>
        private object InvokeFunction(NodoArbol nodoFuncion, object o, ContenedorObjetos contenedorObjetos)
        {
            try
            {
                List<NodoArbol> parametrosRaw = (List<NodoArbol>)nodoFuncion.GetAuxData();
                List<Object> parametros = null;
                if (parametrosRaw != null)
                {
                    parametros = new List<object>(parametrosRaw.Count);
                    foreach (var raw in parametrosRaw)
                    {
                        var objRaw = GetValorNodo(raw, contenedorObjetos);
                        parametros.Add(objRaw);
                    }
                }

                Object[] finalParams = null;
                if (parametros != null)
                {
                    finalParams = parametros.ToArray();
                }
                return ExploradorClase.InvokeMethod(o, nodoFuncion.lexema, finalParams);
            }
            catch (Exception ex)
            {
                // Engine exceptions pass through unchanged; any other failure is rewrapped as
                // RulesParserMainException carrying only the original message.
                if (ex is RulesParserMainException)
                {
                    throw (RulesParserMainException)ex;
                }
                throw new RulesParserMainException(ex.Message);
            }
        }
    }
}
