using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Exceptions
{
    /// <summary>
    /// Exception thrown by UpdateCalculations method.
    /// </summary>
    public class CalculationException : Exception
    {
        private List<Product> failedProducts;
        /// <summary>
        /// Products which failed to calculate
        /// </summary>
        public List<Product> FailedProducts
        {
            // Never returns null; a list is created on first read.
            get { return failedProducts ?? (failedProducts = new List<Product>()); }
            set { failedProducts = value; }
        }

        private List<Exception> innerExceptions;
        /// <summary>
        /// Inner exceptions which caused the failures
        /// </summary>
        public List<Exception> InnerExceptions
        {
            // Never returns null; a list is created on first read.
            get { return innerExceptions ?? (innerExceptions = new List<Exception>()); }
            set { innerExceptions = value; }
        }
    }
}
