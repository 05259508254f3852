using System;
using System.Data;
using System.Linq;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.BusinessLayer.Synchronization
{
    /// <summary>
    /// One row of the order overview. It wraps the metadata of one order and fetches the order
    /// itself from the local database or, when it is not there, from the service on first read of
    /// Order. The display properties are filled by the overview.
    /// </summary>
    public class BetaOrderSynchronizationObject
    {
        private BetaOrder order;
        private SynchronizationStates? synchronizationState;

        public BetaOrderMetadata OrderMetadata { get; set; }

        /// <summary>
        /// Raised when a download started by reading Order has finished and Order is filled.
        /// </summary>
        public event EventHandler OrderDownloadEnd;

        /// <summary>
        /// True while the order is neither in the local database nor downloaded yet.
        /// </summary>
        public bool RequiresDownload
        {
            get { return order == null && !OrderService.OrderExistsInDatabase(OrderMetadata.BetaOrderId); }
        }

        /// <summary>
        /// Until set, an order that must still come from the service reads Server and one that is
        /// at hand reads Downloaded.
        /// </summary>
        public SynchronizationStates SynchronizationState
        {
            get
            {
                if (synchronizationState == null)
                    synchronizationState = RequiresDownload ? SynchronizationStates.Server : SynchronizationStates.Downloaded;
                return synchronizationState.Value;
            }
            set { synchronizationState = value; }
        }

        /// <summary>
        /// The order of the metadata. A local order is read from the database; a missing one is
        /// downloaded with GetBetaOrderById, which raises OrderDownloadEnd when it is done.
        /// </summary>
        public BetaOrder Order
        {
            get
            {
                if (order == null)
                {
                    if (RequiresDownload)
                    {
                        DownloadOrder();
                    }
                    else
                    {
                        Guid betaOrderId = OrderMetadata.BetaOrderId;
                        order = AppContext.Current.DataContext.BetaOrders.First(item => item.BetaOrderId == betaOrderId);
                    }
                }
                return order;
            }
        }

        /// <summary>
        /// Stores the order in the local database unless it is there already; a missing order is
        /// downloaded first.
        /// </summary>
        public void SaveOrderToDatabase()
        {
            if (!OrderService.OrderExistsInDatabase(OrderMetadata.BetaOrderId))
                OrderService.SaveOrderIntoDatabase(Order);
        }

        private void DownloadOrder()
        {
            SynchronizationState = SynchronizationStates.Downloading;

            // The service answers with the order's row in the first table, in the column layout
            // of the BetaOrders table.
            DataSet changes = AppContext.Current.BetaService.GetBetaOrderById(OrderMetadata.BetaOrderId);
            DataRow row = changes.Tables[0].Rows[0];
            order = new BetaOrder
            {
                BetaOrderId = (Guid)row["BetaOrderId"],
                Data = (byte[])row["Data"],
                LastChange = (DateTime)row["LastChange"]
            };

            SynchronizationState = SynchronizationStates.Downloaded;

            var handler = OrderDownloadEnd;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private static IOrderService OrderService
        {
            get { return ServicesRepository.Current.GetService<IOrderService>(); }
        }

        #region Display

        public DateTime DateAdded { get; set; }

        public string OrderNumber { get; set; }

        public string BuildingType { get; set; }

        public string BuildingName { get; set; }

        public string RegionNumber { get; set; }

        public string ProductFamilyName { get; set; }

        public string TotalArea { get; set; }

        public string Customer { get; set; }

        public string Investor { get; set; }

        public string Projectant { get; set; }

        public bool IsPaid { get; set; }

        public string UserName { get; set; }

        public string CompanyName { get; set; }

        public string CountryName { get; set; }

        #endregion // Display
    }
}
