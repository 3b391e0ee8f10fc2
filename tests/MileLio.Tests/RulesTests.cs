/*
 * Exercises the promotion rule engine through one shared ProcesadorReglas instance. Rule texts for
 * the condition, the CADA for-each selection and the action are compiled into node trees.
 * Conditions are evaluated against an object container built from an invoice, and whole promotions
 * are executed into PromoAction lists. Helpers build an invoice whose total is the sum of its line
 * prices, then run or test a rule on it. Tests cover tree shape, parser error messages, operator
 * precedence and typed comparison, actions whose arguments read each line, property whitelisting,
 * the offered action list, and a run over the Factura entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Exceptions;
using Brilania.PromocionesCommons.Interfaces;
using MileLio.CommisionsEngine;
using MileLio.Commons.ClassExplorerUtils;
using MileLio.Entities;
using MileLio.ParserReglas;
using Xunit;

namespace MileLio.Tests
{
    public class RulesTests
    {
        // An invoice shaped for the engine's own rules (totals, dates, methods with arguments); the
        // program's Factura and FacturaLinea are checked in PromotionRunsOverTheProgramsInvoice.
        public class FacturaRegla : IInvoice
        {
            public decimal Total { get; set; }
            public DateTime Fecha { get; set; }
            /// <summary>
            /// Public field rather than a property; the explicit IInvoice.Articles below returns
            /// this same list, so lines added here are the articles a promotion acts on.
            /// </summary>
            public List<Linea> Lineas = new List<Linea>();
            IEnumerable<IInvoiceArticle> IInvoice.Articles => Lineas;
            /// <summary>
            /// Method with an argument that rule text calls as Factura.Puntos(2); on the default 60
            /// + 40 invoice, Total is 100, so the call yields 200 as the operator test expects.
            /// </summary>
            public decimal Puntos(int factor) => factor * Total;
        }

        /// <summary>
        /// Properties holds extra values a rule can read by key: the action test stores
        /// Color_Codigo here and reads it in rule text as Linea.Color_Codigo.
        /// </summary>
        public class Linea : IInvoiceArticle, IRuleBusinessObject
        {
            public long InvoiceArticleID { get; set; }
            public string ArticleCode { get; set; }
            public decimal ItemUnitPrice { get; set; }
            public bool IsReturnItem { get; set; }
            public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();
        }

        /// <summary>
        /// Obtained once from getInstance and shared by every test in this class.
        /// </summary>
        static readonly ProcesadorReglas PR = ProcesadorReglas.getInstance();

        static FacturaRegla NuevaFactura(params decimal[] precios)
        {
            var f = new FacturaRegla { Fecha = new DateTime(2024, 6, 1) };
            for (int i = 0; i < precios.Length; i++)
                f.Lineas.Add(new Linea { InvoiceArticleID = i + 1, ArticleCode = "A" + i, ItemUnitPrice = precios[i] });
            f.Total = precios.Sum();
            return f;
        }

        /// <summary>
        /// Runs condition, optional CADA selection and action together, passing both the invoice
        /// and a container built from it; a later test expects null, not an empty list, when the
        /// condition fails.
        /// </summary>
        static List<PromoAction> Ejecutar(FacturaRegla f, string condicion, string cada, string accion)
        {
            return PR.ExcecutePromo(new Promocion { TextoCondicion = condicion, TextoCADA = cada, TextoAccion = accion }, f, PR.CreateContenedorObjetos(f));
        }

        /// <summary>
        /// Evaluates only a condition; without an invoice argument it uses a 60 + 40 invoice, so
        /// Factura.Total is 100 in the operator tests.
        /// </summary>
        static bool Cumple(string condicion, FacturaRegla f = null)
        {
            return PR.AppliesComsRegla(new Promocion { TextoCondicion = condicion }, PR.CreateContenedorObjetos(f ?? NuevaFactura(60, 40)));
        }

        [Fact]
        public void PromotionRuleCompilesToItsTree()
        {
            var regla = PR.CompileRegla(new Promocion { TextoCondicion = "Factura.Total >= 100 AND NOT Factura.Fecha = Func.Today()",
                TextoCADA = "cada(2, Linea.ArticleCode like \"A%\") or cadasumaimporte(500, true)",
                TextoAccion = "AplicarDescuentoArticulosSeleccionados(50)" });

            // AND is the root: its left child is the >= comparison, whose left child holds the
            // Factura.Total path, and its right child is the NOT.
            Assert.Equal(TiposNodo.AND, regla.MainCondition.TipoNodo);
            Assert.Equal("Factura.Total", regla.MainCondition.getHijoIzq().getHijoIzq().getRutaCompletaLlamadoPropiedad());
            Assert.Equal(TiposNodo.NOT, regla.MainCondition.getHijoDer().TipoNodo);
            // The two for-each alternatives joined by or come back as a list in text order: cada
            // gives OperadorCada and cadasumaimporte gives OperadorCadaOR.
            Assert.Equal(new[] { TiposNodo.OperadorCada, TiposNodo.OperadorCadaOR }, regla.ForEach_OR_Rules.Select(n => n.TipoNodo).ToArray());
            // The line condition, the second cada argument, hangs under a COMPLEMENTO_DER node on
            // the right.
            Assert.Equal(TiposNodo.COMPLEMENTO_DER, regla.ForEach_OR_Rules[0].getHijoDer().TipoNodo);
            Assert.Equal("AplicarDescuentoArticulosSeleccionados", regla.Action.lexema);
            // The action's aux data is its argument node list, here holding only the 50.
            Assert.Single((List<NodoArbol>)regla.Action.GetAuxData());
        }

        [Fact]
        public void CompileRejectsSyntaxErrorsAndMissingOrUnknownActions()
        {
            var ex = Assert.Throws<RulesParserMainException>(() => PR.CompileRegla(new Promocion { TextoCondicion = "Factura.Total >\n1 1", TextoAccion = "APPLYINVOICEDISCOUNT(5)" }));
            Assert.Equal("Linea 2 : Se esperaba fin de la regla y se encontró 1", ex.Message);
            // cada given only a count, without its line condition, is refused.
            ex = Assert.Throws<RulesParserMainException>(() => PR.CompileRegla(new Promocion { TextoCondicion = "true", TextoCADA = "cada(2)", TextoAccion = "APPLYINVOICEDISCOUNT(5)" }));
            Assert.Contains("CADA espera (cantidad, condición de línea)", ex.Message);
            // A rule with no action text is refused by default.
            ex = Assert.Throws<RulesParserMainException>(() => PR.CompileRegla(new Promocion { TextoCondicion = "true" }));
            Assert.Equal("No se definió la función a aplicar", ex.Message);
            ex = Assert.Throws<RulesParserMainException>(() => PR.CompileRegla(new Promocion { TextoCondicion = "true", TextoAccion = "Regalar(1)" }));
            Assert.Equal("Función no definida: Regalar", ex.Message);
            // With false as the second argument, the same rule compiles and its Action stays null.
            Assert.Null(PR.CompileRegla(new Promocion { TextoCondicion = "true" }, false).Action);
        }

        [Fact]
        public void OperatorsKeepPrecedenceAndCompareByType()
        {
            // Precedence check: 1 + 2 * 3 is 7; 7 MOD 4 - -1 is 3 + 1 = 4; parentheses give 3 * 3
            // = 9; and 10 / 4 is 2.5, so division keeps the fraction.
            Assert.True(Cumple("1 + 2 * 3 = 7 AND 7 MOD 4 - -1 = 4 AND (1 + 2) * 3 = 9 AND 10 / 4 = 2.5"));
            // AND binds tighter than OR: (false AND false) OR true is true.
            Assert.True(Cumple("false AND false OR true"));
            // NOT applies to true alone before OR, leaving false OR false.
            Assert.False(Cumple("NOT true OR false"));
            // " abc " equals "ABC", so string equality here disregards case and the outer spaces;
            // like takes _ for one character and % for any run; a numeric string equals 10.0.
            Assert.True(Cumple("\" abc \" = \"ABC\" AND \"abcd\" startwith \"AB\" AND \"abcd\" like \"a_c%\" AND \"10\" = 10.0"));
            Assert.True(Cumple("Factura.Fecha < Func.Today() AND Func.IsWeekend(Factura.Fecha) AND Factura.Puntos(2) = 200"));
            // A string ordered against a number, or a date compared to a number, throws
            // TypesErrorException instead of yielding false.
            Assert.Throws<TypesErrorException>(() => Cumple("\"a\" < 1"));
            Assert.Throws<TypesErrorException>(() => Cumple("Factura.Fecha = 1"));
        }

        [Fact]
        public void PromotionAppliesItsActionToTheInvoice()
        {
            var acciones = Ejecutar(NuevaFactura(60, 40, 90), "Factura.Total > 100", null, "APPLYCHEAPESTAITEMDISCOUNT(10, Linea.ItemUnitPrice >= 50)");

            var accion = Assert.Single(acciones);
            Assert.Equal(PromoActionsEnum.AplicarDescuentoArticulo, accion.Action);
            Assert.Equal(1, accion.InvoiceArticleID);
            Assert.Equal(10, accion.Discount);
            // Total 100 is not above 100, so the promotion returns null.
            Assert.Null(Ejecutar(NuevaFactura(60, 40), "Factura.Total > 100", null, "APPLYINVOICEDISCOUNT(10)"));
        }

        [Fact]
        public void PromotionActionsReadTheLineAndTheForEachSelection()
        {
            var f = NuevaFactura(100, 100, 80, 30);
            f.Lineas.ForEach(l => l.Properties["Color_Codigo"] = null);
            f.Lineas[3].Properties["Color_Codigo"] = "R";
            var precio = Ejecutar(f, "true", null, "SETALLITEMPRICE(Linea.ItemUnitPrice - 20, Linea.Color_Codigo = \"R\" OR Linea.ItemUnitPrice > 90)");
            Assert.Equal(new[] { 1L, 2L, 4L }, precio.Select(a => a.InvoiceArticleID.Value));
            Assert.Equal(20m, precio[0].Discount);

            var cada = Ejecutar(f, "true", "cada(2, Linea.ItemUnitPrice >= 80)", "APPLYSELECTEDITEMSDISCOUNT(50)");
            Assert.Equal(new[] { 1L, 2L }, cada.Select(a => a.InvoiceArticleID.Value));
            var dosVeces = Ejecutar(NuevaFactura(100, 90, 85, 80), "true", "cada(2, Linea.ItemUnitPrice >= 80)", "APPLYSELECTEDITEMSDISCOUNT(50)");
            // Four qualifying lines make two pairs, so all four are selected; the order is not
            // fixed by the assertion, hence OrderBy.
            Assert.Equal(new[] { 1L, 2L, 3L, 4L }, dosVeces.Select(a => a.InvoiceArticleID.Value).OrderBy(i => i));

            // A return line priced 30 is added as ID 5.
            f.Lineas.Add(new Linea { InvoiceArticleID = 5, ArticleCode = "A3", ItemUnitPrice = 30, IsReturnItem = true });
            var devuelto = Ejecutar(f, "true", null, "APPLYALLITEMDISCOUNT(5, Linea.ItemUnitPrice < 50)");
            Assert.Null(Assert.Single(devuelto).InvoiceArticleID);
        }

        [Fact]
        public void CommissionRuleMayOnlyUseValidProperties()
        {
            // Only Factura.Total is listed as valid. The first rule still compiles with the
            // Factura.Cliente method call and the bare VENTAS name, while the path Factura.Monto
            // is refused.
            var validas = new List<string> { "Factura.Total" };
            PR.CompileRegla(new Promocion { TextoCondicion = "Factura.Total > 1 AND Factura.Cliente.Conectado(\"Facebook\") AND VENTAS > 2" }, validas, null, null);
            var ex = Assert.Throws<RulesParserMainException>(() => PR.CompileRegla(new Promocion { TextoCondicion = "Factura.Total > Factura.Monto" }, validas, null, null));
            Assert.Equal("[Factura.Monto] no es una propiedad válida", ex.Message);
        }

        [Fact]
        public void EveryOfferedActionCompilesAndTheMethodTreeListsPropertiesAndMethods()
        {
            // Each offered action code is cut at its first parenthesis and compiled with no
            // arguments, so any offered name the parser does not define throws here; every Codigo
            // must contain a parenthesis, or Substring receives -1.
            foreach (var a in ReglasUtil.GetPromocionesAcciones(null))
                PR.CompileRegla(new Promocion { TextoCondicion = "true", TextoAccion = a.Codigo.Substring(0, a.Codigo.IndexOf('(')) + "()" });

            var factura = new ComplexObjectProperty("Factura", typeof(FacturaRegla));
            PR.CreateChildMethodsStructure(factura, 1);
            // Depth 1 lists only Fecha then Total as properties, the reverse of declaration order;
            // the Lineas field and the explicit Articles do not appear.
            Assert.Equal(new[] { "Fecha", "Total" }, factura.Properties.Select(p => p.Nombre));
            // Methods are named with their parameter names in angle brackets.
            Assert.Contains(factura.Methods, m => m.Nombre == "Puntos(<factor>)");
        }

        [Fact]
        public void PromotionRunsOverTheProgramsInvoice()
        {
            var factura = new Factura { Monto = 300 };
            factura.Lineas.Add(new FacturaLinea { IDFacturaLinea = 1, IDSKUEmpresa = 10, Cantidad = 1, PrecioUnitario = 100 });
            factura.Lineas.Add(new FacturaLinea { IDFacturaLinea = 2, IDSKUEmpresa = 11, Cantidad = 1, PrecioUnitario = 200 });
            // Monto 300 meets the condition, and cada(2, true) pairs the two lines, so each gets
            // the 50 discount.
            var promo = new Promocion { TextoCondicion = "Factura.Monto >= 300", TextoCADA = "cada(2, true)", TextoAccion = "AplicarDescuentoArticulosSeleccionados(50)" };

            var acciones = PR.ExcecutePromo(promo, factura, PR.CreateContenedorObjetos(factura));

            Assert.Equal(new long?[] { 1, 2 }, acciones.Select(a => a.InvoiceArticleID).OrderBy(i => i).ToArray());
            Assert.All(acciones, a => Assert.Equal(50, a.Discount));
        }
    }
}
