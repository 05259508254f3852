using System;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// K zarazeni desky archedu do dane skupiny archedu pro ucely sortovani v katalogu.
    /// </summary>
    public class CatalogNumberAttribute : Attribute
    {
        private string catalogId;

        /// <summary>
        /// The catalog id is stored as given; null is accepted.
        /// </summary>
        public CatalogNumberAttribute(string catalogId)
        {
            CatalogId = catalogId;
        }
        public string CatalogId
        {
            get { return catalogId; }
            set { catalogId = value; }
        }
    }
}
