using System;

namespace GALVADOR.Common.ExceptionMng
{
    /// <summary>
    /// Thrown by a setter or a calculation given a value that is zero or negative.
    /// </summary>
    public class ValLessEqualZeroException : Exception
    {
        public ValLessEqualZeroException(double value)
            : base("Value must be greater than zero: " + value)
        {
        }
    }
}
