// Stand-in for the CS CUP parser runtime (TUVienna.CS_CUP.Runtime), outside code that no registry
// serves: only the members that the rule lexer (Yylex) and the rule parser use.
namespace TUVienna.CS_CUP.Runtime
{
    /// <summary>Source of tokens for a parser.</summary>
    public interface Scanner
    {
        Symbol next_token();
    }

    /// <summary>A token: its kind (sym) and an optional value.</summary>
    public class Symbol
    {
        public int sym;
        public object value;

        public Symbol(int sym_num) : this(sym_num, null) { }

        public Symbol(int sym_num, object o)
        {
            sym = sym_num;
            value = o;
        }
    }
}
