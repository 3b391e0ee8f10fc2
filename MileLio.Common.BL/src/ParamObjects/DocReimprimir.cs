/*
 * Parameter object for reprinting a document named by Serie and Numero. Forms lists SerieNumero
 * entries, each giving a form number, the copy (vía) to print and an optional form ID.
 */
using System.Collections.Generic;

namespace MileLio.Common.BL.ParamObjects
{
    public class DocReimprimir
    {
        private string _serie;
        
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _numero;
        
        public long Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        private IEnumerable<SerieNumero> _forms;
        
        public IEnumerable<SerieNumero> Forms
        {
            get { return _forms; }
            set { _forms = value; }
        }
    }
}
