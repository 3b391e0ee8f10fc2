/*
 * The rule parser, in place of the CS CUP generated one: a recursive-descent parser over the tokens
 * of Yylex, read through the CS CUP runtime's Scanner. A rule is
 *
 *   regla    := expr [CADA_TEXT_START cadaAnd (OR cadaAnd)*] [ACTION_TEXT_START nombre "(" args ")"] EOF
 *   cadaAnd  := cada (AND cada)*          cada := (cada | cadamismos | cadasumaimporte) "(" cantidad "," condición ")"
 *   expr     := and (OR and)*             and  := not (AND not)*        not := NOT not | relación
 *   relación := suma [(= <> < <= > >= LIKE STARTWITH) suma]
 *   suma     := producto ((+ -) producto)*                 producto := unario ((* / MOD) unario)*
 *   unario   := - número | número | "texto" | TRUE | FALSE | "(" expr ")" | VARIABLE_NEGOCIO | llamado
 *   llamado  := nombre ["(" args ")"] ("." nombre ["(" args ")"])*    args := [expr ("," expr)*]
 *
 * A promotion's three texts are read one after the other, with the section markers between them.
 * Errors are thrown as RulesParserMainException("Linea n : ...") through Utility.error, like the
 * lexer's, with the line of the text the user wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brilania.PromocionesCommons.Interfaces;
using TUVienna.CS_CUP.Runtime;

namespace MileLio.ParserReglas
{
    public class parser
    {
        /// <summary>
        /// Indexed by token kind. It gives the lexeme of operator nodes, the text of tokens without
        /// a value in error messages, and the list from GetOperacionesValidas, so its order must
        /// follow the TokenKind numbering.
        /// </summary>
        private static readonly string[] Textos = { "fin de la regla", "error", "CADA_TEXT_START", "CADA", "CADAMISMOS", "CADASUMAIMPORTE",
            "ACTION_TEXT_START", ".", ",", "(", ")", "AND", "OR", "TRUE", "FALSE", "nombre", "variable de negocio", "número", "número",
            "texto", "-", "+", "*", "/", "MOD", "<>", "<", "<=", ">", ">=", "=", "NOT", "LIKE", "STARTWITH" };

        /// <summary>
        /// Only tokens listed here can become operator nodes; NOT is missing because Not builds its
        /// own node.
        /// </summary>
        private static readonly Dictionary<int, TiposNodo> Operadores = new Dictionary<int, TiposNodo>
        {
            { TokenKind.OR, TiposNodo.OR }, { TokenKind.AND, TiposNodo.AND },
            { TokenKind.IGUAL, TiposNodo.IGUAL }, { TokenKind.DISTINTO, TiposNodo.DIFERENTE }, { TokenKind.MENOR, TiposNodo.MENOR },
            { TokenKind.MENOR_IGUAL, TiposNodo.MENOR_IGUAL }, { TokenKind.MAYOR, TiposNodo.MAYOR }, { TokenKind.MAYOR_IGUAL, TiposNodo.MAYOR_IGUAL },
            { TokenKind.LIKE, TiposNodo.COMPLEMENTO_DER }, { TokenKind.START_WITH, TiposNodo.COMPLEMENTO_IZQ },
            { TokenKind.MAS, TiposNodo.OPERACION_SUMA }, { TokenKind.MENOS, TiposNodo.OPERACION_RESTA },
            { TokenKind.POR, TiposNodo.OPERACION_MULTIPLICACION }, { TokenKind.DIVIDIDO, TiposNodo.OPERACION_DIVICION },
            { TokenKind.MOD, TiposNodo.OPERACION_MODULO },
            { TokenKind.CADA_TEXT, TiposNodo.OperadorCada }, { TokenKind.CADA_MISMO_TEXT, TiposNodo.OperadorCadaMismo },
            { TokenKind.CADA_SUMA_IMPORTE_TEXT, TiposNodo.OperadorCadaOR }
        };

        /// <summary>
        /// Relation tokens are parsed at most once per Relacion, so they do not chain.
        /// </summary>
        private static readonly int[] Relaciones = { TokenKind.IGUAL, TokenKind.DISTINTO, TokenKind.MENOR, TokenKind.MENOR_IGUAL,
            TokenKind.MAYOR, TokenKind.MAYOR_IGUAL, TokenKind.LIKE, TokenKind.START_WITH };

        private readonly Scanner scanner;
        /// <summary>
        /// A single token of lookahead; linea is the line of the last token that carried a
        /// TokenValue.
        /// </summary>
        private Symbol actual;
        private int linea;

        private parser(Scanner scanner)
        {
            this.scanner = scanner;
            // Reads the first token so that every parsing method starts with actual already set.
            Avanzar();
        }

        public static ParsedRule GenerarArbol(string regla)
        {
            // A null text is parsed as an empty one, which fails in Unario because a value is
            // expected.
            return new parser(new Yylex(new StringReader(regla ?? ""))).Regla();
        }

        public static ParsedRule GenerarArbol(IPromoRule regla)
        {
            // Each tuple holds the marker emitted before a section, the section text, and the
            // value the marker carries. The first section's marker is never emitted, and blank
            // sections are not added.
            var secciones = new List<Tuple<int, string, string>> { Tuple.Create(TokenKind.EOF, regla.TextoRegla, "el fin de la condición") };
            if (!string.IsNullOrWhiteSpace(regla.ForEachText)) secciones.Add(Tuple.Create(TokenKind.CADA_TEXT_START, regla.ForEachText, "el fin de CADA"));
            if (!string.IsNullOrWhiteSpace(regla.ActionText)) secciones.Add(Tuple.Create(TokenKind.ACTION_TEXT_START, regla.ActionText, ""));
            return new parser(new Secciones(secciones)).Regla();
        }

        /// <summary>
        /// Los textos de una promoción, cada uno leído por su propio lexer, de modo que la línea de un error es la del
        /// texto que escribió el usuario; entre uno y otro, la marca de la sección siguiente, que se nombra como el fin
        /// del texto anterior.
        /// </summary>
        private class Secciones : Scanner
        {
            private readonly List<Tuple<int, string, string>> secciones;
            private int actual;
            private Yylex lexer;

            public Secciones(List<Tuple<int, string, string>> secciones)
            {
                this.secciones = secciones;
                lexer = new Yylex(new StringReader(secciones[0].Item2 ?? ""));
            }

            public Symbol next_token()
            {
                var token = lexer.next_token();
                // Only an EOF that has a later section after it is replaced, so the EOF of the
                // last text reaches Regla's final Esperar.
                if (token.sym != TokenKind.EOF || actual + 1 == secciones.Count) return token;
                string fin = secciones[actual].Item3;
                // Texts after the first were added only when not blank, so they are never null
                // here.
                lexer = new Yylex(new StringReader(secciones[++actual].Item2));
                // The marker's value is the name of the text that just ended, so an unexpected
                // marker is reported as, for example, "se encontró el fin de la condición".
                return new Symbol(secciones[actual].Item1, fin);
            }
        }

        /// <summary>
        /// Los operadores del lenguaje, para el editor de reglas.
        /// </summary>
        public static string[] GetOperacionesValidas()
        {
            return Operadores.Keys.Concat(new[] { TokenKind.NOT }).Select(k => Textos[k]).ToArray();
        }

        private ParsedRule Regla()
        {
            // ForEach_OR_Rules is always a list, empty when there is no CADA text, while Action
            // stays null when there is no action.
            var regla = new ParsedRule { MainCondition = Expresion(), ForEach_OR_Rules = new List<NodoArbol>() };
            if (Aceptar(TokenKind.CADA_TEXT_START))
                do regla.ForEach_OR_Rules.Add(Binario(Cada, TokenKind.AND)); while (Aceptar(TokenKind.OR));
            if (Aceptar(TokenKind.ACTION_TEXT_START))
                regla.Action = new NodoArbol(TiposNodo.Funcion, Nombre(), auxData: Argumentos());
            // Leftover tokens after the last section make the rule fail here.
            Esperar(TokenKind.EOF);
            return regla;
        }

        private NodoArbol Cada()
        {
            int sym = actual.sym;
            if (sym != TokenKind.CADA_TEXT && sym != TokenKind.CADA_MISMO_TEXT && sym != TokenKind.CADA_SUMA_IMPORTE_TEXT)
                Error("CADA, CADAMISMOS o CADASUMAIMPORTE");
            Avanzar();
            var parametros = Argumentos();
            // Any number of arguments is parsed first, then exactly two are required; for example
            // "CADA(2)" fails here with the line of the last token read.
            if (parametros.Count != 2) Utility.error(Textos[sym] + " espera (cantidad, condición de línea)", linea);
            return new NodoArbol(Operadores[sym], Textos[sym], parametros[0], parametros[1]);
        }

        private NodoArbol Expresion()
        {
            // OR binds loosest and AND tighter, both left-associative, so "A OR B AND C" gives
            // OR(A, AND(B, C)).
            return Binario(() => Binario(Not, TokenKind.AND), TokenKind.OR);
        }

        private NodoArbol Not()
        {
            if (!Aceptar(TokenKind.NOT)) return Relacion();
            // NOT is recursive and binds looser than relations, so "NOT A = 1" gives NOT(=(A, 1))
            // with its operand in hijoIzq.
            return new NodoArbol(TiposNodo.NOT, Textos[TokenKind.NOT], Not());
        }

        private NodoArbol Relacion()
        {
            var izq = Suma();
            int sym = actual.sym;
            // With no relation the operand is returned as it is. In "A = B = C" the second "=" is
            // left unread and fails later, for example at the closing parenthesis or the final
            // EOF.
            if (!Relaciones.Contains(sym)) return izq;
            Avanzar();
            return new NodoArbol(Operadores[sym], Textos[sym], izq, Suma());
        }

        private NodoArbol Suma()
        {
            // "1 + 2 * 3" gives SUMA(1, MULT(2, 3)), and "8 - 2 - 1" gives RESTA(RESTA(8, 2), 1).
            return Binario(() => Binario(Unario, TokenKind.POR, TokenKind.DIVIDIDO, TokenKind.MOD), TokenKind.MAS, TokenKind.MENOS);
        }

        private NodoArbol Binario(Func<NodoArbol> operando, params int[] operadores)
        {
            var izq = operando();
            while (operadores.Contains(actual.sym))
            {
                int sym = actual.sym;
                Avanzar();
                // Each new operand becomes the right child and the tree built so far becomes the
                // left child, which makes chains left-associative.
                izq = new NodoArbol(Operadores[sym], Textos[sym], izq, operando());
            }
            return izq;
        }

        private NodoArbol Unario()
        {
            int sym = actual.sym;
            // The token text is captured before any Avanzar moves past it.
            string texto = Texto();
            switch (sym)
            {
                case TokenKind.MENOS:
                    Avanzar();
                    // A leading minus is allowed only before a number literal, so "-A" and "-(1)"
                    // fail. "3 - -5" parses as RESTA(3, NUMERO_NEGATIVO "-5") because Suma
                    // consumes the first minus.
                    if (actual.sym != TokenKind.VALOR_INT && actual.sym != TokenKind.VALOR_FLOAT) Error("un número");
                    texto = "-" + Texto();
                    Avanzar();
                    return new NodoArbol(TiposNodo.NUMERO_NEGATIVO, texto);
                case TokenKind.VALOR_INT:
                case TokenKind.VALOR_FLOAT:
                    Avanzar();
                    return new NodoArbol(TiposNodo.NUMERO_POSITIVO, texto);
                case TokenKind.VALOR_STRING:
                    Avanzar();
                    return new NodoArbol(TiposNodo.TEXTO, texto);
                case TokenKind.TRUE:
                case TokenKind.FALSE:
                    Avanzar();
                    // The lexeme is bool.ToString(), so it is always "True" or "False", whatever
                    // casing the rule used.
                    return new NodoArbol(TiposNodo.VALOR_BOOLEANO, (sym == TokenKind.TRUE).ToString());
                case TokenKind.ABRE_PARENTESIS:
                    Avanzar();
                    var expresion = Expresion();
                    Esperar(TokenKind.CIERRA_PARENTESIS);
                    // Parentheses add no node; they only shape the tree.
                    return expresion;
                case TokenKind.ID:
                case TokenKind.VARIABLE_NEGOCIO:
                    return Llamado();
                default:
                    Error("un valor");
                    return null;
            }
        }

        private NodoArbol Llamado()
        {
            bool esVariable = actual.sym == TokenKind.VARIABLE_NEGOCIO;
            string nombre = Nombre();
            // A business variable on its own is a leaf, but one followed by "." or "(" starts a
            // call chain like any name.
            if (esVariable && actual.sym != TokenKind.PUNTO && actual.sym != TokenKind.ABRE_PARENTESIS)
                return new NodoArbol(TiposNodo.VARIABLE_NEGOCIO, nombre);

            var raiz = Segmento(nombre);
            // Each segment hangs from the previous one's hijoIzq, so "Factura.Cliente.Nombre"
            // becomes Factura → Cliente → Nombre.
            for (var ultimo = raiz; Aceptar(TokenKind.PUNTO); ultimo = ultimo.hijoIzq)
                ultimo.hijoIzq = Segmento(Nombre());
            return raiz;
        }

        private NodoArbol Segmento(string nombre)
        {
            // Any segment with arguments becomes LLAMADO_FUNCION_RAIZ, even when it is not the
            // first in the chain.
            return actual.sym == TokenKind.ABRE_PARENTESIS
                ? new NodoArbol(TiposNodo.LLAMADO_FUNCION_RAIZ, nombre, auxData: Argumentos())
                : new NodoArbol(TiposNodo.LLAMADO_PROPIEDAD, nombre);
        }

        private List<NodoArbol> Argumentos()
        {
            Esperar(TokenKind.ABRE_PARENTESIS);
            var parametros = new List<NodoArbol>();
            // "()" yields an empty list rather than null; a trailing comma, as in "f(a,)", fails
            // in Expresion.
            if (!Aceptar(TokenKind.CIERRA_PARENTESIS))
            {
                do parametros.Add(Expresion()); while (Aceptar(TokenKind.COMA));
                Esperar(TokenKind.CIERRA_PARENTESIS);
            }
            return parametros;
        }

        private string Nombre()
        {
            if (actual.sym != TokenKind.ID && actual.sym != TokenKind.VARIABLE_NEGOCIO) Error("un nombre");
            string nombre = Texto();
            Avanzar();
            return nombre;
        }

        private string Texto()
        {
            // Tokens with a value show that value; punctuation and keywords show their entry in
            // Textos.
            return actual.value == null ? Textos[actual.sym] : actual.value.ToString();
        }

        private void Avanzar()
        {
            actual = scanner.next_token();
            // Section markers carry a plain string, so linea keeps the line of the previous real
            // token.
            if (actual.value is TokenValue) linea = ((TokenValue)actual.value).lineBegin;
        }

        private bool Aceptar(int sym)
        {
            if (actual.sym != sym) return false;
            Avanzar();
            return true;
        }

        private void Esperar(int sym)
        {
            // Aceptar consumes the token only on a match, so Esperar either advances or throws.
            if (!Aceptar(sym)) Error(Textos[sym]);
        }

        private void Error(string esperado)
        {
            // Every syntax error has the form "Se esperaba X y se encontró Y", reported with the
            // current linea.
            Utility.error("Se esperaba " + esperado + " y se encontró " + Texto(), linea);
        }
    }
}
