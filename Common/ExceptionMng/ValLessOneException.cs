using System;

namespace GALVADOR.Common.ExceptionMng
{
    /// <summary>
    /// Thrown by a setter or a calculation given a value that is less than one.
    /// </summary>
    public class ValLessOneException : Exception
    {
        public ValLessOneException(double value)
            : base("Value must be one or greater: " + value)
        {
        }
    }
}
