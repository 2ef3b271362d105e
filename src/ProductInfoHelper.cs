namespace PelriRia.SCF
{
    /// <summary>
    /// Every address is read by key through Utils.getString on each access, and nothing is cached.
    /// </summary>
    internal class ProductInfoHelper
    {
        public static string Homepage
        {
            get
            {
                // Homepage and ProductHomepageUrl use separate keys and can differ.
                string sHomepageUrl = Utils.getString("Homepage");
                return sHomepageUrl;
            }
        }

        /// <summary>
        /// Homepage of the product
        /// </summary>		
        public static string ProductHomepageUrl
        {
            get
            {
                string sProductHomePageUrl = Utils.getString("ProductHomepageUrl");
                return sProductHomePageUrl;
            }
        }

        /// <summary>
        /// Product purchase
        /// </summary>
        public static string PurchaseUrl
        {
            get
            {
                string sPurchaseUrl = Utils.getString("PurchaseUrl");
                return sPurchaseUrl;
            }
        }

        /// <summary>
        /// Product support
        /// </summary>
        public static string SupportUrlPelriRia
        {
            get
            {
                string sSupportUrlPelriRia = Utils.getString("SupportUrlPelriRia");
                return sSupportUrlPelriRia;
            }
        }
    }
}
