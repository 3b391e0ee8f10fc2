/*
 * Round-trips accounting entries through their file form and checks the balance rule and line
 * summarizing. Each test builds an AsientoContable from lines made by Linea. It then either
 * exports the entry to a temporary file and reads it back with ReadFromFileFile, or summarizes it
 * in memory. The flag read back is "P" for a balanced entry and "E" for one that does not balance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MileLio.AsientosCommon;
using Xunit;

namespace MileLio.Tests
{
    public class AsientosCommonTests
    {
        /// <summary>
        /// Builds a line whose MO and ML amounts are equal, in UYU, with empty auxiliary and cost
        /// centre fields. Lines count as equal in SumarizarLineas when they share account, side and
        /// comments, as the two 1101 lines with the default "venta" do.
        /// </summary>
        static AsientoContableLN Linea(string cta, bool debe, decimal importe, string comentarios = "venta")
        {
            return new AsientoContableLN { Cta = cta, EsDebe = debe, ImporteMO = importe, ImporteML = importe, Comentarios = comentarios,
                CodMoneda = "UYU", Auxiliar = "", NombreAuxiliar = "", CC = "" };
        }

        [Fact]
        public void AsientoExportsAndReadsBackTheSameLines()
        {
            var asiento = new AsientoContable(42, new DateTime(2026, 12, 18), "Centro");
            asiento.Lineas.Add(Linea("1101", true, 150.25m));
            asiento.Lineas.Add(Linea("4101", false, 150.25m));
            Assert.True(asiento.AsientoBalancea());

            // The temporary file is deleted only after ReadFromFileFile has read it back from
            // disk.
            var file = Path.GetTempFileName();
            asiento.ExportToFile(file);
            var leido = AsientoContable.ReadFromFileFile(file);
            File.Delete(file);

            Assert.Equal(new DateTime(2026, 12, 18), leido.Fecha);
            Assert.Equal("P", leido.FlagBalancea);
            Assert.Equal("Centro", leido.Sucursal);
            Assert.Equal(42, leido.IDCierreCaja);
            Assert.Equal(2, leido.Lineas.Count);
            Assert.Equal("1101", leido.Lineas[0].Cta);
            Assert.True(leido.Lineas[0].EsDebe);
            Assert.Equal(150.25m, leido.Lineas[1].ImporteML);
            Assert.True(leido.AsientoBalancea());
        }

        [Fact]
        public void AsientoThatDoesNotBalanceIsFlaggedE()
        {
            var asiento = new AsientoContable(1, new DateTime(2026, 1, 2), "Centro");
            asiento.Lineas.Add(Linea("1101", true, 100m));
            asiento.Lineas.Add(Linea("4101", false, 99m));
            Assert.False(asiento.AsientoBalancea());
            var file = Path.GetTempFileName();
            asiento.ExportToFile(file);
            Assert.Equal("E", AsientoContable.ReadFromFileFile(file).FlagBalancea);
            File.Delete(file);

            // With the credit line removed, the single 100 debit has no counterpart, so the entry
            // no longer balances. Reading the file that was already deleted is expected to throw
            // exactly Exception.
            asiento.Lineas.RemoveAt(1);
            Assert.False(asiento.AsientoBalancea());
            Assert.Throws<Exception>(() => AsientoContable.ReadFromFileFile(file));
        }

        [Fact]
        public void SumarizarLineasAddsEqualLinesAndNetsTheGivenAccounts()
        {
            var asiento = new AsientoContable(1, new DateTime(2026, 1, 2), "Centro");
            asiento.Lineas.Add(Linea("1101", true, 60m));
            asiento.Lineas.Add(Linea("1101", true, 40m));
            asiento.Lineas.Add(Linea("2101", true, 30m, "a"));
            asiento.Lineas.Add(Linea("2101", false, 80m, "b"));
            asiento.Lineas.Add(Linea("4101", false, 50m));
            asiento.Lineas.Add(Linea("5101", false, 0m));

            // Only 2101 is netted: its 30 debit and 80 credit become one 50 credit. The two 1101
            // debits of 60 and 40 add up to 100, and the zero 5101 line is dropped. That leaves 3
            // lines, with 100 on each side.
            asiento.SumarizarLineas(new List<string> { "2101" });

            Assert.Equal(3, asiento.Lineas.Count);
            Assert.Equal(100m, asiento.Lineas.Find(l => l.Cta == "1101").ImporteML);
            var neta = asiento.Lineas.Find(l => l.Cta == "2101");
            Assert.False(neta.EsDebe);
            Assert.Equal(50m, neta.ImporteMO);
            Assert.True(asiento.AsientoBalancea());
        }
    }
}
