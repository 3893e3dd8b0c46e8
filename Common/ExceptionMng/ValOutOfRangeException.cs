using System;

namespace GALVADOR.Common.ExceptionMng
{
    /// <summary>
    /// Thrown by a setter or a calculation given a value that lies outside its allowed range.
    /// </summary>
    public class ValOutOfRangeException : Exception
    {
        public ValOutOfRangeException(double value)
            : base("Value is out of the allowed range: " + value)
        {
        }
    }
}
