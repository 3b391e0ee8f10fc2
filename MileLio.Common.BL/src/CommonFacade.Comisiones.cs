/*
 * Exposes commission rules, business variables, product catalogues and a Facebook client to
 * callers. Most methods open a context, build a ComisionesCommonMgr or a ProductoCommonMgr with
 * the caller's data, delegate to it, and rethrow failures through BLExceptionHandler. When a rule
 * fails to compile, the RulesParserMainException is first turned into a technical
 * BusinessException and then goes through the same handler. GetEnumToolTipForRules formats an
 * enum's values and their labels as text. GetFacebookClient builds its client once and keeps it in
 * a field, and the facade's own configuration supplies the page and the token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using MileLio.Commons.ClassExplorerUtils;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Exceptions;
using System.Data.Entity.Core.Objects;
using MileLio.Commons.Exceptions;
using System.Data.Common;
using System.Data.SqlClient;
using MileLio.Commons.Interfaces;
using Facebook;

namespace MileLio.Common.BL
{
	/// <summary>
	/// Interfaz que contiene todos los métodos de la lógica de negocio
	/// </summary>
	public partial class CommonFacade
	{
        /// <summary>
        /// Builds one line per enum value, in Enum.GetValues order, joined by newlines. A value
        /// whose label equals its name, ignoring case and surrounding spaces, shows only the
        /// upper-cased label. Any other value shows as "Name (Label)". Example: value A with label
        /// "a" gives "A"; value B with label "Beta" gives "B (Beta)".
        /// </summary>
        private string GetEnumToolTipForRules<E,C>()
            where C: EnumLabelConverter
            where E: struct, IConvertible
        {
            // The struct and IConvertible constraints cannot require an enum, so this is checked
            // when the method runs.
            if (!typeof(E).IsEnum)
                throw new ArgumentException("E debe ser un Enum. Es un " + typeof(E).Name);

            string toolTip = "";

            // Activator needs C to have a public parameterless constructor.
            C converter = Activator.CreateInstance(typeof(C)) as C;

            foreach (E value in Enum.GetValues(typeof(E)))
            {
                string value1 = value.ToString();
                string value2 = converter.Convert(value, null, null, null) as string;

                string line;

                if (StringUtils.EqualsIgnoreCaseTrimmed(value1, value2))
                    line = StringUtils.TrimOrEmpty(value2.ToUpper());
                else
                    line = string.Format("{0} ({1})", value1, value2);
                
                toolTip += line + "\n";
            }

            // Drops the trailing newline added after the last value.
            string toolTipF = toolTip.Substring(0, toolTip.Length - 1);

            return toolTipF;
        }

        /// <summary>
        /// Retorna las funciones que se pueden programar con las reglas
        /// </summary>
        public List<ReglaFuncion> GetPromocionesFunciones()
        {
            List<ReglaFuncion> ret = ReglasUtil.GetPromocionesFunciones(null);
            return ret;
        }

        /// <summary>
        /// Retorna las acciones que se pueden programar con las reglas
        /// </summary>
        public List<ReglaFuncion> GetPromocionesAcciones()
        {
            List<ReglaFuncion> ret = ReglasUtil.GetPromocionesAcciones(null);
            return ret;
        }

        /// <summary>
        /// Retorna el grupo de promos para comision
        /// </summary>
        public PromocionesGrupo GetGrupoComisionesSucursal(System.DateTime fecha, QueryHelper qHelper = null)
        {	
            // The context comes from the QueryHelper when one is given, and DisposeIfNeeded gets
            // the same helper in the finally block.
            MileLio.Entities.MileLioEntities context = GetContext(qHelper);

            try
            {
                ComisionesCommonMgr mgr = new ComisionesCommonMgr(context, CallerUser, Empresa, Sucursal);
                
                // The facade's own Sucursal is passed, and the manager reads its ID, so this needs
                // a facade with a branch. The manager returns the newest commission group
                // effective on the date.
                PromocionesGrupo ret =  mgr.GetEffectiveComsGrupoReglas(fecha, Sucursal);

                return ret;
            }
            catch (System.Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Retorna un arbol de funciones. 
        /// Se detiene en la cantidad de niveles pasados por parámetro
        /// </summary>
        public CallabeRuleMethod GetArbolFuncionesHijos(CallabeRuleMethod topNode, int cantNiveles)
        {
            try
            {
                using (MileLio.Entities.MileLioEntities context = CreateNewContext())
                {
                    ComisionesCommonMgr mgr = new ComisionesCommonMgr(context, CallerUser, Empresa, Sucursal);

                    // The child structure is built in place on topNode, and the same object is
                    // returned.
                    CallabeRuleMethod ret = mgr.GetArbolFuncionesHijos(topNode, cantNiveles);

                    return ret;
                }
            }
            catch (System.Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }
        
        /// <summary>
        /// Guarda una promocion
        /// </summary>
        public void SaveReglaComsion(Promocion e)
        {	
            try
            {
                using (MileLio.Entities.MileLioEntities context = CreateNewContext())
                {
                    try
                    {
                        ComisionesCommonMgr mgr = new ComisionesCommonMgr(context, CallerUser, Empresa, Sucursal);
                        // The rule is compiled with the full check on the invoice's properties
                        // before anything is saved, so a rule that fails to parse is never
                        // written.
                        mgr.CompileComsRegla(e, true);
                    }
                    catch (Brilania.PromocionesCommons.Exceptions.RulesParserMainException ex)
                    {
                        // Parser errors become a technical BusinessException carrying the parser
                        // message. The outer catch then passes it, with the rule, to
                        // HandleException.
                        throw new BusinessException(ex.Message, ex, ExceptionType.Technical);
                    }

                    // Reached only when compilation succeeds; AcceptChanges runs only after
                    // SaveChanges.
                    context.ApplyChanges(e);
                    context.SaveChanges();
                    e.AcceptChanges();
                }
            }
            catch (System.Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex, e);
            }
        }

		public void CompilarComision(Promocion e, bool chequearFuncionesValidas)
		{	
			try
			{
                using (MileLio.Entities.MileLioEntities context = CreateNewContext())
                {
                    try
                    {
                        ComisionesCommonMgr mgr = new ComisionesCommonMgr(context, CallerUser, Empresa, Sucursal);
                        // Only compiles, with the check level the caller chooses; nothing is
                        // applied or saved.
                        mgr.CompileComsRegla(e, chequearFuncionesValidas);
                    }
                    catch(Brilania.PromocionesCommons.Exceptions.RulesParserMainException ex)
                    {
                        throw new BusinessException(ex.Message, ex, ExceptionType.Technical);
                    }
                }
            }
			catch (System.Exception ex)
			{
				throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex, e);
			}
		}

        /// <summary>
        /// Genera las comisiones sobre la factura con las promos pasadas por parámetro
        /// </summary>
        public MileLio.Entities.PromocionAplicada GenerateComisionVendedor(Factura factura, TipoEmpleado tipoEmpleadoVendedor, PromocionesGrupo grupoReglas,
            List<MileLio.Entities.VariableNegocio> variablesNegocio, bool forTesting)
        {
            try
            {
                using (MileLio.Entities.MileLioEntities context = CreateNewContext())
                {
                    ComisionesCommonMgr mgr = new ComisionesCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // Unless forTesting is true, the manager adds the applied commission to
                    // factura.PromocionesAplicadas in memory only. No SaveChanges is called here,
                    // so persisting it is left to the caller.
                    return mgr.GenerateComisionVendedor(factura, tipoEmpleadoVendedor, grupoReglas, variablesNegocio, forTesting);
                }
            }
            catch (System.Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        public List<MileLio.Entities.VariableNegocio> GetEffectiveVariablesNegocio(System.DateTime fecha, QueryHelper qHelper = null)
        {
            MileLio.Entities.MileLioEntities context = GetContext(qHelper);

            try
            {
                ComisionesCommonMgr mgr = new ComisionesCommonMgr(context, CallerUser, Empresa, Sucursal);

                // Both ends of the validity window are inclusive, and a null end leaves that side
                // open; the company filter applies only when Empresa is set.
                List<MileLio.Entities.VariableNegocio> ret = mgr.GetAllEffectiveVariablesNegocioForDate(fecha);

                return ret;
            }
            catch (System.Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Retorna todas las calidades habilitadas
        /// </summary>
        public List<Calidad> GetAllCalidadesHabilitadas(QueryHelper qHelper = null)
        {
            try
            {
                using (MileLio.Entities.MileLioEntities context = CreateNewContext())
                {
                    ProductoCommonMgr mgr = new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal);

                    // A fresh context is created and disposed for each call.
                    List<Calidad> ret = mgr.GetAllCalidadesHabilitadas();
                    
                    return ret;
                }
            }
            catch (System.Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Retorna todas las unidades de gestión y las habilitadas
        /// </summary>
        public Tuple<List<UnidadGestion>, List<UnidadGestion>> GetAllUnidadGestionYHabilitadas(QueryHelper qHelper = null)
        {
            try
            {
                using (MileLio.Entities.MileLioEntities context = CreateNewContext())
                {
                    ProductoCommonMgr mgr = new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal);

                    Tuple<List<UnidadGestion>, List<UnidadGestion>> ret = mgr.GetAllUnidadGestionHabilitadas();

                    return ret;
                }
            }
            catch (System.Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds the client on first use and caches it in facebookClientInstance for later calls.
        /// It gets an application token, finds the SistemaExterno whose Implementacion starts with
        /// FACEBOOK, and reads USR_TK and PAGE_ID from its ConexionDatos. It resolves the page id
        /// with the application token and stores it in pageID, then switches the client to the user
        /// token. Any failure clears the cache, so the next call restarts the whole sequence.
        /// </summary>
        private FacebookClient GetFacebookClient()
        {
            try
            {
                if (facebookClientInstance == null)
                {
                    facebookClientInstance = new FacebookClient();

                    // Requests an application access token with the client-credentials grant,
                    // using the facade's appID and appSecret.
                    var result = facebookClientInstance.Get("oauth/access_token", new
                    {
                        client_id = appID,
                        client_secret = appSecret,
                        grant_type = "client_credentials"
                    });
                    dynamic j = result;
                    var access_token = j.access_token;
                    // Replaces the bare client with one authenticated by the application token.
                    facebookClientInstance = new FacebookClient(access_token);

                    // Obtengo la configuracion del servicio facebook en el sistema
                    using (MileLio.Entities.MileLioEntities context = CreateNewContext())
                    {
                        // The match is case-insensitive through ToUpper, and the first matching
                        // row is used.
                        SistemaExterno sist = context.SistemaExternoSet
                            .Where(x => x.Implementacion.ToUpper().StartsWith("FACEBOOK"))
                            .FirstOrDefault();
                        if (sist == null)
                            throw new BusinessException("No está configurado el acceso a Facebook", ExceptionType.Technical);

                        // ConexionDatos is read as comma-separated key=value entries matched by
                        // key prefix, ignoring case; for example "USR_TK=a,PAGE_ID=b" yields the
                        // entries "USR_TK=a" and "PAGE_ID=b".
                        string sToken = sist.ConexionDatos.Split(new char[]{','}).Where(x=>x.ToUpper().StartsWith("USR_TK")).FirstOrDefault();
                        string sPageId = sist.ConexionDatos.Split(new char[]{','}).Where(x=>x.ToUpper().StartsWith("PAGE_ID")).FirstOrDefault();
                        
                        if (sToken == null)
                            throw new BusinessException("Conexión a facebook mal configurada. Falta el Token", ExceptionType.Validation);
                        if (sPageId == null)
                            throw new BusinessException("Conexión a facebook mal configurada. Falta el PAGE_ID", ExceptionType.Validation);

                        // Takes the text after the first '=' up to any later '=', so "USR_TK=a"
                        // yields "a".
                        string userToken = sToken.Split(new char[] { '=' })[1];       
                        string idURI = sPageId.Split(new char[] { '=' })[1];


                        // The page lookup still runs with the application token, because the user
                        // token is set only afterwards.
                        dynamic pageInfo = facebookClientInstance.Get(idURI + "?fields=id");

                        pageID = pageInfo.id;
                        // From here on, the cached client calls with the user token.
                        facebookClientInstance.AccessToken = userToken;

                    }
                }

                return facebookClientInstance;
            }
            catch (FacebookOAuthException ex2)
            {
                // Clearing the cached instance prevents a half-configured client from being
                // reused.
                facebookClientInstance = null;
                // OAuth error code 803 becomes a validation error saying the user was not found;
                // other OAuth errors go through the usual handler.
                if (ex2.ErrorCode == 803)
                    throw new BusinessException("Usuario no encontrado en Facebook", ExceptionType.Validation);
                else
                    throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex2);
            }
            catch (System.Exception ex)
            {
                facebookClientInstance = null;
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

    }
}
