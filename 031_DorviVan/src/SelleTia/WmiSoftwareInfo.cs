/*
 * Finds the security products the system reports for one category (antivirus, antispyware or
 * firewall) and adds each one to the shared SoftwareInfo.SecuritySoftware.Software list as a
 * SecuritySoftwareInfo entry. Each entry's status is decoded from the product's ProductState
 * bitfield. Update stores the category in the static _category, then runs the matching SystemInfo
 * query. For firewalls it then also reads the Windows Firewall COM manager, and that call's result
 * replaces the WMI result. The NetFwTypeLib interfaces declare only enough of the COM firewall API
 * to read whether the current profile's firewall is enabled.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BINativeOps;
using BILogging;
using DorviVan;
using NetFwTypeLib;
using Sentry;
using SecuritySoftwareInfo = DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo;

namespace SelleTia
{
    public static class WMISoftwareInfo
    {
        /// <summary>
        /// The bitfield ProductState value in the Windows WMI documentation is a bit confusing. The bit fields are as follows:
        /// Bits 12-15: Product state - on, off, snoozed, expired
        /// Bits 8-11:  Indicates whether the product is from Microsoft
        /// Bits 4-7:   Signature status - up to date or out of date
        /// Bits 0-3:   Reserved
        /// </summary>
        [Flags]
        enum ProductFlags
        {
            /// <summary>
            /// Masks applied to the raw ProductState integer. Only the ProductState mask is applied
            /// in this class. For example, a raw value of 0x1010 masked with 0xF000 gives 0x1000.
            /// </summary>
            SignatureStatus = 0x00F0,
            ProductOwner = 0x0F00,
            ProductState = 0xF000
        }

        /// <summary>
        /// The values stay in their masked bit position and are not shifted down. A raw value must
        /// be ANDed with ProductFlags.ProductState before it is compared with these.
        /// </summary>
        [Flags]
        enum ProductState : Int16
        {
            Off = 0x0000,
            On = 0x1000,
            Snoozed = 0x2000,
            Expired = 0x3000
        };

        /// <summary>
        /// Values sit inside the 0x0F00 ProductOwner mask.
        /// </summary>
        [Flags]
        enum ProductOwner : Int16
        {
            NonMs = 0x0000,
            Microsoft = 0x0100
        };

        /// <summary>
        /// Values sit inside the 0x00F0 SignatureStatus mask.
        /// </summary>
        [Flags]
        enum SignatureStatus : Int16
        {
            UpToDate = 0x00,
            OutOfDate = 0x10
        };

        /// <summary>
        /// Adds a single "Windows Firewall" entry, marked On or Off from the current profile. Any
        /// exception is logged, sent to Sentry and turned into a result with Success left false; in
        /// that case nothing is added.
        /// </summary>
        private static SoftwareInfoResult UpdateFirewallViaNetFwMgr()
        {
            var result = new SoftwareInfoResult();

            try
            {
                // With throwOnError false, an unregistered ProgID yields null. CreateInstance then
                // throws on the null type, which lands in the catch below.
                Type netFwMgrType = Type.GetTypeFromProgID("HNetCfg.FwMgr", false);
                INetFwMgr mgr = (INetFwMgr)Activator.CreateInstance(netFwMgrType);

                // get whether or not the firewall is enabled in the current profile
                bool isOn = mgr.LocalPolicy.CurrentProfile.FirewallEnabled;

                var found = new SecuritySoftwareInfo();
                found.Answer = ClientInfo.AnswerValue();
                found.Name = ClientInfo.StringMaybeValue("Windows Firewall");
                found.Category = ClientInfo.SoftwareCategoryMaybeValue(SecuritySoftwareInfo.Types.Category.Firewall);
                // Both branches below overwrite this value, so "Unknown" never reaches the log
                // here.
                string info = "Unknown";
                if (isOn == true)
                {
                    found.Status = ClientInfo.SoftwareStatusMaybeValue(SecuritySoftwareInfo.Types.Status.On);
                    info = "On";
                }
                else
                {
                    found.Status = ClientInfo.SoftwareStatusMaybeValue(SecuritySoftwareInfo.Types.Status.Off);
                    info = "Off";
                }

                BILogging.Log.Write(BILogging.LogMode.Verbose, "Device Info: Found Firewall via INetFwMgr. Name: " + "WindowsFirewall"
		            + " State: " + info);

            	// Appends to shared static state, so repeated calls add repeated entries.
            	SoftwareInfo.SecuritySoftware.Software.Add(found);
            	result.Success = true;
			}
			catch(Exception e)
			{
            	result.ErrorMsg = "Error: Caught Exception while getting info for Firewall via NetFwMgr: " + e.Message;
            	Log.Write(BILogging.LogMode.Error, "Device Info: " + result.ErrorMsg);
                SentrySdk.CaptureException(e);
            }

            return result;
        }

        /// <summary>
        /// Holds the category from the most recent Update call. GetProductType reads it.
        /// </summary>
        static SecuritySoftwareInfo.Types.Category _category;
        /// <summary>
        /// Update the given SoftwareInfo.Types.Category information within SecuritySoftware based on a WMI query
        /// </summary>
        /// <param name="category"></param>
        /// <returns>success/failure and an error message</returns>
        public static SoftwareInfoResult Update(SecuritySoftwareInfo.Types.Category category)
        {
            _category = category;
            var result = new SoftwareInfoResult();
            BILogging.Log.Write(BILogging.LogMode.Verbose, "Device Info: Looking for " + category.ToString() + " via WMI.");
            Product[] products;
            WindowsError error;
            // Any category other than Antispyware or Antivirus, including Firewall, runs the
            // firewall query.
            if(_category == SecuritySoftwareInfo.Types.Category.Antispyware)
            {
            	(products, error) = SystemInfo.GetAntispywareProducts();
            }
            else if(_category == SecuritySoftwareInfo.Types.Category.Antivirus)
            {
            	(products, error) = SystemInfo.GetAntiVirusProducts();
            }
            else
            {
            	(products, error) = SystemInfo.GetFirewallProducts();
            }

            // A null error is the only success signal checked; products is then iterated directly.
            if (error == null)
            {
                foreach (Product p in products)
                {
                    SecuritySoftwareInfo found = new SecuritySoftwareInfo();
                    found.Answer = ClientInfo.AnswerValue();
                    found.Name = ClientInfo.StringMaybeValue(p.DisplayName);
                    found.Category = ClientInfo.SoftwareCategoryMaybeValue(category);
                    // Example: ProductState 0x1010 & 0xF000 = 0x1000, which is cast to
                    // ProductState.On. Masked values such as 0x4000 match no branch, so Status
                    // stays unset and the log shows "Unknown".
                    ProductState state = (ProductState)(short)(p.ProductState & (int)ProductFlags.ProductState);
                    string info = "Unknown";
                    if (state == ProductState.On)
                    {
                        info = "On";
                        found.Status = ClientInfo.SoftwareStatusMaybeValue(SecuritySoftwareInfo.Types.Status.On);
                    }
                    else if (state == ProductState.Off)
                    {
                        info = "Off";
                        found.Status = ClientInfo.SoftwareStatusMaybeValue(SecuritySoftwareInfo.Types.Status.Off);
                    }
                    else if (state == ProductState.Snoozed)
                    {
                        info = "Snoozed";
                        found.Status = ClientInfo.SoftwareStatusMaybeValue(SecuritySoftwareInfo.Types.Status.Snoozed);
                    }
                    else if (state == ProductState.Expired)
                    {
                        info = "Expired";
                        found.Status = ClientInfo.SoftwareStatusMaybeValue(SecuritySoftwareInfo.Types.Status.Expired);
                    }

                    BILogging.Log.Write(BILogging.LogMode.Verbose, $"Device Info: Found {category} via WMI. Name: {p.DisplayName} State: {info}");

                    // The entry is added even when the state was unrecognized.
                    SoftwareInfo.SecuritySoftware.Software.Add(found);
                }
            }
            else
            {
                // On this path nothing is added and Success stays false. For firewalls the COM
                // check below is also skipped.
                string errorMsg = $"Unable to retrieve info for {category} via WMI: {error}";
                result.ErrorMsg = errorMsg;
                Log.Write(BILogging.LogMode.Error, "Device Info: " + errorMsg);
                return result;
            }

            result.Success = true;

            // The COM result overwrites the WMI success. A COM failure therefore reports failure
            // even though the WMI entries were already added. A COM success adds a further
            // "Windows Firewall" entry next to the WMI ones.
            if (category == SecuritySoftwareInfo.Types.Category.Firewall)
            {
                result = UpdateFirewallViaNetFwMgr();
            }

            return result;
        }

        /// <summary>
        /// Maps the stored _category to a WMI product class name. Firewall and any unlisted
        /// category both map to "FirewallProduct".
        /// </summary>
        static string GetProductType()
        {
            string productType = string.Empty;
            switch (_category)
            {
                case SecuritySoftwareInfo.Types.Category.Antispyware:
                    productType = "AntispywareProduct";
                    break;
                case SecuritySoftwareInfo.Types.Category.Antivirus:
                    productType = "AntiVirusProduct";
                    break;
                case SecuritySoftwareInfo.Types.Category.Firewall:
                default:
                    productType = "FirewallProduct";
                    break;
            }

            return productType;
        }
    }
}

namespace NetFwTypeLib
{
    /// <summary>
    /// COM interface for the firewall manager. Only its first dispatch member is declared, and it
    /// is what UpdateFirewallViaNetFwMgr reads.
    /// </summary>
    [ComImport]
    [Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
    public interface INetFwMgr
    {
        [DispId(1)]
        INetFwPolicy LocalPolicy { [return: MarshalAs(UnmanagedType.Interface)][DispId(1)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
    }

    [ComImport]
    [Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC")]
    public interface INetFwPolicy
    {
        /// <summary>
        /// Reached as mgr.LocalPolicy.CurrentProfile. Each step returns a COM interface pointer
        /// marshalled to the next declared interface.
        /// </summary>
        [DispId(1)]
        INetFwProfile CurrentProfile { [return: MarshalAs(UnmanagedType.Interface)][DispId(1)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
    }

    [ComImport]
    [Guid("174A0DDA-E9F9-449D-993B-21AB667CA456")]
    public interface INetFwProfile
    {
        /// <summary>
        /// Occupies the vtable slot ahead of FirewallEnabled so the property's accessors line up
        /// with the native interface layout. Removing or reordering it would make calls land on the
        /// wrong native method.
        /// </summary>
        void _VtblGap1_1();

        // Gets and sets the on/off state of the firewall for this profile. If true,
        // the firewall is turned on. If false, the firewall is turned off. Write
        // access to this property is allowed only for users with administrator privilege.
        [DispId(2)]
        bool FirewallEnabled { [return: MarshalAs(UnmanagedType.VariantBool)] [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [param: In] [param: MarshalAs(UnmanagedType.VariantBool)] [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
    }
}
