using System.Reflection;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.BusinessLayer.Repositories;

namespace GarbeVia.BusinessLayer
{
    public class Calculation : ICalculation
    {
        private MethodInfo calculationPerformer;
        /// <summary>
        /// With foilConsumption set, the first property of the repository type is set to true for
        /// the duration of the call and then reset to false. The flag is reset even if the
        /// performer throws.
        /// </summary>
        public double PerformCalculation(Order order, bool foilConsumption = false)
        {
            if (foilConsumption)
                ServicesRepository.Current.GetService<ICalculationService>().
                    ActualRepository.TypeReference.GetProperties()[0].SetValue(null, true, null);
            // CalculationPerformer must be a static method taking one Order and returning a boxed
            // double.
            double result;
            try
            {
                result = (double)(CalculationPerformer.Invoke(null, new object[] { order }));
            }
            finally
            {
                if (foilConsumption)
                    ServicesRepository.Current.GetService<ICalculationService>().
                        ActualRepository.TypeReference.GetProperties()[0].SetValue(null, false, null);
            }
            return result;
        }

        public MethodInfo CalculationPerformer
        {
            get { return calculationPerformer; }
            set { calculationPerformer = value; }
        }
    }
}
