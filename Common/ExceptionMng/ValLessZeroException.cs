using System;

namespace GALVADOR.Common.ExceptionMng
{
    /// <summary>
    /// Thrown by a setter or a calculation given a value that is negative.
    /// </summary>
    public class ValLessZeroException : Exception
    {
        public ValLessZeroException(double value)
            : base("Value must not be negative: " + value)
        {
        }
    }
}
