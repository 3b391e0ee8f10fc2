/*
 * Evaluates text rules for commissions and promotions against an invoice and, for promotions,
 * turns a matching rule into discount actions. One shared instance parses rule text into a tree
 * and wraps the invoice and named business variables in a ContenedorObjetos. It then runs the
 * tree's main condition with NodoArbolExcecutor. The compile methods check a parsed rule against
 * allowed action names, properties and methods. ExcecutePromo builds a working list of invoice
 * lines, evaluates the condition and, when it holds, builds PromoAction entries from the action
 * node, optionally repeated per CADA group. Marks on each ArticleCadaApplication are shared
 * between the action builders and the article filters, so the order of selection and marking
 * decides which lines each action reaches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.ParserReglas;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Exceptions;
using Brilania.PromocionesCommons.Interfaces;
using MileLio.Commons.ClassExplorerUtils;

namespace MileLio.CommisionsEngine
{
    /// <summary>
    /// Esta clase se encarga de exportar los distintos contenedores al administrador de reglas
    /// # Todas las reglas de promoción deben estar reprentadas por medio de contenedores
    /// define en PromocionesCommon. Esta clase tiene los mecanismos para crear los contenedores
    /// y comprobar si se aplican a una DevFactura
    /// </summary>
    public class ProcesadorReglas
    {
        
        #region instancia singleton

        /// <summary>
        /// Shared instance, created on the first call to getInstance and reused by every later
        /// call.
        /// </summary>
        private static ProcesadorReglas instance;

        /// <summary>
        /// Private, so the only way to obtain a ProcesadorReglas is through getInstance.
        /// </summary>
        private ProcesadorReglas()
        {
        }

        /// <summary>
        /// Lazily creates the instance when the field is still null, then returns that same object
        /// on every later call.
        /// </summary>
        public static ProcesadorReglas getInstance()
        {
            if (instance == null)
            {
                instance = new ProcesadorReglas();
            }
            return instance;
        }

        #endregion

        #region miembros estáticos

        public const string FUNCIONES_INCORPORADAS_ACCES_NAME = "Func";
        public const string FACTURA_ACCES_NAME_SP = "Factura";
        public const string FACTURA_ACCES_NAME_EN = "Invoice";

        #endregion

        #region Creación del árbol

        /// <summary>
        /// Crea un contenedor de objetos para ser utilizado en procesar una regla
        /// </summary>
        /// <param name="f">factura</param>
        /// <param name="variablesNegocio">variables de negocio a incorporar al contenedor</param>
        /// <returns>
        /// Contenedor de objetos con las claves definidas
        /// </returns>
        public ContenedorObjetos CreateContenedorObjetos<TVariableNegocio>(IInvoice f, List<TVariableNegocio> variablesNegocio) where TVariableNegocio : IBusinessVariable
        {
            // A new container is built on each call, so this method carries no values over from
            // one invoice to the next.
            ContenedorObjetos objetoPrincipal = new ContenedorObjetos();
            // La factura
            objetoPrincipal.setInvoice(f);

            // Todas las variables de negocio
            if (variablesNegocio != null)
            {
                // A null list is skipped, leaving a container that holds only the invoice. Each
                // variable is stored under its own Name.
                foreach (TVariableNegocio vn in variablesNegocio)
                {
                    // The cast reads Name and Value through the interface that the generic
                    // constraint guarantees.
                    var v = (IBusinessVariable)vn;
                    objetoPrincipal.setBusinessVariable(v.Name, v.Value);
                }
            }

            return objetoPrincipal;
        }

        /// <summary>
        /// Overload for rules that read only the invoice and need no business variables.
        /// </summary>
        public ContenedorObjetos CreateContenedorObjetos(IInvoice f)
        {
            ContenedorObjetos objetoPrincipal = new ContenedorObjetos();
            objetoPrincipal.setInvoice(f);
            return objetoPrincipal;
        }

        #endregion

        #region Verifica si una regla se aplica a una Factura

        /// <summary>
        /// Obtiene la primera regla de comisión que se aplica a la factura
        /// </summary>
        public IComsRule GetComsReglaThatApplies<TComsRegla, TVariableNegocio>(IInvoice invoice, List<TComsRegla> rules, List<TVariableNegocio> variablesNegocio)
            where TComsRegla : IComsRule
            where TVariableNegocio : IBusinessVariable
        {
            // Stays null, so the caller gets null when rules is empty or no rule matches.
            IComsRule retorno = null;

            // The container is built once and shared by every rule evaluated in the loop below.
            var contenedorObjetos = CreateContenedorObjetos(invoice, variablesNegocio);
            // Rules are tried in list order and the first match wins. With rules [A, B, C] where B
            // and C both match, B is returned and C is never parsed.
            foreach (var regla in rules)
            {
                IComsRule r = (IComsRule)regla;
                try
                {
                    if (AppliesComsRegla(r, contenedorObjetos))
                    {
                        return r;
                    }
                }
                catch (Exception ex)
                {
                    // Any parse or execution failure is wrapped together with the failing rule and
                    // the invoice. This ends the search, so later rules are not tried.
                    throw new RuleExcecutionException(r, invoice, ex);
                }
            }

            return retorno;
        }

        #region PROBAR

        /// <summary>
        /// Comprueba si una regla de promoción se aplica a un contenedor específico. 
        /// </summary>
        public bool AppliesComsRegla(IComsRule regla, ContenedorObjetos contenedorObjetos)
        {
            // The rule text is parsed again on every call, and only its main condition is
            // evaluated; any action part of the tree is ignored here.
            NodoArbol MainCondition = parser.GenerarArbol(regla.TextoRegla).MainCondition;

            // The executor evaluates the condition tree with the container's invoice and variables
            // in scope; its boolean result is the rule's outcome.
            NodoArbolExcecutor executor = new NodoArbolExcecutor(MainCondition, contenedorObjetos);
            bool retorno = executor.Excecute();
            return retorno;
        }
       
        #endregion

        #endregion

        #region Chequear la validez de una regla

        /// <summary>
        /// Chequea la validez de la regla de Promoción. 
        /// Hay cosas que se verifican con el analizador sintáctico、 otras con el semántico
        /// </summary>
        /// <param name="regla"></param>
        /// <param name="chequearFuncionesValidas">indica si se comprueba que la función a aplicar sea válida</param>
        public ParsedRule CompileRegla(IPromoRule regla, bool chequearFuncionesValidas = true)
        {
            // Accepted action names, in Spanish and English pairs. The same names are the cases
            // handled by CreateActionList, so a name added here also needs a branch there.
            string[] funcionesValidas = new string[] { "APLICARDESCUENTOFACTURA",
                "APPLYINVOICEDISCOUNT",
                "APLICARDESCUENTOARTICULO",
                "APPLYITEMDISCOUNT",
                "APLICARDESCUENTOARTICULOMASBARATO",
                "APPLYCHEAPESTAITEMDISCOUNT",
                "SETEARPRECIOTODOSARTICULOS",
                "SETALLITEMPRICE",
                "SETCHEAPESTITEMPRICE",
                "SETEARPRECIOARTICULOMASBARATO",
                "APLICARDESCUENTOARTICULOSSELECCIONADOS",
                "APPLYSELECTEDITEMSDISCOUNT",
                "APLICARDESCUENTOTODOSARTICULOS",
                "APPLYALLITEMDISCOUNT",
                "SETEARPRECIOSARTICULOSSELECCIONADOS",
                "SETSELECTEDITEMSPRICE"
            };

            // Parsing raises its own exceptions for syntax errors before any action check runs.
            ParsedRule retorno = parser.GenerarArbol(regla);

            // When the check is turned off, a rule with no action or an unknown one passes here.
            // It then fails only at execution, in CreateActionList's default case.
            if (chequearFuncionesValidas)
            {
                // Comprobamos que la última función sea una de las válidas
                if (retorno.Action == null) throw new RulesParserMainException("No se definió la función a aplicar");
                // The comparison is on the upper-cased name, so "applyItemDiscount" written in a
                // rule matches "APPLYITEMDISCOUNT".
                string nombreFuncion = retorno.Action.lexema;
                if (!funcionesValidas.Contains(nombreFuncion.ToUpper())) 
                    throw new RulesParserMainException("Función no definida: " + nombreFuncion);
            }

            return retorno;
        }

        /// <summary>
        /// CHequea los datos de la regla de promoción POS
        /// </summary>
        /// <param name="regla"></param>
        /// <param name="propiedadesValidas">propiedades que la regla puede utilizar</param>
        public void CompileRegla(IComsRule regla, List<string> propiedadesValidas, List<string> metodosValidos, List<IBusinessVariable> variablesNegocio)
        {
            // Commission rules are checked only by their main condition. The tree is walked to
            // collect the path of every property and function it references.
            NodoArbol MainCondition = parser.GenerarArbol(regla.TextoRegla).MainCondition;

            // Each entry is a path string for a property or function node in the condition tree.
            var nodosCondMain = NodoArbolUtils.GetRutasNodosPropiedadesYFunciones(MainCondition);
            // Entries containing "(" are function calls. Removing them from the property list
            // means each path is checked against exactly one allow-list.
            var nodosFunciones = GetNodosFuncionesDePropiedades(nodosCondMain);
            nodosCondMain = nodosCondMain.Where(v => !nodosFunciones.Contains(v)).ToList();

            // Checking stops at the first path not in propiedadesValidas, and that name is put in
            // the exception message.
            foreach (string nombreCampoMain in nodosCondMain)
            {
                if (!propiedadesValidas.Contains(nombreCampoMain))
                {
                    throw new RulesParserMainException("[" + nombreCampoMain + "] no es una propiedad válida");
                }
            }

            foreach (string nombreFuncion in nodosFunciones)
            {
                // A null metodosValidos skips method checking entirely, whereas propiedadesValidas
                // is always consulted for properties.
                if (metodosValidos != null && !metodosValidos.Contains(nombreFuncion))
                {
                    throw new RulesParserMainException("[" + nombreFuncion + "] no es un método válido");
                }
            }
        }

        /// <summary>
        /// Obtiene la lista de funciónes incluidas como noombre de propiedad.
        /// No necesito toda la ruta, con cualquier nombre me sirve para comprobar que sea válida
        /// </summary>
        /// <param name="nodosPropiedades"></param>
        /// <returns></returns>
        private List<string> GetNodosFuncionesDePropiedades(List<string> nodosPropiedades)
        {
            // The capacity of 3 is only an initial size; the list grows as needed.
            List<string> retorno = new List<string>(3);
            foreach (var n in nodosPropiedades)
            {
                // A path containing an opening parenthesis is treated as a function call, and the
                // whole path is kept as its name.
                if (n.Contains("(")) retorno.Add(n);
            }
            return retorno;
        }

        #endregion
        #region Chequea las funciones y sus métodos

        /// <summary>
        /// Accepts a complex property, or a function whose return type is a complex property;
        /// anything else throws. propTop only drives that check. The sorting afterwards acts on
        /// top's own Properties and Methods lists, in place.
        /// </summary>
        public void CreateChildMethodsStructure(CallabeRuleMethod top, int treeLevel)
        {
            // Sólo se llama si es un tipo complejo
            ComplexObjectProperty propTop = null;
            // A complex property qualifies directly; a function qualifies only through its
            // declared return type.
            if (top is ComplexObjectProperty)
            {
                propTop = (ComplexObjectProperty)top;
            }
            else if (top is ObjectFunctionForRule)
            {
                var fun = (ObjectFunctionForRule)top;
                if (fun.getReturnType() is ComplexObjectProperty)
                {
                    propTop = (ComplexObjectProperty)fun.getReturnType();
                }
            }

            if (propTop == null)
            {
                throw new Exception("Error en el llamado a agregarDatosNodoArbol(). No se debe llamar con propiedades simples. Llamada: " + top);
            }

            // Both lists are sorted with the default comparer of their element types.
            top.Properties.Sort();
            top.Methods.Sort();
        }


        #endregion

        #region Excecution para aplicación a POS

        /// <summary>
        /// Parses the promo rule on each call and returns null when its condition is false. When
        /// the condition holds, it returns the summarized actions: either one pass over the action,
        /// or repeated passes per CADA group when ForEachText is set.
        /// </summary>
        public List<PromoAction> ExcecutePromo(IPromoRule rule, IInvoice invoice, ContenedorObjetos contenedor)
        {
            ParsedRule regla = parser.GenerarArbol(rule);

            // The executor is created first, but the condition is only evaluated after the working
            // article list has been built.
            NodoArbolExcecutor executor = new NodoArbolExcecutor(regla.MainCondition, contenedor);


            // Lines are wrapped in ArticleCadaApplication so that applied, selected and
            // utilization marks live on the wrappers rather than on the invoice.
            List<ArticleCadaApplication> articleList = new List<ArticleCadaApplication>();
            if (invoice.Articles != null)
            {
                // Null lines are dropped before any wrapping or return matching.
                var arts = invoice.Articles.Where(x => x != null).ToList();
                foreach (var art in arts)
                {
                    articleList.Add(new ArticleCadaApplication(art));
                }

                // For each return line, the first non-return line with the same ArticleCode is
                // taken out of the working list, together with the return line as
                // ArticleCadaApplication equality defines it. With two sales of A and one return
                // of A, one sale of A is removed.
                var devolutions = arts.Where(x => x.IsReturnItem).ToList();
                foreach (var art in devolutions)
                {
                    var articleSale = articleList.FirstOrDefault(x => x.Article.ArticleCode.Equals(art.ArticleCode) && x.Article.IsReturnItem == false);
                    if (articleSale != null)
                    {
                        articleList.Remove(articleSale);
                        articleList.Remove(new ArticleCadaApplication(art));
                    }
                }
            }

            // A false condition leaves promoActions null, so callers get null rather than an empty
            // list.
            bool applicationSuccess = executor.Excecute();
            List<PromoAction> promoActions = null;

            if (applicationSuccess)
            {
                // Si se ejecutó una acción
                if (string.IsNullOrEmpty(rule.ForEachText))
                {
                    promoActions = SumarizePromoActions(CreateActionList(regla.Action, articleList, contenedor));
                }
                else
                {
                    // Each OR branch of the ForEach part becomes its own list of CADA operator
                    // nodes.
                    List<List<NodoArbol>> cadaConditionLists = GenerateCadaConditionLists(regla.ForEach_OR_Rules);

                    promoActions = SumarizePromoActions(CreateActionList(regla.Action, articleList, contenedor, cadaConditionLists));
                }
            }
            return promoActions;
        }

        /// <summary>
        /// Keeps every item discount as is, but only one exclusive invoice discount: the one with
        /// the lowest Discount, because the query orders ascending and takes the first. With
        /// exclusive discounts 10 and 15, only 10 survives. Actions of any other kind are dropped.
        /// </summary>
        private List<PromoAction> SumarizePromoActions(List<PromoAction> originalList)
        {
            var retorno = new List<PromoAction>();
            retorno.AddRange(originalList.Where(x => x.Action == PromoActionsEnum.AplicarDescuentoArticulo));
            var descuentoFactura = (from a in originalList
                                    where a.Action == PromoActionsEnum.AplicarDescExcluyente
                                    orderby a.Discount
                                    select a).FirstOrDefault();
            if (descuentoFactura != null) retorno.Add(descuentoFactura);

            return retorno;
            
        }

        /// <summary>
        /// Produces one list per OR branch, in the same order as the branches appear in
        /// forEachORRules.
        /// </summary>
        private List<List<NodoArbol>> GenerateCadaConditionLists(List<NodoArbol> forEachORRules)
        {
            List<List<NodoArbol>> retorno = new List<List<NodoArbol>>(2);
            foreach (NodoArbol cad in forEachORRules)
            {
                List<NodoArbol> listaActual = new List<NodoArbol>(2);
                retorno.Add(listaActual);
                AddCadaConditionToList(cad, listaActual);
            }

            return retorno;
        }

        /// <summary>
        /// Recursive walk in which CADA operator nodes are collected as leaves. Any other node,
        /// such as a connector joining two CADA terms, is descended through left child then right
        /// child, so CADA nodes are gathered left to right.
        /// </summary>
        private void AddCadaConditionToList(NodoArbol nodo, List<NodoArbol> listaActual)
        {
            if (nodo.TipoNodo == TiposNodo.OperadorCada || nodo.TipoNodo == TiposNodo.OperadorCadaMismo
                || nodo.TipoNodo == TiposNodo.OperadorCadaOR)
            {
                listaActual.Add(nodo);
            }
            else
            {
                AddCadaConditionToList(nodo.getHijoIzq(), listaActual);
                AddCadaConditionToList(nodo.getHijoDer(), listaActual);
            }
        }

        /// <summary>
        /// Builds the actions for one application of the action function. The switch validates the
        /// function name and the parameter count; the if blocks below evaluate the expressions.
        /// Lines that receive an action are marked applied, so later item-based selections in the
        /// same run skip them.
        /// </summary>
        private List<PromoAction> CreateActionList(NodoArbol action, List<ArticleCadaApplication> articleList, ContenedorObjetos contenedorPrincipal)
        {
            List<PromoAction> retorno = new List<PromoAction>();

            // PENSADO PARA FUNCIÓN
            if (action.TipoNodo != TiposNodo.Funcion)
                throw new Exception("Error en Tipo de Nodo, debe ser un Nodo Función");

            // Upper-casing makes the function name case-insensitive for both the switch and the if
            // blocks.
            var sentenciaUpper = action.lexema.ToUpper();

            // tenemos un NodoArbol con ',' separando las funciones
            if (!(action.GetAuxData() is List<NodoArbol>))
                throw new Exception("Error de Tipos en la lista de parámetros de función");

            // Parameter 0 is the value expression; parameter 1, when present, is the per-line
            // article condition.
            List<NodoArbol> parametros = (List<NodoArbol>)action.GetAuxData();

            try
            {
                // ACÁ VIENE LA COCINERÍA
                switch (sentenciaUpper)
                {
                    case "APLICARDESCUENTOFACTURA":
                    case "APPLYINVOICEDISCOUNT":
                        if (parametros.Count != 1)
                            throw new ArgumentException("Se esperaba 1 parámetros en la función APPLYINVOICEDISCOUNT recibidos: " + parametros.Count);
                        break;
                    case "APLICARDESCUENTOARTICULO":
                    case "APPLYITEMDISCOUNT":
                        if (parametros.Count != 2)
                            throw new ArgumentException("Se esperaban 2 parámetros en la función APPLYITEMDISCOUNT recibidos: " + parametros.Count);
                        break;
                    case "APLICARDESCUENTOARTICULOMASBARATO":
                    case "APPLYCHEAPESTAITEMDISCOUNT":
                        if (parametros.Count != 2)
                            throw new ArgumentException("Se esperaban 2 parámetros en la función APPLYCHEAPESTAITEMDISCOUNT recibidos: " + parametros.Count);
                        break;
                    case "SETEARPRECIOTODOSARTICULOS":
                    case "SETALLITEMPRICE":
                    // SETCHEAPESTITEMPRICE shares the two-parameter check with the set-all-price
                    // names because the same block below handles all four.
                    case "SETCHEAPESTITEMPRICE":
                    case "SETEARPRECIOARTICULOMASBARATO":
                        if (parametros.Count != 2)
                            throw new ArgumentException("Se esperaban 2 parámetros en la función SETCHEAPESTITEMPRICE recibidos: " + parametros.Count);
                        break;
                    case "APLICARDESCUENTOTODOSARTICULOS":
                    case "APPLYALLITEMDISCOUNT":
                        if (parametros.Count != 2)
                            throw new ArgumentException("Se esperaban 2 parámetros en la función APPLYALLITEMDISCOUNT recibidos: " + parametros.Count);
                        break;
                    case "APLICARDESCUENTOARTICULOSSELECCIONADOS":
                    case "APPLYSELECTEDITEMSDISCOUNT":
                        if (parametros.Count != 1)
                            throw new ArgumentException("Se esperaba 1 parámetros en la función APPLYSELECTEDITEMSDISCOUNT recibidos: " + parametros.Count);
                        break;
                    case "SETEARPRECIOSARTICULOSSELECCIONADOS":
                    case "SETSELECTEDITEMSPRICE":
                        if (parametros.Count != 1)
                            throw new ArgumentException("Se esperaba 1 parámetros en la función SETSELECTEDITEMSPRICE recibidos: " + parametros.Count);
                        break;
                    default:
                        throw new Exception(string.Format("Función {0} no definida", sentenciaUpper));
                }

                #region sentencias aplicar acción

                #region Descuentos APPLYINVOICEDISCOUNT

                // The discount expression is evaluated against the main container with no line
                // bound. Its value is converted to decimal through ToString and decimal.Parse.
                if (sentenciaUpper == "APLICARDESCUENTOFACTURA" || sentenciaUpper == "APPLYINVOICEDISCOUNT")
                {
                    var excecutor = new NodoArbolExcecutor(parametros[0], contenedorPrincipal);
                    decimal discount = decimal.Parse(excecutor.GetValorNodoNoPrincipal().ToString());
                    // An exclusive invoice-level discount; SumarizePromoActions later keeps only
                    // the smallest one of these.
                    retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescExcluyente, discount));
                }

                #endregion

                #region Descuentos APPLYITEMDISCOUNT

                if (sentenciaUpper == "APLICARDESCUENTOARTICULO" || sentenciaUpper == "APPLYITEMDISCOUNT")
                {
                    decimal discount = 0;
                    var articleConditions = parametros[1];
                    // Takes the first matching line in list order that has not already been marked
                    // applied.
                    var art = GetArticleThatAplly(articleConditions, articleList, contenedorPrincipal, true);
                    if (art != null)
                    {
                        // A child context exposes the chosen line as both "Line" and "Linea", so
                        // the discount expression can read that line's fields.
                        var contenedorArt = contenedorPrincipal.CreateNewContext();
                        contenedorArt.setProperty("Line", art.Article);
                        contenedorArt.setProperty("Linea", art.Article);
                        var excecutor = new NodoArbolExcecutor(parametros[0], contenedorArt);

                        discount = decimal.Parse(excecutor.GetValorNodoNoPrincipal().ToString());
                        // Marking the line makes later item-discount selections in this run skip
                        // it.
                        art.MarkPromoApplied();
                    }

                    // When no line matched, an action with discount 0 and a null line id is still
                    // added.
                    retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo, discount, art == null ? null : art.Article.InvoiceArticleID, true));
                }

                #endregion

                #region Descuentos APPLYCHEAPESTAITEMDISCOUNT

                if (sentenciaUpper == "APLICARDESCUENTOARTICULOMASBARATO" || sentenciaUpper == "APPLYCHEAPESTAITEMDISCOUNT")
                {
                    decimal discount = 0;
                    var articleConditions = parametros[1];
                    var artTodos = GetAllArticleThatAplly(articleConditions, articleList, contenedorPrincipal, null, true);
                    ArticleCadaApplication art = null;
                    if (artTodos.Any())
                    {
                        // Picks the cheapest line by ItemUnitPrice. OrderBy is stable, so with
                        // prices 30, 10 and 10 the first line priced 10 is chosen.
                        art = artTodos.OrderBy(x => x.Article.ItemUnitPrice).FirstOrDefault();
                        if (art != null)
                        {
                            var contenedorArt = contenedorPrincipal.CreateNewContext();
                            contenedorArt.setProperty("Line", art.Article);
                            contenedorArt.setProperty("Linea", art.Article);
                            var excecutor = new NodoArbolExcecutor(parametros[0], contenedorArt);

                            discount = decimal.Parse(excecutor.GetValorNodoNoPrincipal().ToString());
                            art.MarkPromoApplied();
                        }
                    }


                    retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo, discount, art == null ? null : art.Article.InvoiceArticleID, true));
                }

                #endregion

                #region Descuentos APPLYALLITEMDISCOUNT

                // Every unapplied matching line gets its own action, with the discount expression
                // evaluated separately for each line.
                if (sentenciaUpper == "APLICARDESCUENTOTODOSARTICULOS" || sentenciaUpper == "APPLYALLITEMDISCOUNT")
                {
                    var articleConditions = parametros[1];
                    var articleFinders = GetAllArticleThatAplly(articleConditions, articleList, contenedorPrincipal, null, true);

                    if (articleFinders.Count != 0)
                    {
                        articleFinders.ForEach(x =>
                        {
                            var contenedorArt = contenedorPrincipal.CreateNewContext();
                            contenedorArt.setProperty("Line", x.Article);
                            contenedorArt.setProperty("Linea", x.Article);
                            var excecutor = new NodoArbolExcecutor(parametros[0], contenedorArt);
                            decimal discount = decimal.Parse(excecutor.GetValorNodoNoPrincipal().ToString());
                            x.MarkPromoApplied();
                            retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo, discount, x.Article.InvoiceArticleID, true));
                        });
                    }
                    else
                    {
                        // When nothing matched, a zero-discount placeholder with no line id is
                        // added, as in the other item functions.
                        retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo, 0, null, true));
                    }
                }

                #endregion


                #region Precios SETCHEAPESTITEMPRICE

                if (sentenciaUpper == "SETEARPRECIOTODOSARTICULOS" || sentenciaUpper == "SETALLITEMPRICE" || sentenciaUpper == "SETCHEAPESTITEMPRICE" || sentenciaUpper == "SETEARPRECIOARTICULOMASBARATO")
                {
                    // The cheapest variants narrow the matches to the single lowest-priced line;
                    // the all-items variants keep every match.
                    var soloUno = sentenciaUpper == "SETCHEAPESTITEMPRICE" || sentenciaUpper == "SETEARPRECIOARTICULOMASBARATO";
                    var articleConditions = parametros[1];
                    var articleFinders = GetAllArticleThatAplly(articleConditions, articleList, contenedorPrincipal, null, true);
                    if (soloUno && articleFinders.Count >= 1)
                    {
                        var filtroLinea = articleFinders.OrderBy(x => x.Article.ItemUnitPrice).FirstOrDefault();
                        articleFinders.Clear(); // Limpiamos y pongo la que me quedó
                        if (filtroLinea != null)
                            articleFinders.Add(filtroLinea);
                    }
                     
                    if (articleFinders.Count != 0)
                    {
                        
                        articleFinders.ForEach(x =>
                        {
                            var contenedorArt = contenedorPrincipal.CreateNewContext();
                            contenedorArt.setProperty("Line", x.Article);
                            contenedorArt.setProperty("Linea", x.Article);
                            var excecutor = new NodoArbolExcecutor(parametros[0], contenedorArt);
                            // Here parameter 0 gives a target price, not a percentage.
                            decimal discount = decimal.Parse(excecutor.GetValorNodoNoPrincipal().ToString());
                            // Only lines priced above the target get an action, with the target
                            // turned into a percentage. For price 50 and target 40 the result is
                            // 100 * (1 - 40/50) = 20. Lines at or below the target get no action
                            // and stay unmarked.
                            if (x.Article.ItemUnitPrice > discount )
                            {
                                x.MarkPromoApplied();
                                retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo,
                                    100 * (1 - discount / x.Article.ItemUnitPrice),
                                    x.Article.InvoiceArticleID, true));
                            }

                        });
                    }
                    else
                    {
                        retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo, 0, null, true));
                    }
                }

                #endregion

                #region Precios SETSELECTEDITEMSPRICE

                if (sentenciaUpper == "SETEARPRECIOSARTICULOSSELECCIONADOS" || sentenciaUpper == "SETSELECTEDITEMSPRICE")
                {
                    // Targets the lines flagged by MarkAsSelectedForEachSame in the CADA loop that
                    // are not yet applied. There is no article-condition parameter, which is why
                    // only one parameter is expected.
                    var articleFinders = articleList.Where(x => x.SelectedForEachSame && !x.PromoAppliedMark).ToList();

                    if (articleFinders.Count != 0)
                    {
                        articleFinders.ForEach(x =>
                        {
                            var contenedorArt = contenedorPrincipal.CreateNewContext();
                            contenedorArt.setProperty("Line", x.Article);
                            contenedorArt.setProperty("Linea", x.Article);
                            var excecutor = new NodoArbolExcecutor(parametros[0], contenedorArt);
                            decimal discount = decimal.Parse(excecutor.GetValorNodoNoPrincipal().ToString());
                            // Same conversion as the set-price block above: a target of 8 on a
                            // line priced 10 gives 100 * (1 - 8/10) = 20.
                            if (x.Article.ItemUnitPrice > discount)
                            {
                                x.MarkPromoApplied();
                                retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo,
                                    100 * (1 - discount / x.Article.ItemUnitPrice),
                                    x.Article.InvoiceArticleID, true));
                            }
                        });
                    }
                    else
                    {
                        retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo, 0, null, true));
                    }
                }

                #endregion

                #region Descuentos APPLYSELECTEDITEMSDISCOUNT

                if (sentenciaUpper == "APLICARDESCUENTOARTICULOSSELECCIONADOS" || sentenciaUpper == "APPLYSELECTEDITEMSDISCOUNT")
                {
                    // Same selection of CADA-selected, unapplied lines as the
                    // set-price-for-selected block.
                    var articleFinders = articleList.Where(x => x.SelectedForEachSame && !x.PromoAppliedMark).ToList();

                    

                    if (articleFinders.Count != 0)
                    {
                        articleFinders.ForEach(x =>
                        {
                            var contenedorArt = contenedorPrincipal.CreateNewContext();
                            contenedorArt.setProperty("Line", x.Article);
                            contenedorArt.setProperty("Linea", x.Article);
                            var excecutor = new NodoArbolExcecutor(parametros[0], contenedorArt);
                            // The evaluated value is used directly as the discount, with no
                            // conversion from a price.
                            decimal discount = decimal.Parse(excecutor.GetValorNodoNoPrincipal().ToString());
                            x.MarkPromoApplied();
                            retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo,
                                discount, x.Article.InvoiceArticleID, true));
                        });
                    }
                    else
                    {
                        retorno.Add(new PromoAction(PromoActionsEnum.AplicarDescuentoArticulo, 0, null, true));
                    }
                }

                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                throw new Exception("Error en la llamada a función, compruebe la cantidad y tipo de parámetros.\n" + ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Ejecuta la lista de acciones que se desean obtener
        /// </summary>
        /// <param name="action">el nodo la acción</param>
        /// <param name="articleList">La lista de artículos a utilizar </param>
        /// <param name="contenedorPrincipal">el contenedor incial</param>
        /// <param name="listasCADA_OR">la lista de CADAOR para filtrar</param>
        /// <returns>La lista de acciones resultante</returns>
        private List<PromoAction> CreateActionList(NodoArbol action, List<ArticleCadaApplication> articleList, ContenedorObjetos contenedorPrincipal, List<List<NodoArbol>> listasCADA_OR)
        {
            // Tries the OR branches in order and stops once any branch has produced actions, so at
            // most one branch contributes.
            List<PromoAction> retorno = new List<PromoAction>();
            foreach (List<NodoArbol> cadaOrList in listasCADA_OR)
            {
                if (retorno.Count > 0)
                {
                    break; // cuando una haya promo me salgo
                }

                int vecesAplica = 0;
                // Each branch gets a fresh GUID mark, so utilization marks left by a different
                // branch do not hide lines from this one.
                string mark = Guid.NewGuid().ToString();

                // Despite its name, stop set to true means keep looping; each branch ends when it
                // becomes false.
                bool stop = true;
                List<ArticleCadaApplication> articlesCADA = new List<ArticleCadaApplication>();
                int conteoAcciones = 0;
                while (stop)
                {

                    #region impares
                    // For CadaOR nodes, the left child is an amount and the right child an article
                    // condition. The node computes how many times the promo fits into the sum of
                    // the matching prices. It is recomputed on every pass of the loop.
                    var nodosImpar = cadaOrList.Where(x => x.TipoNodo == TiposNodo.OperadorCadaOR);
                    foreach (NodoArbol nodoA in nodosImpar)
                    {
                        #region loop
                        if (!stop) break;

                        var nodeCad = nodoA;
                        var executor = new NodoArbolExcecutor(nodeCad.getHijoIzq(), contenedorPrincipal);
                        decimal cantidadVendida = decimal.Parse(executor.GetValorNodoNoPrincipal().ToString());
                        // No mark is ignored and applied lines are included, so every line
                        // matching the condition counts toward the price sum.
                        var itemsDisponibles = GetAllArticleThatAplly(nodeCad.getHijoDer(), articleList, contenedorPrincipal, null, false);
                        decimal disponible = itemsDisponibles.Select(art => art.Article.ItemUnitPrice).Sum();
                        int aplicableCantidad = 0;
                        // Integer truncation: prices summing to 250 with an amount of 100 give 2.
                        // A zero amount with a positive sum throws a division error.
                        if (disponible > 0) aplicableCantidad = (int)(disponible / cantidadVendida);
                        if (aplicableCantidad > 0)
                        {
                            // Across several CadaOR nodes the smallest positive count is kept; any
                            // node yielding 0 resets the count and ends the branch.
                            if (vecesAplica == 0 || aplicableCantidad < vecesAplica)
                            {
                                vecesAplica = aplicableCantidad;
                            }
                        }
                        else
                        {
                            vecesAplica = 0;
                            stop = false;
                        }
                        #endregion
                    }
                    #endregion

                    #region multiples 

                    // Cada and CadaMismo nodes take a line count from the left child and an
                    // article condition from the right; each pass must satisfy all of them to make
                    // one application.
                    var pares_cadaOR = cadaOrList.Where(x => x.TipoNodo != TiposNodo.OperadorCadaOR).ToList();
                    if (pares_cadaOR.Any())
                    {
                        foreach (NodoArbol nodeCad in pares_cadaOR)
                        {
                            if (!stop) break;

                            var infoCantidad = new NodoArbolExcecutor(nodeCad.getHijoIzq(), contenedorPrincipal);
                            int cadaCant = int.Parse(infoCantidad.GetValorNodoNoPrincipal().ToString());
                            List<ArticleCadaApplication> itemsDisponibles = new List<ArticleCadaApplication>();
                            // Lines already carrying this branch's mark are excluded, so each pass
                            // consumes lines that earlier passes have not used.
                            var listaItems = GetAllArticleThatAplly(nodeCad.getHijoDer(), articleList, contenedorPrincipal, mark, false);
                            if (nodeCad.TipoNodo == TiposNodo.OperadorCadaMismo)
                            {
                                // CadaMismo needs that many lines sharing one ArticleCode. It
                                // takes the first such group: with a count of 2 and codes A, B, A,
                                // the two A lines are used.
                                var listaItemsAgrup = listaItems.GroupBy(x => x.Article.ArticleCode).ToList();
                                var aplica = listaItemsAgrup.Where(x => x.Count() >= cadaCant).FirstOrDefault();
                                if (aplica != null) itemsDisponibles = aplica.ToList();
                            }
                            else if (nodeCad.TipoNodo == TiposNodo.OperadorCada)
                            {
                                itemsDisponibles = listaItems;
                            }

                            // Tengo la lista y la cantidad, verifico que coincida
                            int cantidadMarcados;
                            // Marks up to cadaCant lines with the branch mark and collects them.
                            // With cadaCant 3 and only 2 lines available, 2 are marked and the
                            // count falls short.
                            for (cantidadMarcados = 0; cantidadMarcados < itemsDisponibles.Count && cantidadMarcados < cadaCant; cantidadMarcados++)
                            {
                                var apli = itemsDisponibles.Where(x => !x.PromoUtilizationMark.Contains(mark)).FirstOrDefault();
                                if (apli == null)
                                {
                                    stop = false;
                                    throw new NotImplementedException("Solo quiero ver cuando llega acá. Tomás");
                                }
                                apli.PromoUtilizationMark.Add(mark);
                                articlesCADA.Add(apli);
                            }

                            // Todos los casos es igual a la cantidad (chequear)
                            if (cantidadMarcados != cadaCant)
                            {
                                stop = false;
                            }
                        }

                        // When every node was satisfied, one application is made. It is capped at
                        // vecesAplica when CadaOR nodes set a positive count; 0 means no cap. Once
                        // the cap is reached, further groups are still consumed but yield nothing,
                        // until a node runs short.
                        if (stop)
                        {
                            // Ejecutar acciones
                            if (vecesAplica == 0 || conteoAcciones < vecesAplica)
                            {
                                conteoAcciones++;
                                // Flagging the group's lines is what lets the selected-items
                                // functions find them in the nested CreateActionList call.
                                articlesCADA.ForEach(x => x.MarkAsSelectedForEachSame());
                                // Each application runs the single-pass builder on the full
                                // article list, so the marks set by earlier applications affect
                                // what it selects.
                                retorno.AddRange(CreateActionList(action, articleList, contenedorPrincipal));
                                articlesCADA.Clear();
                            }
                        }
                        else
                        {
                            // A partial group is discarded, but the utilization marks already
                            // placed on its lines remain for this branch.
                            articlesCADA.Clear();
                        }
                            

                    }
                    else
                    {
                        // With only CadaOR nodes, the action is simply run vecesAplica times, for
                        // example twice when the count is 2, and then the branch ends.
                        for (int i = 0; i < vecesAplica; i++)
                        {
                            retorno.AddRange(CreateActionList(action, articleList, contenedorPrincipal));
                        }
                        stop = false;
                    }
                    #endregion
                }
            }

            return retorno;
        }

        #region Selección de artículos

        /// <summary>
        /// Para encontrar uno y utilizarlo, como uso que no hubo socio, no lo utilizo, lo dejo pensado
        /// </summary>
        /// <param name="articleCondition"></param>
        /// <param name="articleList"></param>
        /// <param name="contenedorPrincipal"></param>
        /// <param name="ignoreIfPromoApplied"></param>
        /// <returns></returns>
        private ArticleCadaApplication GetArticleThatAplly(NodoArbol articleCondition, List<ArticleCadaApplication> articleList, ContenedorObjetos contenedorPrincipal, bool ignoreIfPromoApplied)
        {
            // Returns the first matching line in list order, or null when none match.
            var articleFinders = GetAllArticleThatAplly(articleCondition, articleList, contenedorPrincipal, null, ignoreIfPromoApplied);

            if (articleFinders.Count == 0) return null;
            else return articleFinders[0];
        }

        /// <summary>
        /// Skips lines that carry markToIgnore, when one is given, and lines already marked
        /// applied, when requested. Each remaining line is tested against the condition in its own
        /// context, and matches are kept in list order.
        /// </summary>
        private List<ArticleCadaApplication> GetAllArticleThatAplly(NodoArbol articleCondition, List<ArticleCadaApplication> allArticleList, ContenedorObjetos contenedorPrincipal, string markToIgnore, bool ignoreIfPromoApplied)
        {
            List<ArticleCadaApplication> retorno = new List<ArticleCadaApplication>();
            foreach (ArticleCadaApplication anArt in allArticleList)
            {
                if (!string.IsNullOrWhiteSpace(markToIgnore))
                    if (anArt.PromoUtilizationMark.Contains(markToIgnore)) continue;

                if (ignoreIfPromoApplied)
                    if (anArt.PromoAppliedMark) continue;


                // para la comprobación necesito crear un contenedor en donde coloco la línea
                ContenedorObjetos contenedorLinea = contenedorPrincipal.CreateNewContext();
                // A new child context per line binds that line under both "Line" and "Linea", so
                // one line's binding never carries into the next test.
                contenedorLinea.setProperty("Line", anArt.Article);
                contenedorLinea.setProperty("Linea", anArt.Article);

                var articlesConditionExec = new NodoArbolExcecutor(articleCondition, contenedorLinea);
                // The condition's boolean result decides whether the line is included; the line's
                // marks are not changed here.
                bool applies = articlesConditionExec.Excecute();
                if (applies) retorno.Add(anArt);
            }
            return retorno;
        }

        #endregion

        #endregion
    }
}
