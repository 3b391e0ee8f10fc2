/*
 * Defines the token value carried through the rule parser and the node kinds of its syntax tree.
 * TokenValue records a token's text with the line, column and file name where it starts, and
 * ToString gives back only the text. TiposNodo numbers each operator, operand and literal kind,
 * and its upper-case members are aliases that reuse those same numbers.
 */
namespace MileLio.ParserReglas
{
    public class TokenValue
    {
        public int lineBegin;
        public int charBegin;
        public string text;
        public string fileName;

        public TokenValue(string txt, int lb, int cb, string fn)
        {
            lineBegin = lb;
            charBegin = cb;
            text = txt;
            fileName = fn;
        }

        /// <summary>
        /// Used when no source file is known; fileName is set to an empty string, so it is not left
        /// null.
        /// </summary>
        public TokenValue(string txt, int lb, int cb)
        {
            lineBegin = lb;
            charBegin = cb;
            text = txt;
            fileName = "";
        }

        public override string ToString()
        {
            return text;
        }
    }

    public enum TiposNodo
    {
        menor,
        menorOIgual,
        mayor,
        mayorOIgual,
        distinto,
        igual,
        or,
        and,
        not,
        opuesto,
        menos,
        mas,
        por,
        dividido,
        mod,
        variableNegocio,llamadoFuncion,propiedad,
        valor_float, valor_int, valor_string,valor_bool,
        /// <summary>
        /// Implicit values run from 0 for menor to 26 for like, so inserting a member above shifts
        /// every later value.
        /// </summary>
        Cada, CadaMismo, CadaSumaImporte,startWith,like
        // Los mismos tipos con los nombres que usan el árbol y el motor de reglas
        , MENOR = menor, MENOR_IGUAL = menorOIgual, MAYOR = mayor, MAYOR_IGUAL = mayorOIgual, DIFERENTE = distinto, IGUAL = igual,
        OR = or, AND = and, NOT = not, COMPLEMENTO_IZQ = startWith, COMPLEMENTO_DER = like,
        OPERACION_SUMA = mas, OPERACION_RESTA = menos, OPERACION_MULTIPLICACION = por, OPERACION_DIVICION = dividido, OPERACION_MODULO = mod,
        /// <summary>
        /// LLAMADO_FUNCION_RAIZ and Funcion both equal llamadoFuncion, so one switch cannot use two
        /// of these as case labels.
        /// </summary>
        VARIABLE_NEGOCIO = variableNegocio, LLAMADO_PROPIEDAD = propiedad, LLAMADO_FUNCION_RAIZ = llamadoFuncion, Funcion = llamadoFuncion,
        /// <summary>
        /// NUMERO_NEGATIVO maps to opuesto, the unary negation kind, while NUMERO_POSITIVO maps to
        /// valor_float.
        /// </summary>
        NUMERO_POSITIVO = valor_float, NUMERO_NEGATIVO = opuesto, VALOR_BOOLEANO = valor_bool, TEXTO = valor_string,
        OperadorCada = Cada, OperadorCadaMismo = CadaMismo, OperadorCadaOR = CadaSumaImporte
        
    }

}
