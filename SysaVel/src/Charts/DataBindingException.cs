using System;

namespace SysaVel.Charts
{
    /// <summary>
    /// The exception raised when data cannot be assigned to the chart.
    /// The chart supports comparable series value types, such as numeric, DateTime, 
    /// and TimeSpan types. There are some restrictions for StringValue types. 
    /// It is possible to display string values on category-based axes, such as Bars, 
    /// radial or gas. Instrument axes, such as rectilinear axes, does not support 
    /// displaying of string values.
    /// </summary>
    public class DataBindingException : InvalidOperationException
    {
        /// <summary>
        /// Initializes a new instance of the DataBindingException class 
        /// with a specified error message
        /// </summary>
        /// <param name="message">The error message</param>
        public DataBindingException(string message) : base(message)
        {
        }        
    }
}
