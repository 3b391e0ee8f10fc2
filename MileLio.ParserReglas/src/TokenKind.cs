/// <summary>
/// Integer codes that identify each kind of token, held as constants in one class. The values cover
/// 0 to 33 with no gaps or repeats, so each kind has its own number. EOF is 0 and error is 1.
/// </summary>
public class TokenKind
	{
	/// <summary>
	/// The constants are not declared in numeric order, so check every value before adding or
	/// changing one, to keep each code distinct.
	/// </summary>
	public const int ID = 15;
	public const int MAYOR = 28;
	public const int CADA_TEXT_START = 2;
	public const int FALSE = 14;
	public const int ACTION_TEXT_START = 6;
	public const int START_WITH = 33;
	public const int VALOR_FLOAT = 18;
	public const int COMA = 8;
	public const int DISTINTO = 25;
	public const int VALOR_INT = 17;
	public const int PUNTO = 7;
	public const int LIKE = 32;
	public const int MENOR_IGUAL = 27;
	public const int OR = 12;
	public const int MENOS = 20;
	public const int NOT = 31;
	public const int VALOR_STRING = 19;
	public const int EOF = 0;
	public const int MENOR = 26;
	public const int MAS = 21;
	public const int CADA_MISMO_TEXT = 4;
	public const int CADA_TEXT = 3;
	public const int CADA_SUMA_IMPORTE_TEXT = 5;
	public const int MAYOR_IGUAL = 29;
	public const int MOD = 24;
	public const int IGUAL = 30;
	public const int DIVIDIDO = 23;
	public const int TRUE = 13;
	public const int VARIABLE_NEGOCIO = 16;
	public const int POR = 22;
	public const int AND = 11;
	public const int CIERRA_PARENTESIS = 10;
	public const int error = 1;
	public const int ABRE_PARENTESIS = 9;
	}
