/*
 * A tree node for a property rule, holding a code, a tip text and an enabled flag. Child rules go
 * in Hijos, which the constructor sets to an empty list so children can be added straight away.
 */
using System.Collections.Generic;

namespace MileLio.Common.BL.ParamObjects
{
    public class ReglaPropiedad
    {
        public string Codigo { get; set; }
        public string Tip { get; set; }
        public bool IsEnabled { get; set; }
        public List<ReglaPropiedad> Hijos { get; set; }

        public ReglaPropiedad(string codigo, string tip, bool isEnabled)
        {
            Codigo = codigo;
            Tip = tip;
            IsEnabled = isEnabled;
            Hijos = new List<ReglaPropiedad>();
        }
    }
}
