/*
 * Small helpers for the stock manager: a predicate over pedido selection data and a pair type
 * holding a SKU ID and a quantity.
 */
using System;
using Linq = System.Linq.Expressions;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

using MileLio.Entities;


using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;


using System.Data.SqlClient;
using MileLio.Commons.Exceptions;


using System.Data.Entity.Core.Objects.DataClasses;


using Model = MileLio.Common.BL.Model;

using MileLio.Common.BL.ParamObjects;

using MileLio.Commons.Properties;

using MileLio.Common;
using MileLio.Common.BL.Model;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// True only for a pedido that starts at this manager's Sucursal and is still Nuevo, the
        /// only state in which SavePedido accepts changes.
        /// </summary>
        private bool EsPedidoNuevoDeSucursalActual(PedidoSelectionData x) {
            return x.IDSucursalOrigen == Sucursal.ID && x.EstadoPedido == EstadoPedido.Nuevo    ;
        }
        /// <summary>
        /// Plain holder whose two fields start at zero.
        /// </summary>
        private class StockDepositoSKU 
        {
            public Int64 IDSku = 0;
            public Double Cantidad = 0;
        }
    }
}
