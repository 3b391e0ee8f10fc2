////////////////////////////////////////////////////////////////////////////////
//
//  Este archivo contiene la declaración de clase FacturacionCommonMgr.
//
//  Notas: Éste archivo es parte del componente FacturacionCommonMgr.
//
////////////////////////////////////////////////////////////////////////////////

using System;
using System.Linq;
using System.Net.Mail;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects.DataClasses;
using MileLio.Server.BL.Model.ReportsDTO;


using System.Xml.Serialization;
using System.Diagnostics;
using System.Transactions;
using MileLio.Reports.ListadosOperativos.Adapters;
using System.Data.SqlClient;
using System.Linq.Expressions;


namespace MileLio.Common.BL {
    /// <summary>
    /// Implementa las operaciones propias del proceso de facturación.
    /// </summary>
    public partial class FacturacionCommonMgr : BLManager {
        #region Constants
        /// <summary>
        /// LA CANTIDAD DE DIGITOS QUE SE USAN PARA REDONDEAR TOTALES
        ///  DE FACTURA Y OTROS TOTALES. 2 xq s el min q soporta DataGridView xD
        /// </summary>
        private const int CIFRAS_REDONDEO = 2;
        private const int CIFRAS_REDONDEO_PAGO = 2;
        public const String TipoMovimientoCaja_COMP_MONEDA = "COMP_MONEDA";
        public const String TipoMovimientoCaja_COMP_MEDIO_PAGO = "COMP_MEDIO_PAGO";
        public const String TipoMovimientoCaja_DIF_CAJA = "DIF_CAJA";
        public const String TipoMovimientoCaja_REMESA = "REMESA";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        /// <param name="context">Contexto heredado para ser usado por el manager actual.</param>
        /// <param name="callerUser">El Usuario a usar como ejecutante de la operación del manager.</param>
        /// <param name="empresa">La empresa que contiene el local en el contexto del cual se ejecuta esta parte de la operación.</param>
        /// <param name="sucursal">El Local en el contexto del cual se ejecuta esta parte de la operación.</param>
        [DebuggerStepThrough]
        public FacturacionCommonMgr(MileLioEntities context, Usuario callerUser,Empresa empresa,Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }
        #endregion

        public List<MonedaCotizacion> GetCotizacionesActuales(long idSucursal)
        {
            DateTime now = CommonFacade.FechaActual();
            return GetCotizaciones(idSucursal, now);
        }

        public List<MonedaCotizacion> GetCotizaciones(long idSucursal, DateTime fecha)
        {
            long? idMonedaLocal = this.Context.SucursalSet.Where(x => x.IDSucursal == idSucursal).Select(x => x.Empresa.Moneda.IDMoneda).FirstOrDefault();
            if (!idMonedaLocal.HasValue)
                throw new ErrorDeProgramacionException("Se pasó un id de sucursal que no existe");
            
            // Por cada moneda extranjera, la última cotización de la sucursal a la fecha.
            var retorno = new List<MonedaCotizacion>();
            Context.MonedaSet.Where(x => x.IDMoneda != (long)idMonedaLocal).ToList().ForEach(foreignMoneda =>
                retorno.Add(GetCotizacionMoneda(new EntityID<Sucursal>(idSucursal), foreignMoneda.GetEntityID(), fecha)));
            return retorno;
        }
    }
}
