/*
 * Holds one accounting entry (cash-close id, date, branch, description, flag) with its debit and
 * credit lines, and converts it to and from a semicolon-separated text file. ExportToFile writes
 * one header line, then one line per item, and ReadFromFileFile parses that same field order back.
 * AsientoBalancea compares debit and credit totals, and the export uses its result for the
 * header's P/E flag. SumarizarLineas merges identical lines, nets the listed accounts into one
 * signed line each, and swaps in a new Lineas list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using System.IO;

namespace MileLio.AsientosCommon
{
    /// <summary>
    /// Clase temporal donde se acumulan los movimientes contables de algun evento (venta, pago, etc.)
    /// antes de ser traducidos a un archivo de intercambio utilizable por el Core.
    /// </summary>
    public class AsientoContable
    {
        /// <summary>
        /// Zero marks a monthly entry, because the month constructor never sets it. Zero also makes
        /// ToString show month/year instead of the id.
        /// </summary>
        private long _idCierreCaja;

        public long IDCierreCaja
        {
            get { return _idCierreCaja; }
            set { _idCierreCaja = value; }
        }

        /// <summary>
        /// Both constructors start this as an empty list. SumarizarLineas replaces it with a new
        /// list object.
        /// </summary>
        private List<AsientoContableLN> _lineas;

        /// <summary>
        /// Asientos que componentes este objeto.
        /// </summary>
        public List<AsientoContableLN> Lineas
        {
            get { return _lineas; }
            set { _lineas = value; }
        }

        private DateTime _fecha;

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private string _CodigoSucursal;

        public string Sucursal
        {
            get { return _CodigoSucursal; }
            set { _CodigoSucursal = value; }
        }

        /// <summary>
        /// Only ReadFromFileFile sets this. ExportToFile builds its own description text and never
        /// writes this value.
        /// </summary>
        private string _descripcion;

        /// <summary>
        /// Descripción del Asiento.
        /// </summary>
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }


        /// <summary>
        /// Filled only from header field 2 when reading. ExportToFile does not write this field; it
        /// recomputes P or E from AsientoBalancea on every export.
        /// </summary>
        private string _flagBalancea;
        /// <summary>
        /// Código del Flag Balancea del asiento
        /// </summary>
        public string FlagBalancea
        {
            get { return _flagBalancea; }
            set { _flagBalancea = value; }
        }

        public AsientoContable(long idCierreCaja, DateTime fecha, string CodigoSucursal)
        {
            Lineas = new List<AsientoContableLN>();
            IDCierreCaja = idCierreCaja;
            Fecha = fecha;
            Sucursal = CodigoSucursal;
        }

        /// <summary>
        /// Leaves IDCierreCaja at 0, so ToString and the export's ref field treat the entry as
        /// monthly. Descripcion and FlagBalancea stay null.
        /// </summary>
        public AsientoContable(DateTime mes, string CodigoSucursal)
        {
            Lineas = new List<AsientoContableLN>();
            Fecha = mes;
            Sucursal = CodigoSucursal;
        }

        public override string ToString()
        {
            // An entry with id 0 prints as month/year from Fecha. Any other id prints as the
            // number itself.
            return IDCierreCaja == 0 ? String.Format("{0:MM/yyyy}", Fecha) : IDCierreCaja.ToString(); ;
        }

        public bool AsientoBalancea()
        {
            // Groups lines by side, giving at most two sums: one for debit, one for credit.
            var sumas =
                Lineas.GroupBy(l => l.EsDebe).Select(g => new { EsDebe = g.Key, Importe = g.Sum(x => x.ImporteML) }).
                    ToList();

            // An empty entry, or one with only debits or only credits, has fewer than two groups
            // and counts as unbalanced.
            if (sumas.Count() != 2)
                return false;

            // Compares the sums rounded to cents. For example, debits 100.004 + 50 and credits
            // 150.001 both round to 150.00, so the entry balances. The group order does not matter
            // because the check is plain equality.
            return Math.Round(sumas[0].Importe, 2) == Math.Round(sumas[1].Importe, 2);
        }

        public void ExportToFile(string filename)
        {
            char sep = ';';

            using (var writer = new StreamWriter(filename))
            {
                // The header has five fields: date, generated description, P/E flag, branch, id.
                // ReadFromFileFile reads them back by index 0 to 4 in this order.
                var header = string.Format("{0:dd/MM/yy}" + sep
                                                      + "VENTAS LOCAL {2} - {0:dd/MM/yy} ref:{3}" + sep
                                                      + "{1}" + sep
                                                      + "{2}" + sep
                                                      + "{3}",
                                                      Fecha,
                                                      (AsientoBalancea() ? "P" : "E"),
                                                      Sucursal,
                                                      IDCierreCaja
                                                      );

                writer.WriteLine(header);

                foreach (var l in this.Lineas)
                {

                    // Each item line ends with a trailing separator, so splitting it yields ten
                    // fields, the last one empty. Comments have newlines and ';' replaced by
                    // spaces so their text cannot shift the field positions. Amounts are written
                    // with four decimals.
                    var lineaTXT = string.Format("{0}" + sep //Cta
                                       + "{1}" + sep //Comentarios
                                       + "{2}" + sep //IsDebe
                                       + "{3}" + sep //Etiqueta
                                       + "{4}" + sep //Auxiliar
                                       + "{5}" + sep //CC
                                       + "{6}" + sep //CodMoneda
                                       + "{7}" + sep //ImporteMO
                                       + "{8}" + sep //ImporteML
                            , l.Cta
                            , l.Comentarios.Replace(Environment.NewLine, " ").Replace(sep, ' ')
                            , l.EsDebe?"D":"C"
                            , l.NombreAuxiliar
                            , l.Auxiliar
                            , l.CC
                            , l.CodMoneda
                            , String.Format("{0:0.0000}", l.ImporteMO)
                            , String.Format("{0:0.0000}", l.ImporteML)
                            );

                    writer.WriteLine(lineaTXT);
                }
            }
        }

        /// <summary>
        /// Rebuilds an entry from the ExportToFile layout. A missing file becomes a generic
        /// exception; every other read or parse error propagates unchanged.
        /// </summary>
        public static AsientoContable ReadFromFileFile(string filename)
        {
            AsientoContable asiento;

            try
            {
                using (StreamReader sr = File.OpenText(filename))
                {
                    string s;

                    s = sr.ReadLine();
                    if (s == null)
                        throw new Exception("El archivo esta vacio");

                    // The header must have at least five fields, or the indexing below throws.
                    string[] header = s.Split(';');

                    // The id 0 and empty branch are placeholders that the next lines overwrite
                    // from the header.
                    asiento = new AsientoContable(0, header[0].ParseDayMonthYear().Value, "");
                    asiento.Descripcion = header[1].Trim();
                    asiento.FlagBalancea = header[2].Trim();
                    asiento.Sucursal = header[3].Trim();
                    asiento.IDCierreCaja = long.Parse(header[4].Trim());

                    // Blank lines are skipped. Every other line must have at least nine fields,
                    // indices 0 to 8.
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s.IsNullOrWhiteSpace())
                            continue;

                        var lineas = s.Split(';');

                        if (!lineas.Any())
                            continue;

                        // Only the exact text "D" becomes a debit; any other value reads as a
                        // credit. Text fields are stored untrimmed.
                        asiento.Lineas.Add(new AsientoContableLN
                                               {
                                                   Cta = lineas[0],
                                                   Comentarios = lineas[1],
                                                   EsDebe = lineas[2] == "D",
                                                   NombreAuxiliar = lineas[3],
                                                   Auxiliar = lineas[4],
                                                   CC = lineas[5],
                                                   CodMoneda = lineas[6],
                                                   ImporteMO = decimal.Parse(lineas[7]),
                                                   ImporteML = decimal.Parse(lineas[8])
                                               });
                    }
                }
            }
            catch (FileNotFoundException)
            {
                throw new Exception("Archivo no encontrado");
            }

            return asiento;
        }

        public void SumarizarLineas(List<string> CuentasANetear)
        {
            // First pass: lines equal on every field except the amounts collapse into one line
            // with summed amounts. Two debits of 100 and 50 on the same account, comment,
            // auxiliary, cost centre and currency become one debit of 150.
            var as2 = this.Lineas.GroupBy(x => new { x.Cta, x.Comentarios, x.EsDebe, x.NombreAuxiliar, x.Auxiliar, x.CC, x.CodMoneda }).Select(g => new AsientoContableLN
            {
                Cta = g.Key.Cta,
                Comentarios = g.Key.Comentarios,
                EsDebe = g.Key.EsDebe,
                Auxiliar = g.Key.Auxiliar,
                NombreAuxiliar = g.Key.NombreAuxiliar,
                CC = g.Key.CC,
                CodMoneda = g.Key.CodMoneda,
                ImporteML = g.Sum(x => x.ImporteML),
                ImporteMO = g.Sum(x => x.ImporteMO)
            }).ToList();

            // Drops groups whose foreign-currency total is zero, even if the local amount is not
            // zero.
            as2.RemoveAll(x => x.ImporteMO == 0);

            // Lines on netted accounts are moved out of the result and handled separately below.
            var linasANetear = as2.Where(x => CuentasANetear.Contains(x.Cta)).ToList();
            as2.RemoveAll(x => CuentasANetear.Contains(x.Cta));

            // Second pass ignores comment and side: debits add and credits subtract. A debit of 80
            // and a credit of 30 on the same key become one line of +50 with an empty comment.
            var last = linasANetear.GroupBy(x => new { x.Cta, x.NombreAuxiliar, x.Auxiliar, x.CC, x.CodMoneda }).Select(g => new AsientoContableLN
            {
                Cta = g.Key.Cta,
                Comentarios = "",
                Auxiliar = g.Key.Auxiliar,
                NombreAuxiliar = g.Key.NombreAuxiliar,
                CC = g.Key.CC,
                CodMoneda = g.Key.CodMoneda,
                ImporteML = g.Sum(x => x.ImporteML * (x.EsDebe ? 1 : -1)),
                ImporteMO = g.Sum(x => x.ImporteMO * (x.EsDebe ? 1 : -1)),
            }).ToList();

            // Net results with a zero foreign amount are discarded. The others are appended after
            // the merged lines.
            foreach (var l in last.Where(x => x.ImporteMO != 0).ToList())
            {
                // The side follows the sign of the local amount. For example, -20 becomes a credit
                // of 20, and a zero local amount becomes a credit. Both amounts are then stored as
                // absolute values.
                l.EsDebe = l.ImporteML > 0 ? true : false;
                l.ImporteML = Math.Abs(l.ImporteML);
                l.ImporteMO = Math.Abs(l.ImporteMO);
                as2.Add(l);
            }

            // Clearing first also empties the old list object, so any caller still holding it sees
            // it emptied.
            this.Lineas.Clear();
            this.Lineas = as2;
        }

        public string SucursalPath
        {
            // Computed on each read from Sucursal through three string helpers; nothing is cached.
            get { return Sucursal.ToUniversalCharacters().RemoveEscapeCharacters().QuitSpaces_Dots_Dash(); }
        }
    }

    /// <summary>
    /// One line of an entry, in foreign currency (MO) and local currency (ML), with its side given
    /// by EsDebe.
    /// </summary>
    public class AsientoContableLN
    {
        private string _cta;

        public string Cta
        {
            get { return _cta; }
            set { _cta = value; }
        }

        private string _Auxiliar;

        public string Auxiliar
        {
            get { return _Auxiliar; }
            set { _Auxiliar = value; }
        }

        private string _cc;

        public string CC
        {
            get { return _cc; }
            set { _cc = value; }
        }

        private string _comentarios;

        public string Comentarios
        {
            get { return _comentarios; }
            set { _comentarios = value; }
        }

        private bool _EsDebe;

        public bool EsDebe
        {
            get { return _EsDebe; }
            set { _EsDebe = value; }
        }

        private decimal _ImporteMO;

        public decimal ImporteMO
        {
            get { return _ImporteMO; }
            set { _ImporteMO = value; }
        }

        private decimal _ImporteML;

        public decimal ImporteML
        {
            get { return _ImporteML; }
            set { _ImporteML = value; }
        }

        private string _CodMoneda;

        public string CodMoneda
        {
            get { return _CodMoneda; }
            set { _CodMoneda = value; }
        }

        private string _nombreAuxiliar;

        public string NombreAuxiliar
        {
            get { return _nombreAuxiliar; }
            set { _nombreAuxiliar = value; }
        }

        public AsientoContableLN()
        {
        }


        public override string ToString()
        {
            // Only the foreign-currency amount is shown; ImporteML does not appear.
            return (EsDebe ? "(D)" : "(C)") + " Mon:" + CodMoneda + " " + Cta + " " + NombreAuxiliar + ": " + Auxiliar + " " + CC + " " + Comentarios
                + " [" + this.ImporteMO + "]";
        }

        /// <summary>
        /// Implied exchange rate, rounded to four decimals. For example, ML 1500 over MO 100 gives
        /// 15.0000. A zero ImporteMO throws DivideByZeroException.
        /// </summary>
        public decimal Cotizacion { get { return Math.Round(this.ImporteML / this.ImporteMO, 4); } }

    }
}
