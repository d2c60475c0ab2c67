/*
 * Carries the outcome of a service call: a ServiceState, a message, a number, an optional payload,
 * an error column and an error level.
 */
using Utility;
using Model.Enums;

namespace Model
{
    public class ServiceResult
    {
        public ServiceState State { get; set; }

        public string Message { get; set; }

        public string Number { get; set; }
        public object Data { get; set; }

        public string ErrorColumn { get; set; }

        public ErrorLevel Level { get; set; }

    }
}
