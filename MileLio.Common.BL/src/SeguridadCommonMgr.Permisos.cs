using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.Model;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Permisos y roles: un usuario tiene un rol en una estructura (PermisoSeguridad: POS, Sucursal, Empresa
    /// o GrupoComercial, o en todas si no nombra ninguna); cada rol habilita funciones (permisos) por nombre.
    /// Búsqueda de usuarios y empleados.
    /// </summary>
    public partial class SeguridadCommonMgr
    {
        #region Permisos y roles

        /// <summary>
        /// Las funciones que el usuario que llama tiene habilitadas, con el rol y la estructura que se las dan.
        /// </summary>
        public List<PermisoFuncionUsuario> GetAllPermisosUsuario()
        {
            return GetPermisosUsuario(CallerUser.IDUsuario);
        }

        private List<PermisoFuncionUsuario> GetPermisosUsuario(long idUsuario)
        {
            return (from p in Context.EmptyPermisoSeguridadSet
                    where p.IDUsuario == idUsuario
                    from r in Context.EmptyRolSet
                    where r.IDRol == p.IDRol
                    from f in r.Funciones
                    select new { p.IDRol, tEntidad = (int?)p.tEntidad, IDEntidad = (long?)p.IDEntidad, f.Nombre }).ToList()
                .Select(x => new PermisoFuncionUsuario { IDRol = x.IDRol, NombreFuncion = x.Nombre, tEntidad = x.tEntidad, IDEntidad = x.IDEntidad })
                .ToList();
        }

        /// <summary>
        /// Si el usuario tiene la función habilitada en la entidad física.
        /// </summary>
        /// <param name="incluirEstructurasPadre">Un permiso en una estructura que contiene a la entidad (su sucursal, empresa o grupo comercial) también vale.</param>
        /// <param name="incluirPermisosGlobales">Un permiso que no nombra estructura vale en todas.</param>
        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidadFisica, bool incluirEstructurasPadre, bool incluirPermisosGlobales, long idUsuario)
        {
            return UsuarioTienePermiso(nombrePermiso, entidadFisica, incluirEstructurasPadre, incluirPermisosGlobales, GetPermisosUsuario(idUsuario));
        }

        /// <summary>
        /// Como la anterior, sobre los permisos ya leídos del usuario (GetAllPermisosUsuario).
        /// </summary>
        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidadFisica, bool incluirEstructurasPadre, bool incluirPermisosGlobales, List<PermisoFuncionUsuario> permisos)
        {
            var estructuras = GetEstructuras(entidadFisica, incluirEstructurasPadre);
            return permisos.Any(p => p.NombreFuncion == nombrePermiso && AplicaEn(p.tEntidad, p.IDEntidad, estructuras, incluirPermisosGlobales));
        }

        /// <summary>
        /// Para cada nombre, si el usuario tiene esa función habilitada en la entidad física. Sin permisos,
        /// se leen los del usuario idUsuario, o los del usuario que llama.
        /// </summary>
        public List<KeyValuePair<string, bool>> UsuarioTienePermisos(List<string> nombresPermisos, ISTEntity entidadFisica, bool incluirEstructurasPadre, bool incluirPermisosGlobales, List<PermisoFuncionUsuario> permisos, long? idUsuario)
        {
            permisos = permisos ?? GetPermisosUsuario(idUsuario ?? CallerUser.IDUsuario);
            return nombresPermisos.Select(n => new KeyValuePair<string, bool>(n, UsuarioTienePermiso(n, entidadFisica, incluirEstructurasPadre, incluirPermisosGlobales, permisos))).ToList();
        }

        /// <summary>
        /// Si alguno de los permisos del usuario le da el rol en la entidad, en una estructura que la contiene o en todas.
        /// </summary>
        public bool UsuarioTieneRol(EntityID<Rol> rol, ISTEntity entidad, List<PermisoSeguridad> permisosUser)
        {
            var estructuras = GetEstructuras(entidad, true);
            return permisosUser.Any(p => p.IDRol == rol.ID && AplicaEn((int?)p.tEntidad, (long?)p.IDEntidad, estructuras, true));
        }

        private static bool AplicaEn(int? tEntidad, long? idEntidad, List<Tuple<int, long>> estructuras, bool incluirGlobales)
        {
            if (!tEntidad.HasValue || !idEntidad.HasValue) return incluirGlobales;
            return estructuras.Any(e => e.Item1 == tEntidad.Value && e.Item2 == idEntidad.Value);
        }

        /// <summary>
        /// (tEntidad, ID) de la entidad y, si se piden, de las estructuras que la contienen (POS, Sucursal, Empresa, GrupoComercial).
        /// </summary>
        private List<Tuple<int, long>> GetEstructuras(ISTEntity entidad, bool incluirPadres)
        {
            var res = new List<Tuple<int, long>>();
            var e = entidad;
            while (e != null)
            {
                res.Add(Tuple.Create((int)ConfiguracionCommonMgr.EstructuraToEntidad(e), e.ID));
                if (!incluirPadres) break;
                if (e is POS) { var id = ((POS)e).IDSucursal; e = Context.EmptySucursalSet.First(x => x.IDSucursal == id); }
                else if (e is Sucursal) { var id = ((Sucursal)e).IDEmpresa; e = Context.EmptyEmpresaSet.First(x => x.IDEmpresa == id); }
                else if (e is Empresa) { var id = ((Empresa)e).IDGrupoComercial; e = Context.EmptyGrupoComercialSet.FirstOrDefault(x => x.IDGrupoComercial == id); }
                else e = null;
            }
            return res;
        }

        #endregion

        #region Búsqueda de usuarios y empleados

        /// <summary>
        /// Usuarios por ID, por nombre de usuario, número de empleado o código de barras, y por nombre y
        /// apellido de su empleado; soloHabilitados deja fuera los borrados.
        /// </summary>
        public List<UsuarioSelectionData> GetUsuariosByFilters(EntityID<Usuario> id, string nombreUsuarioOrNroEmpleadoOrCodigoBarras, string nombre, string apellido, bool soloHabilitados)
        {
            var q = Context._EmptyUsuarioSet.AsQueryable();
            var empleados = Context.EmptyEmpleadoSet;
            if (id != null) q = q.Where(x => x.IDUsuario == id.ID);
            if (!StringUtils.IsNullOrWhiteSpace(nombreUsuarioOrNroEmpleadoOrCodigoBarras))
            {
                var texto = nombreUsuarioOrNroEmpleadoOrCodigoBarras.Trim();
                long numero;
                var esNumero = long.TryParse(texto, out numero);
                q = q.Where(x => x.NombreUsuario == texto || x.CodigoBarras == texto
                    || (esNumero && empleados.Any(e => e.User.IDUsuario == x.IDUsuario && e.NumeroEmpleado == numero)));
            }
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => empleados.Any(e => e.User.IDUsuario == x.IDUsuario && e.Nombre.Contains(nombre)));
            if (!StringUtils.IsNullOrWhiteSpace(apellido)) q = q.Where(x => empleados.Any(e => e.User.IDUsuario == x.IDUsuario && e.Apellido.Contains(apellido)));
            if (soloHabilitados) q = q.Where(x => !x.Borrado);
            return q.OrderBy(x => x.NombreUsuario).ToList().Select(x => (UsuarioSelectionData)new UsuarioSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        /// <summary>
        /// Empleados de la empresa por código de barras de su usuario o número de empleado, nombre, apellido,
        /// nombre de usuario, tipo, si son vendedores mayoristas y zona (de vendedor mayorista).
        /// </summary>
        public List<EmpleadoSelectionData> GetEmpleadosByFilter(string codigoBarrasOrNumeroEmpleado, string nombre, string apellido, string user, long? idTipoEmpleado,
            bool? esVendedorMayorista, Zona zona, bool incluirFoto = false, bool soloHabilitados = true)
        {
            IQueryable<Empleado> q = incluirFoto ? Context.EmptyEmpleadoSet.Include("User.Foto") : Context.EmptyEmpleadoSet.Include("User");
            var vendedores = Context.EmptyVendedorMayoristaSet;
            if (Empresa != null) q = q.Where(x => x.IDEmpresa == Empresa.IDEmpresa);
            if (!StringUtils.IsNullOrWhiteSpace(codigoBarrasOrNumeroEmpleado))
            {
                var texto = codigoBarrasOrNumeroEmpleado.Trim();
                long numero;
                var esNumero = long.TryParse(texto, out numero);
                q = q.Where(x => x.User.CodigoBarras == texto || (esNumero && x.NumeroEmpleado == numero));
            }
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            if (!StringUtils.IsNullOrWhiteSpace(apellido)) q = q.Where(x => x.Apellido.Contains(apellido));
            if (!StringUtils.IsNullOrWhiteSpace(user)) q = q.Where(x => x.User.NombreUsuario.StartsWith(user));
            if (idTipoEmpleado.HasValue) q = q.Where(x => x.IDTipoEmpleado == idTipoEmpleado.Value);
            if (esVendedorMayorista.HasValue)
            {
                var es = esVendedorMayorista.Value;
                q = q.Where(x => vendedores.Any(v => v.IDVendedorMayorista == x.IDCliente && !v.Borrado) == es);
            }
            if (zona != null) q = q.Where(x => vendedores.Any(v => v.IDVendedorMayorista == x.IDCliente && v.IDZona == zona.IDZona));
            if (soloHabilitados) q = q.Where(x => x.EmpleadoHabilitado && !x.Borrado);
            return q.OrderBy(x => x.Apellido).ThenBy(x => x.Nombre).ToList()
                .Select(x => (EmpleadoSelectionData)new EmpleadoSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        #endregion
    }
}
