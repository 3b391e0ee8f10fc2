/*
 * Describes one external property of an invoice, tied to an external system by numeric ID, with an
 * authorization flag and result text; the ID resolves to a fixed system name that prefixes the
 * property to form a key.
 */
namespace MileLio.Entities
{
    public class PropiedadExternaFactura : MileLio.Commons.Interfaces.IPropiedadExternaFactura
    {
        public long IDSistema { get; set; }

        public string SistemaNombre
        {
            get
            {
                if (IDSistema == 1)
                    return "Groupon";
                else if (IDSistema == 2)
                    return "LaNacion";
                else if (IDSistema == 3)
                    return "ElPais";
                else if (IDSistema == 4)
                    return "FACEBOOK";
                else
                {
                    // An ID outside 1 to 4 breaks into an attached debugger, then yields an empty
                    // name.
                    if (System.Diagnostics.Debugger.IsAttached)
                        System.Diagnostics.Debugger.Break();
                    return "";
                }
            }
        }

        public string ImagenSistema { get; set; }

        public string Propiedad { get; set; }

        public bool Autorizado { get; set; }

        public string Resultado { get; set; }

        public long IDPropiedad { get; set; }

        public string Key
        {
            get
            {
                // IDSistema 2 with Propiedad "X" gives "LaNacion.X"; an unmapped ID gives ".X".
                return SistemaNombre + "." + Propiedad;
            }
        }
    }
}
