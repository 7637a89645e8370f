/*
 * Carries a service outcome: state, message, number, untyped data, error level and the column
 * concerned.
 */
namespace Model
{
    public class ServiceResult
    {
        public string State { get; set; }

        public string Message { get; set; }

        public string Number { get; set; }

        public object Data { get; set; }

        public Enums.ErrorLevel Level { get; set; }

        public string ErrorColumn { get; set; }
    }
}
