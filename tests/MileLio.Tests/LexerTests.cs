/*
 * Checks that the rule lexer Yylex turns rule text into the expected token kinds and values, and
 * that it reports bad input as RulesParserMainException. The Tokens helper drains a lexer over a
 * string into a list. Each test then compares the kinds, the TokenValue text and line of chosen
 * tokens, or the message thrown.
 */
using System.Collections.Generic;
using System.IO;
using Brilania.PromocionesCommons.Exceptions;
using MileLio.ParserReglas;
using TUVienna.CS_CUP.Runtime;
using Xunit;

namespace MileLio.Tests
{
    public class LexerTests
    {
        static List<Symbol> Tokens(string regla)
        {
            var lexer = new Yylex(new StringReader(regla));
            var tokens = new List<Symbol>();
            Symbol s;
            // Reads until next_token yields EOF, and the EOF symbol itself is not added. Any lexer
            // exception is not caught here, which the error test relies on.
            while ((s = lexer.next_token()).sym != TokenKind.EOF)
                tokens.Add(s);
            return tokens;
        }

        [Fact]
        public void RuleTextBecomesTokensWithTextAndLine()
        {
            var tokens = Tokens("Factura.Total >= 100.5 and\nFunc.IsWeekend(Factura.Fecha) or NOT true");
            Assert.Equal(new[] { TokenKind.ID, TokenKind.PUNTO, TokenKind.ID, TokenKind.MAYOR_IGUAL, TokenKind.VALOR_FLOAT, TokenKind.AND,
                TokenKind.ID, TokenKind.PUNTO, TokenKind.ID, TokenKind.ABRE_PARENTESIS, TokenKind.ID, TokenKind.PUNTO, TokenKind.ID,
                TokenKind.CIERRA_PARENTESIS, TokenKind.OR, TokenKind.NOT, TokenKind.TRUE },
                tokens.ConvertAll(t => t.sym).ToArray());
            var total = (TokenValue)tokens[2].value;
            Assert.Equal("Total", total.text);
            Assert.Equal(0, total.lineBegin);
            Assert.Equal("100.5", tokens[4].value.ToString());
            Assert.Equal(1, ((TokenValue)tokens[8].value).lineBegin);
        }

        [Fact]
        public void KeywordsValuesAndBusinessVariables()
        {
            // The expectations show that a word in capitals such as VENTAS_MES is a business
            // variable, that lower-case like and cada are keywords, and that NO lexes as FALSE
            // just as false does.
            var tokens = Tokens("VENTAS_MES <> \"a b\" like 7 cada false NO");
            Assert.Equal(new[] { TokenKind.VARIABLE_NEGOCIO, TokenKind.DISTINTO, TokenKind.VALOR_STRING, TokenKind.LIKE,
                TokenKind.VALOR_INT, TokenKind.CADA_TEXT, TokenKind.FALSE, TokenKind.FALSE }, tokens.ConvertAll(t => t.sym));
            Assert.Equal("VENTAS_MES", tokens[0].value.ToString());
            // The string token keeps its surrounding quotes in its value.
            Assert.Equal("\"a b\"", tokens[2].value.ToString());
        }

        [Fact]
        public void UnknownCharacterAndOpenTextAreReportedWithTheirLine()
        {
            var ex = Assert.Throws<RulesParserMainException>(() => Tokens("x\n@"));
            // Error messages count lines from one, unlike lineBegin: the @ on the second line is
            // reported as Linea 2.
            Assert.Equal("Linea 2 : No se esperaba @", ex.Message);
            ex = Assert.Throws<RulesParserMainException>(() => Tokens("\"sin cierre"));
            Assert.StartsWith("Linea 1 : Falta \"", ex.Message);
        }
    }
}
