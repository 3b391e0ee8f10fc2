/*
 * Static helpers that throw: a failed assertion raises a plain Exception, and an error raises
 * RulesParserMainException.
 */
using System;


using Brilania.PromocionesCommons.Exceptions;





class Utility
{
  public static void asert(bool expr)
  {
    if (!expr)
    {
      throw new Exception("Error: Assertion failed.");
    }
  }
  
  public static void error (String text, int line)
  {
    throw new RulesParserMainException("Linea " + (line+1) + " : " + text);
  }
  
  public static void error (String text)
  {
    throw new RulesParserMainException(text);
  }
}
