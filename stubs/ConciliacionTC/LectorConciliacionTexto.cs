// Stand-in for a card-reconciliation reader plug-in (IConcileableTC), outside code that card
// processors' file formats come with. It reads a plain text format: every *.txt file of the
// directory holds one coupon a line, fields separated by ';', the first field the currency code.
// Each coupon carries its currency code and the name of the file it came from.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MileLio.Commons.Interfaces;
using MileLio.Entities;

namespace MileLio.Stubs.ConciliacionTC
{
    public class LectorConciliacionTexto : IConcileableTC
    {
        public IEnumerable LeerConciliacion(string directorio)
        {
            var cupones = new List<CuponesConciliacion>();
            foreach (var archivo in Directory.GetFiles(directorio, "*.txt"))
            {
                foreach (var linea in File.ReadAllLines(archivo))
                {
                    if (linea.Trim().Length == 0)
                        continue;
                    cupones.Add(new CuponesConciliacion
                    {
                        MonedaCodigo = linea.Split(';')[0].Trim(),
                        ArchivoImportacion = Path.GetFileName(archivo)
                    });
                }
            }
            return cupones;
        }
    }
}
