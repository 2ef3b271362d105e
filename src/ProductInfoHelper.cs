/*
 * Exposes product homepage, purchase and support texts as static read-only properties. Each read
 * calls Utils.getString with a key equal to the property name, so nothing is cached here.
 */
namespace PelriRia.SCF
{
    internal class ProductInfoHelper
    {
        /// <summary>
        /// Reads key Homepage, which is separate from ProductHomepageUrl, so the two can hold
        /// different text.
        /// </summary>
        public static string Homepage
        {
            get
            {
                return Utils.getString("Homepage");
            }
        }

        /// <summary>
        /// Homepage of the product
        /// </summary>		
        public static string ProductHomepageUrl
        {
            get
            {
                return Utils.getString("ProductHomepageUrl");
            }
        }

        /// <summary>
        /// Product purchase
        /// </summary>
        public static string PurchaseUrl
        {
            get
            {
                return Utils.getString("PurchaseUrl");
            }
        }

        /// <summary>
        /// Product support
        /// </summary>
        public static string SupportUrlPelriRia
        {
            get
            {
                return Utils.getString("SupportUrlPelriRia");
            }
        }
    }
}
