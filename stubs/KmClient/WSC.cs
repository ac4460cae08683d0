// Stand-in for KmClient (the product's C++/CLI shell helpers over Windows Security Center, wscapi):
// the product state that Security Center reports for a security product.
namespace KmClient
{
    public static class WSC
    {
        /// <summary>WSC_SECURITY_PRODUCT_STATE; 031 names the same values eOn, eOff, eSnoozed, eExpired.</summary>
        public enum ProductState
        {
            On = 0, Off = 1, Snoozed = 2, Expired = 3,
            eOn = On, eOff = Off, eSnoozed = Snoozed, eExpired = Expired
        }

        public enum ProductType { eFirewall, eAntiVirus, eAntiSpyware }

        public sealed class Product
        {
            public string Name { get; set; }
            public ProductState ProductState { get; set; }
        }

        /// <summary>There is no Security Center here: the list can't be had, and callers fall back to WMI.</summary>
        public static bool GetProductList(ProductType type, ref Product[] products, ref string error)
        {
            products = null;
            error = $"Windows Security Center is not available ({type})";
            return false;
        }
    }
}
