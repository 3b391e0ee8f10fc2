/*
 * Looks up, filters and soft-deletes customers through the manager's context, and works out a
 * customer's purchase figures and category discount or price list. Retail and wholesale searches
 * add optional conditions to a query and pass it through FiltrarCliente for the filters they
 * share; then they sort it and project it into selection rows. When Empresa is null, the searches
 * cover every company. The category lookups both go through GetCategoriaEnSucursal, so a branch
 * row can override the category's own values. DeleteClienteMayorista only marks the entity, and
 * the caller must call SaveChanges on the same context.
 */
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public class ClienteCommonMgr : BLManager
    {
        public ClienteCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// Returns every CuentaCliente row for the client, with no company or deleted filter, and
        /// an empty list when there are none.
        /// </summary>
        public List<CuentaCliente> GetSistemasExternosCliente(EntityID<ClienteFinalRetail> cliente)
        {
            return Context.CuentaClienteSet.Where(x => x.IDCliente == cliente.ID).ToList();
        }

        /// <summary>
        /// Compras del cliente: las facturas no suspendidas, las devoluciones (signo de caja distinto de 0)
        /// restan importe y cuentan sus artículos aparte.
        /// </summary>
        public EstadisticaCliente GetEstadisticaCliente(ClienteFinalRetail cliente)
        {
            // The projection runs in the database. The line quantities are cast to double? because
            // an invoice with no lines sums to null, and ?? 0 turns that into 0. A document counts
            // as a sale only when tSigno is exactly 0.
            var docs = Context.EmptyFacturaSet.Where(f => f.IDCliente == cliente.ID && f.Suspendida == false)
                .Select(f => new
                {
                    EsVenta = f.TipoDocumento.TipoMovimientoCaja.tSigno == 0,
                    Total = f.TotalFinalIVAIncl,
                    Unidades = f.Lineas.Sum(l => (double?)l.Cantidad) ?? 0
                }).ToList();

            // Worked example: sales of 100 and 40 plus one return of 30 give TotalFacutras 2 and
            // TotalImporteNeto 100 + 40 - 30 = 110. Units are summed as double and then truncated
            // by the long cast, so 2.5 + 1 gives 3. With no documents every figure is 0.
            return new EstadisticaCliente
            {
                TotalFacutras = docs.Count(x => x.EsVenta),
                TotalArtVentas = (long)docs.Where(x => x.EsVenta).Sum(x => x.Unidades),
                TotalArtDevoluciones = (long)docs.Where(x => !x.EsVenta).Sum(x => x.Unidades),
                TotalImporteNeto = docs.Sum(x => x.EsVenta ? x.Total : -x.Total)
            };
        }

        public List<ClienteMayoristaSelectionData> GetClientesMayoristasByFilters(string codigo, string nombre, string telefono,
            string rut, string razonSocial, bool compareRUTLike)
        {
            IQueryable<ClienteMayorista> q = Context.EmptyClienteMayoristaSet;
            // With no Empresa the company filter is skipped, so customers of all companies are
            // returned.
            if (Empresa != null) q = q.Where(x => x.IDEmpresa == Empresa.ID);
            if (!string.IsNullOrWhiteSpace(codigo)) q = q.Where(x => x.Codigo.StartsWith(codigo));
            // Here the telefono filter matches only Telefono1 or Telefono2, through
            // FiltrarCliente.
            q = FiltrarCliente(q, nombre, telefono, rut, razonSocial, compareRUTLike);

            // The projection limits the columns read, and rows come back sorted by Nombre.
            return q.OrderBy(x => x.Nombre).Select(x => new ClienteMayoristaSelectionData
            {
                ID = x.IDCliente,
                Codigo = x.Codigo,
                Nombre = x.Nombre,
                EmpresaCliente = x.EmpresaCliente,
                NumeroRegistroImpositivo = x.NumeroRegistroImpositivo,
                Telefono1 = x.Telefono1
            }).ToList();
        }

        public List<ClienteFinalRetailSelectionData> GetClientesRetailByFilters(string nombre, string apellido, string documentoIdentidad,
            string telefono, string rut, string razonSocial, bool incluirInactivos, bool compareRUTLike)
        {
            IQueryable<ClienteFinalRetail> q = Context.EmptyClienteFinalRetailSet;
            if (Empresa != null) q = q.Where(x => x.IDEmpresa == Empresa.ID);
            // Suspended customers are excluded unless incluirInactivos is true.
            if (!incluirInactivos) q = q.Where(x => x.Suspendido == false);
            if (!string.IsNullOrWhiteSpace(apellido)) q = q.Where(x => x.Apellido.Contains(apellido));
            if (!string.IsNullOrWhiteSpace(documentoIdentidad)) q = q.Where(x => x.DocumentoIdentidad.StartsWith(documentoIdentidad));
            // The phone check here also covers Celular. FiltrarCliente below gets null for
            // telefono, because its own condition is combined with AND and would drop customers
            // who match only on Celular.
            if (!string.IsNullOrWhiteSpace(telefono)) q = q.Where(x => x.Celular.Contains(telefono) || x.Telefono1.Contains(telefono) || x.Telefono2.Contains(telefono));
            q = FiltrarCliente(q, nombre, null, rut, razonSocial, compareRUTLike);

            // Rows are sorted by Apellido and then by Nombre.
            return q.OrderBy(x => x.Apellido).ThenBy(x => x.Nombre).Select(x => new ClienteFinalRetailSelectionData
            {
                ID = x.IDCliente,
                Nombre = x.Nombre,
                Apellido = x.Apellido,
                DocumentoIdentidad = x.DocumentoIdentidad,
                EmpresaCliente = x.EmpresaCliente,
                NumeroRegistroImpositivo = x.NumeroRegistroImpositivo,
                Telefono1 = x.Telefono1,
                Celular = x.Celular
            }).ToList();
        }

        /// <summary>
        /// Each non-blank argument adds one condition, and all conditions are combined with AND;
        /// null or whitespace arguments add nothing. Example for the RUT: with rut "123" and
        /// compareRUTLike true, "9912345" matches; with false, only exactly "123" matches.
        /// </summary>
        private static IQueryable<T> FiltrarCliente<T>(IQueryable<T> q, string nombre, string telefono, string rut,
            string razonSocial, bool compareRUTLike) where T : Cliente
        {
            if (!string.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            if (!string.IsNullOrWhiteSpace(telefono)) q = q.Where(x => x.Telefono1.Contains(telefono) || x.Telefono2.Contains(telefono));
            if (!string.IsNullOrWhiteSpace(razonSocial)) q = q.Where(x => x.EmpresaCliente.Contains(razonSocial));
            if (!string.IsNullOrWhiteSpace(rut))
                q = compareRUTLike ? q.Where(x => x.NumeroRegistroImpositivo.Contains(rut)) : q.Where(x => x.NumeroRegistroImpositivo == rut);
            return q;
        }

        public List<FidelizacionCliente> GetFidelizacionesCliente(EntityID<Cliente> idCliente)
        {
            // Soft-deleted loyalty records (Borrado) are left out.
            return Context.FidelizacionClienteSet.Where(x => x.IDClienteRetail == idCliente.ID && x.Borrado == false).ToList();
        }

        /// <summary>Baja lógica del cliente mayorista: queda Borrado.</summary>
        public void DeleteClienteMayorista(EntityID<Cliente> entityID)
        {
            // Single throws when no wholesale customer has that ID. The flag is only tracked here,
            // so it persists only when the caller saves this same context.
            var cliente = Context.EmptyClienteMayoristaSet.Single(x => x.IDCliente == entityID.ID);
            cliente.Borrado = true;
        }

        /// <summary>
        /// Descuento de la categoría del cliente: el de la sucursal (la dada o la actual) si la categoría
        /// lo define para ella, si no el de la categoría. 0 sin categoría o si no está habilitada.
        /// </summary>
        public double GetDescuentoCategoriaCliente(CategoriaClienteRetail categoriaCliente, EntityID<Sucursal> sucursalID = null)
        {
            // A missing or disabled category yields 0 before any query is run.
            if (categoriaCliente == null || !categoriaCliente.Habilitado)
                return 0;
            var enSucursal = GetCategoriaEnSucursal(categoriaCliente, sucursalID);
            // Example: category Descuento 10 with a branch row whose Descuento is null gives 10; a
            // branch row with Descuento 15 gives 15.
            if (enSucursal != null && enSucursal.Descuento.HasValue)
                return enSucursal.Descuento.Value;
            return categoriaCliente.Descuento;
        }

        /// <summary>
        /// Lista de precios de la categoría del cliente: la de la sucursal (la dada o la actual) si la
        /// categoría la define para ella, si no la de la categoría. Null sin categoría o si no está habilitada.
        /// </summary>
        public ListaPrecio GetListaPreciosCategoriaCliente(CategoriaClienteRetail categoriaCliente, EntityID<Sucursal> sucursalID = null)
        {
            if (categoriaCliente == null || !categoriaCliente.Habilitado)
                return null;
            var enSucursal = GetCategoriaEnSucursal(categoriaCliente, sucursalID);
            if (enSucursal != null && enSucursal.ListaPrecio != null)
                return enSucursal.ListaPrecio;
            // The fallback is a separate query on IDListaPrecio, and it yields null when no list
            // has that ID.
            return Context.ListaPrecioSet.Where(x => x.IDListaPrecio == categoriaCliente.IDListaPrecio).FirstOrDefault();
        }

        private CategoriaClienteRetailSucursal GetCategoriaEnSucursal(CategoriaClienteRetail categoriaCliente, EntityID<Sucursal> sucursalID)
        {
            // An explicit sucursalID wins over the manager's own Sucursal. With neither, there is
            // no branch row to look up, and the callers fall back to the category's values.
            long? idSucursal = sucursalID != null ? sucursalID.ID : (Sucursal != null ? Sucursal.ID : (long?)null);
            if (!idSucursal.HasValue)
                return null;
            long idCategoria = categoriaCliente.IDCategoriaClienteRetail;
            // If several rows match the category and branch, FirstOrDefault takes one without a
            // defined order.
            return Context._CategoriaClienteRetailSucursalSet
                .Where(x => x.IDCategoriaClienteRetail == idCategoria && x.IDSucursal == idSucursal.Value)
                .FirstOrDefault();
        }
    }
}
