/*
 * Computes unit counts for the products on an order's price list by running per-product
 * calculation methods loaded by reflection from a separate calculations assembly.
 * CalculationRepository builds a lazily cached list of catalog number and calculation pairs from
 * that assembly and records the type it came from. CalculationService first marks roof-dependent
 * products as wanted for simplified orders, then runs each wanted product's calculation and writes
 * the result into the product. Failures are collected per product and reported together in one
 * CalculationException after the whole list has been processed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GarbeVia.BusinessLayer.Exceptions;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Roofs;
using System.Diagnostics;

namespace GarbeVia.BusinessLayer.Services
{
    public class CalculationService : ICalculationService
    {
        private ICalculationRepository actualRepository;
        /// <summary>
        /// Gets the name of the service, this can be used to identify exceptions.
        /// </summary>
        public string Name { get { return "CalculationService"; } }
        public ICalculationRepository ActualRepository
        {
            // The default repository is created on first use; the setter lets another
            // ICalculationRepository be supplied before that.
            get { return actualRepository ?? (actualRepository = new CalculationRepository()); }
            set { actualRepository = value; }
        }
        public ICalculation GetCalculation(Product product)
        {
            // When no entry matches, Find returns a default pair whose Value is null, so the later
            // PerformCalculation call throws and the product lands in the failed list.
            return ActualRepository.GetAll().Find(item => item.Key == product.CatalogNumber).Value;
        }

        public void PerformCalculations(ref Order order, bool foilConsumption = false) 
        { 
            // Each roof-shape test is independent, so a shape adds its products to whatever the
            // user already selected and never clears a choice.
            if (order.OrderType == OrderTypes.SimplifiedOrder)
            {
                if (order.Roof is SedlovaClassicRoofShape) order.SetDoesWantForProductByCatalogNumber("3.15", true);
                if (order.Roof is SedlovaLRoofShape)       { order.SetDoesWantForProductByCatalogNumber("3.6", true); order.SetDoesWantForProductByCatalogNumber("3.15", true); order.SetDoesWantForProductByCatalogNumber("4.4", true); }
                if (order.Roof is SedlovaTRoofShape)       { order.SetDoesWantForProductByCatalogNumber("3.7", true); order.SetDoesWantForProductByCatalogNumber("3.15", true); order.SetDoesWantForProductByCatalogNumber("4.4", true); }

                if (order.Roof is ValbovaClassicRoofShape)       order.SetDoesWantForProductByCatalogNumber("3.6", true);
                if (order.Roof is ValbovaLRoofShape)        { order.SetDoesWantForProductByCatalogNumber("3.6", true); order.SetDoesWantForProductByCatalogNumber("4.4", true); }
                if (order.Roof is ValbovaTRoofShape)        { order.SetDoesWantForProductByCatalogNumber("3.6", true); order.SetDoesWantForProductByCatalogNumber("3.7", true); order.SetDoesWantForProductByCatalogNumber("4.4", true); }

                if (order.Roof is PolovalbovaClassicRoofShape)       order.SetDoesWantForProductByCatalogNumber("3.6", true);
                if (order.Roof is PolovalbovaLRoofShape)        { order.SetDoesWantForProductByCatalogNumber("3.6", true); order.SetDoesWantForProductByCatalogNumber("4.4", true); }
                if (order.Roof is PolovalbovaTRoofShape)        { order.SetDoesWantForProductByCatalogNumber("3.6", true); order.SetDoesWantForProductByCatalogNumber("3.7", true); order.SetDoesWantForProductByCatalogNumber("4.4", true); }
            }

            if (foilConsumption) ActualRepository.TypeReference.GetProperties()[0].SetValue(null, true, null);

            var products = new List<Product>();
            var exceptions = new List<Exception>();
            foreach (var product in order.Pricelist.Products)
            {
                // Unwanted products are zeroed so stale counts from an earlier run do not remain.
                if (product.DoesWant == false)
                {
                    product.UnitCount = 0;
                    continue;
                }
                // Products in this list keep their existing UnitCount untouched.
                if (Settings.OverridenMeasurementUnitCatalogNumbers.Contains(product.CatalogNumber))
                        continue;
                try
                {
                    var calculation = GetCalculation(product);
                    var unitCount = calculation.PerformCalculation(order, false);
                    // Catalog numbers 15.1 to 15.3 keep fractional results, and every other
                    // product is rounded up to whole units; for example, 2.3 becomes 3 and -1.5
                    // becomes 0.
                    if (product.CatalogNumber == "15.1" || product.CatalogNumber == "15.2" || product.CatalogNumber == "15.3")
                        product.UnitCount = unitCount >= 0 ? unitCount : 0;
                    else
                        product.UnitCount = Math.Ceiling(unitCount >= 0 ? unitCount : 0);
                }
                catch (Exception ex)
                {
                    // Catching per product lets the remaining products still be calculated.
                    products.Add(product);
                    exceptions.Add(ex);
                }
            }

            if (foilConsumption) ActualRepository.TypeReference.GetProperties()[0].SetValue(null, false, null);

            // FailedProducts and InnerExceptions are filled in the same order, so matching indexes
            // belong together.
            if (products.Count != 0)
                throw new CalculationException { FailedProducts = products, InnerExceptions = exceptions };
        }
    }

    internal class CalculationRepository : ICalculationRepository
    {
        private List<KeyValuePair<string, ICalculation>> calculationCache;
        public List<KeyValuePair<string, ICalculation>> GetAll()
        {
            return CalculationCache;
        }
        private List<KeyValuePair<string, ICalculation>> ReloadCalculationCache()
        {
            var executing = Assembly.GetExecutingAssembly();
            if (executing == null) return new List<KeyValuePair<string, ICalculation>>();
            // Looks for the calculations assembly in the same folder as this assembly, falling
            // back to a fixed path when it is absent.
            var folder = new FileInfo(executing.Location).DirectoryName + "\\";
            var path = folder + "GarbeVia.BusinessLayer.Calculations.dll";
            if (!File.Exists(path))
            {
                path = "C:\\DevShop\\GarbeVia\\vyvoj\\application\\GarbeVia.BusinessLayer.Calculations\\bin\\Debug\\GarbeVia.BusinessLayer.Calculations.dll";
            }
            var asmb = Assembly.LoadFrom(path);
            var modules = asmb.GetModules();
            // Only the first type of the first module is searched for calculation methods.
            var calculationType = modules[0].GetTypes()[0];
            TypeReference = calculationType;
            // Each public method carrying a CatalogNumberAttribute becomes one entry keyed by its
            // CatalogId, wrapped in a Calculation that holds the MethodInfo.
            return (from methodInfo in calculationType.GetMethods()
                   let attributeData = methodInfo.GetCustomAttributes(false).FirstOrDefault(attribute => attribute.GetType().IsAssignableFrom(typeof(CatalogNumberAttribute))) as CatalogNumberAttribute                       
                   where attributeData != null
                   select new KeyValuePair<string, ICalculation>(attributeData.CatalogId, new Calculation { CalculationPerformer = methodInfo })).ToList();
        }
        public ICalculation GetCalculationByCatalogId(string catalogId)
        {
            return CalculationCache.Find(item => item.Key == catalogId).Value;
        }
        private List<KeyValuePair<string, ICalculation>> CalculationCache
        {
            // The cache is built once per repository instance, so changes to the assembly need a
            // new instance or the setter.
            get { return calculationCache ?? (calculationCache = ReloadCalculationCache()); }
            set { calculationCache = value; }
        }

        /// <summary>
        /// Assigned while the cache is being built, so it is only filled once the cache has been
        /// loaded.
        /// </summary>
        public Type TypeReference { get; set; }
    }
}
