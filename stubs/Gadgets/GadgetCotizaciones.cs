// Stand-in for a dashboard gadget plug-in (IGadget): the exchange-rate gadget that a company names in
// Empresa.ImplGadgetCotizaciones. A gadget is a piece of a desktop dashboard, which does not run here;
// this one only identifies itself (implementation 1, of the Cotizaciones kind) so that the lookup of
// gadgets in the program's DLLs finds it.
using MileLio.Commons.Interfaces;

namespace MileLio.Stubs.Gadgets
{
    public class GadgetCotizaciones : IGadget
    {
        public long GetGadgetID()
        {
            return 1;
        }

        public GadgetType Type
        {
            get { return GadgetType.Cotizaciones; }
        }
    }
}
