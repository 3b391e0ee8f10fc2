/*
 * Reads configuration for the business layer through the shared entity context. It covers
 * parameter values resolved up the structure chain POS, Sucursal, Empresa, GrupoComercial, and
 * lookups over master tables with optional code and name filters. It also serves stored images,
 * the calling user's dashboard gadgets and windows, and plug-in classes found by scanning the DLLs
 * in the program folder. Every query goes through Context inherited from BLManager, and the write
 * methods only attach or delete in that context, leaving SaveChanges to the caller. The two
 * GetValorParametro overloads share EstructuraToEntidad and GetParentEstructura, which turn each
 * structure level into the (tEntidad, ID) pair that identifies a parameter instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Configuración: parámetros por estructura (sucursal, empresa, grupo comercial), monedas, tablas
    /// maestras, imágenes, gadgets del usuario y extensiones (DLLs) del programa.
    /// </summary>
    public partial class ConfiguracionCommonMgr : BLManager
    {
        /// <summary>
        /// Hands the context, calling user and current empresa and sucursal to BLManager; the
        /// methods below read them back as Context, CallerUser, Empresa and Sucursal.
        /// </summary>
        public ConfiguracionCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        #region Parámetros y estructura

        /// <summary>
        /// El valor del parámetro para la entidad; si no tiene y recursivo, el de la estructura que la contiene.
        /// </summary>
        public ParametroInst GetValorParametro(ISTEntity entity, string codParametro, bool recursivo = true)
        {
            // An unknown parameter code returns null at once, before any structure is walked.
            var param = Context.ParametroSet.Where(x => x.Codigo == codParametro).FirstOrDefault();
            if (param == null) return null;

            // With recursivo false the step sets e to null, so only the given entity is checked.
            // Example: a POS with no value of its own whose Empresa has one is checked as POS,
            // then Sucursal, then Empresa, and that instance is returned, so the nearest level
            // wins. A null entity skips the loop and yields null.
            for (var e = entity; e != null; e = recursivo ? GetParentEstructura(e) : null)
            {
                var tEntidad = (int)EstructuraToEntidad(e);
                // Include("Valor") loads the value together with the instance in the same query.
                var inst = Context.ParametroInstSet.Include("Valor").Where(x => x.IDParametro == param.IDParametro && x.tEntidad == tEntidad && x.IDEntidadSistema == e.ID).FirstOrDefault();
                if (inst != null) return inst;
            }
            return null;
        }

        /// <summary>
        /// Como la anterior, sobre las instancias ya cargadas en el parámetro (no usa el contexto).
        /// </summary>
        public ParametroInst GetValorParametro(Parametro param, ISTEntity entity, bool recursivo)
        {
            // Same upward walk, but it matches in memory over param.Instancias instead of querying
            // ParametroInstSet.
            for (var e = entity; e != null; e = recursivo ? GetParentEstructura(e) : null)
            {
                var tEntidad = (int)EstructuraToEntidad(e);
                var inst = param.Instancias.FirstOrDefault(x => x.tEntidad == tEntidad && x.IDEntidadSistema == e.ID);
                if (inst != null) return inst;
            }
            return null;
        }

        /// <summary>
        /// Gives the Entidad value stored in tEntidad for each structure level; any other type, or
        /// null, throws ArgumentException, which also stops the walks above.
        /// </summary>
        public static Entidad EstructuraToEntidad(ISTEntity e)
        {
            if (e is POS) return Entidad.POS;
            if (e is Sucursal) return Entidad.Sucursal;
            if (e is Empresa) return Entidad.Empresa;
            if (e is GrupoComercial) return Entidad.GrupoComercial;
            throw new ArgumentException("No es una estructura: " + (e == null ? "null" : e.GetType().Name));
        }

        /// <summary>
        /// POS -> Sucursal -> Empresa -> GrupoComercial -> null (la estructura debe tener cargado su padre).
        /// </summary>
        public static ISTEntity GetParentEstructura(ISTEntity e)
        {
            // A null parent ends the walks in GetValorParametro, so no higher level is searched
            // after it.
            if (e is POS) return ((POS)e).Sucursal;
            if (e is Sucursal) return ((Sucursal)e).Empresa;
            if (e is Empresa) return ((Empresa)e).GrupoComercial;
            if (e is GrupoComercial) return null;
            throw new ArgumentException("No es una estructura: " + (e == null ? "null" : e.GetType().Name));
        }

        #endregion

        #region Monedas y tablas maestras

        public Moneda GetMonedaLocal()
        {
            // Without a current Empresa it takes the first row of EmptyEmpresaSet; First throws if
            // there is no empresa, and the next First throws if no Moneda has that ID.
            var idMoneda = Empresa != null ? Empresa.IDMonedaLocal : Context.EmptyEmpresaSet.Select(x => x.IDMonedaLocal).First();
            return Context.EmptyMonedaSet.Where(x => x.IDMoneda == idMoneda).First();
        }

        public List<MonedaSelectionData> GetMonedasByFilters(string codigo, string nombre)
        {
            var q = Context.EmptyMonedaSet.AsQueryable();
            // Code matches by prefix and name by substring; blank filters are skipped, so both
            // blank return every currency. ToList runs before the mapping because
            // CreateSelectionDataFromEntity cannot be translated into the database query.
            if (!StringUtils.IsNullOrWhiteSpace(codigo)) q = q.Where(x => x.Codigo.StartsWith(codigo));
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            return q.OrderBy(x => x.Nombre).ToList().Select(x => (MonedaSelectionData)new MonedaSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        public List<Banco> GetBancos()
        {
            return Context.EmptyBancoSet.OrderBy(x => x.Nombre).ToList();
        }

        public List<AreaSelectionData> GetAreasByFilters(string codigo, string nombre)
        {
            var q = Context.EmptyAreaSet.AsQueryable();
            if (!StringUtils.IsNullOrWhiteSpace(codigo)) q = q.Where(x => x.Codigo.StartsWith(codigo));
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            return q.OrderBy(x => x.Nombre).ToList().Select(x => (AreaSelectionData)new AreaSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        public List<ProveedorSelectionData> GetProveedoresByFilters(string codigo, string nombre, long? numRegImpositivo)
        {
            var q = Context.EmptyProveedorSet.AsQueryable();
            if (!StringUtils.IsNullOrWhiteSpace(codigo)) q = q.Where(x => x.Codigo.StartsWith(codigo));
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            // The tax number must match exactly when given; the other filters behave as in the
            // currency search.
            if (numRegImpositivo.HasValue) q = q.Where(x => x.NumRegImpositivo == numRegImpositivo);
            return q.OrderBy(x => x.Nombre).ToList().Select(x => (ProveedorSelectionData)new ProveedorSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        public List<TalleriaSelectionData> GetTalleriasByFilters(string nombre)
        {
            var q = Context.EmptyTalleriaProductoSet.AsQueryable();
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            return q.OrderBy(x => x.Nombre).ToList().Select(x => (TalleriaSelectionData)new TalleriaSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        public List<TipoEmpleado> GetAllTipoEmpleadosHabilitadosParaControlHorario()
        {
            return Context.EmptyTipoEmpleadoSet.Where(x => x.HabilitadoControlHorario).OrderBy(x => x.Nombre).ToList();
        }

        public List<VariableNegocioSelectionData> GetVariablesNegocioByFilters(string nombre)
        {
            var q = Context.EmptyVariableNegocioSet.AsQueryable();
            // Limited to the current Empresa when there is one; with no Empresa the variables of
            // all empresas are listed.
            if (Empresa != null) q = q.Where(x => x.IDEmpresa == Empresa.IDEmpresa);
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            return q.OrderBy(x => x.Nombre).ToList().Select(x => (VariableNegocioSelectionData)new VariableNegocioSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        public List<FallaMercaderiaSelectionData> GetFallasByFilters(string falla)
        {
            var q = Context.EmptyFallaMercaderiaSet.AsQueryable();
            if (!StringUtils.IsNullOrWhiteSpace(falla)) q = q.Where(x => x.Falla.Contains(falla));
            return q.OrderBy(x => x.Falla).ToList().Select(x => (FallaMercaderiaSelectionData)new FallaMercaderiaSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        #endregion

        #region Imágenes

        public byte[] GetFullSizeImage(long imageID)
        {
            // Only the Img column is selected, so the thumbnail is not loaded; an unknown ID gives
            // null.
            return Context.EmptyImagenSet.Where(x => x.IDImagen == imageID).Select(x => x.Img).FirstOrDefault();
        }

        public byte[] GetThumbnailImage(long imageID)
        {
            return Context.EmptyImagenSet.Where(x => x.IDImagen == imageID).Select(x => x.Thumbnail).FirstOrDefault();
        }

        #endregion

        #region Gadgets del usuario

        public List<GadgetUsuario> GetUserGadgets(GadgetType type, int? pagina = null)
        {
            var tipo = (int)type;
            // Always scoped to CallerUser; a null pagina returns the gadgets of every page.
            var q = Context.EmptyGadgetUsuarioSet.Where(x => x.IDUsuario == CallerUser.IDUsuario && x.tGadgetType == tipo);
            if (pagina.HasValue) q = q.Where(x => x.Pagina == pagina.Value);
            return q.ToList();
        }

        /// <summary>
        /// Cambia los Settings del gadget del usuario; null si no existe. Quien llama aplica y guarda el resultado.
        /// </summary>
        public GadgetUsuario SaveGadgetSettings(Empresa empresa, Usuario usuario, long gadgetID, long gadgetUsuarioID, string settings, GadgetType type)
        {
            var tipo = (int)type;
            // Matching also on user and type means a gadget of another user or type gives null
            // instead of being changed.
            var gadget = Context.EmptyGadgetUsuarioSet.Where(x => x.IDGadgetUsuario == gadgetUsuarioID && x.IDUsuario == usuario.IDUsuario && x.tGadgetType == tipo).FirstOrDefault();
            if (gadget == null) return null;
            gadget.Settings = settings;
            return gadget;
        }

        /// <summary>
        /// Deja el gadget del usuario que llama, del tipo dado, para guardar.
        /// </summary>
        public void SaveUserGadget(GadgetUsuario gadgetUsuario, GadgetType type)
        {
            // Owner and type are overwritten, so any values the caller set there are replaced by
            // the calling user and the given type.
            gadgetUsuario.IDUsuario = CallerUser.IDUsuario;
            gadgetUsuario.tGadgetType = (int)type;
            Context.ApplyChanges(gadgetUsuario);
        }

        public List<GadgetWindowUsuario> GetUserGadegtWindows()
        {
            return Context.EmptyGadgetWindowUsuarioSet.Where(x => x.IDUsuario == CallerUser.IDUsuario).OrderBy(x => x.Numero).ToList();
        }

        /// <summary>
        /// Borra la ventana del usuario y sus gadgets (quien llama guarda).
        /// </summary>
        public void DeleteUserGadegtWindow(GadgetWindowUsuario window)
        {
            // The window's gadgets are marked deleted first; if the window row itself is not
            // found, its gadgets are still deleted. Nothing leaves the database until SaveChanges.
            foreach (var gadget in Context.EmptyGadgetUsuarioSet.Where(x => x.IDGadgetWindow == window.IDGadgetWindowUsuario).ToList())
                Context.DeleteObject(gadget);
            var dbWindow = Context.EmptyGadgetWindowUsuarioSet.Where(x => x.IDGadgetWindowUsuario == window.IDGadgetWindowUsuario).FirstOrDefault();
            if (dbWindow != null) Context.DeleteObject(dbWindow);
        }

        /// <summary>
        /// Una ventana nueva (sin guardar) del usuario que llama, numerada después de las que tiene.
        /// </summary>
        public GadgetWindowUsuario CreateNewGadgetWindow()
        {
            var numeros = Context.EmptyGadgetWindowUsuarioSet.Where(x => x.IDUsuario == CallerUser.IDUsuario).Select(x => x.Numero).ToList();
            // Example: existing numbers 1, 2 and 5 give 6, and no windows gives 1. Gaps are not
            // reused, and two calls before saving get the same number.
            var numero = numeros.Any() ? numeros.Max() + 1 : 1;
            return new GadgetWindowUsuario { IDUsuario = CallerUser.IDUsuario, Numero = numero, Nombre = numero.ToString() };
        }

        #endregion

        #region Extensiones

        /// <summary>
        /// Las clases (no abstractas) que implementan la interfaz en las DLLs de la carpeta del programa.
        /// </summary>
        public List<Type> GetExtensionesTypes(Type interfaz)
        {
            var res = new List<Type>();
            // Only the top level of the program folder is scanned, and the scan is repeated on
            // every call.
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type[] types;
                try { types = Assembly.LoadFrom(file).GetTypes(); }
                catch (Exception) { continue; } // no es un ensamblado .NET o no se puede cargar
                // IsClass leaves out interfaces and IsAbstract leaves out abstract classes, so
                // only types that can be created are returned.
                res.AddRange(types.Where(t => t.IsClass && !t.IsAbstract && interfaz.IsAssignableFrom(t)));
            }
            return res;
        }

        /// <summary>
        /// La extensión IShopping cuyo CodeName es el dado, o null.
        /// </summary>
        public IShopping GetInterfazShopping(string codeName)
        {
            // Every IShopping class found is instantiated through its parameterless constructor
            // before CodeName is compared. The comparison is case-sensitive, and when two share a
            // code name the first in folder order wins.
            return GetExtensionesTypes(typeof(IShopping))
                .Select(t => (IShopping)t.GetConstructor(Type.EmptyTypes).Invoke(null))
                .FirstOrDefault(x => x.CodeName == codeName);
        }

        #endregion
    }
}
