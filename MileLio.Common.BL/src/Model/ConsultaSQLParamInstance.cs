namespace MileLio.Entities
{
    /// <summary>
    /// El valor dado a un parámetro de una consulta SQL guardada al ejecutarla.
    /// </summary>
    public class ConsultaSQLParamInstance
    {
        public ConsultaSQLParam Parameter { get; set; }
        public object Value { get; set; }
    }
}
