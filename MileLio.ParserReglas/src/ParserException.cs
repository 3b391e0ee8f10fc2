/*
 * Exception that reports the constructor's text through an overridden Message property.
 */
using System;





public class ParserException: Exception 
{
  private String messa;
  
  public ParserException(String msg)
  {
    this.messa = msg;
  }

  public override String Message
  {
    get
    {
      return messa;
    }
  }
}
