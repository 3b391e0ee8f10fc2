/*
 * Builds the individual lines of an accounting entry: discount lines with their IVA, voucher issue
 * lines with their IVA, and one line per value of an opening or closing cash count. Each builder
 * picks the side from the sign of the amount, which is inverted for returns. It stores the
 * absolute amount in the original currency (ImporteMO) and, through a rate, in local currency
 * (ImporteML). Account codes come from the configuration lists passed in, and a missing setting
 * throws BusinessException with a message naming it. SetCuentaToAsientoLinea is the shared step
 * that fills account, cost centre and auxiliary. GetConfiguracionUG resolves a management-unit
 * account by walking up parent units. LogLine echoes progress to the console and optionally to a
 * file.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using MileLio.AsientosCommon;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Reports;
using System.Data;
using System.IO;

using MileLio.Commons.Properties;

#endregion

namespace MileLio.Common.BL
{
    internal partial class AsientosMgr : BLManager
    {
        // Devuelve un asiento de impuestos de la linea de descuento, si Descuentos tiene IVA
        private static AsientoContableLN GenerarLineaIVADescuento(Moneda monedaVta,
                                                                  List<ImpuestoEmpresa> confContImpuesto,
                                                                  decimal TotalMontoDescuento,
                                                                  decimal ValorCotizacion,
                                                                  decimal ImpuestoTasa,
                                                                  long IDImpuestoIVA,
                                                                  Boolean TipoDocumento_EsDevolucion)
        {
            var linea = new AsientoContableLN();
            // The sign only decides the side: a positive discount on a sale goes to debit, a
            // return flips it to credit, and a zero discount ends up on credit.
            decimal totalDescuentoConSigno = TotalMontoDescuento * (TipoDocumento_EsDevolucion ? -1 : 1);
            linea.EsDebe = totalDescuentoConSigno > 0;
            linea.CC = "";
            // Matched by IVA tax ID and sale currency; with duplicate rows the first one wins.
            var cuentaIVAVentas = confContImpuesto.FirstOrDefault(x => x.IDImpuesto == IDImpuestoIVA &&
                                                                       x.IDMoneda == monedaVta.ID);
            if (cuentaIVAVentas == null) throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto ID: {0} y la moneda {1}",
                                                                        IDImpuestoIVA, monedaVta.Nombre));
            linea.Cta = cuentaIVAVentas.CuentaContable.Codigo;
            if (cuentaIVAVentas.CuentaContable.NumeroAuxiliar != null)
            {
                linea.Auxiliar = cuentaIVAVentas.CuentaContable.NumeroAuxiliar;
                linea.NombreAuxiliar = cuentaIVAVentas.CuentaContable.NombreAuxiliar;
            }
            linea.Comentarios = "IVA Ventas Descuentos";
            linea.CodMoneda = monedaVta.Codigo;
            // ImpuestoTasa is a percentage. For example, a discount of 200 at 22 gives ImporteMO
            // 44, and at ValorCotizacion 40 gives ImporteML 1760.
            linea.ImporteMO = Math.Abs(TotalMontoDescuento) * ImpuestoTasa / 100;
            linea.ImporteML = linea.ImporteMO * ValorCotizacion;
            return linea;
        }

        private static AsientoContableLN GenerarLineaDescuento(ConfiguracionContableEmpresa confContEmpresa, ArqueoCaja cierreCaja, Boolean TipoDocumento_EsDevolucion, decimal TotalMontoDescuento, decimal ValorCotizacion, Moneda monedaVta)
        {
            var linea = new AsientoContableLN();
            decimal totalDescuentoConSigno = TotalMontoDescuento * (TipoDocumento_EsDevolucion ? -1 : 1);
            linea.EsDebe = totalDescuentoConSigno > 0;
            // Unlike the IVA line, which leaves CC empty, this line always takes the branch cost
            // centre and does not go through SetCuentaToAsientoLinea.
            linea.CC = cierreCaja.Caja.Sucursal.Cont_Nro_CC;

            linea.Cta = confContEmpresa.CuentaDescuentos.Codigo;
            if (confContEmpresa.CuentaDescuentos.NumeroAuxiliar != null)
            {
                linea.Auxiliar = confContEmpresa.CuentaDescuentos.NumeroAuxiliar;
                linea.NombreAuxiliar = confContEmpresa.CuentaDescuentos.NombreAuxiliar;
            }
            linea.Comentarios = "Descuentos Concedidos";
            linea.CodMoneda = monedaVta.Codigo;
            linea.ImporteMO = Math.Abs(TotalMontoDescuento);
            linea.ImporteML = linea.ImporteMO * ValorCotizacion;
            return linea;
        }

        private static AsientoContableLN GetLineaAsientoVale(Vale vale, List<Moneda> monedas, List<ConfiguracionContableVale> configContVale, Sucursal sucursal, decimal valorCotizacion, ConfiguracionContableEmpresa confContEmpresa, bool esDevolucion)
        {
            // First throws if the voucher currency is not in monedas.
            var moneda = monedas.Where(x => x.ID == vale.Moneda.ID).First();

            // The issue account is matched only by the voucher's document type.
            var confContV = configContVale.Where(x => x.TipoDocumento.ID == vale.TipoDocumento.ID).FirstOrDefault();

            if (confContV == null || confContV.CuentaEmision == null) throw new BusinessException(StringUtils.FormatString("No se definió  la cuenta contable de emisión para el Tipo de Vale {0} en Moneda {1}", vale.TipoDocumento, moneda));

            var linea = new AsientoContableLN();
            SetCuentaToAsientoLinea(linea, sucursal, confContV.CuentaEmision, confContEmpresa.NombreAuxiliarSucursales);

            linea.Comentarios = vale.TipoDocumento.Nombre;
            // A negative amount without IVA goes to debit, and a return inverts that. A sale
            // voucher of 100 is a credit, while the same voucher on a return is a debit.
            linea.EsDebe = vale.MontoSinIVA < 0;
            if (esDevolucion)
                linea.EsDebe = !linea.EsDebe;

            linea.CodMoneda = moneda.Codigo;
            // Only the net amount; the IVA part is posted by GetLineaAsientoValeIVA with the same
            // sign rule applied to MontoImpuestos.
            linea.ImporteMO = Math.Abs(vale.MontoSinIVA);
            linea.ImporteML = linea.ImporteMO * valorCotizacion;

            return linea;
        }

        private static AsientoContableLN GetLineaAsientoValeIVA(Vale vale, List<Moneda> monedas, List<ImpuestoEmpresa> confContImpuesto, Sucursal sucursal, decimal valorCotizacion, ConfiguracionContableEmpresa confContEmpresa, bool esDevolucion)
        {
            var linea = new AsientoContableLN();
            var moneda = monedas.Where(x => x.ID == vale.Moneda.ID).First();

            // Account chosen by the voucher's own IVA tax and currency, not by the company IVA.
            var confContI = confContImpuesto.FirstOrDefault(x => x.IDImpuesto == vale.ImpuestoIVA.ID &&
                                                                 x.IDMoneda == vale.Moneda.ID);

            if (confContI == null)
                throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto {0} y la moneda {1}", vale.ImpuestoIVA.Nombre, monedas.Where(x => x.ID == vale.Moneda.ID).Single().Nombre));

            SetCuentaToAsientoLinea(linea, sucursal, confContI.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);

            linea.Comentarios = "IVA Ventas Señas";

            linea.EsDebe = vale.MontoImpuestos < 0;

            if (esDevolucion)
                linea.EsDebe = !linea.EsDebe;

            linea.CodMoneda = moneda.Codigo;
            linea.ImporteMO = Math.Abs(vale.MontoImpuestos);
            linea.ImporteML = linea.ImporteMO * valorCotizacion;

            return linea;
        }

        private static void AgregarLineasAsientoRendicion(List<ConfiguracionContableTarjetaCredito> confContTC, List<ConfiguracionContableVale> configContVale, List<TipoMedioPagoEmpresa> confContTipoMedioPago, List<TipoMovimientoCajaEmpresa> confContMovCaja, List<ImpuestoEmpresa> confContImpuesto, ArqueoCaja apertura, ArqueoCaja cierreCaja, AsientoContable asiento, ConfiguracionContableEmpresa confContEmpresa, Impuesto ImpuestoIvaLocal)
        {
            // Opening values are posted first, on the credit side with theoretical amounts, then
            // closing values on the debit side with counted amounts. Opening lines therefore
            // precede closing lines in asiento.Lineas.
            AgregarLineasAsientoRendicion(confContTC, configContVale, confContTipoMedioPago, confContMovCaja, confContImpuesto, apertura, false, asiento, confContEmpresa, ImpuestoIvaLocal);
            AgregarLineasAsientoRendicion(confContTC, configContVale, confContTipoMedioPago, confContMovCaja, confContImpuesto, cierreCaja, true, asiento, confContEmpresa, ImpuestoIvaLocal);
        }

        private static void AgregarLineasAsientoRendicion(List<ConfiguracionContableTarjetaCredito> confContTC, List<ConfiguracionContableVale> configContVale, List<TipoMedioPagoEmpresa> confContTipoMedioPago, List<TipoMovimientoCajaEmpresa> confContMovCaja, List<ImpuestoEmpresa> confContImpuesto, ArqueoCaja cierreCaja, bool esArqueoCierre, AsientoContable asiento, ConfiguracionContableEmpresa confContEmpresa, Impuesto ImpuestoIvaLocal)
        {
            // Base side only: closing values start as debit and opening values as credit. Each
            // line flips again below if its amount is negative.
            bool esDebe = esArqueoCierre;

            foreach (var valorArqueo in cierreCaja.Valores)
            {
                var linea = new AsientoContableLN();
                asiento.Lineas.Add(linea);
                linea.Comentarios = valorArqueo.Nombre;
                linea.EsDebe = esDebe;
                linea.CodMoneda = valorArqueo.Moneda.Codigo;
                // A closing posts the counted MontoReal and an opening posts the expected
                // MontoTeorico.
                linea.ImporteMO = esArqueoCierre ? valorArqueo.MontoReal : valorArqueo.MontoTeorico;

                // Example: a closing value of -50 becomes a credit of 50, and an opening value of
                // -50 becomes a debit of 50.
                if (linea.ImporteMO < 0)
                {
                    linea.EsDebe = !linea.EsDebe;
                    linea.ImporteMO = Math.Abs(linea.ImporteMO);
                }
                decimal ValorCotizacioEnArqueo;

                // The rate is derived from the real amounts. Equal values give 1, and MontoReal
                // 100 with MontoRealML 4000 gives 40. When MontoReal is 0 the rate is 0, but that
                // rate is then never used, because the opening branch switches to MontoTeoricoML.
                if (valorArqueo.MontoRealML == valorArqueo.MontoReal)
                {
                    ValorCotizacioEnArqueo = 1;
                }
                else
                {
                    if (valorArqueo.MontoReal != 0)
                        ValorCotizacioEnArqueo = (valorArqueo.MontoRealML / valorArqueo.MontoReal);
                    else
                    {
                        ValorCotizacioEnArqueo = 0;
                     }
                }

                // Closing lines take MontoRealML directly. Opening lines multiply the theoretical
                // amount by the derived rate, so 80 at rate 40 gives 3200.
                if (esArqueoCierre)
					linea.ImporteML = (Math.Abs(valorArqueo.MontoRealML));
                else
                        linea.ImporteML = valorArqueo.MontoReal != 0 ? Math.Abs(valorArqueo.MontoTeorico * ValorCotizacioEnArqueo) : Math.Abs(valorArqueo.MontoTeoricoML);
                if (valorArqueo.TipoValorArqueo == TipoValorArqueo.MedioPago)
                {
                    if (valorArqueo.TipoMedioPago.TipoMPago == TipoMPago.TarjetaCredito)
                    {
                        // Card lines need PlanPagos, because the account is looked up by its card
                        // and the value's currency.
                        if (valorArqueo.PlanPagos == null)
                        {
                            throw new BusinessException(StringUtils.FormatString("El valor arqueo [{0}] no tiene IDPlanPagos", valorArqueo.ID));
                         }
                        var confContTarj =
                            confContTC.Where(x => x.IDTarjetaCredito == valorArqueo.PlanPagos.TarjetaCredito.ID)
                                      .Where(x => x.IDMoneda == valorArqueo.Moneda.ID)
                                      .FirstOrDefault();

                        if (confContTarj == null || confContTarj.CuentaContable == null) throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para la Tarjeta de Crédito {0} en Moneda {1}", valorArqueo.PlanPagos.TarjetaCredito.Nombre, valorArqueo.Moneda));
                        SetCuentaToAsientoLinea(linea, cierreCaja.Caja.Sucursal, confContTarj.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                    }
                    else if (valorArqueo.TipoMedioPago.TipoMPago == TipoMPago.Vale)
                    {
                        // Voucher settings are matched where the document type ID equals the
                        // payment method type ID.
                        var confContV = configContVale.Where
                                            (x => x.TipoDocumento.ID == valorArqueo.TipoMedioPago.ID)
                                            .FirstOrDefault();

                        if (confContV == null || confContV.CuentaCobro == null) throw new BusinessException(StringUtils.FormatString("No se definió  la cuenta contable de cobro para el Tipo de Documento {0} en Moneda {1}", valorArqueo.TipoMedioPago, valorArqueo.Moneda));

                        SetCuentaToAsientoLinea(linea, cierreCaja.Caja.Sucursal, confContV.CuentaCobro, confContEmpresa.NombreAuxiliarSucursales);

                        // The IVA account is looked up here but only checked after the split line
                        // has been built.
                        var confContI = confContImpuesto.Where
                            (x => x.IDImpuesto == ImpuestoIvaLocal.ID
                                && x.IDMoneda == valorArqueo.Moneda.ID)
                            .FirstOrDefault();

                        // Splits the gross amount into net plus IVA at the company IVA rate. At a
                        // rate of 22, a gross of 122 becomes 100 on this line and 22 on linea2,
                        // and both keep the same side.
                        linea.ImporteMO = linea.ImporteMO / ((decimal)(1 + ((decimal)ImpuestoIvaLocal.Tasa / 100)));
                        linea.ImporteML = linea.ImporteML / ((decimal)(1 + ((decimal)ImpuestoIvaLocal.Tasa / 100)));

                        var linea2 = new AsientoContableLN();
                        asiento.Lineas.Add(linea2);
                        linea2.Comentarios = "IVA Ventas Señas";
                        linea2.CodMoneda = valorArqueo.Moneda.Codigo;
                        linea2.EsDebe = linea.EsDebe;
                        linea2.ImporteMO = linea.ImporteMO * (decimal)ImpuestoIvaLocal.Tasa / 100;
                        linea2.ImporteML = linea.ImporteML * (decimal)ImpuestoIvaLocal.Tasa / 100;

                        if (confContI == null || confContI.CuentaContable == null)
                            throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto {0} y la moneda {1}", "IVA URUGUAY", valorArqueo.Moneda.Nombre));

                        SetCuentaToAsientoLinea(linea2, cierreCaja.Caja.Sucursal, confContI.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                    }
                    else
                    {
                        // Other payment methods are matched by type and currency.
                        var confContMP = confContTipoMedioPago.Where(x => x.IDTipoMedioPago == valorArqueo.TipoMedioPago.ID)
                                                               .Where(x => x.IDMoneda == valorArqueo.Moneda.ID)
                                                               .FirstOrDefault();

                        if (confContMP == null || confContMP.CuentaContable == null) throw new BusinessException(StringUtils.FormatString("No se definió  la cuenta contable para el Medio de Pago {0} en Moneda {1}", valorArqueo.TipoMedioPago, valorArqueo.Moneda));

                        SetCuentaToAsientoLinea(linea, cierreCaja.Caja.Sucursal, confContMP.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                    }
                }
                else
                {
                    // Values that are not payment methods must carry a manual cash movement type,
                    // whose account is matched by type only.
                    if (valorArqueo.TipoMovCajaManual == null)
                    {
                        throw new BusinessException("Error en los datos: El valor arqueo ID [" + valorArqueo.ID + "] " + valorArqueo.Nombre +
                            " no tiene seteado el tipo de movimiento de caja");
                    }
                    var confContMCaja = confContMovCaja.Where(x => x.IDTipoMovimientoCaja == valorArqueo.TipoMovCajaManual.ID)
                                                                        .FirstOrDefault();
                    if (confContMCaja == null || confContMCaja.CuentaContable == null)
                        throw new BusinessException("No se encontró la cuenta contable para el Tipo de Movimiento de Caja " + valorArqueo.TipoMovCajaManual +
                            " en Moneda " + valorArqueo.Moneda);
                    SetCuentaToAsientoLinea(linea, cierreCaja.Caja.Sucursal, confContMCaja.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                }
            }
        }

        private static void SetCuentaToAsientoLinea(AsientoContableLN linea, Sucursal sucursal, CuentaContable cuenta, string NombreAuxiliarSucursales)
        {
            linea.Cta = cuenta.Codigo;

            // Cost centre precedence: the account's own centre first, then the branch centre when
            // MuevePorCCSucursal is set; otherwise CC is left as it was.
            if (!StringUtils.IsNullOrWhiteSpace(cuenta.NumeroCentroCostos))
                linea.CC = cuenta.NumeroCentroCostos;
            else if (cuenta.MuevePorCCSucursal)
                linea.CC = sucursal.Cont_Nro_CC;

            // Auxiliary follows the same precedence. The branch auxiliary number is paired with
            // the company-wide NombreAuxiliarSucursales as its name.
            if (!StringUtils.IsNullOrWhiteSpace(cuenta.NumeroAuxiliar))
            {
                linea.Auxiliar = cuenta.NumeroAuxiliar;
                linea.NombreAuxiliar = cuenta.NombreAuxiliar;
            }
            else if (cuenta.MuevePorAuxSucursal)
            {
                linea.Auxiliar       = sucursal.Cont_Nro_Aux;
                linea.NombreAuxiliar = NombreAuxiliarSucursales;
            }
        }

        private static CuentaContable GetConfiguracionUG(UnidadGestion UG,
                                                         EntityID<Calidad> idCalidad,
                                                         bool esSaldo,
                                                         List<ConfiguracionContableUnidadGestion> confContUGMoneda)
        {
            // Search order: first this unit with the given quality and esSaldo, then this unit
            // with that quality and any esSaldo. Otherwise the search recurses to the parent unit.
            var cfgUG = confContUGMoneda.Where(x => x.UnidadGestion != null && x.UnidadGestion.ID == UG.ID
                                                 && x.Calidad != null && x.Calidad.ID == idCalidad
                                                 && x.EsSaldo == esSaldo).FirstOrDefault();

            if (cfgUG != null)
                return cfgUG.CuentaContable;

            cfgUG = confContUGMoneda.Where(x => x.UnidadGestion != null && x.UnidadGestion.ID == UG.ID && x.Calidad != null && x.Calidad.ID == idCalidad).FirstOrDefault();
            if (cfgUG != null) return cfgUG.CuentaContable;

            // Company-wide rows (UnidadGestion null) are tried only at the root unit. Any
            // ancestor's own setting therefore wins over them, and a row with no quality is the
            // last resort.
            if (UG.UnidadGestionPadre == null)
            {
                var cfgUGT = confContUGMoneda.Where(x => x.UnidadGestion == null).Where(x => x.Calidad != null && x.Calidad.ID == idCalidad).Where(x => x.EsSaldo == esSaldo).FirstOrDefault();
      
                if (cfgUGT != null) return cfgUGT.CuentaContable;

                var cfgUGTT = confContUGMoneda.Where(x => x.UnidadGestion == null).Where(x => x.Calidad == null).FirstOrDefault();

                if (cfgUGTT != null) return cfgUGTT.CuentaContable;

                // Null means no account was found, and callers must handle it.
                return null;
            }

            return GetConfiguracionUG(UG.UnidadGestionPadre,
                                      idCalidad, 
                                      esSaldo, 
                                      confContUGMoneda);
        }

        

        private static void LogLine(string message, string logFile = null)
        {
            // Always echoed to the console, whether or not a log file is given.
            Console.WriteLine(message);
            if (!StringUtils.IsNullOrWhiteSpace(logFile))
            {
                try
                {
                    // The file is opened, appended and closed for each message, so every line is
                    // on disk as soon as it is logged.
                    using (StreamWriter w = File.AppendText(logFile))
                    {
                        w.WriteLine(message);
                        w.Flush();
                        w.Close();
                    }
                }
                catch (Exception e)
                {
                    // A write failure never propagates: the error and the original message go to
                    // the console instead.
                    Console.WriteLine(StringUtils.FormatString("No se pudo escribir en el archivo {0}" + Environment.NewLine + "{1}", logFile, e.Message));
                    Console.WriteLine(message);
                }
            }
        }
	}
}
